/*
 * Keeps two sets of marker controls in the main window in step with parameter lists, and switches
 * the window between a customer grid and a service panel. Factory_Update handles the service copy
 * of the markers (names ending in _Service, fed from parameter.ParameterListService) and the
 * customer copy (fed from parameter.ParameterList). Each copy is gated by its own login flag, and
 * both copies run through the same two steps: hide every marker, then show the ones that match
 * each parameter's Factory value. GUI_Toggle chooses the view from the service panel's current
 * width and the authentication flag, moves the Bt_Werkseinstellung click handler to match, and
 * refreshes the layout. Both methods touch WPF controls, so when called off the UI thread they
 * re-run themselves through the Dispatcher.
 */
using System;
using System.Threading;
using System.Windows;

namespace KWL_45_BEU
{
    /// <summary>
    /// Logic of Renneren EcoVent Verso WPF_UI
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    public partial class MainWindow
    {
        /// <summary>
        /// Works in two phases per control set: first reset the markers to Hidden, then loop over
        /// the matching parameter list and set Visible wherever a parameter's Factory value selects
        /// a marker. Because of the reset, a marker left visible by an earlier call is cleared when
        /// the Factory value has changed. If both AnmeldungService and AnmeldungCustomer are true,
        /// both sets are updated in one call. If neither is true, nothing changes.
        /// </summary>
        internal void Factory_Update()
        {
            // WPF lets a control be touched only on the thread that owns its Dispatcher. A caller
            // on any other thread is sent down the first branch instead of touching the controls
            // directly.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Action d = Factory_Update;
                // Dispatcher.Invoke is synchronous, so the calling thread waits until the
                // re-entered Factory_Update has finished on the UI thread. On that second pass the
                // thread ids match and the else branch runs.
                Dispatcher.Invoke(d);
            }
            else
            {
                // Service markers are handled only when AnmeldungService is set. Otherwise they
                // keep whatever visibility they had from earlier calls.
                if (AnmeldungService)
                {
                    P007_Alle_Factory_Service.Visibility            = Visibility.Hidden;
                    P007_Zuluft_Factory_Service.Visibility          = Visibility.Hidden;

                    P008_LS0_Factory_Service.Visibility             = Visibility.Hidden;
                    P008_LS5_Factory_Service.Visibility             = Visibility.Hidden;
                    P008_Querluft_Factory_Service.Visibility        = Visibility.Hidden;
                    P008_Zuluft_Factory_Service.Visibility          = Visibility.Hidden;
                    // P008_Abluft_Factory_Service is reset only when PARAM_ID is 4, and the loop
                    // below also shows it only under PARAM_ID 4. With any other id this method
                    // never touches it.
                    if (PARAM_ID == 4)
                        P008_Abluft_Factory_Service.Visibility      = Visibility.Hidden;

                    P009_LS0_aktiv_Factory_Service.Visibility       = Visibility.Hidden;
                    P009_LS0_nicht_aktiv_Factory_Service.Visibility = Visibility.Hidden;

                    P040_12_Factory_Service.Visibility              = Visibility.Hidden;
                    P040_3_Factory_Service.Visibility               = Visibility.Hidden;
                    P040_6_Factory_Service.Visibility               = Visibility.Hidden;
                    P040_9_Factory_Service.Visibility               = Visibility.Hidden;

                    P050_1_1_Factory_Service.Visibility             = Visibility.Hidden;
                    P050_1_2_Factory_Service.Visibility             = Visibility.Hidden;
                    P050_2_3_Factory_Service.Visibility             = Visibility.Hidden;
                    P050_3_4_Factory_Service.Visibility             = Visibility.Hidden;
                    P050_3_5_Factory_Service.Visibility             = Visibility.Hidden;

                    // PARAM_ID selects which of two P102 marker groups this method manages. With 2
                    // it uses the four markers without the "2" suffix, and with any other id it
                    // uses the suffixed group. The other group is left untouched. The P102 case in
                    // the loop makes the same split, so it only shows markers that were just
                    // reset.
                    if (PARAM_ID == 2)
                    {
                        P102_Aktiv_Factory_Service.Visibility       = Visibility.Hidden;
                        P102_Querluft_Factory_Service.Visibility    = Visibility.Hidden;
                        P102_WRG_Factory_Service.Visibility         = Visibility.Hidden;
                        P102_Zuluft_Factory_Service.Visibility      = Visibility.Hidden;
                    }
                    else
                    {
                        P102_Querluft2_Factory_Service.Visibility   = Visibility.Hidden;
                        P102_WRG2_Factory_Service.Visibility        = Visibility.Hidden;
                        P102_Zuluft2_Factory_Service.Visibility     = Visibility.Hidden;
                        P102_Abluft2_Factory_Service.Visibility     = Visibility.Hidden;
                    }

                    P106_1_Factory_Service.Visibility               = Visibility.Hidden;
                    P106_2_Factory_Service.Visibility               = Visibility.Hidden;
                    P106_3_Factory_Service.Visibility               = Visibility.Hidden;
                    P106_4_Factory_Service.Visibility               = Visibility.Hidden;
                    P106_5_Factory_Service.Visibility               = Visibility.Hidden;

                    P107_Factory_Service.Visibility                 = Visibility.Hidden;

                    PAR_EXT_STUFE_0_Factory_Service.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_1_Factory_Service.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_2_Factory_Service.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_3_Factory_Service.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_4_Factory_Service.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_5_Factory_Service.Visibility      = Visibility.Hidden;

                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory_Service.Visibility = Visibility.Hidden;
                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory_Service.Visibility = Visibility.Hidden;

                    // Entries whose Name matches no case are skipped. A Factory value outside a
                    // case's checked values leaves all of that parameter's markers hidden; for
                    // example, P040 with Factory 5 shows none of its four markers. If a name
                    // occurs twice in the list, the equality-tested cases can end up with two
                    // markers visible. The bit-tested cases set both Visible and Hidden, so the
                    // last entry decides there.
                    foreach (var param in parameter.ParameterListService)
                    {
                        switch (param.Name)
                        {
                            case "P007":
                                // Each if is independent and the values exclude one another, so at
                                // most one P007 marker is shown. Factory 0 shows the Zuluft marker
                                // and 1 shows the Alle marker.
                                if (param.Factory == 0)
                                    P007_Zuluft_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    P007_Alle_Factory_Service.Visibility   = Visibility.Visible;
                                break;
                            case "P008":
                                if (param.Factory == 1)
                                    P008_Querluft_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P008_Zuluft_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P008_LS0_Factory_Service.Visibility    = Visibility.Visible;
                                if (param.Factory == 4)
                                    P008_LS5_Factory_Service.Visibility    = Visibility.Visible;
                                // Factory 5 counts for P008 only when PARAM_ID is 4. Under any
                                // other id a P008 Factory of 5 shows no marker at all.
                                if (param.Factory == 5 && PARAM_ID == 4)
                                    P008_Abluft_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "P009":
                                if (param.Factory == 0)
                                    P009_LS0_aktiv_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    P009_LS0_nicht_aktiv_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "P050":
                                // P050 maps Factory 1 through 5 to five markers in order, with one
                                // marker per value. A value of 0 or above 5 shows none.
                                if (param.Factory == 1)
                                    P050_1_1_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P050_1_2_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P050_2_3_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    P050_3_4_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    P050_3_5_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "P040":
                                // P040 only recognises 3, 6, 9 and 12. Any other value, including
                                // 0, leaves every P040 marker hidden.
                                if (param.Factory == 3)
                                    P040_3_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 6)
                                    P040_6_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 9)
                                    P040_9_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 12)
                                    P040_12_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "P102":
                                if (PARAM_ID == 2)
                                {
                                    // Under PARAM_ID 2, P102 is read as a single choice: 0 shows
                                    // Aktiv, 1 shows WRG, 2 shows Querluft and 3 shows Zuluft.
                                    if (param.Factory == 0)
                                        P102_Aktiv_Factory_Service.Visibility = Visibility.Visible;
                                    if (param.Factory == 1)
                                        P102_WRG_Factory_Service.Visibility = Visibility.Visible;
                                    if (param.Factory == 2)
                                        P102_Querluft_Factory_Service.Visibility = Visibility.Visible;
                                    if (param.Factory == 3)
                                        P102_Zuluft_Factory_Service.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    // Under any other PARAM_ID, P102 is read as a bit set, and
                                    // each of bits 1, 2, 4 and 8 drives its own marker. For
                                    // example, Factory 5 (1 + 4) shows WRG2 and Zuluft2 and hides
                                    // Querluft2 and Abluft2. Factory 0 hides all four. Bits above
                                    // 8 are ignored.
                                    if ((param.Factory & 1) == 1)
                                        P102_WRG2_Factory_Service.Visibility = Visibility.Visible;
                                    else
                                        P102_WRG2_Factory_Service.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 2) == 2)
                                        P102_Querluft2_Factory_Service.Visibility = Visibility.Visible;
                                    else
                                        P102_Querluft2_Factory_Service.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 4) == 4)
                                        P102_Zuluft2_Factory_Service.Visibility = Visibility.Visible;
                                    else
                                        P102_Zuluft2_Factory_Service.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 8) == 8)
                                        P102_Abluft2_Factory_Service.Visibility = Visibility.Visible;
                                    else
                                        P102_Abluft2_Factory_Service.Visibility = Visibility.Hidden;
                                }
                                break;
                            case "P106":
                                // P106 maps Factory 1 through 5 one-to-one onto its five markers.
                                // A value of 0 shows none.
                                if (param.Factory == 1)
                                    P106_1_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P106_2_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P106_3_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    P106_4_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    P106_5_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "P107":
                                // P107 has a single marker, which is visible only when Factory is
                                // 0. Any non-zero value leaves it hidden.
                                if (param.Factory == 0)
                                    P107_Factory_Service.Visibility   = Visibility.Visible;
                                break;
                            case "PAR_EXT_STUFE":
                                // PAR_EXT_STUFE starts at 0, unlike P050 and P106, so values 0
                                // through 5 each show one of six markers.
                                if (param.Factory == 0)
                                    PAR_EXT_STUFE_0_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    PAR_EXT_STUFE_1_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    PAR_EXT_STUFE_2_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    PAR_EXT_STUFE_3_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    PAR_EXT_STUFE_4_Factory_Service.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    PAR_EXT_STUFE_5_Factory_Service.Visibility = Visibility.Visible;
                                break;
                            case "PAR_SCHLUMMER_PARTY_AKTIV":
                                // PAR_SCHLUMMER_PARTY_AKTIV is a two-bit set. Bit 1 drives the _0
                                // marker and bit 2 the _1 marker, so Factory 3 shows both and
                                // Factory 0 shows neither.
                                if ((param.Factory & 1) == 1)
                                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory_Service.Visibility = Visibility.Visible;
                                else
                                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory_Service.Visibility = Visibility.Hidden;
                                if ((param.Factory & 2) == 2)
                                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory_Service.Visibility = Visibility.Visible;
                                else
                                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory_Service.Visibility = Visibility.Hidden;
                                break;
                        }
                    }
                }
                // The customer block uses the same reset and the same mapping as the service
                // block. It differs in the controls it uses (no _Service suffix) and in its source
                // list, parameter.ParameterList. A change to one mapping has to be made in both
                // blocks, or the two views will disagree.
                if (AnmeldungCustomer)
                {
                    P007_Alle_Factory.Visibility            = Visibility.Hidden;
                    P007_Zuluft_Factory.Visibility          = Visibility.Hidden;

                    P008_LS0_Factory.Visibility             = Visibility.Hidden;
                    P008_LS5_Factory.Visibility             = Visibility.Hidden;
                    P008_Querluft_Factory.Visibility        = Visibility.Hidden;
                    P008_Zuluft_Factory.Visibility          = Visibility.Hidden;
                    // As in the service block, the customer Abluft marker is managed only when
                    // PARAM_ID is 4.
                    if (PARAM_ID == 4)
                        P008_Abluft_Factory.Visibility      = Visibility.Hidden;

                    P009_LS0_aktiv_Factory.Visibility       = Visibility.Hidden;
                    P009_LS0_nicht_aktiv_Factory.Visibility = Visibility.Hidden;

                    P040_12_Factory.Visibility              = Visibility.Hidden;
                    P040_3_Factory.Visibility               = Visibility.Hidden;
                    P040_6_Factory.Visibility               = Visibility.Hidden;
                    P040_9_Factory.Visibility               = Visibility.Hidden;

                    P050_1_1_Factory.Visibility             = Visibility.Hidden;
                    P050_1_2_Factory.Visibility             = Visibility.Hidden;
                    P050_2_3_Factory.Visibility             = Visibility.Hidden;
                    P050_3_4_Factory.Visibility             = Visibility.Hidden;
                    P050_3_5_Factory.Visibility             = Visibility.Hidden;

                    // The PARAM_ID 2 split picks the customer P102 group here, matching the P102
                    // case in the loop below.
                    if (PARAM_ID == 2)
                    {
                        P102_Aktiv_Factory.Visibility       = Visibility.Hidden;
                        P102_Querluft_Factory.Visibility    = Visibility.Hidden;
                        P102_WRG_Factory.Visibility         = Visibility.Hidden;
                        P102_Zuluft_Factory.Visibility      = Visibility.Hidden;
                    }
                    else
                    {
                        P102_Querluft2_Factory.Visibility   = Visibility.Hidden;
                        P102_WRG2_Factory.Visibility        = Visibility.Hidden;
                        P102_Zuluft2_Factory.Visibility     = Visibility.Hidden;
                        P102_Abluft2_Factory.Visibility     = Visibility.Hidden;
                    }

                    P106_1_Factory.Visibility               = Visibility.Hidden;
                    P106_2_Factory.Visibility               = Visibility.Hidden;
                    P106_3_Factory.Visibility               = Visibility.Hidden;
                    P106_4_Factory.Visibility               = Visibility.Hidden;
                    P106_5_Factory.Visibility               = Visibility.Hidden;

                    P107_Factory.Visibility                 = Visibility.Hidden;

                    PAR_EXT_STUFE_0_Factory.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_1_Factory.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_2_Factory.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_3_Factory.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_4_Factory.Visibility      = Visibility.Hidden;
                    PAR_EXT_STUFE_5_Factory.Visibility      = Visibility.Hidden;

                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory.Visibility = Visibility.Hidden;
                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory.Visibility = Visibility.Hidden;

                    // Same rules as the service loop: unknown names are skipped, unmatched values
                    // leave markers hidden, and duplicate names can leave more than one
                    // equality-tested marker visible.
                    foreach (var param in parameter.ParameterList)
                    {
                        switch (param.Name)
                        {
                            case "P007":
                                if (param.Factory == 0)
                                    P007_Zuluft_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    P007_Alle_Factory.Visibility   = Visibility.Visible;
                                break;
                            case "P008":
                                if (param.Factory == 1)
                                    P008_Querluft_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P008_Zuluft_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P008_LS0_Factory.Visibility    = Visibility.Visible;
                                if (param.Factory == 4)
                                    P008_LS5_Factory.Visibility    = Visibility.Visible;
                                // Factory 5 shows the customer Abluft marker only under PARAM_ID
                                // 4, matching the conditional reset above.
                                if (param.Factory == 5 && PARAM_ID == 4)
                                    P008_Abluft_Factory.Visibility = Visibility.Visible;
                                break;
                            case "P009":
                                if (param.Factory == 0)
                                    P009_LS0_aktiv_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    P009_LS0_nicht_aktiv_Factory.Visibility = Visibility.Visible;
                                break;
                            case "P050":
                                if (param.Factory == 1)
                                    P050_1_1_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P050_1_2_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P050_2_3_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    P050_3_4_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    P050_3_5_Factory.Visibility = Visibility.Visible;
                                break;
                            case "P040":
                                // P040 again recognises only 3, 6, 9 and 12. Other values show no
                                // customer P040 marker.
                                if (param.Factory == 3)
                                    P040_3_Factory.Visibility  = Visibility.Visible;
                                if (param.Factory == 6)
                                    P040_6_Factory.Visibility  = Visibility.Visible;
                                if (param.Factory == 9)
                                    P040_9_Factory.Visibility  = Visibility.Visible;
                                if (param.Factory == 12)
                                    P040_12_Factory.Visibility = Visibility.Visible;
                                break;
                            case "P102":
                                if (PARAM_ID == 2)
                                {
                                    // Under PARAM_ID 2, the customer P102 value is a single choice
                                    // from 0 to 3.
                                    if (param.Factory == 0)
                                        P102_Aktiv_Factory.Visibility = Visibility.Visible;
                                    if (param.Factory == 1)
                                        P102_WRG_Factory.Visibility = Visibility.Visible;
                                    if (param.Factory == 2)
                                        P102_Querluft_Factory.Visibility = Visibility.Visible;
                                    if (param.Factory == 3)
                                        P102_Zuluft_Factory.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    // Under other ids, the customer P102 value is a bit set. For
                                    // example, Factory 10 (2 + 8) shows Querluft2 and Abluft2 and
                                    // hides WRG2 and Zuluft2.
                                    if ((param.Factory & 1) == 1)
                                        P102_WRG2_Factory.Visibility = Visibility.Visible;
                                    else
                                        P102_WRG2_Factory.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 2) == 2)
                                        P102_Querluft2_Factory.Visibility = Visibility.Visible;
                                    else
                                        P102_Querluft2_Factory.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 4) == 4)
                                        P102_Zuluft2_Factory.Visibility = Visibility.Visible;
                                    else
                                        P102_Zuluft2_Factory.Visibility = Visibility.Hidden;
                                    if ((param.Factory & 8) == 8)
                                        P102_Abluft2_Factory.Visibility = Visibility.Visible;
                                    else
                                        P102_Abluft2_Factory.Visibility = Visibility.Hidden;
                                }
                                break;
                            case "P106":
                                if (param.Factory == 1)
                                    P106_1_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    P106_2_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    P106_3_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    P106_4_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    P106_5_Factory.Visibility = Visibility.Visible;
                                break;
                            case "P107":
                                if (param.Factory == 0)
                                    P107_Factory.Visibility   = Visibility.Visible;
                                break;
                            case "PAR_EXT_STUFE":
                                // Values 0 through 5 each show one customer PAR_EXT_STUFE marker.
                                if (param.Factory == 0)
                                    PAR_EXT_STUFE_0_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 1)
                                    PAR_EXT_STUFE_1_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 2)
                                    PAR_EXT_STUFE_2_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 3)
                                    PAR_EXT_STUFE_3_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 4)
                                    PAR_EXT_STUFE_4_Factory.Visibility = Visibility.Visible;
                                if (param.Factory == 5)
                                    PAR_EXT_STUFE_5_Factory.Visibility = Visibility.Visible;
                                break;
                            case "PAR_SCHLUMMER_PARTY_AKTIV":
                                // Bit 1 drives the customer _0 marker and bit 2 the _1 marker. For
                                // example, Factory 2 shows only _1.
                                if ((param.Factory & 1) == 1)
                                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory.Visibility = Visibility.Visible;
                                else
                                    PAR_SCHLUMMER_PARTY_AKTIV_0_Factory.Visibility = Visibility.Hidden;
                                if ((param.Factory & 2) == 2)
                                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory.Visibility = Visibility.Visible;
                                else
                                    PAR_SCHLUMMER_PARTY_AKTIV_1_Factory.Visibility = Visibility.Hidden;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the customer grid and the service panel. It shows one, hides the other
        /// by setting its Visibility to Hidden and its Width to 0, and rewires the factory-settings
        /// button so a click reaches the handler for the view that is shown.
        /// </summary>
        public void GUI_Toggle()
        {
            // Same thread guard as Factory_Update: a call from another thread blocks on
            // Dispatcher.Invoke until the UI thread has run the toggle.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Action d = GUI_Toggle;
                Dispatcher.Invoke(d);
            }
            else
            {
                // The service view opens only when the panel is collapsed (Width exactly 0.0) and
                // ServiceAuthenticated is true. Every other case lands in the customer branch:
                // service already open, not authenticated, or a width other than 0. So two calls
                // in a row from the customer view with authentication go to service and then back.
                // The exact comparison holds because the else branch sets the width to the literal
                // 0.
                if (ServicePanel.Width == 0.0 && ServiceAuthenticated)
                {
                    // Runs each time the service view is opened, before GUI_Update refreshes the
                    // controls.
                    parameter.BackupParameterListService();

                    // The customer handler is removed and the service handler added, so a click on
                    // Bt_Werkseinstellung in the service view reaches the service handler. The
                    // customer branch removes the service handler, so after a trip through that
                    // branch this line attaches it once.
                    Bt_Werkseinstellung.Click -= Werkseinstellung_Customer_Click;
                    Bt_Werkseinstellung.Click += Werkseinstellung_Service_Click;

                    CustomerGrid.Visibility = Visibility.Hidden;
                    // CustomerGrid is collapsed to width 0 as well as hidden, so the service panel
                    // takes its 764-unit place.
                    CustomerGrid.Width = 0;
                    ServicePanel.Visibility = Visibility.Visible;
                    // This width is what makes the next toggle take the customer branch, because
                    // the check above only enters service mode while the width is 0.
                    ServicePanel.Width = 764;

                    // GUI_Update is called only on entry to the service view. Update_Boundries
                    // follows it and runs in both branches once the new widths are set.
                    GUI_Update(false);
                    Update_Boundries();
                }
                else
                {
                    // The customer handler is removed before it is added, so it stays attached
                    // once even when this branch runs while the customer view is already shown.
                    Bt_Werkseinstellung.Click -= Werkseinstellung_Customer_Click;
                    Bt_Werkseinstellung.Click += Werkseinstellung_Customer_Click;
                    // Removing a handler that is not attached does nothing, so this line is
                    // harmless when the service view was never opened.
                    Bt_Werkseinstellung.Click -= Werkseinstellung_Service_Click;

                    ServicePanel.Visibility = Visibility.Hidden;
                    // Resetting the width to 0 is what lets the next call, given
                    // ServiceAuthenticated, open the service view again.
                    ServicePanel.Width = 0;

                    CustomerGrid.Visibility = Visibility.Visible;
                    // The customer grid gets back the same 764-unit width the service panel gives
                    // up.
                    CustomerGrid.Width = 764;

                    // Unlike the service branch, no GUI_Update is made here, so the customer
                    // controls keep their current values.
                    Update_Boundries();
                }
            }
        }
    }
}
