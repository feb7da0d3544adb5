/*
 * Handles the window events that save the customer and service parameter sets to binary files,
 * switch the parameter-set ID and the controls that depend on it, show help text for the info
 * icons, refresh language-dependent texts, and start worker threads that run parameter methods.
 * Methods that can be reached from a worker thread first re-enter themselves through the window's
 * Dispatcher, so controls are only touched on the UI thread. The shared PARAM_ID field decides
 * which controls and help texts apply. InfoIcon_Click records a key in the tooltip field, which
 * UpdateLanguageDynamics later uses to redraw the open help text. Saving calls
 * Parameter_Update(true), then writes a 16-byte header followed by each parameter value at an
 * offset taken from its address.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using CM_AUX;
namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Speichert die Kundenkonfiguration in eine Datei
        /// </summary>
        private void Datei_Schreiben_Customer_Click(object sender, RoutedEventArgs e)
        {
            // When called from a thread other than the Dispatcher's, the handler calls itself on
            // the UI thread with null sender and args and returns. Dispatcher.Invoke blocks until
            // that call finishes. The body never reads sender or e, so the nulls do no harm.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Datei_Schreiben_Customer_Click_Callback dCallback = new Datei_Schreiben_Customer_Click_Callback(Datei_Schreiben_Customer_Click);
                Dispatcher.Invoke(dCallback, new object[] { null, null });
                return;
            }

            try
            {
                // The taskbar shows indeterminate progress for the whole save. The finally block
                // resets it to None after success, cancel or an exception.
                tbio.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate;
                // The default folder sits under the user's Documents folder
                // (SpecialFolder.Personal). It is created if missing so the dialog's
                // InitialDirectory exists.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Renneren Ventilatoren\Customer";

                //Ordner Anlegen, wenn er nicht existiert
                if (Directory.Exists(path) == false)
                    Directory.CreateDirectory(path);

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Renneren EcoVent Customer Konfiguration (.evc)|*.evc";
                sfd.DefaultExt = ".evc";
                sfd.InitialDirectory = path;
                // The suggested name comes from the CM_AUX timestamp. Double spaces become an
                // underscore and colons become hyphens, because Windows does not allow colons in
                // file names.
                sfd.FileName = "EcoVent_Verso_" + CM_AUX.DateTime.TimeStamp(false, false).Replace("  ", "_").Replace(":", "-") + ".evc";
                if (sfd.ShowDialog() == true)
                {
                    // This runs only after the user confirms a file name, so a cancelled dialog
                    // leaves parameter state alone. It comes before ParameterList is read below.
                    Parameter_Update(true);

                    // FileMode.Create overwrites an existing file. The using block disposes the
                    // writer and its stream even when writing throws, and the exception then
                    // reaches the catch below.
                    using (BinaryWriter writer = new BinaryWriter(File.Open(sfd.FileName, FileMode.Create)))
                    {
                        // The bytes at indexes 2 and 3 are stored, which for a four-byte
                        // big-endian result are the low 16 bits, high byte first. For example,
                        // 1000 = 0x03E8 gives b[3]=0x03 and b[4]=0xE8.
                        byte[] conv = Integer.Integer_To_BigEndian_Byte(System.DateTime.Now.Year);

                        // The header holds byte 0 = parameter-set ID (the cast keeps only its low
                        // 8 bits), bytes 1–2 = hour and minute, bytes 3–4 = year, and bytes 5–6 =
                        // month and day. Bytes 7–15 are zero. A 48-byte buffer leaves 32 value
                        // slots for addresses 0 to 31.
                        byte[] b = new byte[48];
                        b[0] = (byte)PARAM_ID;
                        b[1] = (byte)System.DateTime.Now.Hour;
                        b[2] = (byte)System.DateTime.Now.Minute;
                        b[3] = conv[2];
                        b[4] = conv[3];
                        b[5] = (byte)System.DateTime.Now.Month;
                        b[6] = (byte)System.DateTime.Now.Day;
                        b[7] = 0;
                        b[8] = 0;
                        b[9] = 0;
                        b[10] = 0;
                        b[11] = 0;
                        b[12] = 0;
                        b[13] = 0;
                        b[14] = 0;
                        b[15] = 0;

                        // Each value lands at Adresse + 16, so address 5 goes to b[21]. With
                        // duplicate addresses, the later list entry wins, and slots with no
                        // parameter stay zero. An address of 32 or more throws
                        // IndexOutOfRangeException, which the catch reports as a failed save.
                        foreach (Parameter.Param param in parameter.ParameterList)
                            b[param.Adresse + 16] = param.Wert;

                        // The whole buffer is written in one call, so every customer file is
                        // exactly 48 bytes.
                        writer.Write(b, 0, 48);
                        DebugOutput("Die Datei \"" + System.IO.Path.GetFileName(sfd.FileName) + "\" wurde erfolgreich gespeichert");
                    };

                    // This runs after the file is closed, and only if writing succeeded. A
                    // cancelled dialog skips both the parameter update and this call.
                    GUI_Update(false);
                }
                else
                    DebugOutput("Speichern abgebrochen");
            }
            catch (Exception ex)
            {
                // Failures from creating the folder, the dialog, Parameter_Update, opening the
                // file or writing all arrive here. They are logged with the exception text and
                // shown to the user in the current language.
                DebugOutput("Die Datei konnte nicht gespeichert werden");
                DebugOutput(ex.Message);
                MessageBox.Show(language._LanguageSet.SpeichernFehlgeschlagen, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                tbio.ProgressState = System.Windows.Shell.TaskbarItemProgressState.None;
            }
        }
        /// <summary>
        /// Speichert die Servicekonfiguration in eine Datei
        /// </summary>
        private void Datei_Schreiben_Service_Click(object sender, RoutedEventArgs e)
        {
            // Same thread check as the customer handler. It reuses that handler's callback
            // delegate type, whose signature matches.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Datei_Schreiben_Customer_Click_Callback dCallback = new Datei_Schreiben_Customer_Click_Callback(Datei_Schreiben_Service_Click);
                Dispatcher.Invoke(dCallback, new object[] { null, null });
                return;
            }

            try
            {
                tbio.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate;
                // A separate folder and the .evs extension keep service files apart from the .evc
                // customer files.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Renneren Ventilatoren\Service";

                //Ordner Anlegen, wenn er nicht existiert
                if (Directory.Exists(path) == false)
                    Directory.CreateDirectory(path);

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Renneren EcoVent Service Konfiguration (.evs)|*.evs";
                sfd.DefaultExt = ".evs";
                sfd.InitialDirectory = path;
                // The file name is built the same way as for customer files, with only the
                // extension differing.
                sfd.FileName = "EcoVent_Verso_" + CM_AUX.DateTime.TimeStamp(false, false).Replace("  ", "_").Replace(":", "-") + ".evs";
                if (sfd.ShowDialog() == true)
                {
                    // This is called after confirmation and before ParameterListService is read,
                    // in the same order as the customer save.
                    Parameter_Update(true);

                    using (BinaryWriter writer = new BinaryWriter(File.Open(sfd.FileName, FileMode.Create)))
                    {
                        byte[] conv = Integer.Integer_To_BigEndian_Byte(System.DateTime.Now.Year);

                        // The 16-byte header matches the customer layout. A 119-byte buffer leaves
                        // 103 value slots for addresses 0 to 102.
                        byte[] b = new byte[119];
                        b[0] = (byte)PARAM_ID;
                        b[1] = (byte)System.DateTime.Now.Hour;
                        b[2] = (byte)System.DateTime.Now.Minute;
                        b[3] = conv[2];
                        b[4] = conv[3];
                        b[5] = (byte)System.DateTime.Now.Month;
                        b[6] = (byte)System.DateTime.Now.Day;
                        b[7] = 0;
                        b[8] = 0;
                        b[9] = 0;
                        b[10] = 0;
                        b[11] = 0;
                        b[12] = 0;
                        b[13] = 0;
                        b[14] = 0;
                        b[15] = 0;

                        // Values come from the service list, at Adresse + 16 as well; address 100
                        // goes to b[116]. An address of 103 or more throws and is reported by the
                        // catch.
                        foreach (Parameter.Param param in parameter.ParameterListService)
                            b[param.Adresse + 16] = param.Wert;

                        // Every service file is exactly 119 bytes.
                        writer.Write(b, 0, 119);
                        DebugOutput("Die Datei \"" + System.IO.Path.GetFileName(sfd.FileName) + "\" wurde erfolgreich gespeichert");
                    };

                    GUI_Update(false);
                }
                else
                    DebugOutput("Speichern abgebrochen");
            }
            catch (Exception ex)
            {
                DebugOutput("Die Datei konnte nicht gespeichert werden");
                DebugOutput(ex.Message);
                MessageBox.Show(language._LanguageSet.SpeichernFehlgeschlagen, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                tbio.ProgressState = System.Windows.Shell.TaskbarItemProgressState.None;
            }
        }

        /// <summary>
        /// Ändert die Einstellparameter im UI
        /// </summary>
        /// <param name="parid"></param>
        public void Change_ParamID(int parid)
        {
            // A new Parameter object is built only when the ID actually changes. Calling with the
            // current ID keeps the existing object and its values, but still refreshes the UI
            // below.
            if (parid != PARAM_ID)
                parameter = Parameter.Instance(this, parid);
            // This is set after Parameter.Instance runs, so PARAM_ID still holds the old ID during
            // that call.
            PARAM_ID = parid;

            //Ui anpassen
            Update_ParamID();
        }
        /// <summary>
        /// Returns the current parameter-set ID without any thread marshalling.
        /// </summary>
        public int get_ParamID()
        {
            return PARAM_ID;
        }
        /// <summary>
        /// Ändert die Anzeige der Einstellparameter im UI
        /// </summary>
        public void Update_ParamID()
        {
            // Worker threads may call this, so it re-enters on the UI thread before touching any
            // control.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Update_ParamID_Callback dCallback = new Update_ParamID_Callback(Update_ParamID);
                Dispatcher.Invoke(dCallback, new object[] { });
                return;
            }

            // ID 2 selects one control layout and every other ID selects the second layout. Within
            // the second layout, ID 4 also shows the lock button.
            if (PARAM_ID == 2)
            {
                // Both branches first clear the two loaded flags, then call Toggle_Edit_Enabled
                // and GUI_Update. A configuration loaded under the previous ID is therefore
                // treated as not loaded.
                ConfigLoaded = false;
                ConfigLoadedService = false;

                Toggle_Edit_Enabled();
                GUI_Update(false);

                Ba_V2.Visibility = Visibility.Visible;
                Ba_V3.Visibility = Visibility.Hidden;
                Schl_Party.Visibility = Visibility.Hidden;
                Ba_Service_V2.Visibility = Visibility.Visible;
                Ba_Service_V3.Visibility = Visibility.Hidden;
                Schl_Party_Service.Visibility = Visibility.Hidden;
                PAR_EXT_STUFE_Text.Visibility = Visibility.Hidden;
                PAR_EXT_STUFE.Visibility = Visibility.Hidden;
                // Collapsed removes these elements from layout, while Hidden keeps their space
                // reserved.
                P008_Abluft.Visibility = Visibility.Collapsed;
                P008_Abluft_Factory.Visibility = Visibility.Collapsed;
                P008_Border.Visibility = Visibility.Collapsed;
                PAR_EXT_STUFE_Text_Service.Visibility = Visibility.Hidden;
                PAR_EXT_STUFE_Service.Visibility = Visibility.Hidden;
                P008_Abluft_Service.Visibility = Visibility.Collapsed;
                P008_Abluft_Factory_Service.Visibility = Visibility.Collapsed;
                P008_Border_Service.Visibility = Visibility.Collapsed;
                DeviceLockCustomer.Visibility = Visibility.Hidden;
                Bt_Betriebsstunden.Visibility = Visibility.Hidden;

                //copy
                language._LanguageSet.Zulufteinstellungen_Text = language._LanguageSet.Zulufteinstellungen_Text_V2;
                // These assignments change the shared language set, so every reader of the three
                // active texts gets the _V2 variants until this method runs again.
                language._LanguageSet.Zulufteinstellungen_Zuluft_Text = language._LanguageSet.Zulufteinstellungen_Zuluft_Text_V2;
                language._LanguageSet.Zulufteinstellungen_Alle_Text = language._LanguageSet.Zulufteinstellungen_Alle_Text_V2;
                // Buttons_Toggle runs last, after all visibilities for this ID are set.
                Buttons_Toggle();
            }
            else
            {
                ConfigLoaded = false;
                ConfigLoadedService = false;

                Toggle_Edit_Enabled();
                GUI_Update(false);

                Ba_V2.Visibility = Visibility.Hidden;
                Ba_V3.Visibility = Visibility.Visible;
                Schl_Party.Visibility = Visibility.Visible;
                Ba_Service_V2.Visibility = Visibility.Hidden;
                Ba_Service_V3.Visibility = Visibility.Visible;
                Schl_Party_Service.Visibility = Visibility.Visible;
                PAR_EXT_STUFE_Text.Visibility = Visibility.Visible;
                PAR_EXT_STUFE.Visibility = Visibility.Visible;
                P008_Abluft.Visibility = Visibility.Visible;
                P008_Border.Visibility = Visibility.Visible;
                PAR_EXT_STUFE_Text_Service.Visibility = Visibility.Visible;
                PAR_EXT_STUFE_Service.Visibility = Visibility.Visible;
                P008_Abluft_Service.Visibility = Visibility.Visible;
                P008_Abluft_Factory_Service.Visibility = Visibility.Hidden;
                P008_Border_Service.Visibility = Visibility.Visible;

				//copy
				language._LanguageSet.Zulufteinstellungen_Text = language._LanguageSet.Zulufteinstellungen_Text_V3;
				language._LanguageSet.Zulufteinstellungen_Zuluft_Text = language._LanguageSet.Zulufteinstellungen_Zuluft_Text_V3;
				// The same shared texts get the _V3 variants for every ID other than 2.
				language._LanguageSet.Zulufteinstellungen_Alle_Text = language._LanguageSet.Zulufteinstellungen_Alle_Text_V3;

                // Among the IDs handled by this branch, only ID 4 shows the customer lock button.
                if (PARAM_ID == 4)
                    DeviceLockCustomer.Visibility = Visibility.Visible;
                else
                    DeviceLockCustomer.Visibility = Visibility.Hidden;
                Bt_Betriebsstunden.Visibility = Visibility.Visible;
                Buttons_Toggle();
            }
        }

        private void InfoIcon_Hover(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Listener für den Klick auf ein InfoIcon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoIcon_Click(object sender, MouseEventArgs e)
        {
            // The sender is cast to Image, so a non-Image sender throws InvalidCastException.
            // Customer and service icons share a case and store the same key without the Service
            // suffix. UpdateLanguageDynamics therefore needs only one case per help text.
            switch (((Image)sender).Name)
            {
				case "IconFilterwechsel":
                case "IconFilterwechselService":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Filterwechsel);
                    tooltip = "IconFilterwechsel";
                    break;
                case "IconAufteilungsverhaeltnis":
                case "IconAufteilungsverhaeltnisService":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Aufteilungsverhaeltnis);
                    tooltip = "IconAufteilungsverhaeltnis";
                    break;
                case "IconFunktionSchlummerParty":
                case "IconFunktionSchlummerPartyService":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_SchlummerParty_Text);
                    tooltip = "IconFunktionSchlummerParty";
                    break;
                case "IconMindestluefterstufe":
                case "IconMindestluefterstufeService":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Mindestluefterstufe);
                    tooltip = "IconMindestluefterstufe";
                    break;
                case "IconZuluftEinstellung" :
                case "IconZuluftEinstellungService" :
                    // ID 4 gets the plain text and every other ID gets the _V2 text. The stored
                    // key records which variant was shown.
                    if (PARAM_ID == 4)
                    {
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_ZuluftEinstellung);
                        tooltip = "IconZuluftEinstellung";
                    }
                    else
                    {
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_ZuluftEinstellung_V2);
                        tooltip = "IconZuluftEinstellung_V2";
                    }
                    break;
                case "IconFunktionenExternerKontakt" :
				case "IconFunktionenExternerKontaktService":
					// This uses the same ID rule as the supply-air case: ID 4 gets the plain text,
					// everything else gets _V2.
					if (PARAM_ID == 4)
                    {
						TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionenExternerKontakt);
                        tooltip = "IconFunktionenExternerKontakt";
                    }
                    else
                    {
						TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionenExternerKontakt_V2);
                        tooltip = "IconFunktionenExternerKontakt_V2";
                    }
                    break;
                case "IconFunktionBedienteil":
				case "IconFunktionBedienteilService":
					TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionBedienteil);
                    tooltip = "IconFunktionBedienteil";
                    break;
                // This second operating-unit icon has its own text and its own key with the _ID3
                // suffix.
                case "Icon2FunktionBedienteil":
				case "Icon2FunktionBedienteilService":
					TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionBedienteil_ID3_Text);
                    tooltip = "IconFunktionBedienteil_ID3";
                    break;
                case "IconLEDAnzeige":
				case "IconLEDAnzeigeService":
					TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_LEDAnzeige);
                    tooltip = "IconLEDAnzeige";
                    break;
                // Only the customer-named icon is listed here, so a service-named icon with this
                // stem would reach the default case.
                case "IconTechnischeParameter":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_TechnischeParameter);
                    tooltip = "IconTechnischeParameter";
                    break;
                case "IconKonfigurationLuefterstufen":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_Luefterstufen);
                    tooltip = "IconKonfigurationLuefterstufen";
                    break;
                default:
					// Unknown icon names get an empty UTF-8 HTML page instead of help text.
					TooltipBox.NavigateToString("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body font-family=\"'Segoe UI', sans-serif\" font-size=\"12pt\"></body></html>");
                    break;
            }
        }

        /// <summary>
        /// Startet den Download des Geräteparametersatz (Werkseinstellung) im Hintergrund
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Werkseinstellung_Customer_Click(object sender, RoutedEventArgs e)
        {
            // The thread is created first. ServiceAccess and Default are set before Start, so the
            // worker sees both flags once it runs. The thread is a foreground thread, so it keeps
            // the process alive until BedienteilLesen returns.
            Thread Worker = new Thread(new ThreadStart(parameter.BedienteilLesen));

            virtualCOM.ServiceAccess = false;
            parameter.Default = true;
            Worker.Start();
        }
        private void Werkseinstellung_Service_Click(object sender, RoutedEventArgs e)
        {
            // Same as the customer version, except that ServiceAccess is true.
            Thread Worker = new Thread(new ThreadStart(parameter.BedienteilLesen));

            virtualCOM.ServiceAccess = true;
            parameter.Default = true;
            Worker.Start();
        }

        internal void UpdateLanguageDynamics()
        {
            // Worker threads may call this, so it re-enters on the UI thread first.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                UpdateLanguageDynamics_Callback dCallback = new UpdateLanguageDynamics_Callback(UpdateLanguageDynamics);
                Dispatcher.Invoke(dCallback, new object[] { });
                return;
            }

            // The panels are checked in the order written and the first visible one picks the
            // label pair. When none is visible, the _11 texts are used.
            if (V_ZU_5_1_1.Visibility == Visibility.Visible)
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_11;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_11;
            }
            else if (V_ZU_5_1_2.Visibility == Visibility.Visible)
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_12;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_12;
            }
            else if (V_ZU_5_2_3.Visibility == Visibility.Visible)
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_23;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_23;
            }
            else if (V_ZU_5_3_4.Visibility == Visibility.Visible)
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_34;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_34;
            }
            else if (V_ZU_5_3_5.Visibility == Visibility.Visible)
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_35;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_35;
            }
            else
            {
                Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_11;
                Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_11;
            }

            ParameterGeladen.Content = language._LanguageSet.Parameter_Geladen;
            // Index 1 or 2 picks a source label and hides the path. Index 3 shows the loaded path
            // as both content and tooltip. Any other value leaves ParameterArt and ParameterPfad
            // unchanged.
            switch (ParameterArtIndex)
            {
                case 1:
                    ParameterArt.Content = language._LanguageSet.Parameter_Bedienteil;
                    ParameterPfad.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    ParameterArt.Content = language._LanguageSet.Parameter_Werkseinstellung;
                    ParameterPfad.Visibility = Visibility.Hidden;
                    break;
                case 3:
                    ParameterArt.Content = language._LanguageSet.Parameter_Datei;
                    ParameterPfad.Content = ParameterLoadedPath;
                    ParameterPfad.ToolTip = ParameterLoadedPath;
                    ParameterPfad.Visibility = Visibility.Visible;
                    break;
            }
            PWMTab.Header = language._LanguageSet.Service_GUI_Header_PWM;
            VariablenTab.Header = language._LanguageSet.Service_GUI_Header_Variablen;
            TechnikTab.Header = language._LanguageSet.Service_GUI_Header_Technik;

            DeviceDownloadCustomer.ToolTip = language._LanguageSet.DownloadTooltip;
            DeviceLockCustomer.ToolTip = language._LanguageSet.SperrenTooltip;
            DeviceDownloadService.ToolTip = language._LanguageSet.DownloadTooltip;
            DeviceUploadCustomer.ToolTip = language._LanguageSet.UploadTooltip;
            DeviceUploadService.ToolTip = language._LanguageSet.UploadTooltip;
            SaveServiceConfig.ToolTip = language._LanguageSet.Service_GUI_Speichern;
            ServicePinClear.ToolTip = language._LanguageSet.Service_PIN_Clear_Text;

            LoadFile.ToolTip = language._LanguageSet.LoadTooltip;
            LoadFileService.ToolTip = language._LanguageSet.LoadTooltip;
            SaveFile.ToolTip = language._LanguageSet.SaveTooltip;
            SaveFileService.ToolTip = language._LanguageSet.SaveTooltip;

            Abluftgeraete_Zuluft.Content = language._LanguageSet.Vgl_Zuluftgeraete;
            Abluftgeraete_Abluft.Content = language._LanguageSet.Vgl_Zuluftgeraete;
            Bt_Beenden.ToolTip = language._LanguageSet.Bt_Beenden_Tooltip;
            Bt_Werkseinstellung.ToolTip = language._LanguageSet.Bt_Werkseinstellung_Tooltip;
            Bt_Betriebsstunden.ToolTip = language._LanguageSet.BetriebsstundenTooltipp_Text;
            V011_Locked.Content = language._LanguageSet.Vgl_Stufe_Zwei;
            V021_Locked.Content = language._LanguageSet.Vgl_Stufe_Zwei;
            V_ZU_1_1_1_Locked.Content = language._LanguageSet.Vgl_Stufe_Zwei;
            V_AB_1_1_1_Locked.Content = language._LanguageSet.Vgl_Stufe_Zwei;

            // The tooltip key recorded by InfoIcon_Click is used to redraw the open tooltip in the
            // new language.
            switch (tooltip)
            {
                case "IconFilterwechsel":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Filterwechsel);
                    break;
                case "IconAufteilungsverhaeltnis":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Aufteilungsverhaeltnis);
                    break;
                case "IconFunktionSchlummerParty":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_SchlummerParty_Text);
                    break;
                case "IconMindestluefterstufe":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltip_Mindestluefterstufe);
                    break;
                case "IconZuluftEinstellung":
                case "IconZuluftEinstellung_V2":
                    // PARAM_ID is re-checked instead of relying on the stored key. Either key
                    // therefore shows the variant that fits the current ID.
                    if (PARAM_ID == 4)
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_ZuluftEinstellung);
                    else
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_ZuluftEinstellung_V2);
                    break;
                case "IconFunktionenExternerKontakt":
                case "IconFunktionenExternerKontakt_V2":
                    if (PARAM_ID == 4)
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionenExternerKontakt);
                    else
                        TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionenExternerKontakt_V2);
                    break;
                case "IconFunktionBedienteil":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionBedienteil);
                    break;
                case "IconFunktionBedienteil_ID3":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_FunktionBedienteil_ID3_Text);
                    break;
                case "IconLEDAnzeige":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_LEDAnzeige);
                    break;
                case "IconTechnischeParameter":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_TechnischeParameter);
                    break;
                case "IconKonfigurationLuefterstufen":
                    TooltipBox.NavigateToString(language._LanguageSet.Tooltipp_Luefterstufen);
                    break;
                default:
                    // The default here has no font attributes, unlike the one in InfoIcon_Click. A
                    // null key also lands here, because a C# string switch sends null to default.
                    TooltipBox.NavigateToString("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body></body></html>");
                    break;
            }

            // Both operating-hours displays are redrawn, so their texts follow the new language.
            ZeigeBetriebsstunden();
            ZeigeBetriebsstunden2();
        }

        /// <summary>
        /// Listener für P050-Togglebuttons im Servicemodus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P050_Service_Checked(object sender, RoutedEventArgs e)
        {
            // The sender is cast to RadioButton. Each known name maps to a value from 1 to 5 for
            // Dynamic_Visibility, and unknown names fall back to 1. Checked fires only when a
            // button becomes checked, not when it is unchecked.
            switch (((RadioButton)sender).Name)
            {
                case "P050_1_1_Service":
                    Dynamic_Visibility(1);
                    break;
                case "P050_1_2_Service":
                    Dynamic_Visibility(2);
                    break;
                case "P050_2_3_Service":
                    Dynamic_Visibility(3);
                    break;
                case "P050_3_4_Service":
                    Dynamic_Visibility(4);
                    break;
                case "P050_3_5_Service":
                    Dynamic_Visibility(5);
                    break;
                default:
                    Dynamic_Visibility(1);
                    break;
            };
        }

        private void LanguageSelector_MouseLeave(object sender, MouseEventArgs e)
        {
            // When the pointer leaves the language selector while it still has focus, focus moves
            // to TooltipBox.
            if (LanguageSelector.IsFocused == true)
                TooltipBox.Focus();
        }

        private void Bedienteil_Sperren_Customer_Click(object sender, RoutedEventArgs e)
        {
			// PINLocked decides whether the lock or the unlock dialog opens. Both receive this
			// window and are modal, so this handler blocks until the dialog closes.
			if (!PINLocked)
			{
				BEU_Sperren frm = new BEU_Sperren(this);
				frm.ShowDialog();
			}
			else
			{
				BEU_Entsperren frm = new BEU_Entsperren(this);
				frm.ShowDialog();
			}
        }

        private void Betriebsstunden_Customer_Click(object sender, RoutedEventArgs e)
        {
            // This follows the same create-flag-start order as the factory-settings handlers, with
            // ServiceAccess false. Unlike those handlers, it does not set parameter.Default.
            Thread Worker = new Thread(new ThreadStart(parameter.BedienteilBetriebsstundenLoeschen));

            virtualCOM.ServiceAccess = false;
            Worker.Start();
        }

        private void ServicePin_Clear(object sender, RoutedEventArgs e)
        {
            // This runs synchronously on the UI thread. It uses VirtualCOM.Instance() rather than
            // the virtualCOM field and passes a fixed string argument, then only logs.
            VirtualCOM.Instance().BEU_Entsperren("4354");
            DebugOutput("PIN-Löschung veranlassen");
        }
    }
}
