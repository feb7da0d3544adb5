/*
 * Copies device parameters into the window's controls, using either each parameter's current value
 * (Wert) or its factory default (Factory), as chosen by the factoryReset flag. The method first
 * moves itself onto the window's dispatcher thread. It then walks the service parameter list when
 * AnmeldungService is set and the customer list when AnmeldungCustomer is set, switching on each
 * parameter's Name to pick the value controls, check boxes and selectable items to update. Both
 * lists can be applied in one call, service first, so where both lists write the same control the
 * customer value is the one left showing. Only the factory path then refreshes limits and
 * visibility, and both paths end in Factory_Update.
 */
using System.Windows;


namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
		// Hauptupdate 
	    delegate void GUI_Update_Callback(bool factoryReset);
	    /// <summary>
	    /// Can be called from any thread. Off the dispatcher thread it calls itself again through
	    /// the GUI_Update_Callback delegate with Dispatcher.Invoke, which blocks the caller until
	    /// that call has finished, and then returns, so the body only ever runs on the UI thread.
	    /// With factoryReset false every control gets the parameter's Wert, and with true it gets
	    /// Factory.
	    /// </summary>
	    internal void GUI_Update(bool factoryReset)
		{
			// WPF controls throw when touched from a thread other than their dispatcher's, so this
			// check has to come before any control access below.
			if (this.Dispatcher.Thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				var gui_Update_Callback = new GUI_Update_Callback(this.GUI_Update);
				// The argument array passes factoryReset on unchanged to the dispatched call.
				// Without the return that follows, the body would run a second time on the calling
				// thread.
				this.Dispatcher.Invoke(gui_Update_Callback, new object[] { factoryReset });
				return;
			}

		    // Fan level taken from P050 while the lists are walked. It stays 0 if no P050 entry
		    // sets it. In the factory path it is handed to Dynamic_Visibility at the end. When
		    // both lists contain P050, the customer pass runs second and overwrites the service
		    // result, except where the customer branch ignores the value.
		    int Aktuelle_Ventilatorstufe = 0;
			
			// Current-value path: every assignment below reads Wert. The else branch further down
			// has the same structure but reads Factory.
			if (factoryReset == false)	{

				// Service pass. It handles the widest set of names (P, PAR and V parameters) and
				// writes mostly to the _Service controls. P002, P003, P005, P006 and P101 go to
				// controls without a suffix, which the customer pass writes as well.
				if ( AnmeldungService == true)
				{
					// Entries are handled in list order, so if a name appears twice the later
					// entry's value is the one left on the control.
					foreach (Parameter.Param parameter_interator in parameter.ParameterListService)
					{
						// Names not listed in the switch match no case and are skipped without any
						// message. The string cases compare the exact, case-sensitive text.
						switch (parameter_interator.Name)
						{
							case "P002":
								this.P002.Value = parameter_interator.Wert;
								break;
							case "P003":
								this.P003.Value = parameter_interator.Wert;
								break;
							case "P004":
							// P004 and P005 both write the P005 control. If the list holds both,
							// the later entry wins: P004=10 followed by P005=20 leaves 20.
							case "P005":
								this.P005.Value = parameter_interator.Wert;
								break;
							case "P006":
								this.P006.Value = parameter_interator.Wert;
								break;
							case "P007":
								// Only the values 1 and 0 check a control, and nothing is
								// unchecked here. A value such as 2 therefore leaves both P007
								// controls as they were.
								if (parameter_interator.Wert == 1)
									this.P007_Alle_Service.IsChecked = true;
								if (parameter_interator.Wert == 0)
									this.P007_Zuluft_Service.IsChecked = true;
								break;
							case "P008":
								// Values 1 to 5 each check one P008 control. A value of 0 or above
								// 5 changes nothing.
								if (parameter_interator.Wert == 1)
									this.P008_Querluft_Service.IsChecked = true;
								if (parameter_interator.Wert == 2)
									this.P008_Zuluft_Service.IsChecked = true;
								if (parameter_interator.Wert == 3)
									this.P008_LS0_Service.IsChecked = true;
								if (parameter_interator.Wert == 4)
									this.P008_LS5_Service.IsChecked = true;
								if (parameter_interator.Wert == 5)
									this.P008_Abluft_Service.IsChecked = true;
								break;
							case "P009":
								// Same pattern as P007: 1 checks the "nicht aktiv" control, 0
								// checks the "aktiv" control, and other values are ignored.
								if (parameter_interator.Wert == 1)
									this.P009_LS0_nicht_aktiv_Service.IsChecked = true;
								if (parameter_interator.Wert == 0)
									this.P009_LS0_aktiv_Service.IsChecked = true;
								break;
							case "P050":
								// Values 1 to 5 check the matching P050 control and record that
								// level. Any other value, for example 0 or 7, falls into the final
								// else and is treated as level 1. The control suffixes 1_1, 1_2,
								// 2_3, 3_4 and 3_5 are the same suffixes used by the V_ZU and V_AB
								// grid controls further down.
								if (parameter_interator.Wert == 1)
								{
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1_Service.IsChecked = true;
								}
								else if (parameter_interator.Wert == 2)
								{
									Aktuelle_Ventilatorstufe = 2;
									this.P050_1_2_Service.IsChecked = true;
								}
								else if (parameter_interator.Wert == 3)
								{
									Aktuelle_Ventilatorstufe = 3;
									this.P050_2_3_Service.IsChecked = true;
								}
								else if (parameter_interator.Wert == 4)
								{
									Aktuelle_Ventilatorstufe = 4;
									this.P050_3_4_Service.IsChecked = true;
								}
								else if (parameter_interator.Wert == 5)
								{
									Aktuelle_Ventilatorstufe = 5;
									this.P050_3_5_Service.IsChecked = true;
								}
								else
								{
									// Fallback for out-of-range values. It keeps exactly one P050
									// service control checked and the level at least 1 whenever a
									// P050 entry exists.
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1_Service.IsChecked = true;
								}
								break;
							case "P040":
								// Only 3, 6, 9 and 12 are recognised. Any other value, such as 4,
								// leaves all P040 service controls unchanged.
								if (parameter_interator.Wert == 3)
									this.P040_3_Service.IsChecked = true;
								if (parameter_interator.Wert == 6)
									this.P040_6_Service.IsChecked = true;
								if (parameter_interator.Wert == 9)
									this.P040_9_Service.IsChecked = true;
								if (parameter_interator.Wert == 12)
									this.P040_12_Service.IsChecked = true;
								break;
							case "P102":
								// With PARAM_ID 2, P102 is a single choice from 0 to 3 and drives
								// the single-choice controls. Any other PARAM_ID reads it as a bit
								// field and drives the separate ...2 controls. For a given
								// PARAM_ID, only one of the two control sets is touched.
								if (PARAM_ID == 2) {
									
									// Gleiches Verhalten wie für das Kunden-Menü
									if (parameter_interator.Wert == 0)
										this.P102_Aktiv_Service.IsChecked = true;
									if (parameter_interator.Wert == 1)
										this.P102_WRG_Service.IsChecked = true;
									if (parameter_interator.Wert == 2)
										this.P102_Querluft_Service.IsChecked = true;
									if (parameter_interator.Wert == 3)
										this.P102_Zuluft_Service.IsChecked = true;

								} else {

									// Bit field: bit 0 drives WRG2, bit 1 Querluft2, bit 2 Zuluft2
									// and bit 3 Abluft2. Each box is set or cleared explicitly, so
									// a tick from an earlier value does not remain. Example: Wert
									// 5 (binary 0101) checks WRG2 and Zuluft2 and clears Querluft2
									// and Abluft2. Bits above bit 3 are ignored.
									if ((parameter_interator.Wert & 0x01) == 0x01)
										this.P102_WRG2_Service.IsChecked = true;
									else
										this.P102_WRG2_Service.IsChecked = false;
									if ((parameter_interator.Wert & 0x02) == 0x02)
										this.P102_Querluft2_Service.IsChecked = true;
									else
										this.P102_Querluft2_Service.IsChecked = false;
									if ((parameter_interator.Wert & 0x04) == 0x04)
										this.P102_Zuluft2_Service.IsChecked = true;
									else
										this.P102_Zuluft2_Service.IsChecked = false;
									if ((parameter_interator.Wert & 0x08) == 0x08)
										this.P102_Abluft2_Service.IsChecked = true;
									else
										this.P102_Abluft2_Service.IsChecked = false;
								}

								break;
							case "P101":
								// P101 has no service-specific control here; the service and
								// customer passes both write this same control.
								this.P101.Value = parameter_interator.Wert;
								break;
							case "P105":
								// Unlike P101, P105 has a separate service control, so the
								// customer pass does not overwrite it.
								this.P105_Service.Value = parameter_interator.Wert;
								break;
							case "P106":
								// Values 1 to 5 check one of five P106 service controls. Other
								// values change nothing.
								if (parameter_interator.Wert == 1)
									this.P106_1_Service.IsChecked = true;
								if (parameter_interator.Wert == 2)
									this.P106_2_Service.IsChecked = true;
								if (parameter_interator.Wert == 3)
									this.P106_3_Service.IsChecked = true;
								if (parameter_interator.Wert == 4)
									this.P106_4_Service.IsChecked = true;
								if (parameter_interator.Wert == 5)
									this.P106_5_Service.IsChecked = true;
								break;
							case "P107":
								// P107 is inverted: 1 clears the box and 0 ticks it. Any other
								// value leaves the box as it was.
								if (parameter_interator.Wert == 1)
									this.P107_Service.IsChecked = false;
								if (parameter_interator.Wert == 0)
									this.P107_Service.IsChecked = true;
								break;
							case "PAR_EXT_STUFE":
								// These targets use IsSelected rather than IsChecked. Values 0 to
								// 5 select one of six items, and any other value keeps the current
								// selection.
								if (parameter_interator.Wert == 0)
									this.PAR_EXT_STUFE_0_Service.IsSelected = true;
								if (parameter_interator.Wert == 1)
									this.PAR_EXT_STUFE_1_Service.IsSelected = true;
								if (parameter_interator.Wert == 2)
									this.PAR_EXT_STUFE_2_Service.IsSelected = true;
								if (parameter_interator.Wert == 3)
									this.PAR_EXT_STUFE_3_Service.IsSelected = true;
								if (parameter_interator.Wert == 4)
									this.PAR_EXT_STUFE_4_Service.IsSelected = true;
								if (parameter_interator.Wert == 5)
									this.PAR_EXT_STUFE_5_Service.IsSelected = true;
								break;
							case "PAR_SCHLUMMER_PARTY_AKTIV":
								// The two boxes read the value like two bits: 1 ticks only _0, 2
								// ticks only _1, and 3 ticks both. Zero and every value above 3
								// clear both, so 5 does not act as bit pattern 101. Unlike the
								// radio-style cases, both boxes are written on every path.
								if (parameter_interator.Wert == 1) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = false;
								} else if (parameter_interator.Wert == 2) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = true;
								} else if (parameter_interator.Wert == 3) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = true;
								} else {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = false;
								}
								break;
							case "PAR_SCHLUMMER_DAUER":
								// The durations are copied without any scaling, unlike most V
								// parameters below.
								this.PAR_SCHLUMMER_DAUER_Service.Value = parameter_interator.Wert;
								break;
							case "PAR_PARTY_DAUER":
								this.PAR_PARTY_DAUER_Service.Value = parameter_interator.Wert;
								break;
							case "V011":
								// The cast to double happens before the division, so odd raw
								// values keep their half step: 45 becomes 22.5 instead of the 22
								// that integer division would give. V011 to V015 write both their
								// V01x control and the matching V_ZU _1_1 grid control, so the two
								// always show the same number.
								this.V011.Value = (double)parameter_interator.Wert/2;
								this.V_ZU_1_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V012":
								this.V012.Value = (double)parameter_interator.Wert/2;
								this.V_ZU_2_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V013":
								this.V013.Value = (double)parameter_interator.Wert/2;
								this.V_ZU_3_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V014":
								this.V014.Value = (double)parameter_interator.Wert/2;
								this.V_ZU_4_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V015":
								this.V015.Value = (double)parameter_interator.Wert/2;
								this.V_ZU_5_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V021":
								// V021 to V025 do the same for the V_AB side: each value is halved
								// and written to its V02x control and to the V_AB _1_1 grid
								// control.
								this.V021.Value = (double)parameter_interator.Wert/2;
								this.V_AB_1_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V022":
								this.V022.Value = (double)parameter_interator.Wert/2;
								this.V_AB_2_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V023":
								this.V023.Value = (double)parameter_interator.Wert/2;
								this.V_AB_3_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V024":
								this.V024.Value = (double)parameter_interator.Wert/2;
								this.V_AB_4_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V025":
								this.V025.Value = (double)parameter_interator.Wert/2;
								this.V_AB_5_1_1.Value = (double)parameter_interator.Wert/2;
								break;
							case "V031":
								// V031 to V035 are copied without halving, and each writes only a
								// single control, unlike the V groups on either side.
								this.V031.Value = parameter_interator.Wert;
								break;
							case "V032":
								this.V032.Value = parameter_interator.Wert;
								break;
							case "V033":
								this.V033.Value = parameter_interator.Wert;
								break;
							case "V034":
								this.V034.Value = parameter_interator.Wert;
								break;
							case "V035":
								this.V035.Value = parameter_interator.Wert;
								break;
							case "V041":
								// From here on, each V entry writes only a grid control. The
								// middle digits pick the side and suffix: 04 and 05 go to ZU and
								// AB with suffix 1_2, 06/07 to 2_3, 08/09 to 3_4, and 10/11 to
								// 3_5. The last digit is the first index, so V083 goes to
								// V_ZU_3_3_4.
								this.V_ZU_1_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V042":
								this.V_ZU_2_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V043":
								this.V_ZU_3_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V044":
								this.V_ZU_4_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V045":
								this.V_ZU_5_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V051":
								this.V_AB_1_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V052":
								this.V_AB_2_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V053":
								this.V_AB_3_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V054":
								this.V_AB_4_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V055":
								this.V_AB_5_1_2.Value = (double)parameter_interator.Wert/2;
								break;
							case "V061":
								// Halved into the ZU grid with suffix 2_3; for example, raw 30
								// shows as 15.
								this.V_ZU_1_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V062":
								this.V_ZU_2_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V063":
								this.V_ZU_3_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V064":
								this.V_ZU_4_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V065":
								this.V_ZU_5_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V071":
								// AB counterpart of the V06x group, halved the same way.
								this.V_AB_1_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V072":
								this.V_AB_2_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V073":
								this.V_AB_3_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V074":
								this.V_AB_4_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V075":
								this.V_AB_5_2_3.Value = (double)parameter_interator.Wert/2;
								break;
							case "V081":
								// ZU grid with suffix 3_4, halved; a raw 61 shows as 30.5.
								this.V_ZU_1_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V082":
								this.V_ZU_2_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V083":
								this.V_ZU_3_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V084":
								this.V_ZU_4_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V085":
								this.V_ZU_5_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V091":
								// AB counterpart of the V08x group.
								this.V_AB_1_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V092":
								this.V_AB_2_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V093":
								this.V_AB_3_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V094":
								this.V_AB_4_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V095":
								this.V_AB_5_3_4.Value = (double)parameter_interator.Wert/2;
								break;
							case "V101":
								// ZU grid with suffix 3_5, halved.
								this.V_ZU_1_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V102":
								this.V_ZU_2_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V103":
								this.V_ZU_3_3_5.Value = (double)parameter_interator.Wert/2;

								break;
							case "V104":
								this.V_ZU_4_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V105":
								this.V_ZU_5_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V111":
								// AB counterpart of the V10x group; the V11x entries are the last
								// names this pass recognises.
								this.V_AB_1_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V112":
								this.V_AB_2_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V113":
								this.V_AB_3_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V114":
								this.V_AB_4_3_5.Value = (double)parameter_interator.Wert/2;
								break;
							case "V115":
								this.V_AB_5_3_5.Value = (double)parameter_interator.Wert/2;
								break;

								

						}

					}
								
				}

				// Customer pass. It handles the same P and PAR names as the service pass but no V
				// parameters, and it writes the controls without the _Service suffix. It runs
				// after the service pass, so when both logins are set the shared P002, P003, P005,
				// P006 and P101 controls end up with the customer list's values whenever that list
				// holds those names.
				if ( AnmeldungCustomer == true)
				{
					// Reads ParameterList, not ParameterListService. The two lists can hold
					// different values for the same name.
					foreach (Parameter.Param parameter_interator in parameter.ParameterList)
					{
						switch (parameter_interator.Name)
						{
							case "P002":
								this.P002.Value = parameter_interator.Wert;
								break;
							case "P003":
								this.P003.Value = parameter_interator.Wert;
								break;
							case "P004":
							case "P005":
								this.P005.Value = parameter_interator.Wert;
								break;
							case "P006":
								this.P006.Value = parameter_interator.Wert;
								break;
							case "P007":
								// Same mapping as the service P007 case, applied to the customer
								// controls: only 1 and 0 react.
								if (parameter_interator.Wert == 1)
									this.P007_Alle.IsChecked = true;
								if (parameter_interator.Wert == 0)
									this.P007_Zuluft.IsChecked = true;
								break;
							case "P008":
								if (parameter_interator.Wert == 1)
									this.P008_Querluft.IsChecked = true;
								if (parameter_interator.Wert == 2)
									this.P008_Zuluft.IsChecked = true;
								if (parameter_interator.Wert == 3)
									this.P008_LS0.IsChecked = true;
								if (parameter_interator.Wert == 4)
									this.P008_LS5.IsChecked = true;
								if (parameter_interator.Wert == 5)
									this.P008_Abluft.IsChecked = true;
								break;
							case "P009":
								if (parameter_interator.Wert == 1)
									this.P009_LS0_nicht_aktiv.IsChecked = true;
								if (parameter_interator.Wert == 0)
									this.P009_LS0_aktiv.IsChecked = true;
								break;
							case "P050":
								// Unlike the service pass, these are separate ifs with no else. A
								// value outside 1 to 5 checks nothing and leaves
								// Aktuelle_Ventilatorstufe at the value the service pass left, or
								// at the initial 0.
								if (parameter_interator.Wert == 1)
								{
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1.IsChecked = true;
								}
								if (parameter_interator.Wert == 2)
								{
									Aktuelle_Ventilatorstufe = 2;
									this.P050_1_2.IsChecked = true;
								}
								if (parameter_interator.Wert == 3)
								{
									Aktuelle_Ventilatorstufe = 3;
									this.P050_2_3.IsChecked = true;
								}
								if (parameter_interator.Wert == 4)
								{
									Aktuelle_Ventilatorstufe = 4;
									this.P050_3_4.IsChecked = true;
								}
								if (parameter_interator.Wert == 5)
								{
									Aktuelle_Ventilatorstufe = 5;
									this.P050_3_5.IsChecked = true;
								}
								break;
							case "P040":
								// Only 3, 6, 9 and 12 are recognised, as in the service pass.
								if (parameter_interator.Wert == 3)
									this.P040_3.IsChecked = true;
								if (parameter_interator.Wert == 6)
									this.P040_6.IsChecked = true;
								if (parameter_interator.Wert == 9)
									this.P040_9.IsChecked = true;
								if (parameter_interator.Wert == 12)
									this.P040_12.IsChecked = true;
								break;
							case "P102":
								// The same PARAM_ID switch as in the service pass decides between
								// the single-choice P102 controls and the bit-field ...2 controls.
								if (PARAM_ID == 2) {
									if (parameter_interator.Wert == 0)
										this.P102_Aktiv.IsChecked = true;
									if (parameter_interator.Wert == 1)
										this.P102_WRG.IsChecked = true;
									if (parameter_interator.Wert == 2)
										this.P102_Querluft.IsChecked = true;
									if (parameter_interator.Wert == 3)
										this.P102_Zuluft.IsChecked = true;
								
								} else {
									// Same bit layout as the service controls: Wert 12 (binary
									// 1100) clears WRG2 and Querluft2 and checks Zuluft2 and
									// Abluft2.
									if ((parameter_interator.Wert & 0x01) == 0x01)
										this.P102_WRG2.IsChecked = true;
									else
										this.P102_WRG2.IsChecked = false;
									if ((parameter_interator.Wert & 0x02) == 0x02)
										this.P102_Querluft2.IsChecked = true;
									else
										this.P102_Querluft2.IsChecked = false;
									if ((parameter_interator.Wert & 0x04) == 0x04)
										this.P102_Zuluft2.IsChecked = true;
									else
										this.P102_Zuluft2.IsChecked = false;
									if ((parameter_interator.Wert & 0x08) == 0x08)
										this.P102_Abluft2.IsChecked = true;
									else
										this.P102_Abluft2.IsChecked = false;
								}

								break;
							case "P101":
								this.P101.Value = parameter_interator.Wert;
								break;
							case "P105":
								// Customer counterpart of P105_Service.
								this.P105.Value = parameter_interator.Wert;
								break;
							case "P106":
								if (parameter_interator.Wert == 1)
									this.P106_1.IsChecked = true;
								if (parameter_interator.Wert == 2)
									this.P106_2.IsChecked = true;
								if (parameter_interator.Wert == 3)
									this.P106_3.IsChecked = true;
								if (parameter_interator.Wert == 4)
									this.P106_4.IsChecked = true;
								if (parameter_interator.Wert == 5)
									this.P106_5.IsChecked = true;
								break;
							case "P107":
								// Inverted like the service case: 1 unticks, 0 ticks, and anything
								// else changes nothing.
								if (parameter_interator.Wert == 1)
									this.P107.IsChecked = false;
								if (parameter_interator.Wert == 0)
									this.P107.IsChecked = true;
								break;
							case "PAR_EXT_STUFE":
								// Selects one of six customer items for values 0 to 5. Other
								// values keep the current selection.
								if (parameter_interator.Wert == 0)
									this.PAR_EXT_STUFE_0.IsSelected = true;
								if (parameter_interator.Wert == 1)
									this.PAR_EXT_STUFE_1.IsSelected = true;
								if (parameter_interator.Wert == 2)
									this.PAR_EXT_STUFE_2.IsSelected = true;
								if (parameter_interator.Wert == 3)
									this.PAR_EXT_STUFE_3.IsSelected = true;
								if (parameter_interator.Wert == 4)
									this.PAR_EXT_STUFE_4.IsSelected = true;
								if (parameter_interator.Wert == 5)
									this.PAR_EXT_STUFE_5.IsSelected = true;
								break;
							case "PAR_SCHLUMMER_PARTY_AKTIV":
								// Same two-box decoding as the service case: 1, 2 and 3 set _0, _1
								// or both, and every other value clears both.
								if (parameter_interator.Wert == 1) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = false;
								} else if (parameter_interator.Wert == 2) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = true;
								} else if (parameter_interator.Wert == 3) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = true;
								} else {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = false;
								}
								break;
							case "PAR_SCHLUMMER_DAUER":
								// Copied without scaling; the customer pass has no V cases after
								// this one.
								this.PAR_SCHLUMMER_DAUER.Value = parameter_interator.Wert;
								break;
							case "PAR_PARTY_DAUER":
								this.PAR_PARTY_DAUER.Value = parameter_interator.Wert;
								break;
						}

					}

				}
			}else {

				// Factory path: the same two passes, reading Factory instead of Wert. Some
				// mappings differ from the current-value path. P007 and P009 use if/else, so every
				// factory value checks some control.
				if ( AnmeldungService == true)
				{
					foreach (Parameter.Param parameter_interator in parameter.ParameterListService)
					{
						switch (parameter_interator.Name)
						{
							case "P002":
								// The shared unsuffixed controls receive the factory value here
								// and may be overwritten again by the customer factory pass below.
								this.P002.Value = parameter_interator.Factory;
								break;
							case "P003":
								this.P003.Value = parameter_interator.Factory;
								break;
							case "P004":
							case "P005":
								this.P005.Value = parameter_interator.Factory;
								break;
							case "P006":
								this.P006.Value = parameter_interator.Factory;
								break;
							case "P007":
								// Any factory value other than 1 checks P007_Zuluft_Service,
								// whereas the Wert path only reacts to 0 and 1.
								if (parameter_interator.Factory == 1)
									this.P007_Alle_Service.IsChecked = true;
								else
									this.P007_Zuluft_Service.IsChecked = true;
								break;
							case "P008":
								// P008 keeps the strict 1-to-5 mapping even for factory values;
								// anything else changes nothing.
								if (parameter_interator.Factory == 1)
									this.P008_Querluft_Service.IsChecked = true;
								if (parameter_interator.Factory == 2)
									this.P008_Zuluft_Service.IsChecked = true;
								if (parameter_interator.Factory == 3)
									this.P008_LS0_Service.IsChecked = true;
								if (parameter_interator.Factory == 4)
									this.P008_LS5_Service.IsChecked = true;
								if (parameter_interator.Factory == 5)
									this.P008_Abluft_Service.IsChecked = true;
								break;
							case "P009":
								// 0 checks the "aktiv" control, and every other factory value, not
								// just 1, checks the "nicht aktiv" control.
								if (parameter_interator.Factory == 0)
									this.P009_LS0_aktiv_Service.IsChecked = true;
								else
									this.P009_LS0_nicht_aktiv_Service.IsChecked = true;
								break;
							case "P050":
								// Same chain as the current-value service pass, including the
								// fallback to level 1 for values outside 1 to 5.
								if (parameter_interator.Factory == 1)
								{
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1_Service.IsChecked = true;
								}
								else if (parameter_interator.Factory == 2)
								{
									Aktuelle_Ventilatorstufe = 2;
									this.P050_1_2_Service.IsChecked = true;
								}
								else if (parameter_interator.Factory == 3)
								{
									Aktuelle_Ventilatorstufe = 3;
									this.P050_2_3_Service.IsChecked = true;
								}
								else if (parameter_interator.Factory == 4)
								{
									Aktuelle_Ventilatorstufe = 4;
									this.P050_3_4_Service.IsChecked = true;
								}
								else if (parameter_interator.Factory == 5)
								{
									Aktuelle_Ventilatorstufe = 5;
									this.P050_3_5_Service.IsChecked = true;
								}
								else
								{
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1_Service.IsChecked = true;
								}
								break;
							case "P040":
								// As in the Wert path, only 3, 6, 9 and 12 check a P040 service
								// control.
								if (parameter_interator.Factory == 3)
									this.P040_3_Service.IsChecked = true;
								if (parameter_interator.Factory == 6)
									this.P040_6_Service.IsChecked = true;
								if (parameter_interator.Factory == 9)
									this.P040_9_Service.IsChecked = true;
								if (parameter_interator.Factory == 12)
									this.P040_12_Service.IsChecked = true;
								break;
							case "P102":
								// The PARAM_ID switch is evaluated the same way for factory values
								// as for current values.
								if (PARAM_ID == 2) {
									// Gleiches Verhalten wie für das Kunden-Menü
									if (parameter_interator.Factory == 0)
										this.P102_Aktiv_Service.IsChecked = true;
									if (parameter_interator.Factory == 1)
										this.P102_WRG_Service.IsChecked = true;
									if (parameter_interator.Factory == 2)
										this.P102_Querluft_Service.IsChecked = true;
									if (parameter_interator.Factory == 3)
										this.P102_Zuluft_Service.IsChecked = true;

								} else {
									// Same bit field on the factory value: Factory 10 (binary
									// 1010) checks Querluft2 and Abluft2 and clears WRG2 and
									// Zuluft2.
									if ((parameter_interator.Factory & 0x01) == 0x01)
										this.P102_WRG2_Service.IsChecked = true;
									else
										this.P102_WRG2_Service.IsChecked = false;
									if ((parameter_interator.Factory & 0x02) == 0x02)
										this.P102_Querluft2_Service.IsChecked = true;
									else
										this.P102_Querluft2_Service.IsChecked = false;
									if ((parameter_interator.Factory & 0x04) == 0x04)
										this.P102_Zuluft2_Service.IsChecked = true;
									else
										this.P102_Zuluft2_Service.IsChecked = false;
									if ((parameter_interator.Factory & 0x08) == 0x08)
										this.P102_Abluft2_Service.IsChecked = true;
									else
										this.P102_Abluft2_Service.IsChecked = false;
								}


								break;
							case "P101":
								// Both passes write this single P101 control, as in the
								// current-value path.
								this.P101.Value = parameter_interator.Factory;
								break;
							case "P105":
								this.P105_Service.Value = parameter_interator.Factory;
								break;
							case "P106":
								// Values 1 to 5 only; other factory values leave the P106 service
								// controls unchanged.
								if (parameter_interator.Factory == 1)
									this.P106_1_Service.IsChecked = true;
								if (parameter_interator.Factory == 2)
									this.P106_2_Service.IsChecked = true;
								if (parameter_interator.Factory == 3)
									this.P106_3_Service.IsChecked = true;
								if (parameter_interator.Factory == 4)
									this.P106_4_Service.IsChecked = true;
								if (parameter_interator.Factory == 5)
									this.P106_5_Service.IsChecked = true;
								break;
							case "P107":
								// Inverted as in the Wert path: factory 0 ticks the box, 1 clears
								// it, and other values leave it.
								if (parameter_interator.Factory == 0)
									this.P107_Service.IsChecked = true;
								if (parameter_interator.Factory == 1)
									this.P107_Service.IsChecked = false;
								break;
							case "PAR_EXT_STUFE":
								// Values 0 to 5 select one of six service items; anything else
								// keeps the selection.
								if (parameter_interator.Factory == 0)
									this.PAR_EXT_STUFE_0_Service.IsSelected = true;
								if (parameter_interator.Factory == 1)
									this.PAR_EXT_STUFE_1_Service.IsSelected = true;
								if (parameter_interator.Factory == 2)
									this.PAR_EXT_STUFE_2_Service.IsSelected = true;
								if (parameter_interator.Factory == 3)
									this.PAR_EXT_STUFE_3_Service.IsSelected = true;
								if (parameter_interator.Factory == 4)
									this.PAR_EXT_STUFE_4_Service.IsSelected = true;
								if (parameter_interator.Factory == 5)
									this.PAR_EXT_STUFE_5_Service.IsSelected = true;
								break;
							case "PAR_SCHLUMMER_PARTY_AKTIV":
								// Same decoding: 1, 2 and 3 set _0, _1 or both, and any other
								// factory value clears both.
								if (parameter_interator.Factory == 1) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = false;
								} else if (parameter_interator.Factory == 2) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = true;
								} else if (parameter_interator.Factory == 3) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = true;
								} else {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked = false;
								}
								break;
							case "PAR_SCHLUMMER_DAUER":
								// The factory durations are copied unscaled, like the current
								// values.
								this.PAR_SCHLUMMER_DAUER_Service.Value = parameter_interator.Factory;
								break;
							case "PAR_PARTY_DAUER":
								this.PAR_PARTY_DAUER_Service.Value = parameter_interator.Factory;
								break;
							case "V011":
								// Dividing by the double literal 2d gives the same result as the
								// cast in the Wert path: Factory 45 becomes 22.5. Both the V01x
								// control and the V_ZU _1_1 grid control receive it.
								this.V011.Value = parameter_interator.Factory / 2d;
								this.V_ZU_1_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V012":
								this.V012.Value = parameter_interator.Factory / 2d;
								this.V_ZU_2_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V013":
								this.V013.Value = parameter_interator.Factory / 2d;
								this.V_ZU_3_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V014":
								this.V014.Value = parameter_interator.Factory / 2d;
								this.V_ZU_4_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V015":
								this.V015.Value = parameter_interator.Factory / 2d;
								this.V_ZU_5_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V021":
								// AB side of the paired writes: the halved value goes to the V02x
								// control and to the V_AB _1_1 grid control.
								this.V021.Value = parameter_interator.Factory / 2d;
								this.V_AB_1_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V022":
								this.V022.Value = parameter_interator.Factory / 2d;
								this.V_AB_2_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V023":
								this.V023.Value = parameter_interator.Factory / 2d;
								this.V_AB_3_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V024":
								this.V024.Value = parameter_interator.Factory / 2d;
								this.V_AB_4_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V025":
								this.V025.Value = parameter_interator.Factory / 2d;
								this.V_AB_5_1_1.Value = parameter_interator.Factory / 2d;
								break;
							case "V031":
								// V031 to V035 stay unhalved here as well.
								this.V031.Value = parameter_interator.Factory;
								break;
							case "V032":
								this.V032.Value = parameter_interator.Factory;
								break;
							case "V033":
								this.V033.Value = parameter_interator.Factory;
								break;
							case "V034":
								this.V034.Value = parameter_interator.Factory;
								break;
							case "V035":
								this.V035.Value = parameter_interator.Factory;
								break;
							case "V041":
								// The grid-only groups follow the same digit mapping as in the
								// Wert path, for example V044 goes to V_ZU_4_1_2, halved.
								this.V_ZU_1_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V042":
								this.V_ZU_2_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V043":
								this.V_ZU_3_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V044":
								this.V_ZU_4_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V045":
								this.V_ZU_5_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V051":
								this.V_AB_1_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V052":
								this.V_AB_2_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V053":
								this.V_AB_3_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V054":
								this.V_AB_4_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V055":
								this.V_AB_5_1_2.Value = parameter_interator.Factory / 2d;
								break;
							case "V061":
								// ZU grid with suffix 2_3, halved.
								this.V_ZU_1_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V062":
								this.V_ZU_2_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V063":
								this.V_ZU_3_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V064":
								this.V_ZU_4_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V065":
								this.V_ZU_5_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V071":
								this.V_AB_1_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V072":
								this.V_AB_2_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V073":
								this.V_AB_3_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V074":
								this.V_AB_4_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V075":
								this.V_AB_5_2_3.Value = parameter_interator.Factory / 2d;
								break;
							case "V081":
								// ZU grid with suffix 3_4, halved.
								this.V_ZU_1_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V082":
								this.V_ZU_2_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V083":
								this.V_ZU_3_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V084":
								this.V_ZU_4_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V085":
								this.V_ZU_5_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V091":
								this.V_AB_1_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V092":
								this.V_AB_2_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V093":
								this.V_AB_3_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V094":
								this.V_AB_4_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V095":
								this.V_AB_5_3_4.Value = parameter_interator.Factory / 2d;
								break;
							case "V101":
								// ZU grid with suffix 3_5, halved.
								this.V_ZU_1_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V102":
								this.V_ZU_2_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V103":
								this.V_ZU_3_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V104":
								this.V_ZU_4_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V105":
								this.V_ZU_5_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V111":
								// AB grid with suffix 3_5; this is the last V group the factory
								// service pass handles.
								this.V_AB_1_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V112":
								this.V_AB_2_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V113":
								this.V_AB_3_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V114":
								this.V_AB_4_3_5.Value = parameter_interator.Factory / 2d;
								break;
							case "V115":
								this.V_AB_5_3_5.Value = parameter_interator.Factory / 2d;
								break;
						}
					}
				}

				// Customer factory pass. As with current values, it runs after the service pass
				// and has no V parameters, so it decides the final state of the shared controls.
				if (AnmeldungCustomer == true)
				{
					foreach (Parameter.Param parameter_interator in parameter.ParameterList)
					{
						switch (parameter_interator.Name)
						{
							case "P002":
								// Overwrites the value the service factory pass may already have
								// put on P002.
								this.P002.Value = parameter_interator.Factory;
								break;
							case "P003":
								this.P003.Value = parameter_interator.Factory;
								break;
							case "P004":
							case "P005":
								this.P005.Value = parameter_interator.Factory;
								break;
							case "P006":
								this.P006.Value = parameter_interator.Factory;
								break;
							case "P007":
								// Any factory value other than 1 checks P007_Zuluft, matching the
								// service factory behaviour.
								if (parameter_interator.Factory == 1)
									this.P007_Alle.IsChecked = true;
								else
									this.P007_Zuluft.IsChecked = true;
								break;
							case "P008":
								// Values 1 to 5 each check one customer P008 control.
								if (parameter_interator.Factory == 1)
									this.P008_Querluft.IsChecked = true;
								if (parameter_interator.Factory == 2)
									this.P008_Zuluft.IsChecked = true;
								if (parameter_interator.Factory == 3)
									this.P008_LS0.IsChecked = true;
								if (parameter_interator.Factory == 4)
									this.P008_LS5.IsChecked = true;
								if (parameter_interator.Factory == 5)
									this.P008_Abluft.IsChecked = true;
								break;
							case "P009":
								// 0 checks "aktiv", and anything else checks "nicht aktiv".
								if (parameter_interator.Factory == 0)
									this.P009_LS0_aktiv.IsChecked = true;
								else
									this.P009_LS0_nicht_aktiv.IsChecked = true;
								break;
							case "P050":
								// An else-if chain without a final else. A factory value outside 1
								// to 5 checks nothing and keeps the earlier level, unlike the
								// service factory pass, which falls back to 1.
								if (parameter_interator.Factory == 1)
								{
									Aktuelle_Ventilatorstufe = 1;
									this.P050_1_1.IsChecked = true;
								}
								else if (parameter_interator.Factory == 2)
								{
									Aktuelle_Ventilatorstufe = 2;
									this.P050_1_2.IsChecked = true;
								}
								else if (parameter_interator.Factory == 3)
								{
									Aktuelle_Ventilatorstufe = 3;
									this.P050_2_3.IsChecked = true;
								}
								else if (parameter_interator.Factory == 4)
								{
									Aktuelle_Ventilatorstufe = 4;
									this.P050_3_4.IsChecked = true;
								}
								else if (parameter_interator.Factory == 5)
								{
									Aktuelle_Ventilatorstufe = 5;
									this.P050_3_5.IsChecked = true;
								}
								break;
							case "P040":
								// Only 3, 6, 9 and 12 check a customer P040 control.
								if (parameter_interator.Factory == 3)
									this.P040_3.IsChecked = true;
								if (parameter_interator.Factory == 6)
									this.P040_6.IsChecked = true;
								if (parameter_interator.Factory == 9)
									this.P040_9.IsChecked = true;
								if (parameter_interator.Factory == 12)
									this.P040_12.IsChecked = true;
								break;
							case "P102":
								// The PARAM_ID switch selects which set of customer P102 controls
								// the factory value drives.
								if (PARAM_ID == 2) {
									if (parameter_interator.Factory == 0)
										this.P102_Aktiv.IsChecked = true;
									if (parameter_interator.Factory == 1)
										this.P102_WRG.IsChecked = true;
									if (parameter_interator.Factory == 2)
										this.P102_Querluft.IsChecked = true;
									if (parameter_interator.Factory == 3)
										this.P102_Zuluft.IsChecked = true;
								
								} else {
									// Same bit layout: Factory 3 (binary 0011) checks WRG2 and
									// Querluft2 and clears Zuluft2 and Abluft2.
									if ((parameter_interator.Factory & 0x01) == 0x01)
										this.P102_WRG2.IsChecked = true;
									else
										this.P102_WRG2.IsChecked = false;
									if ((parameter_interator.Factory & 0x02) == 0x02)
										this.P102_Querluft2.IsChecked = true;
									else
										this.P102_Querluft2.IsChecked = false;
									if ((parameter_interator.Factory & 0x04) == 0x04)
										this.P102_Zuluft2.IsChecked = true;
									else
										this.P102_Zuluft2.IsChecked = false;
									if ((parameter_interator.Factory & 0x08) == 0x08)
										this.P102_Abluft2.IsChecked = true;
									else
										this.P102_Abluft2.IsChecked = false;
								}


								break;
							case "P101":
								this.P101.Value = parameter_interator.Factory;
								break;
							case "P105":
								this.P105.Value = parameter_interator.Factory;
								break;
							case "P106":
								// Values 1 to 5 each check one customer P106 control; other values
								// change nothing.
								if (parameter_interator.Factory == 1)
									this.P106_1.IsChecked = true;
								if (parameter_interator.Factory == 2)
									this.P106_2.IsChecked = true;
								if (parameter_interator.Factory == 3)
									this.P106_3.IsChecked = true;
								if (parameter_interator.Factory == 4)
									this.P106_4.IsChecked = true;
								if (parameter_interator.Factory == 5)
									this.P106_5.IsChecked = true;
								break;
							case "P107":
								// Inverted: factory 0 ticks P107, 1 clears it.
								if (parameter_interator.Factory == 0)
									this.P107.IsChecked = true;
								if (parameter_interator.Factory == 1)
									this.P107.IsChecked = false;
								break;
							case "PAR_EXT_STUFE":
								// Values 0 to 5 select one of six customer items.
								if (parameter_interator.Factory == 0)
									this.PAR_EXT_STUFE_0.IsSelected = true;
								if (parameter_interator.Factory == 1)
									this.PAR_EXT_STUFE_1.IsSelected = true;
								if (parameter_interator.Factory == 2)
									this.PAR_EXT_STUFE_2.IsSelected = true;
								if (parameter_interator.Factory == 3)
									this.PAR_EXT_STUFE_3.IsSelected = true;
								if (parameter_interator.Factory == 4)
									this.PAR_EXT_STUFE_4.IsSelected = true;
								if (parameter_interator.Factory == 5)
									this.PAR_EXT_STUFE_5.IsSelected = true;
								break;
							case "PAR_SCHLUMMER_PARTY_AKTIV":
								// Same two-box decoding as in the other three passes.
								if (parameter_interator.Factory == 1) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = false;
								} else if (parameter_interator.Factory == 2) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = true;
								} else if (parameter_interator.Factory == 3) {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = true;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = true;
								} else {
									this.PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked = false;
									this.PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked = false;
								}
								break;
							case "PAR_SCHLUMMER_DAUER":
								// Durations unscaled; this is the last case of the factory
								// customer pass.
								this.PAR_SCHLUMMER_DAUER.Value = parameter_interator.Factory;
								break;
							case "PAR_PARTY_DAUER":
								this.PAR_PARTY_DAUER.Value = parameter_interator.Factory;
								break;
						}
					}
				}

				// Setzen der Grenzwerte in der GUI
				Update_Boundries();
				// Called after Update_Boundries. Because the body runs on the UI thread, this
				// pauses the dispatcher for 50 ms, and no rendering or input is processed during
				// the pause, before Dynamic_Visibility runs.
				System.Threading.Thread.Sleep(50);
				// Receives the level from the last P050 entry that set it in this call, or 0 if
				// none did. For example, a service Factory of 0 gives 1 through the fallback, and
				// a later customer P050 of 3 replaces it with 3.
				Dynamic_Visibility(Aktuelle_Ventilatorstufe);
				// Written only on the factory path, after limits and visibility have been
				// refreshed.
				DebugOutput("Einstellungen in der GUI auf Werkseinstellung gesetzt");
				
			}

			// Reached on both paths, after the factory-only refresh above when it applies, and
			// still on the dispatcher thread.
			Factory_Update();

	    }
	}
}
