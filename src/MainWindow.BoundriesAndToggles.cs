/*
 * Keeps the window's controls in step with the parameter lists and the connection and lock state,
 * and moves each call onto the window's UI thread first. Update_Boundries sets the P050 labels and
 * copies each parameter's Min and Max into the matching range controls, using the customer list or
 * the service list as virtualCOM.ServiceAccess decides. PIN_Toggle swaps the lock and unlock icons
 * from PINLocked. Buttons_Toggle works out which file and device buttons are visible and enabled
 * from the ConfigLoaded flags, the port state, the lock flags, the service login, PARAM_ID and
 * virtualCOM.Transmitting. None of the three keeps state of its own, so each reflects the window
 * fields only as they are at the moment of the call.
 */
namespace KWL_45_BEU
{
    using System.Threading;
    using System.Windows;
    public partial class MainWindow : Window
    {
        /*Lock-Thread starten mit Dispatcher- wird für Callback benötigt immer wenn aus dem Thread statt aus MainWindow  heraus zugegriffen wird**/
        internal delegate void Update_Boundries_Callback();

        /// <summary>
        /// Refreshes the P050 phase labels and the Minimum and Maximum of the range controls from
        /// the parameter lists, and can be called from any thread. It first routes itself to the UI
        /// thread. It then runs a label pass over ParameterList, followed by one bounds pass over
        /// either the customer list or the service list.
        /// </summary>
        internal void Update_Boundries()
        {
            // WPF controls may only be touched on the thread that owns their Dispatcher, so a call
            // from a worker thread must not fall through to the body below.
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Update_Boundries_Callback callback = new Update_Boundries_Callback(Update_Boundries);
                // Dispatcher.Invoke is synchronous, so the worker thread waits until the UI thread
                // has run this same method with no arguments.
                this.Dispatcher.Invoke(callback, null);
                // The body has already run on the UI thread by this point; returning stops it from
                // running a second time on the wrong thread.
                return;
            }
            // A null ParameterList skips everything, including the service bounds, because the
            // service branch is nested inside this check even though it reads
            // ParameterListService.
            if (this.parameter.ParameterList != null)
            {
                // The same applies to an empty list: no label and no bounds change, whatever the
                // service list holds.
                if (this.parameter.ParameterList.Count > 0)
                {
                    // Scans the whole list rather than stopping at the first match, so if P050
                    // appears twice the later entry sets the labels. If it is absent, the labels
                    // keep their previous text.
                    foreach (Parameter.Param p in this.parameter.ParameterList)
                    {
                        // Exact, case-sensitive name match with string.Equals; for example, "p050"
                        // would not select any label.
                        if (p.Name.Equals("P050")) /*Phasenverhältnisse*/
                        {
                            // Each case picks a matching pair of language-set texts for the two
                            // labels. For example, Wert 3 selects the _23 supply and exhaust
                            // texts, and Wert 5 selects the _35 texts.
                            switch (p.Wert)
                            {
                                case 1:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_11;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_11;
                                    break;
                                case 2:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_12;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_12;
                                    break;
                                case 3:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_23;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_23;
                                    break;
                                case 4:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_34;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_34;
                                    break;
                                case 5:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_35;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_35;
                                    break;
                                // Any value outside 1 to 5, including 0 or a negative number,
                                // shows the same texts as case 1.
                                default:
                                    this.Zuluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Zuluftphase_11;
                                    this.Abluftphase_Verhaeltnis.Content = this.language._LanguageSet.Service_GUI_Abluftphase_11;
                                    break;
                            }
                        }
                    }
                    // Only one set of controls is updated per call. Without service access the
                    // customer controls take their bounds from ParameterList, and with it the
                    // _Service and V controls take theirs from ParameterListService. Controls of
                    // the set not chosen keep whatever bounds they had before.
                    if (this.virtualCOM.ServiceAccess == false)
                    {
                        // Parameters whose names are not listed in the switch are passed over, and
                        // a repeated name lets its last entry win.
                        foreach (Parameter.Param p in this.parameter.ParameterList)
                        {
                            switch (p.Name)
                            {
                                case "P105":
                                    // Maximum is written before Minimum in every case of both
                                    // switches, and the same order is used throughout.
                                    this.P105.Maximum = p.Max;
                                    this.P105.Minimum = p.Min;
                                    break;
                                case "PAR_SCHLUMMER_DAUER":
                                    this.PAR_SCHLUMMER_DAUER.Maximum = p.Max;
                                    this.PAR_SCHLUMMER_DAUER.Minimum = p.Min;
                                    break;
                                case "PAR_PARTY_DAUER":
                                    this.PAR_PARTY_DAUER.Maximum = p.Max;
                                    this.PAR_PARTY_DAUER.Minimum = p.Min;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The service list is walked directly, without a count check of its own;
                        // an empty list leaves every service control unchanged.
                        foreach (Parameter.Param p in this.parameter.ParameterListService)
                        {
                            switch (p.Name)
                            {
                                // The P0xx and P101 service controls take Min and Max as stored,
                                // with no scaling.
                                case "P002":
                                    this.P002.Maximum = p.Max;
                                    this.P002.Minimum = p.Min;
                                    break;
                                case "P003":
                                    this.P003.Maximum = p.Max;
                                    this.P003.Minimum = p.Min;
                                    break;
                                case "P005":
                                    this.P005.Maximum = p.Max;
                                    this.P005.Minimum = p.Min;
                                    break;
                                case "P006":
                                    this.P006.Maximum = p.Max;
                                    this.P006.Minimum = p.Min;
                                    break;
                                case "P101":
                                    this.P101.Maximum = p.Max;
                                    this.P101.Minimum = p.Min;
                                    break;
                                // The same names as in the customer branch (P105,
                                // PAR_SCHLUMMER_DAUER, PAR_PARTY_DAUER) go to separate _Service
                                // controls here, so the two views never share a range control.
                                case "P105":
                                    this.P105_Service.Maximum = p.Max;
                                    this.P105_Service.Minimum = p.Min;
                                    break;
                                case "PAR_SCHLUMMER_DAUER":
                                    this.PAR_SCHLUMMER_DAUER_Service.Maximum = p.Max;
                                    this.PAR_SCHLUMMER_DAUER_Service.Minimum = p.Min;
                                    break;
                                case "PAR_PARTY_DAUER":
                                    this.PAR_PARTY_DAUER_Service.Maximum = p.Max;
                                    this.PAR_PARTY_DAUER_Service.Minimum = p.Min;
                                    break;
                                // In the V01x group the upper bound is halved while the lower
                                // bound is copied as is. For example, Min 0 and Max 200 give the
                                // control the range 0 to 100. With Min 10 and Max 10 the control
                                // gets Minimum 10 and Maximum 5, so the written Maximum can end up
                                // below Minimum.
                                case "V011":
                                    this.V011.Maximum = p.Max / 2.0;
                                    this.V011.Minimum = p.Min;
                                    break;
                                case "V012":
                                    this.V012.Maximum = p.Max / 2.0;
                                    this.V012.Minimum = p.Min;
                                    break;
                                case "V013":
                                    this.V013.Maximum = p.Max / 2.0;
                                    this.V013.Minimum = p.Min;
                                    break;
                                case "V014":
                                    this.V014.Maximum = p.Max / 2.0;
                                    this.V014.Minimum = p.Min;
                                    break;
                                case "V015":
                                    this.V015.Maximum = p.Max / 2.0;
                                    this.V015.Minimum = p.Min;
                                    break;
                                // The V02x group follows the same rule as V01x: Maximum is p.Max /
                                // 2.0 and Minimum is p.Min.
                                case "V021":
                                    this.V021.Maximum = p.Max / 2.0;
                                    this.V021.Minimum = p.Min;
                                    break;
                                case "V022":
                                    this.V022.Maximum = p.Max / 2.0;
                                    this.V022.Minimum = p.Min;
                                    break;
                                case "V023":
                                    this.V023.Maximum = p.Max / 2.0;
                                    this.V023.Minimum = p.Min;
                                    break;
                                case "V024":
                                    this.V024.Maximum = p.Max / 2.0;
                                    this.V024.Minimum = p.Min;
                                    break;
                                case "V025":
                                    this.V025.Maximum = p.Max / 2.0;
                                    this.V025.Minimum = p.Min;
                                    break;
                                // The V03x group is the only V group that takes p.Max unhalved.
                                // For example, Max 200 stays 200 on V031 to V035.
                                case "V031":
                                    this.V031.Maximum = p.Max;
                                    this.V031.Minimum = p.Min;
                                    break;
                                case "V032":
                                    this.V032.Maximum = p.Max;
                                    this.V032.Minimum = p.Min;
                                    break;
                                case "V033":
                                    this.V033.Maximum = p.Max;
                                    this.V033.Minimum = p.Min;
                                    break;
                                case "V034":
                                    this.V034.Maximum = p.Max;
                                    this.V034.Minimum = p.Min;
                                    break;
                                case "V035":
                                    this.V035.Maximum = p.Max;
                                    this.V035.Minimum = p.Min;
                                    break;
                                // From V041 on, parameter names map to differently named controls.
                                // V04x goes to V_ZU_x_1_2 and V05x to V_AB_x_1_2, V06x to
                                // V_ZU_x_2_3 and V07x to V_AB_x_2_3, V08x to V_ZU_x_3_4 and V09x
                                // to V_AB_x_3_4, V10x to V_ZU_x_3_5 and V11x to V_AB_x_3_5. The
                                // last digit of the name is the x, and all of these groups use the
                                // halved Maximum.
                                case "V041":
                                    this.V_ZU_1_1_2.Maximum = p.Max / 2.0;
                                    this.V_ZU_1_1_2.Minimum = p.Min;
                                    break;
                                case "V042":
                                    this.V_ZU_2_1_2.Maximum = p.Max / 2.0;
                                    this.V_ZU_2_1_2.Minimum = p.Min;
                                    break;
                                case "V043":
                                    this.V_ZU_3_1_2.Maximum = p.Max / 2.0;
                                    this.V_ZU_3_1_2.Minimum = p.Min;
                                    break;
                                case "V044":
                                    this.V_ZU_4_1_2.Maximum = p.Max / 2.0;
                                    this.V_ZU_4_1_2.Minimum = p.Min;
                                    break;
                                case "V045":
                                    this.V_ZU_5_1_2.Maximum = p.Max / 2.0;
                                    this.V_ZU_5_1_2.Minimum = p.Min;
                                    break;
                                // V051 to V055 feed the V_AB_ controls of the _1_2 set, alongside
                                // the V_ZU_ controls fed by V041 to V045.
                                case "V051":
                                    this.V_AB_1_1_2.Maximum = p.Max / 2.0;
                                    this.V_AB_1_1_2.Minimum = p.Min;
                                    break;
                                case "V052":
                                    this.V_AB_2_1_2.Maximum = p.Max / 2.0;
                                    this.V_AB_2_1_2.Minimum = p.Min;
                                    break;
                                case "V053":
                                    this.V_AB_3_1_2.Maximum = p.Max / 2.0;
                                    this.V_AB_3_1_2.Minimum = p.Min;
                                    break;
                                case "V054":
                                    this.V_AB_4_1_2.Maximum = p.Max / 2.0;
                                    this.V_AB_4_1_2.Minimum = p.Min;
                                    break;
                                case "V055":
                                    this.V_AB_5_1_2.Maximum = p.Max / 2.0;
                                    this.V_AB_5_1_2.Minimum = p.Min;
                                    break;
                                // V061 to V065 start the _2_3 set, using the same halving and the
                                // same Maximum-then-Minimum order.
                                case "V061":
                                    this.V_ZU_1_2_3.Maximum = p.Max / 2.0;
                                    this.V_ZU_1_2_3.Minimum = p.Min;
                                    break;
                                case "V062":
                                    this.V_ZU_2_2_3.Maximum = p.Max / 2.0;
                                    this.V_ZU_2_2_3.Minimum = p.Min;
                                    break;
                                case "V063":
                                    this.V_ZU_3_2_3.Maximum = p.Max / 2.0;
                                    this.V_ZU_3_2_3.Minimum = p.Min;
                                    break;
                                case "V064":
                                    this.V_ZU_4_2_3.Maximum = p.Max / 2.0;
                                    this.V_ZU_4_2_3.Minimum = p.Min;
                                    break;
                                case "V065":
                                    this.V_ZU_5_2_3.Maximum = p.Max / 2.0;
                                    this.V_ZU_5_2_3.Minimum = p.Min;
                                    break;
                                case "V071":
                                    this.V_AB_1_2_3.Maximum = p.Max / 2.0;
                                    this.V_AB_1_2_3.Minimum = p.Min;
                                    break;
                                case "V072":
                                    this.V_AB_2_2_3.Maximum = p.Max / 2.0;
                                    this.V_AB_2_2_3.Minimum = p.Min;
                                    break;
                                case "V073":
                                    this.V_AB_3_2_3.Maximum = p.Max / 2.0;
                                    this.V_AB_3_2_3.Minimum = p.Min;
                                    break;
                                case "V074":
                                    this.V_AB_4_2_3.Maximum = p.Max / 2.0;
                                    this.V_AB_4_2_3.Minimum = p.Min;
                                    break;
                                case "V075":
                                    this.V_AB_5_2_3.Maximum = p.Max / 2.0;
                                    this.V_AB_5_2_3.Minimum = p.Min;
                                    break;
                                // V081 to V095 fill the _3_4 set, with the V_ZU_ controls first
                                // and then the V_AB_ controls.
                                case "V081":
                                    this.V_ZU_1_3_4.Maximum = p.Max / 2.0;
                                    this.V_ZU_1_3_4.Minimum = p.Min;
                                    break;
                                case "V082":
                                    this.V_ZU_2_3_4.Maximum = p.Max / 2.0;
                                    this.V_ZU_2_3_4.Minimum = p.Min;
                                    break;
                                case "V083":
                                    this.V_ZU_3_3_4.Maximum = p.Max / 2.0;
                                    this.V_ZU_3_3_4.Minimum = p.Min;
                                    break;
                                case "V084":
                                    this.V_ZU_4_3_4.Maximum = p.Max / 2.0;
                                    this.V_ZU_4_3_4.Minimum = p.Min;
                                    break;
                                case "V085":
                                    this.V_ZU_5_3_4.Maximum = p.Max / 2.0;
                                    this.V_ZU_5_3_4.Minimum = p.Min;
                                    break;
                                case "V091":
                                    this.V_AB_1_3_4.Maximum = p.Max / 2.0;
                                    this.V_AB_1_3_4.Minimum = p.Min;
                                    break;
                                case "V092":
                                    this.V_AB_2_3_4.Maximum = p.Max / 2.0;
                                    this.V_AB_2_3_4.Minimum = p.Min;
                                    break;
                                case "V093":
                                    this.V_AB_3_3_4.Maximum = p.Max / 2.0;
                                    this.V_AB_3_3_4.Minimum = p.Min;
                                    break;
                                case "V094":
                                    this.V_AB_4_3_4.Maximum = p.Max / 2.0;
                                    this.V_AB_4_3_4.Minimum = p.Min;
                                    break;
                                case "V095":
                                    this.V_AB_5_3_4.Maximum = p.Max / 2.0;
                                    this.V_AB_5_3_4.Minimum = p.Min;
                                    break;
                                // V101 to V115 fill the _3_5 set. Its parameter numbers run past
                                // 100, but the matching still uses the full name string.
                                case "V101":
                                    this.V_ZU_1_3_5.Maximum = p.Max / 2.0;
                                    this.V_ZU_1_3_5.Minimum = p.Min;
                                    break;
                                case "V102":
                                    this.V_ZU_2_3_5.Maximum = p.Max / 2.0;
                                    this.V_ZU_2_3_5.Minimum = p.Min;
                                    break;
                                case "V103":
                                    this.V_ZU_3_3_5.Maximum = p.Max / 2.0;
                                    this.V_ZU_3_3_5.Minimum = p.Min;
                                    break;
                                case "V104":
                                    this.V_ZU_4_3_5.Maximum = p.Max / 2.0;
                                    this.V_ZU_4_3_5.Minimum = p.Min;
                                    break;
                                case "V105":
                                    this.V_ZU_5_3_5.Maximum = p.Max / 2.0;
                                    this.V_ZU_5_3_5.Minimum = p.Min;
                                    break;
                                case "V111":
                                    this.V_AB_1_3_5.Maximum = p.Max / 2.0;
                                    this.V_AB_1_3_5.Minimum = p.Min;
                                    break;
                                case "V112":
                                    this.V_AB_2_3_5.Maximum = p.Max / 2.0;
                                    this.V_AB_2_3_5.Minimum = p.Min;
                                    break;
                                case "V113":
                                    this.V_AB_3_3_5.Maximum = p.Max / 2.0;
                                    this.V_AB_3_3_5.Minimum = p.Min;
                                    break;
                                case "V114":
                                    this.V_AB_4_3_5.Maximum = p.Max / 2.0;
                                    this.V_AB_4_3_5.Minimum = p.Min;
                                    break;
                                case "V115":
                                    this.V_AB_5_3_5.Maximum = p.Max / 2.0;
                                    this.V_AB_5_3_5.Minimum = p.Min;
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Delegate type with no parameters and no result, used to send PIN_Toggle through the
        /// Dispatcher.
        /// </summary>
        internal delegate void PIN_Toggle_Callback();

        /// <summary>
        /// Shows one of the two icons according to PINLocked, and can be called from any thread. It
        /// uses the same thread check and self-invoke as Update_Boundries.
        /// </summary>
        public void PIN_Toggle()
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                PIN_Toggle_Callback callback = new PIN_Toggle_Callback(PIN_Toggle);
                // An empty argument array, like the null above, passes no arguments to the
                // parameterless delegate.
                this.Dispatcher.Invoke(callback, new object[] { });
                return;
            }
            // PINLocked true shows UnlockIcon and false shows LockIcon. Exactly one icon is
            // visible after every call.
            if (this.PINLocked == true)
            {
                // Collapsed rather than Hidden frees the layout space, so the visible icon is not
                // pushed aside by the other one.
                this.LockIcon.Visibility = Visibility.Collapsed;
                this.UnlockIcon.Visibility = Visibility.Visible;
            }
            else
            {
                this.LockIcon.Visibility = Visibility.Visible;
                this.UnlockIcon.Visibility = Visibility.Collapsed;
            }
        }
        internal delegate void Buttons_Toggle_Callback();
        /// <summary>
        /// Works out the visibility and enabled state of the file and device buttons in three
        /// stages: file buttons, then device buttons by connection and lock state, then the enabled
        /// state by transmission. It can be called from any thread and is moved to the UI thread
        /// first.
        /// </summary>
        public void Buttons_Toggle()
        {
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Buttons_Toggle_Callback callback = new Buttons_Toggle_Callback(Buttons_Toggle);
                this.Dispatcher.Invoke(callback, new object[] { });
                return;
            }
            // The load buttons are always visible. The IsEnabled values set here are replaced by
            // the final Transmitting block, which sets IsEnabled on both again.
            this.LoadFile.IsEnabled = true;
            this.LoadFileService.IsEnabled = true;
            this.LoadFile.Visibility = Visibility.Visible;
            this.LoadFileService.Visibility = Visibility.Visible;
            // A save button appears only once the matching configuration has been loaded. Hidden
            // keeps its layout slot, so neighbouring buttons do not move.
            if (this.ConfigLoaded == true)
            {
                this.SaveFile.Visibility = Visibility.Visible;
            }
            else
            {
                this.SaveFile.Visibility = Visibility.Hidden;
            }
            if (this.ConfigLoadedService == true)
            {
                this.SaveFileService.Visibility = Visibility.Visible;
            }
            else
            {
                this.SaveFileService.Visibility = Visibility.Hidden;
            }
            // Full access requires three things: an open port, an unlocked Bedienteil and an
            // unlocked PIN. Only then are both download buttons and the factory-settings button
            // shown without a service login.
            if (this.virtualCOM.IsOpen() && this.BedienteilLocked == false && this.PINLocked == false)
            {
                // The customer lock button is shown only when the static PARAM_ID is 4. The same
                // test gates Bt_Betriebsstunden in each branch.
                if (MainWindow.PARAM_ID == 4)
                {
                    this.DeviceLockCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    this.DeviceLockCustomer.Visibility = Visibility.Hidden;
                }
                this.DeviceDownloadCustomer.Visibility = Visibility.Visible;
                this.DeviceDownloadService.Visibility = Visibility.Visible;
                this.Bt_Werkseinstellung.Visibility = Visibility.Visible;
                if (MainWindow.PARAM_ID == 4)
                {
                    this.Bt_Betriebsstunden.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Bt_Betriebsstunden.Visibility = Visibility.Hidden;
                }
                // With the PIN unlocked there is nothing for the PIN-clear button to do here, so
                // it is hidden.
                this.ServicePinClear.Visibility = Visibility.Hidden;
                // Upload buttons follow the loaded flags, so sending to the device is offered only
                // for a configuration that was actually loaded.
                if (this.ConfigLoaded == true)
                {
                    this.DeviceUploadCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    this.DeviceUploadCustomer.Visibility = Visibility.Hidden;
                }
                if (this.ConfigLoadedService == true)
                {
                    this.DeviceUploadService.Visibility = Visibility.Visible;
                }
                else
                {
                    this.DeviceUploadService.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                this.DeviceDownloadCustomer.Visibility = Visibility.Hidden;
                this.DeviceLockCustomer.Visibility = Visibility.Hidden;
                this.DeviceDownloadService.Visibility = Visibility.Hidden;
                this.Bt_Werkseinstellung.Visibility = Visibility.Hidden;
                this.Bt_Betriebsstunden.Visibility = Visibility.Hidden;
                this.DeviceUploadCustomer.Visibility = Visibility.Hidden;
                this.DeviceUploadService.Visibility = Visibility.Hidden;
                // If the port is closed or the Bedienteil is locked, all device buttons stay
                // hidden. ServicePinClear is not set on that path and keeps its earlier
                // visibility.
                if (this.virtualCOM.IsOpen() && this.BedienteilLocked == false)
                {
                    if (MainWindow.PARAM_ID == 4)
                    {
                        this.DeviceLockCustomer.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.DeviceLockCustomer.Visibility = Visibility.Hidden;
                    }
                    // Inside this block PINLocked is always true, because the outer test failed
                    // while the port was open and the Bedienteil unlocked. So the PIN-clear button
                    // is always shown here.
                    if (this.PINLocked == true)
                    {
                        this.ServicePinClear.Visibility = Visibility.Visible;
                    }
                    // A service login brings back the service download, the factory-settings
                    // button and, for PARAM_ID 4, Bt_Betriebsstunden, even while the PIN is
                    // locked. For example, with the port open, the Bedienteil unlocked, the PIN
                    // locked, a service login, no service config and PARAM_ID 4, the visible
                    // buttons are the customer lock, PIN clear, service download, factory settings
                    // and Betriebsstunden.
                    if (this.AnmeldungService == true)
                    {
                        this.DeviceDownloadService.Visibility = Visibility.Visible;
                        this.Bt_Werkseinstellung.Visibility = Visibility.Visible;
                        if (MainWindow.PARAM_ID == 4)
                        {
                            this.Bt_Betriebsstunden.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            this.Bt_Betriebsstunden.Visibility = Visibility.Hidden;
                        }
                    }
                    // The service upload depends only on a loaded service configuration, not on
                    // the service login.
                    if (this.ConfigLoadedService == true)
                    {
                        this.DeviceUploadService.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.DeviceUploadService.Visibility = Visibility.Hidden;
                    }
                }
            }
            // While a transmission runs, all twelve file and device buttons are disabled, whatever
            // their visibility. Transmitting is read only at this moment, so the buttons are
            // enabled again only when Buttons_Toggle is called after the transmission has ended.
            if (this.virtualCOM.Transmitting == true)
            {
                this.LoadFile.IsEnabled = false;
                this.LoadFileService.IsEnabled = false;
                this.SaveFile.IsEnabled = false;
                this.SaveFileService.IsEnabled = false;
                this.DeviceUploadCustomer.IsEnabled = false;
                this.DeviceUploadService.IsEnabled = false;
                this.DeviceDownloadCustomer.IsEnabled = false;
                this.DeviceLockCustomer.IsEnabled = false;
                this.DeviceDownloadService.IsEnabled = false;
                this.Bt_Werkseinstellung.IsEnabled = false;
                this.Bt_Betriebsstunden.IsEnabled = false;
                this.ServicePinClear.IsEnabled = false;
            }
            else
            {
                // When idle, every button is enabled, including hidden ones, so the visibility set
                // above alone decides what the user can click.
                this.LoadFile.IsEnabled = true;
                this.LoadFileService.IsEnabled = true;
                this.SaveFile.IsEnabled = true;
                this.SaveFileService.IsEnabled = true;
                this.DeviceUploadCustomer.IsEnabled = true;
                this.DeviceUploadService.IsEnabled = true;
                this.DeviceDownloadCustomer.IsEnabled = true;
                this.DeviceLockCustomer.IsEnabled = true;
                this.DeviceDownloadService.IsEnabled = true;
                this.Bt_Werkseinstellung.IsEnabled = true;
                this.Bt_Betriebsstunden.IsEnabled = true;
                this.ServicePinClear.IsEnabled = true;
            }
        }
    }
}
