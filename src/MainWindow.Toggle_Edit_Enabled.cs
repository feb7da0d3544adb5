/*
 * Sets the IsEnabled state of the window's parameter controls from four pieces of window state:
 * ConfigLoaded, ConfigLoadedService, PARAM_ID and LED_45_Freigeschalten. A call from another
 * thread is first moved onto the window's dispatcher thread, because WPF controls may only be
 * touched there. Two try blocks then run in order. The first, driven by ConfigLoaded, handles the
 * plain controls; the second, driven by ConfigLoadedService, handles the *_Service controls plus
 * P002, P003, P005, P006 and P101. The V grid controls are written by both blocks, so the second
 * block's decision is the one they keep.
 */
using System;
using System.Threading;
using System.Windows;

namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// This method sets which parameter fields can be edited. It reads ConfigLoaded,
        /// ConfigLoadedService, PARAM_ID and LED_45_Freigeschalten and only writes IsEnabled; no
        /// field values change. Call it again after any of those four change, because no other code
        /// updates the lock state. It is safe to call from any thread.
        /// </summary>
        internal void Toggle_Edit_Enabled()
        {
            // Compares the dispatcher's thread with the calling thread. When they differ, the call
            // is forwarded to the dispatcher and this invocation stops. When they match, the body
            // runs directly. Without this check, a call from a worker thread would touch WPF
            // controls off their owning thread, which WPF rejects with an
            // InvalidOperationException.
            if (this.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Toggle_Edit_Enabled_Callback d = Toggle_Edit_Enabled;
                // Dispatcher.Invoke is synchronous, so the calling thread blocks until the UI
                // thread has applied every IsEnabled change. The argument array is empty because
                // the method takes no parameters.
                this.Dispatcher.Invoke(d, new object[] { });
                // Returning here keeps the body from also running on the non-UI thread after the
                // dispatched call has already done the work.
                return;
            }
            try
            {
                if (this.ConfigLoaded)
                {
                    // These controls are enabled for any PARAM_ID. Only the controls placed inside
                    // the PARAM_ID and LED_45_Freigeschalten checks below vary.
                    this.P007_Zuluft.IsEnabled = true;
                    this.P007_Alle.IsEnabled = true;
                    this.P008_Querluft.IsEnabled = true;
                    this.P008_Zuluft.IsEnabled = true;
                    this.P008_LS0.IsEnabled = true;
                    this.P008_LS5.IsEnabled = true;
                    // This branch enables P008_Abluft only when PARAM_ID is 4. No line in the
                    // loaded branch sets it to false, so with another PARAM_ID it keeps its
                    // previous IsEnabled value, for example false from an earlier call with
                    // ConfigLoaded false.
                    if (PARAM_ID == 4)
                    {
                        this.P008_Abluft.IsEnabled = true;
                    }
                    // These controls are enabled without condition while ConfigLoaded is true.
                    this.P009_LS0_aktiv.IsEnabled = true;
                    this.P009_LS0_nicht_aktiv.IsEnabled = true;
                    this.P050_1_1.IsEnabled = true;
                    this.P050_1_2.IsEnabled = true;
                    this.P050_2_3.IsEnabled = true;
                    this.P050_3_4.IsEnabled = true;
                    this.P050_3_5.IsEnabled = true;
                    // The P040 controls, like the P050 ones above, depend only on ConfigLoaded.
                    this.P040_3.IsEnabled = true;
                    this.P040_6.IsEnabled = true;
                    this.P040_9.IsEnabled = true;
                    this.P040_12.IsEnabled = true;
                    // The two P102 groups are set as exact opposites, and both are always written
                    // explicitly. With PARAM_ID 2, the Aktiv/WRG/Querluft/Zuluft group is on and
                    // the "2" group is off. With any other value, for example 4, the groups swap.
                    if (PARAM_ID == 2)
                    {
                        this.P102_Aktiv.IsEnabled = true;
                        this.P102_WRG.IsEnabled = true;
                        this.P102_Querluft.IsEnabled = true;
                        this.P102_Zuluft.IsEnabled = true;
                        // Turning the "2" group off here is needed because an earlier call with
                        // another PARAM_ID may have left it enabled.
                        this.P102_WRG2.IsEnabled = false;
                        this.P102_Querluft2.IsEnabled = false;
                        this.P102_Zuluft2.IsEnabled = false;
                        this.P102_Abluft2.IsEnabled = false;
                    }
                    else
                    {
                        this.P102_Aktiv.IsEnabled = false;
                        this.P102_WRG.IsEnabled = false;
                        this.P102_Querluft.IsEnabled = false;
                        this.P102_Zuluft.IsEnabled = false;
                        // With PARAM_ID 4 this group is on. That matches the P008_Abluft and
                        // PAR_EXT_STUFE controls, which this branch also enables for 4.
                        this.P102_WRG2.IsEnabled = true;
                        this.P102_Querluft2.IsEnabled = true;
                        this.P102_Zuluft2.IsEnabled = true;
                        this.P102_Abluft2.IsEnabled = true;
                    }
                    // P105 and its two labels are switched together, so the labels grey out along
                    // with the input.
                    this.P105.IsEnabled = true;
                    this.L_Leuchtdauer.IsEnabled = true;
                    this.L_Leuchtdauer_Einheit.IsEnabled = true;
                    this.P106_1.IsEnabled = true;
                    this.P106_2.IsEnabled = true;
                    this.P106_3.IsEnabled = true;
                    // P106_4 and P106_5 are enabled only when LED_45_Freigeschalten is true. As
                    // with P008_Abluft, nothing in this branch switches them off, so with the flag
                    // false they keep their previous state.
                    if (this.LED_45_Freigeschalten)
                    {
                        this.P106_4.IsEnabled = true;
                        this.P106_5.IsEnabled = true;
                    }
                    this.L_Leuchtstaerke.IsEnabled = true;
                    this.P107.IsEnabled = true;
                    this.L_Dauerleuchten.IsEnabled = true;
                    if (PARAM_ID == 4)
                    {
                        this.PAR_EXT_STUFE.IsEnabled = true;
                        this.PAR_EXT_STUFE_Text.IsEnabled = true;
                        this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsEnabled = true;
                        this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsEnabled = true;
                        this.L_Schlummerdauer_Dauer.IsEnabled = true;
                        this.PAR_SCHLUMMER_DAUER.IsEnabled = true;
                        this.L_Schlummerdauer_Einheit.IsEnabled = true;
                        this.L_Partymodus_Dauer.IsEnabled = true;
                        this.PAR_PARTY_DAUER.IsEnabled = true;
                        this.L_Partydauer_Einheit.IsEnabled = true;
                    }
                    this.V011.IsEnabled = true;
                    this.V012.IsEnabled = true;
                    this.V013.IsEnabled = true;
                    this.V014.IsEnabled = true;
                    this.V015.IsEnabled = true;
                    this.V021.IsEnabled = true;
                    this.V022.IsEnabled = true;
                    this.V023.IsEnabled = true;
                    this.V024.IsEnabled = true;
                    this.V025.IsEnabled = true;
                    this.V031.IsEnabled = true;
                    this.V032.IsEnabled = true;
                    this.V033.IsEnabled = true;
                    this.V034.IsEnabled = true;
                    this.V035.IsEnabled = true;
                    this.V_ZU_1_1_2.IsEnabled = true;
                    this.V_ZU_1_2_3.IsEnabled = true;
                    this.V_ZU_1_3_4.IsEnabled = true;
                    this.V_ZU_1_3_5.IsEnabled = true;
                    this.V_ZU_2_1_2.IsEnabled = true;
                    this.V_ZU_2_2_3.IsEnabled = true;
                    this.V_ZU_2_3_4.IsEnabled = true;
                    this.V_ZU_2_3_5.IsEnabled = true;
                    this.V_ZU_3_1_2.IsEnabled = true;
                    this.V_ZU_3_2_3.IsEnabled = true;
                    this.V_ZU_3_3_4.IsEnabled = true;
                    this.V_ZU_3_3_5.IsEnabled = true;
                    this.V_ZU_4_1_2.IsEnabled = true;
                    this.V_ZU_4_2_3.IsEnabled = true;
                    this.V_ZU_4_3_4.IsEnabled = true;
                    this.V_ZU_4_3_5.IsEnabled = true;
                    this.V_ZU_5_1_2.IsEnabled = true;
                    this.V_ZU_5_2_3.IsEnabled = true;
                    this.V_ZU_5_3_4.IsEnabled = true;
                    this.V_ZU_5_3_5.IsEnabled = true;
                    // The V_AB grid has the same 20-control layout as V_ZU. Together with V011 to
                    // V035, that gives 55 V controls, all set to the same value in each branch.
                    this.V_AB_1_1_2.IsEnabled = true;
                    this.V_AB_1_2_3.IsEnabled = true;
                    this.V_AB_1_3_4.IsEnabled = true;
                    this.V_AB_1_3_5.IsEnabled = true;
                    this.V_AB_2_1_2.IsEnabled = true;
                    this.V_AB_2_2_3.IsEnabled = true;
                    this.V_AB_2_3_4.IsEnabled = true;
                    this.V_AB_2_3_5.IsEnabled = true;
                    this.V_AB_3_1_2.IsEnabled = true;
                    this.V_AB_3_2_3.IsEnabled = true;
                    this.V_AB_3_3_4.IsEnabled = true;
                    this.V_AB_3_3_5.IsEnabled = true;
                    this.V_AB_4_1_2.IsEnabled = true;
                    this.V_AB_4_2_3.IsEnabled = true;
                    this.V_AB_4_3_4.IsEnabled = true;
                    this.V_AB_4_3_5.IsEnabled = true;
                    this.V_AB_5_1_2.IsEnabled = true;
                    this.V_AB_5_2_3.IsEnabled = true;
                    this.V_AB_5_3_4.IsEnabled = true;
                    this.V_AB_5_3_5.IsEnabled = true;
                }
                else
                {
                    // With no configuration loaded, every control of the first block is disabled
                    // unconditionally. This also resets the ones the loaded branch only ever
                    // switches on.
                    this.P007_Zuluft.IsEnabled = false;
                    this.P007_Alle.IsEnabled = false;
                    this.P008_Querluft.IsEnabled = false;
                    this.P008_Zuluft.IsEnabled = false;
                    this.P008_LS0.IsEnabled = false;
                    this.P008_LS5.IsEnabled = false;
                    // P008_Abluft is disabled here even though the loaded branch enables it only
                    // for PARAM_ID 4. Unloading is therefore the path that turns it off.
                    this.P008_Abluft.IsEnabled = false;
                    this.P009_LS0_aktiv.IsEnabled = false;
                    this.P009_LS0_nicht_aktiv.IsEnabled = false;
                    this.P050_1_1.IsEnabled = false;
                    this.P050_1_2.IsEnabled = false;
                    this.P050_2_3.IsEnabled = false;
                    this.P050_3_4.IsEnabled = false;
                    this.P050_3_5.IsEnabled = false;
                    this.P040_3.IsEnabled = false;
                    this.P040_6.IsEnabled = false;
                    this.P040_9.IsEnabled = false;
                    this.P040_12.IsEnabled = false;
                    // Both P102 groups are disabled together here, unlike the loaded branch, where
                    // exactly one group is on.
                    this.P102_Aktiv.IsEnabled = false;
                    this.P102_WRG.IsEnabled = false;
                    this.P102_Querluft.IsEnabled = false;
                    this.P102_Zuluft.IsEnabled = false;
                    this.P102_WRG2.IsEnabled = false;
                    this.P102_Querluft2.IsEnabled = false;
                    this.P102_Zuluft2.IsEnabled = false;
                    this.P102_Abluft2.IsEnabled = false;
                    this.P105.IsEnabled = false;
                    this.L_Leuchtdauer.IsEnabled = false;
                    this.L_Leuchtdauer_Einheit.IsEnabled = false;
                    this.P106_1.IsEnabled = false;
                    this.P106_2.IsEnabled = false;
                    this.P106_3.IsEnabled = false;
                    // P106_4 and P106_5 are disabled regardless of LED_45_Freigeschalten.
                    this.P106_4.IsEnabled = false;
                    this.P106_5.IsEnabled = false;
                    this.L_Leuchtstaerke.IsEnabled = false;
                    this.P107.IsEnabled = false;
                    this.L_Dauerleuchten.IsEnabled = false;
                    // The PAR_EXT_STUFE, Schlummer and Party controls are disabled here for every
                    // PARAM_ID, not only for 4.
                    this.PAR_EXT_STUFE.IsEnabled = false;
                    this.PAR_EXT_STUFE_Text.IsEnabled = false;
                    this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsEnabled = false;
                    this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsEnabled = false;
                    this.L_Schlummerdauer_Dauer.IsEnabled = false;
                    this.PAR_SCHLUMMER_DAUER.IsEnabled = false;
                    this.L_Schlummerdauer_Einheit.IsEnabled = false;
                    this.L_Partymodus_Dauer.IsEnabled = false;
                    this.PAR_PARTY_DAUER.IsEnabled = false;
                    this.L_Partydauer_Einheit.IsEnabled = false;
                    // These writes are overwritten when the service block runs next. If
                    // ConfigLoadedService is true, the V controls become enabled again even though
                    // ConfigLoaded is false.
                    this.V011.IsEnabled = false;
                    this.V012.IsEnabled = false;
                    this.V013.IsEnabled = false;
                    this.V014.IsEnabled = false;
                    this.V015.IsEnabled = false;
                    this.V021.IsEnabled = false;
                    this.V022.IsEnabled = false;
                    this.V023.IsEnabled = false;
                    this.V024.IsEnabled = false;
                    this.V025.IsEnabled = false;
                    this.V031.IsEnabled = false;
                    this.V032.IsEnabled = false;
                    this.V033.IsEnabled = false;
                    this.V034.IsEnabled = false;
                    this.V035.IsEnabled = false;
                    this.V_ZU_1_1_2.IsEnabled = false;
                    this.V_ZU_1_2_3.IsEnabled = false;
                    this.V_ZU_1_3_4.IsEnabled = false;
                    this.V_ZU_1_3_5.IsEnabled = false;
                    this.V_ZU_2_1_2.IsEnabled = false;
                    this.V_ZU_2_2_3.IsEnabled = false;
                    this.V_ZU_2_3_4.IsEnabled = false;
                    this.V_ZU_2_3_5.IsEnabled = false;
                    this.V_ZU_3_1_2.IsEnabled = false;
                    this.V_ZU_3_2_3.IsEnabled = false;
                    this.V_ZU_3_3_4.IsEnabled = false;
                    this.V_ZU_3_3_5.IsEnabled = false;
                    this.V_ZU_4_1_2.IsEnabled = false;
                    this.V_ZU_4_2_3.IsEnabled = false;
                    this.V_ZU_4_3_4.IsEnabled = false;
                    this.V_ZU_4_3_5.IsEnabled = false;
                    this.V_ZU_5_1_2.IsEnabled = false;
                    this.V_ZU_5_2_3.IsEnabled = false;
                    this.V_ZU_5_3_4.IsEnabled = false;
                    this.V_ZU_5_3_5.IsEnabled = false;
                    this.V_AB_1_1_2.IsEnabled = false;
                    this.V_AB_1_2_3.IsEnabled = false;
                    this.V_AB_1_3_4.IsEnabled = false;
                    this.V_AB_1_3_5.IsEnabled = false;
                    this.V_AB_2_1_2.IsEnabled = false;
                    this.V_AB_2_2_3.IsEnabled = false;
                    this.V_AB_2_3_4.IsEnabled = false;
                    this.V_AB_2_3_5.IsEnabled = false;
                    this.V_AB_3_1_2.IsEnabled = false;
                    this.V_AB_3_2_3.IsEnabled = false;
                    this.V_AB_3_3_4.IsEnabled = false;
                    this.V_AB_3_3_5.IsEnabled = false;
                    this.V_AB_4_1_2.IsEnabled = false;
                    this.V_AB_4_2_3.IsEnabled = false;
                    this.V_AB_4_3_4.IsEnabled = false;
                    this.V_AB_4_3_5.IsEnabled = false;
                    this.V_AB_5_1_2.IsEnabled = false;
                    this.V_AB_5_2_3.IsEnabled = false;
                    this.V_AB_5_3_4.IsEnabled = false;
                    this.V_AB_5_3_5.IsEnabled = false;
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is passed to DebugOutput. The stack trace is dropped,
                // and execution continues with the service block.
                this.DebugOutput(exception.Message);
            }
            // This second block runs after the first even if the first threw. The two blocks are
            // independent except for the V controls they share, and this block writes those last.
            try
            {
                // ConfigLoadedService selects the service branch. Its PARAM_ID rules differ from
                // the plain block: the Schlummer, Party and PAR_EXT_STUFE service controls are
                // keyed on PARAM_ID being 2 or not, rather than on 4.
                if (this.ConfigLoadedService)
                {
                    // P002, P003, P005 and P006 each have two labels that are switched alongside
                    // them. These controls exist only in this service block and have no plain
                    // counterpart.
                    this.P002.IsEnabled = true;
                    this.L_Entprellzeit_Taster_1.IsEnabled = true;
                    this.L_Entprellzeit_Taster_2.IsEnabled = true;
                    this.P003.IsEnabled = true;
                    this.L_Verzoegerung_Luefterstufe_1.IsEnabled = true;
                    this.L_Verzoegerung_Luefterstufe_2.IsEnabled = true;
                    this.P005.IsEnabled = true;
                    this.L_Entprellzeit_Extern_1.IsEnabled = true;
                    this.L_Entprellzeit_Extern_2.IsEnabled = true;
                    this.P006.IsEnabled = true;
                    this.L_Verzoegerung_Betriebsart_1.IsEnabled = true;
                    this.L_Verzoegerung_Betriebsart_2.IsEnabled = true;
                    this.P007_Zuluft_Service.IsEnabled = true;
                    this.P007_Alle_Service.IsEnabled = true;
                    this.P008_Querluft_Service.IsEnabled = true;
                    this.P008_Zuluft_Service.IsEnabled = true;
                    this.P008_LS0_Service.IsEnabled = true;
                    this.P008_LS5_Service.IsEnabled = true;
                    if (PARAM_ID == 4)
                    {
                        this.P008_Abluft_Service.IsEnabled = true;
                    }
                    this.P009_LS0_aktiv_Service.IsEnabled = true;
                    this.P009_LS0_nicht_aktiv_Service.IsEnabled = true;
                    this.P050_1_1_Service.IsEnabled = true;
                    this.P050_1_2_Service.IsEnabled = true;
                    this.P050_2_3_Service.IsEnabled = true;
                    this.P050_3_4_Service.IsEnabled = true;
                    this.P050_3_5_Service.IsEnabled = true;
                    this.P040_3_Service.IsEnabled = true;
                    this.P040_6_Service.IsEnabled = true;
                    this.P040_9_Service.IsEnabled = true;
                    this.P040_12_Service.IsEnabled = true;
                    // With PARAM_ID 2, only the first P102 service group is on. The "2" group and
                    // all Schlummer, Party and PAR_EXT_STUFE service controls are explicitly
                    // disabled.
                    if (PARAM_ID == 2)
                    {
                        this.P102_Aktiv_Service.IsEnabled = true;
                        this.P102_WRG_Service.IsEnabled = true;
                        this.P102_Querluft_Service.IsEnabled = true;
                        this.P102_Zuluft_Service.IsEnabled = true;
                        this.P102_WRG2_Service.IsEnabled = false;
                        this.P102_Querluft2_Service.IsEnabled = false;
                        this.P102_Zuluft2_Service.IsEnabled = false;
                        this.P102_Abluft2_Service.IsEnabled = false;
                        // Disabling these for PARAM_ID 2 is explicit, so a switch from another
                        // PARAM_ID to 2 followed by a new call turns them off.
                        this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsEnabled = false;
                        this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsEnabled = false;
                        this.PAR_SCHLUMMER_DAUER_Service.IsEnabled = false;
                        this.L_Schlummerdauer_Dauer_Service.IsEnabled = false;
                        this.L_Schlummerdauer_Einheit_Service.IsEnabled = false;
                        this.PAR_PARTY_DAUER_Service.IsEnabled = false;
                        this.L_Partymodus_Dauer_Service.IsEnabled = false;
                        this.L_Partydauer_Einheit_Service.IsEnabled = false;
                        this.PAR_EXT_STUFE_Text_Service.IsEnabled = false;
                        this.PAR_EXT_STUFE_Service.IsEnabled = false;
                    }
                    else
                    {
                        // For every PARAM_ID other than 2, for example 3 or 4, the "2" group and
                        // the Schlummer, Party and PAR_EXT_STUFE service controls are on. This is
                        // broader than the plain block, which enables the PAR_* controls only for
                        // 4.
                        this.P102_WRG2_Service.IsEnabled = true;
                        this.P102_Querluft2_Service.IsEnabled = true;
                        this.P102_Zuluft2_Service.IsEnabled = true;
                        this.P102_Abluft2_Service.IsEnabled = true;
                        this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsEnabled = true;
                        this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsEnabled = true;
                        this.PAR_SCHLUMMER_DAUER_Service.IsEnabled = true;
                        this.L_Schlummerdauer_Dauer_Service.IsEnabled = true;
                        this.L_Schlummerdauer_Einheit_Service.IsEnabled = true;
                        this.PAR_PARTY_DAUER_Service.IsEnabled = true;
                        this.L_Partymodus_Dauer_Service.IsEnabled = true;
                        this.L_Partydauer_Einheit_Service.IsEnabled = true;
                        this.PAR_EXT_STUFE_Text_Service.IsEnabled = true;
                        this.PAR_EXT_STUFE_Service.IsEnabled = true;
                        // The first P102 service group is the exact opposite of the "2" group in
                        // both PARAM_ID branches.
                        this.P102_Aktiv_Service.IsEnabled = false;
                        this.P102_WRG_Service.IsEnabled = false;
                        this.P102_Querluft_Service.IsEnabled = false;
                        this.P102_Zuluft_Service.IsEnabled = false;
                    }
                    // P101 and its three labels exist only in the service block and depend only on
                    // ConfigLoadedService.
                    this.P101.IsEnabled = true;
                    this.L_Verzoegerung_Abluft_1.IsEnabled = true;
                    this.L_Verzoegerung_Abluft_2.IsEnabled = true;
                    this.L_Verzoegerung_Abluft_3.IsEnabled = true;
                    this.P105_Service.IsEnabled = true;
                    this.L_Leuchtdauer_Service.IsEnabled = true;
                    this.L_Leuchtdauer_Einheit_Service.IsEnabled = true;
                    this.P106_1_Service.IsEnabled = true;
                    this.P106_2_Service.IsEnabled = true;
                    this.P106_3_Service.IsEnabled = true;
                    if (this.LED_45_Freigeschalten)
                    {
                        this.P106_4_Service.IsEnabled = true;
                        this.P106_5_Service.IsEnabled = true;
                    }
                    this.L_Leuchtstaerke_Service.IsEnabled = true;
                    this.P107_Service.IsEnabled = true;
                    this.L_Dauerleuchten_Service.IsEnabled = true;
                    this.V011.IsEnabled = true;
                    this.V012.IsEnabled = true;
                    this.V013.IsEnabled = true;
                    this.V014.IsEnabled = true;
                    this.V015.IsEnabled = true;
                    this.V021.IsEnabled = true;
                    this.V022.IsEnabled = true;
                    this.V023.IsEnabled = true;
                    this.V024.IsEnabled = true;
                    this.V025.IsEnabled = true;
                    this.V031.IsEnabled = true;
                    this.V032.IsEnabled = true;
                    this.V033.IsEnabled = true;
                    this.V034.IsEnabled = true;
                    this.V035.IsEnabled = true;
                    this.V_ZU_1_1_2.IsEnabled = true;
                    this.V_ZU_1_2_3.IsEnabled = true;
                    this.V_ZU_1_3_4.IsEnabled = true;
                    this.V_ZU_1_3_5.IsEnabled = true;
                    this.V_ZU_2_1_2.IsEnabled = true;
                    this.V_ZU_2_2_3.IsEnabled = true;
                    this.V_ZU_2_3_4.IsEnabled = true;
                    this.V_ZU_2_3_5.IsEnabled = true;
                    this.V_ZU_3_1_2.IsEnabled = true;
                    this.V_ZU_3_2_3.IsEnabled = true;
                    this.V_ZU_3_3_4.IsEnabled = true;
                    this.V_ZU_3_3_5.IsEnabled = true;
                    this.V_ZU_4_1_2.IsEnabled = true;
                    this.V_ZU_4_2_3.IsEnabled = true;
                    this.V_ZU_4_3_4.IsEnabled = true;
                    this.V_ZU_4_3_5.IsEnabled = true;
                    this.V_ZU_5_1_2.IsEnabled = true;
                    this.V_ZU_5_2_3.IsEnabled = true;
                    this.V_ZU_5_3_4.IsEnabled = true;
                    this.V_ZU_5_3_5.IsEnabled = true;
                    this.V_AB_1_1_2.IsEnabled = true;
                    this.V_AB_1_2_3.IsEnabled = true;
                    this.V_AB_1_3_4.IsEnabled = true;
                    this.V_AB_1_3_5.IsEnabled = true;
                    this.V_AB_2_1_2.IsEnabled = true;
                    this.V_AB_2_2_3.IsEnabled = true;
                    this.V_AB_2_3_4.IsEnabled = true;
                    this.V_AB_2_3_5.IsEnabled = true;
                    this.V_AB_3_1_2.IsEnabled = true;
                    this.V_AB_3_2_3.IsEnabled = true;
                    this.V_AB_3_3_4.IsEnabled = true;
                    this.V_AB_3_3_5.IsEnabled = true;
                    this.V_AB_4_1_2.IsEnabled = true;
                    this.V_AB_4_2_3.IsEnabled = true;
                    this.V_AB_4_3_4.IsEnabled = true;
                    this.V_AB_4_3_5.IsEnabled = true;
                    this.V_AB_5_1_2.IsEnabled = true;
                    this.V_AB_5_2_3.IsEnabled = true;
                    this.V_AB_5_3_4.IsEnabled = true;
                    this.V_AB_5_3_5.IsEnabled = true;
                }
                else
                {
                    // With no service configuration loaded, every control of this block is
                    // disabled, whatever the PARAM_ID and LED_45_Freigeschalten values.
                    this.P002.IsEnabled = false;
                    this.L_Entprellzeit_Taster_1.IsEnabled = false;
                    this.L_Entprellzeit_Taster_2.IsEnabled = false;
                    this.P003.IsEnabled = false;
                    this.L_Verzoegerung_Luefterstufe_1.IsEnabled = false;
                    this.L_Verzoegerung_Luefterstufe_2.IsEnabled = false;
                    this.P005.IsEnabled = false;
                    this.L_Entprellzeit_Extern_1.IsEnabled = false;
                    this.L_Entprellzeit_Extern_2.IsEnabled = false;
                    this.P006.IsEnabled = false;
                    this.L_Verzoegerung_Betriebsart_1.IsEnabled = false;
                    this.L_Verzoegerung_Betriebsart_2.IsEnabled = false;
                    this.P007_Zuluft_Service.IsEnabled = false;
                    this.P007_Alle_Service.IsEnabled = false;
                    this.P008_Querluft_Service.IsEnabled = false;
                    this.P008_Zuluft_Service.IsEnabled = false;
                    this.P008_LS0_Service.IsEnabled = false;
                    this.P008_LS5_Service.IsEnabled = false;
                    // P008_Abluft_Service is turned off here for any PARAM_ID. This is its only
                    // off path.
                    this.P008_Abluft_Service.IsEnabled = false;
                    this.P009_LS0_aktiv_Service.IsEnabled = false;
                    this.P009_LS0_nicht_aktiv_Service.IsEnabled = false;
                    this.P050_1_1_Service.IsEnabled = false;
                    this.P050_1_2_Service.IsEnabled = false;
                    this.P050_2_3_Service.IsEnabled = false;
                    this.P050_3_4_Service.IsEnabled = false;
                    this.P050_3_5_Service.IsEnabled = false;
                    this.P040_3_Service.IsEnabled = false;
                    this.P040_6_Service.IsEnabled = false;
                    this.P040_9_Service.IsEnabled = false;
                    this.P040_12_Service.IsEnabled = false;
                    this.P102_Aktiv_Service.IsEnabled = false;
                    this.P102_WRG_Service.IsEnabled = false;
                    this.P102_Querluft_Service.IsEnabled = false;
                    this.P102_Zuluft_Service.IsEnabled = false;
                    this.P102_WRG2_Service.IsEnabled = false;
                    this.P102_Querluft2_Service.IsEnabled = false;
                    this.P102_Zuluft2_Service.IsEnabled = false;
                    this.P102_Abluft2_Service.IsEnabled = false;
                    // The Schlummer, Party and PAR_EXT_STUFE service controls are disabled for any
                    // PARAM_ID here, unlike the PARAM_ID 2 branch, which also disables them but
                    // for a different reason.
                    this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsEnabled = false;
                    this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsEnabled = false;
                    this.PAR_SCHLUMMER_DAUER_Service.IsEnabled = false;
                    this.L_Schlummerdauer_Dauer_Service.IsEnabled = false;
                    this.L_Schlummerdauer_Einheit_Service.IsEnabled = false;
                    this.PAR_PARTY_DAUER_Service.IsEnabled = false;
                    this.L_Partymodus_Dauer_Service.IsEnabled = false;
                    this.L_Partydauer_Einheit_Service.IsEnabled = false;
                    this.PAR_EXT_STUFE_Text_Service.IsEnabled = false;
                    this.PAR_EXT_STUFE_Service.IsEnabled = false;
                    // P101 and its labels are disabled together, so no label stays active next to
                    // a locked input.
                    this.P101.IsEnabled = false;
                    this.L_Verzoegerung_Abluft_1.IsEnabled = false;
                    this.L_Verzoegerung_Abluft_2.IsEnabled = false;
                    this.L_Verzoegerung_Abluft_3.IsEnabled = false;
                    this.P105_Service.IsEnabled = false;
                    this.L_Leuchtdauer_Service.IsEnabled = false;
                    this.L_Leuchtdauer_Einheit_Service.IsEnabled = false;
                    this.P106_1_Service.IsEnabled = false;
                    this.P106_2_Service.IsEnabled = false;
                    this.P106_3_Service.IsEnabled = false;
                    // P106_4_Service and P106_5_Service are disabled regardless of
                    // LED_45_Freigeschalten.
                    this.P106_4_Service.IsEnabled = false;
                    this.P106_5_Service.IsEnabled = false;
                    this.L_Leuchtstaerke_Service.IsEnabled = false;
                    this.P107_Service.IsEnabled = false;
                    this.L_Dauerleuchten_Service.IsEnabled = false;
                    // These writes override any V control states set by the first block. With
                    // ConfigLoadedService false, the V controls always end up disabled, even when
                    // ConfigLoaded is true.
                    this.V011.IsEnabled = false;
                    this.V012.IsEnabled = false;
                    this.V013.IsEnabled = false;
                    this.V014.IsEnabled = false;
                    this.V015.IsEnabled = false;
                    this.V021.IsEnabled = false;
                    this.V022.IsEnabled = false;
                    this.V023.IsEnabled = false;
                    this.V024.IsEnabled = false;
                    this.V025.IsEnabled = false;
                    this.V031.IsEnabled = false;
                    this.V032.IsEnabled = false;
                    this.V033.IsEnabled = false;
                    this.V034.IsEnabled = false;
                    this.V035.IsEnabled = false;
                    // The V_ZU grid is disabled, 20 controls.
                    this.V_ZU_1_1_2.IsEnabled = false;
                    this.V_ZU_1_2_3.IsEnabled = false;
                    this.V_ZU_1_3_4.IsEnabled = false;
                    this.V_ZU_1_3_5.IsEnabled = false;
                    this.V_ZU_2_1_2.IsEnabled = false;
                    this.V_ZU_2_2_3.IsEnabled = false;
                    this.V_ZU_2_3_4.IsEnabled = false;
                    this.V_ZU_2_3_5.IsEnabled = false;
                    this.V_ZU_3_1_2.IsEnabled = false;
                    this.V_ZU_3_2_3.IsEnabled = false;
                    this.V_ZU_3_3_4.IsEnabled = false;
                    this.V_ZU_3_3_5.IsEnabled = false;
                    this.V_ZU_4_1_2.IsEnabled = false;
                    this.V_ZU_4_2_3.IsEnabled = false;
                    this.V_ZU_4_3_4.IsEnabled = false;
                    this.V_ZU_4_3_5.IsEnabled = false;
                    this.V_ZU_5_1_2.IsEnabled = false;
                    this.V_ZU_5_2_3.IsEnabled = false;
                    this.V_ZU_5_3_4.IsEnabled = false;
                    this.V_ZU_5_3_5.IsEnabled = false;
                    // The V_AB grid is disabled, 20 controls. This completes the 55 V controls.
                    this.V_AB_1_1_2.IsEnabled = false;
                    this.V_AB_1_2_3.IsEnabled = false;
                    this.V_AB_1_3_4.IsEnabled = false;
                    this.V_AB_1_3_5.IsEnabled = false;
                    this.V_AB_2_1_2.IsEnabled = false;
                    this.V_AB_2_2_3.IsEnabled = false;
                    this.V_AB_2_3_4.IsEnabled = false;
                    this.V_AB_2_3_5.IsEnabled = false;
                    this.V_AB_3_1_2.IsEnabled = false;
                    this.V_AB_3_2_3.IsEnabled = false;
                    this.V_AB_3_3_4.IsEnabled = false;
                    this.V_AB_3_3_5.IsEnabled = false;
                    this.V_AB_4_1_2.IsEnabled = false;
                    this.V_AB_4_2_3.IsEnabled = false;
                    this.V_AB_4_3_4.IsEnabled = false;
                    this.V_AB_4_3_5.IsEnabled = false;
                    this.V_AB_5_1_2.IsEnabled = false;
                    this.V_AB_5_2_3.IsEnabled = false;
                    this.V_AB_5_3_4.IsEnabled = false;
                    this.V_AB_5_3_5.IsEnabled = false;
                }
            }
            catch (Exception exception2)
            {
                this.DebugOutput(exception2.Message);
            }
        }
    }
}
