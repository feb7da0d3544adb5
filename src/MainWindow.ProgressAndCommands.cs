/*
 * Drives the window's progress display, its shutdown cleanup, its hidden keyboard shortcuts and
 * the handlers that read, write and load device parameters. Each method that changes controls
 * first checks whether it runs on the Dispatcher's thread; if not, it re-invokes itself there
 * synchronously with Dispatcher.Invoke, so worker threads can call it directly. Device reads and
 * writes run on new threads after virtualCOM.ServiceAccess is set to pick customer or service
 * scope. The file loaders fill the parameter lists from fixed byte offsets, then refresh
 * boundaries, the GUI and the edit state in that order. State such as PARAM_ID,
 * ServiceAuthenticated, the ConfigLoaded flags and the Settings, FactoryValues, MinValues and
 * MaxValues arrays is shared with the rest of the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using System.Windows.Media;
using Microsoft.Win32;

namespace KWL_45_BEU{
    /// <summary>
    /// Logik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window{

        /// <summary>
        /// Sets the progress shown both in the window and on the taskbar button; a call from a
        /// worker thread blocks until the UI thread has applied it.
        /// </summary>
        public void Update_Progress(double value){
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId){
                // Marshals the call to the UI thread, where the same method runs again and takes
                // the else branch.
                Update_Progress_Callback function = new Update_Progress_Callback(Update_Progress);
                this.Dispatcher.Invoke(function, value);
            }
            else{
                // A nonzero value forces the normal (green) state first, so a bar left in the
                // error state turns green again on the next update. WPF reads tbio.ProgressValue
                // as a fraction from 0.0 to 1.0.
                if (value != 0) {
                    ChangeProgressIndicator(0);
                    tbio.ProgressValue = value;
                    ProgressIndicator.Value = value;
                }
                else {
                    // Zero only clears the taskbar progress; the in-window bar keeps its last
                    // value and stays visible.
                    tbio.ProgressState = TaskbarItemProgressState.None;
                }
            }
        }

        /// <summary>
        /// Resets the in-window bar to 0 and gives it a height and margin, so it takes layout space
        /// again after Hide_ProgressIndicator shrank it to nothing.
        /// </summary>
        public void Show_ProgressIndicator(){
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId){
                Show_ProgressIndicator_Callback function = new Show_ProgressIndicator_Callback(Show_ProgressIndicator);
                this.Dispatcher.Invoke(function);
            }
            else{
                ProgressIndicator.Value = 0;
                ProgressIndicator.Visibility = Visibility.Visible;
                ProgressIndicator.Height = 12;
                ProgressIndicator.Margin = new Thickness(4,0,4,4);
            }
        }

        /// <summary>
        /// Collapses the bar and zeroes its height and margin so it leaves no gap, and clears the
        /// taskbar progress as well.
        /// </summary>
        public void Hide_ProgressIndicator() {
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId) {
                Hide_ProgressIndicator_Callback function = new Hide_ProgressIndicator_Callback(Hide_ProgressIndicator);
                this.Dispatcher.Invoke(function);
            }
            else {
                ProgressIndicator.Visibility = Visibility.Collapsed;
                ProgressIndicator.Height = 0;
                ProgressIndicator.Margin = new Thickness(0);
                tbio.ProgressState = TaskbarItemProgressState.None;
            }
        }

        /// <summary>
        /// Chooses the look of both indicators: 0 is normal with a green bar, 1 is error with a red
        /// bar, and any other value leaves both unchanged.
        /// </summary>
        public void ChangeProgressIndicator(int state){
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId){
                ChangeProgressIndicator_Callback function = new ChangeProgressIndicator_Callback(ChangeProgressIndicator);
                this.Dispatcher.Invoke(function, state);
            }
            else {
                switch (state) {
                    case 0: {//Normal
                            tbio.ProgressState = TaskbarItemProgressState.Normal;
                            ProgressIndicator.Foreground = new SolidColorBrush() { Color = new Color() { A = 255, R = 1, G = 211, B = 28 } };
                            break;
                        }
                    case 1: {//Error
                            tbio.ProgressState = TaskbarItemProgressState.Error;
                            ProgressIndicator.Foreground = Brushes.Red;
                            break;
                        }
                    default: {//Keine
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Runs while the window closes: stops polling, logs off the device and saves the settings
        /// file. Save errors are only logged, so closing goes on.
        /// </summary>
        private void Closing_Cleanup(Object sender, CancelEventArgs e){
            // Set first, so other code that checks ShutDownFlag sees the shutdown before polling
            // stops and the port is closed.
            this.ShutDownFlag = true;

            this.devicePolling.Stop();

            // The log-off is sent only when virtualCOM both exists and is open.
            if(this.virtualCOM.IsExistant() & this.virtualCOM.IsOpen()){
                //Abmelden
                this.virtualCOM.Abmelden();
            }

            String path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Renneren Ventilatoren\\EcoVent Verso\\";
            String name = "config.cfg";
            String complPath = path + name;

            // The folder is created on first use so File.Open below can create the file.
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }

            try {

                // FileMode.Create replaces any earlier file. The four arrays are written back to
                // back as raw bytes with no length prefix, so whatever reads config.cfg must know
                // each array's length and this order.
                using (BinaryWriter writer = new BinaryWriter(File.Open(complPath, FileMode.Create))) {

                    writer.Write(this.Settings, 0, this.Settings.Length);
                    writer.Write(this.FactoryValues, 0, this.FactoryValues.Length);
                    writer.Write(this.MinValues, 0, this.MinValues.Length);
                    writer.Write(this.MaxValues, 0, this.MaxValues.Length);

                    DebugOutput("Die Programm-Einstellungen wurden erfolgreich gespeichert");
                }
            }
            catch (Exception ex) {
                DebugOutput("Die Programm-Einstellungen konnten nicht gespeichert werden");
                DebugOutput(ex.Message);
            }

            GC.Collect();
            System.Threading.Thread.Sleep(20);
        }

        private void Beenden_Click(Object sender, RoutedEventArgs e){
            ShutDown();
        }

        private void Sprache_SelectionChanged(Object sender, System.Windows.Controls.SelectionChangedEventArgs e){
            try{
                // Read_Language_File takes the selector's index, so the items in LanguageSelector
                // must stay in the order the language files use.
                this.language.Read_Language_File(LanguageSelector.SelectedIndex);
                // The language index is stored only after the language file has loaded, so a
                // failed load keeps the previous choice in Settings.
                this.Settings[(int)SettingsIndex.Sprachindex] = (byte)LanguageSelector.SelectedIndex;
            }
            catch (Exception ex){
                this.DebugOutput("Fehler beim Einlesen einer Sprachdatei");
                this.DebugOutput(ex.Message);
                // Logs every inner exception message in turn, from outer to innermost.
                while (ex.InnerException != null) {
                    ex = ex.InnerException;
                    this.DebugOutput(ex.Message);
                }
            }
        }

        //Key Event Handler
        private void MainWindow_KeyDown(Object sender, KeyEventArgs e) {
            // Focus is moved off the language selector before the shortcuts are checked.
            if (LanguageSelector.IsFocused) {
                TooltipBox.Focus();
            }

            //1. Ctrl + Shift + I
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.I)) {
                System.Windows.MessageBox.Show("KWL-45_BEU \"EcoVent Verso\"" + Environment.NewLine +
                                                "- - - - - - - - - - - - - - - - - - - - - - - - -" + Environment.NewLine +
                                                "GUI Software:\t\tV " + MainWindow.Version + Environment.NewLine +
                                                "KWL-45_BEU Software:\tV " + MainWindow.BedienteilVersion, 
                                                "Software Info", 
                                                MessageBoxButton.OK, 
                                                MessageBoxImage.None);
            }

            //2. Ctrl + Shift + D
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.D)) {
                // DEBUG_MODE is static, so the toggle holds for every MainWindow and gates the
                // debug shortcuts further down.
                if (DEBUG_MODE) {
                    DEBUG_MODE = false;
                }
                else {
                    DEBUG_MODE = true;
                }
            }

            //3. Ctrl + Shift + S
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.S) && ServicePanel.Width == 0) {
                // Acts only while ServicePanel has zero width. Without a prior service login, a
                // modal ServiceLogin dialog opens and this handler waits until it closes.
                if (!this.ServiceAuthenticated) {
                    //Es liegt keine Anmeldung als SERVICE vor -> Anmeldung
                    Parameter_Update(false);
                    this.DebugOutput("Ctrl + Shift + S wurde erkannt");
                    this.DebugOutput("Service-Anmeldung öffnen");
                    ServiceLogin loginWindow = new ServiceLogin(this);
                    loginWindow.ShowDialog();
                }
                else {
                    //Es liegt eine Anmeldung als SERVICE vor -> Moduswechsel
                    this.DebugOutput("Ctrl + Shift + S wurde erkannt");
                    this.DebugOutput("Anmeldung liegt vor");
                    // Already authenticated: the service log-on is sent to the device, then
                    // parameters are taken over before the view is switched with GUI_Toggle and
                    // redrawn.
                    this.virtualCOM.AnmeldenService();
                    this.DebugOutput("In Service-Bereich wechseln");
                    Parameter_Update(true);
                    GUI_Toggle();
                    GUI_Update(false);
                }
            }

            //4. Ctrl + Shift + Z
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.Z) && ServicePanel.Width == 0 && !this.ServiceAuthenticated) {
                //BEU sperren
                Parameter_Update(false);
                this.DebugOutput("Ctrl + Shift + Z wurde erkannt");
                this.DebugOutput("BEU Sperren öffnen");
                // Offered only while the service panel is hidden and no service login exists; the
                // dialog is modal, like the service login.
                BEU_Sperren loginWindow = new BEU_Sperren(this);
                loginWindow.ShowDialog();
            }

            //5. Ctrl + Shift + L
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.L)) {
                // A one-way unlock that needs a prior service login; once LED_45_Freigeschalten is
                // true, later presses only log a message.
                if (this.LED_45_Freigeschalten == false) {
                    this.DebugOutput("Ctrl + Shift + L wurde erkannt, LED Helligkeitsstufe 4 und 5 freischalten");
                    if (this.ServiceAuthenticated == false) {
                        this.DebugOutput("Zuerst Service-Ebene autorisieren: Ctrl + Shift + S");
                    }
                    else {
                        this.DebugOutput("LED Helligkeitsstufe 4 und 5 freigeschalten");
                        // Both the customer and the service copies of the level 4 and 5 controls
                        // are shown, then Toggle_Edit_Enabled runs after the flag is set.
                        this.P106_4.Visibility = Visibility.Visible;
                        this.P106_5.Visibility = Visibility.Visible;
                        this.P106_4_Service.Visibility = Visibility.Visible;
                        this.P106_5_Service.Visibility = Visibility.Visible;
                        this.LED_45_Freigeschalten = true;
                        Toggle_Edit_Enabled();
                    }
                }
                else {
                    this.DebugOutput("LED Helligkeitsstufe 4 und 5 sind bereits freigeschalten");
                }
            }

            //6. Ctrl + Shift + T
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.T)) {
                // Same one-way pattern as the LED unlock: needs a service login, sets the flag
                // once and shows TechnikTab.
                if (this.TechnischeParameter_Freigeschalten == false) {
                    this.DebugOutput("Ctrl + Shift + T wurde erkannt, Technische freischalten");
                    if (this.ServiceAuthenticated == false) {
                        this.DebugOutput("Zuerst Service-Ebene autorisieren: Ctrl + Shift + S");
                    }
                    else {
                        this.DebugOutput("Technische Parameter freigeschalten");
                        this.TechnischeParameter_Freigeschalten = true;
                        this.TechnikTab.Visibility = Visibility.Visible;
                        Toggle_Edit_Enabled();
                    }
                }
                else {
                    this.DebugOutput("Technische Parameter sind bereits freigeschalten");
                }
            }

            // The shortcuts below work only while DEBUG_MODE is on; each sends a fixed frame or
            // flips a flag straight away.
            if(MainWindow.DEBUG_MODE){

                //Strg + Shift + C
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.C)){
                    // Flips ConfigLoaded without loading anything.
                    if (ConfigLoaded) {
                        ConfigLoaded = false;
                        this.DebugOutput("Debug-Tool: ConfigLoaded = false (Strg+Umsch+C)");
                    }
                    else {
                        ConfigLoaded = true;
                        this.DebugOutput("Debug-Tool: ConfigLoaded = true (Strg+Umsch+C)");
                    }
                }

                //Strg + Shift + V
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.V)){
                    this.DebugOutput("Debug-Tool: Anmeldung senden (Strg+Umsch+V)");

                    Byte[] buffer = { 9, 4, 72, 69, 76, 73, 79, 83, 209 };
                    // Sends the fixed frame as it is, with no reply check.
                    virtualCOM.Send(buffer);
                }
                
                //Strg + Shift + B
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.B)){
                    this.DebugOutput("Debug-Tool: Abmeldung senden (Strg+Umsch+B)");

                    Byte[] Buffer = { 9, 4, 255, 255, 255, 255, 255, 255, 7 };
                    virtualCOM.Send(Buffer);
                }
                
                //Strg + Shift + N
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.N)){
                    this.DebugOutput("Debug-Tool: Parameter \"P002 / Std 10 / Min 1 / Max 20\" lesen (Strg+Umsch+N)");

                    // The first byte equals the frame length, and the last is the sum of the bytes
                    // before it: with PARAM_ID 4 it is 5 + 1 + 32 + 4 = 42.
                    Byte[] Buffer = { 5, 1, 32, (byte)PARAM_ID, (byte)(38 + (byte)PARAM_ID) };
                    virtualCOM.Send(Buffer);
                }
                
                //Strg + Shift + M
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.M)){
                    this.DebugOutput("Debug-Tool: Parameter \"P002\" mit Wert = 11 schreiben (Strg+Umsch+M)");

                    // Same layout as the read frame, plus the value 11; the last byte with
                    // PARAM_ID 4 is 6 + 2 + 32 + 4 + 11 = 55.
                    Byte[] Buffer = { 6, 2, 32, (byte)PARAM_ID, 11, (byte)(51 + (byte)PARAM_ID) };
                    virtualCOM.Send(Buffer);
                }
                
                //Strg + Shift + P
                if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift & (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control & Keyboard.IsKeyDown(Key.P)){
                    this.DebugOutput("Debug-Tool: Anzeige (Par V2/V3) toggeln (Strg+Umsch+P)");
                    // Switches between layouts 4 and 2; any PARAM_ID other than 4, including 3,
                    // goes to 4.
                    if (PARAM_ID == 4) {
                        this.Change_ParamID(2);
                    }
                    else {
                        this.Change_ParamID(4);
                    }
                }
            }
        }

        /// <summary>
        /// Takes over the service-side parameters, logs the device back on as customer, drops the
        /// service backup list and switches the view back with GUI_Toggle.
        /// </summary>
        private void ServiceConfig_Uebernehmen(Object sender, RoutedEventArgs e) {
            Parameter_Update(true);
            this.virtualCOM.AnmeldenCustomer();
            this.DebugOutput("In Customer-Bereich wechseln");
            this.parameter.ParameterListServiceBackup = null;
            GUI_Toggle();
        }

        private void DebugLog_Speichern_Click(Object sender, RoutedEventArgs e){
            SaveFileDialog dlg = new SaveFileDialog();
            String initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
            // Colons from the time stamp become underscores, because Windows file names cannot
            // hold ':'.
            String fileName = "KWL-45_BEU_Debug_-_" + CM_AUX.DateTime.TimeStamp(true, false).Replace(":", "_") + ".txt";
            dlg.InitialDirectory = initialDirectory;
            dlg.FileName = fileName;

            if (dlg.ShowDialog() == true){
                try {
                    // Writes the whole debug text box; a write error is logged to that same box.
                    File.WriteAllText(dlg.FileName, DebugDisplay.Text);
                }
                catch (Exception ex) {
                    DebugOutput("Das Log konnte nicht gespeichert werden");
                    DebugOutput(ex.Message);
                }
            }
        }

        private void DebugLog_Loeschen_Click(Object sender, RoutedEventArgs e){
            // The dialog defaults to Cancel, so only an explicit OK clears the log.
            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show("Debug-Ausgabe wirklich löschen?" + Environment.NewLine + "Dies kann nicht rückgängig gemacht werden!", "Achtung!", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel);

            if (result == System.Windows.MessageBoxResult.OK) {
                this.DebugDisplay.Text = String.Empty;
            }
        }

        /// <summary>
        /// Fills the GUI from factory values with GUI_Update(true), marks the configuration as
        /// loaded, takes the values into the parameters and then refreshes the edit state. It takes
        /// plain EventArgs, so it can be attached to any event.
        /// </summary>
        private void Werkseinstellung_Click(Object sender, EventArgs e) {
            GUI_Update(true);
            this.ConfigLoaded = true;
            Parameter_Update(true);
            Toggle_Edit_Enabled();
        }

        private void Bedienteil_Lesen_Customer_Click(Object sender, RoutedEventArgs e) {
            // ServiceAccess is set before Start so the worker reads the customer scope. The thread
            // is a foreground thread, so the process stays alive until it ends.
            Thread Worker = new Thread(parameter.BedienteilLesen);
            virtualCOM.ServiceAccess = false;
            Worker.Start();
        }

        private void Bedienteil_Schreiben_Customer_Click(Object sender, RoutedEventArgs e) {
            // With layout 4 at least one of the four mode boxes must be checked; an indeterminate
            // box (null) does not equal false, so it also passes.
            if(PARAM_ID == 4) {
                if (P102_WRG2.IsChecked == false && P102_Querluft2.IsChecked == false && P102_Zuluft2.IsChecked == false && P102_Abluft2.IsChecked == false) {
                    System.Windows.MessageBox.Show(language._LanguageSet.Betriebsart_Dialog_Text, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }

            // Parameters are taken from the GUI before the worker starts, so the worker writes the
            // values shown now.
            Parameter_Update(true);
            Thread Worker = new Thread(parameter.BedienteilSchreiben);
            virtualCOM.ServiceAccess = false;
            Worker.Start();
        }

        /// <summary>
        /// Same as the customer read, but with the service scope set before the worker starts.
        /// </summary>
        private void Bedienteil_Lesen_Service_Click(Object sender, RoutedEventArgs e) {
            Thread Worker = new Thread(parameter.BedienteilLesen);
            virtualCOM.ServiceAccess = true;
            Worker.Start();
        }

       private void Bedienteil_Schreiben_Service_Click(Object sender, RoutedEventArgs e) {
            // Same mode check as the customer write, against the service copies of the four boxes.
            if (PARAM_ID == 4) {
                if (P102_WRG2_Service.IsChecked == false && P102_Querluft2_Service.IsChecked == false && P102_Zuluft2_Service.IsChecked == false && P102_Abluft2_Service.IsChecked == false) {
                    System.Windows.MessageBox.Show(language._LanguageSet.Betriebsart_Dialog_Text, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }

            Parameter_Update(true);
            Thread Worker = new Thread(parameter.BedienteilSchreiben);
            virtualCOM.ServiceAccess = true;
            Worker.Start();
        }

        private void Datei_Lesen_Customer_Click(Object sender, RoutedEventArgs e) {
            // Can be called from a worker thread; the dialog and control updates are then run on
            // the UI thread.
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId){
                Datei_Lesen_Customer_Click_Callback function = new Datei_Lesen_Customer_Click_Callback(Datei_Lesen_Customer_Click);
                this.Dispatcher.Invoke(function, sender, e);
            }
            else{
                try{
                    // The taskbar shows busy while the dialog is open. The finally block clears it
                    // on every exit, including the early returns.
                    tbio.ProgressState = TaskbarItemProgressState.Indeterminate;

                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Renneren EcoVent Customer Konfiguration (.evc)|*.evc";
                    openFileDialog.DefaultExt = ".evc";

                    String path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Renneren Ventilatoren\\Customer";

                    if (!Directory.Exists(path)) {
                        Directory.CreateDirectory(path);
                    }

                    openFileDialog.InitialDirectory = path;

                    // A cancelled dialog logs and returns without changing any parameter.
                    if (! (bool)openFileDialog.ShowDialog()){
                        DebugOutput("Laden abgebrochen");
                        return;
                    }

                    if (File.Exists(openFileDialog.FileName)){
                        using (BinaryReader reader = new BinaryReader(File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read))){
                            // A customer file is read as 48 bytes: byte 0 is the version, and
                            // bytes 16 to 47 hold the values for addresses 0 to 31.
                            Byte[] buffer = new Byte[48];
                            reader.Read(buffer, 0, 48);

                            // The first byte of a customer file holds the parameter version it was
                            // saved with. While a device is connected, a file from another version
                            // is refused; without a device, the view switches to the file's
                            // version, but only for versions 2 to 4.
                            if (buffer[0] != PARAM_ID) { //Wenn die eingelesenen Daten nicht zur aktuellen Parameter-Version passen.
                                if (virtualCOM.IsOpen()) { //Wenn ein Gerät verbunden ist
                                    System.Windows.MessageBox.Show(language._LanguageSet.LadenInkompatibel + Environment.NewLine, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return; //Keine Inkompatiblen Daten laden.
                                }
                                else { //Ansonsten Parameter Version ändern
                                    // Versions outside 2..4 leave PARAM_ID unchanged, and loading
                                    // goes on with the current layout.
                                    if(buffer[0] >= 2 && buffer[0] <= 4) {
                                        Change_ParamID(buffer[0]);
                                    }
                                }
                            }


                            foreach (Parameter.Param entry in parameter.ParameterList){
                                // Only addresses 0 to 31 are read from the file; for address 5 the
                                // value is buffer[21]. Factory, Min and Max come from the arrays
                                // in memory, not from the file.
                                if (entry.Adresse <= 31){
                                    entry.Wert = buffer[entry.Adresse + 16];
                                    entry.Factory = FactoryValues[entry.Adresse];
                                    entry.Min = MinValues[entry.Adresse];
                                    entry.Max = MaxValues[entry.Adresse];
                                }
                            }

                            // The file counts as a customer session and clears the service flag
                            // before boundaries and the GUI are refreshed.
                            this.AnmeldungCustomer = true;
                            this.AnmeldungService = false;

                            // Boundaries are refreshed before GUI_Update so the controls are drawn
                            // with the new values and limits.
                            Update_Boundries();

                            GUI_Update(false);

                            this.ConfigLoaded = true;
                            Toggle_Edit_Enabled();

                            DebugOutput("Die Datei \"" + Path.GetFileName(openFileDialog.FileName) + "\" wurde erfolgreich geladen");
                        }
                    }
                }
                catch (Exception ex){
                    DebugOutput("Die Datei konnte nicht geladen werden");
                    DebugOutput(ex.Message);

                    // Any error while reading or applying the file is logged and shown with the
                    // localized failure text.
                    System.Windows.MessageBox.Show(language._LanguageSet.LadenFehlgeschlagen,
                                         language._LanguageSet.FehlgeschlagenTitel,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Error,
                                         MessageBoxResult.OK);
                }
                finally {
                    tbio.ProgressState = TaskbarItemProgressState.None;
                }
            }
        }

        private void Datei_Lesen_Service_Click(Object sender, RoutedEventArgs e) {
            // Marshals to the UI thread like the customer loader.
            if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId){
                // The customer callback delegate type is reused, since both loaders share the
                // (object, RoutedEventArgs) signature.
                Datei_Lesen_Customer_Click_Callback function = new Datei_Lesen_Customer_Click_Callback(Datei_Lesen_Service_Click);
                this.Dispatcher.Invoke(function, sender, e);
            }
            else{
                try{
                    tbio.ProgressState = TaskbarItemProgressState.Indeterminate;

                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Renneren EcoVent Service Konfiguration (.evs)|*.evs";
                    openFileDialog.DefaultExt = ".evs";

                    String path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Renneren Ventilatoren\\Service";

                    if (!Directory.Exists(path)) {
                        Directory.CreateDirectory(path);
                    }

                    openFileDialog.InitialDirectory = path;

                    if (!(bool)openFileDialog.ShowDialog()) {
                        DebugOutput("Laden abgebrochen");
                        return;
                    }

                    if (File.Exists(openFileDialog.FileName)) {
                        using (BinaryReader reader = new BinaryReader(File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read))) {

                            // A service file is read as 119 bytes; each value sits at address plus
                            // 16, so addresses up to 102 fit the buffer.
                            Byte[] buffer = new Byte[119];
                            reader.Read(buffer, 0, 119);

                            // Unlike the customer loader, a file from another version is refused
                            // whether or not a device is connected.
                            if (buffer[0] != PARAM_ID) {
                                System.Windows.MessageBox.Show(language._LanguageSet.LadenInkompatibel, language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }


                            // Every entry of ParameterListService is filled, with no address
                            // filter; limits again come from the arrays in memory.
                            foreach (Parameter.Param entry in parameter.ParameterListService) {
                                entry.Wert = buffer[entry.Adresse + 16];
                                entry.Factory = FactoryValues[entry.Adresse];
                                entry.Min = MinValues[entry.Adresse];
                                entry.Max = MaxValues[entry.Adresse];
                            }

                            // Update_Boundries always runs with ServiceAccess true here; if it was
                            // false before, it is set back to false right after.
                            if (!virtualCOM.ServiceAccess) {
                                virtualCOM.ServiceAccess = true;
                                Update_Boundries();
                                virtualCOM.ServiceAccess = false;
                            }
                            else {
                                Update_Boundries();
                            }

                            this.AnmeldungService = true;
                            this.AnmeldungCustomer = false;

                            GUI_Update(false);

                            // Sets ConfigLoadedService, not ConfigLoaded, so only the service side
                            // is marked as loaded.
                            this.ConfigLoadedService = true;
                            Toggle_Edit_Enabled();

                            DebugOutput("Die Datei \"" + Path.GetFileName(openFileDialog.FileName) + "\" wurde erfolgreich geladen");

                            // The loaded path and ParameterArtIndex 3 are stored before
                            // UpdateLanguageDynamics runs.
                            ParameterLoadedPath = openFileDialog.FileName;
                            ParameterArtIndex = 3;
                            UpdateLanguageDynamics();
                        }
                    }
                }
                catch (Exception ex) {
                    DebugOutput("Die Datei konnte nicht geladen werden");
                    DebugOutput(ex.Message);

                    System.Windows.MessageBox.Show( language._LanguageSet.LadenFehlgeschlagen,
                                         language._LanguageSet.FehlgeschlagenTitel,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Error, 
                                         MessageBoxResult.OK);
                }
                finally {
                    tbio.ProgressState = TaskbarItemProgressState.None;
                }
            }
        }
    }
}
