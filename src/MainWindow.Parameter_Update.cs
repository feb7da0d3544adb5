/*
 * Copies the values shown in the window's input controls back into the in-memory parameter lists,
 * matching each list entry by its Name string. A call from any thread other than the window's
 * Dispatcher thread is sent again, synchronously, through Dispatcher.Invoke, so the control reads
 * and list writes run on the UI thread. Two flags decide which list is filled: AnmeldungService
 * fills parameter.ParameterListService, mostly from controls with the _Service suffix plus the
 * V-series controls, and AnmeldungCustomer fills parameter.ParameterList from the unsuffixed
 * controls. When both flags are set, the service list is written first. Both P050 cases call
 * Dynamic_Visibility, and Update_Boundries runs at the end.
 */
using System.Threading;
using System.Windows;

namespace KWL_45_BEU
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The result is left in the Wert field of each matched list entry, and nothing is
        /// returned. The values come only from the controls' current state. The bool argument is
        /// forwarded unchanged when the call is sent on to the UI thread.
        /// </summary>
        public void Parameter_Update(bool DynamicTable)
        {
            // Compares the managed id of the Dispatcher's owning thread with that of the current
            // thread. WPF controls may only be read on the thread that owns them, so a caller on
            // any other thread must not reach the else branch directly.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                // The delegate wraps this same method, so the forwarded call comes back in here,
                // passes the thread check this time and runs the else branch on the UI thread.
                Parameter_Update_Callback d = new Parameter_Update_Callback(Parameter_Update);
                // Dispatcher.Invoke is synchronous, so the calling thread blocks until the UI
                // thread has finished the whole update. The lists are therefore filled by the time
                // Invoke returns. The object array carries the single bool argument, and its
                // length must match the delegate's parameter count or Invoke throws.
                Dispatcher.Invoke(d, new object[] { DynamicTable });
            }
            else
            {
                DynamicTable = true;

                #region ServiceAnmeldung
                // The service section runs only while the service flag is set. An entry whose Name
                // matches none of the cases below keeps the Wert it already had.
                if (AnmeldungService)
                {
                    // Matching is by exact string, so an entry spelled or cased differently from
                    // these labels is skipped without any error. If the list holds the same name
                    // twice, both entries receive the same value.
                    foreach (Parameter.Param p in parameter.ParameterListService)
                    {
                        switch (p.Name)
                        {
                            // Numeric controls go through Convert.ToByte. For a floating-point
                            // Value it rounds to the nearest whole number with ties going to the
                            // even neighbour, so 2.5 gives 2 and 3.5 gives 4. It throws
                            // OverflowException when the result falls outside 0 to 255. P002,
                            // P003, P005, P006 and P101 read the same controls in both branches.
                            case "P002":
                                {
                                    p.Wert = System.Convert.ToByte(P002.Value);
                                    break;
                                }
                            case "P003":
                                {
                                    p.Wert = System.Convert.ToByte(P003.Value);
                                    break;
                                }
                            case "P005":
                                {
                                    p.Wert = System.Convert.ToByte(P005.Value);
                                    break;
                                }
                            case "P006":
                                {
                                    p.Wert = System.Convert.ToByte(P006.Value);
                                    break;
                                }
                            case "P007":
                                {
                                    // Radio-style choices are written as a chain of independent
                                    // ifs. If several were checked, the last one wins, and if none
                                    // is checked, Wert keeps its previous value. The (bool) cast
                                    // throws InvalidOperationException when IsChecked is null.
                                    // Here the Alle option writes 1 and the Zuluft option writes
                                    // 0.
                                    if ((bool)P007_Alle_Service.IsChecked) p.Wert = 1;
                                    if ((bool)P007_Zuluft_Service.IsChecked) p.Wert = 0;
                                    break;
                                }
                            case "P008":
                                {
                                    // The five options map to 1 through 5 in the order listed, and
                                    // no option writes 0.
                                    if ((bool)P008_Querluft_Service.IsChecked) p.Wert = 1;
                                    if ((bool)P008_Zuluft_Service.IsChecked) p.Wert = 2;
                                    if ((bool)P008_LS0_Service.IsChecked) p.Wert = 3;
                                    if ((bool)P008_LS5_Service.IsChecked) p.Wert = 4;
                                    if ((bool)P008_Abluft_Service.IsChecked) p.Wert = 5;
                                    break;
                                }
                            case "P009":
                                {
                                    // The mapping is inverted: the aktiv option stores 0 and the
                                    // nicht_aktiv option stores 1.
                                    if ((bool)P009_LS0_aktiv_Service.IsChecked) p.Wert = 0;
                                    if ((bool)P009_LS0_nicht_aktiv_Service.IsChecked) p.Wert = 1;
                                    break;
                                }
                            case "P050":
                                {
                                    // The five options map to 1 through 5. Dynamic_Visibility runs
                                    // even when none of them is checked, and in that case it
                                    // receives the Wert the entry held before this call.
                                    if ((bool)P050_1_1_Service.IsChecked) p.Wert = 1;
                                    if ((bool)P050_1_2_Service.IsChecked) p.Wert = 2;
                                    if ((bool)P050_2_3_Service.IsChecked) p.Wert = 3;
                                    if ((bool)P050_3_4_Service.IsChecked) p.Wert = 4;
                                    if ((bool)P050_3_5_Service.IsChecked) p.Wert = 5;
                                    // As in the customer branch, the value just chosen on the
                                    // service page is passed.
                                    Dynamic_Visibility(p.Wert);

                                    break;
                                }
                            case "P040":
                                {
                                    // Each option is stored as its own number (3, 6, 9 or 12), not
                                    // as an index 0 to 3. Code reading this Wert must therefore
                                    // expect these four values.
                                    if ((bool)P040_3_Service.IsChecked) p.Wert = 3;
                                    if ((bool)P040_6_Service.IsChecked) p.Wert = 6;
                                    if ((bool)P040_9_Service.IsChecked) p.Wert = 9;
                                    if ((bool)P040_12_Service.IsChecked) p.Wert = 12;
                                    break;
                                }
                            case "P102":
                                {
                                    // PARAM_ID 2 uses an exclusive choice coded 0 to 3. Every
                                    // other PARAM_ID uses the bit flags of the else branch, read
                                    // from a separate set of controls ending in 2. The same entry
                                    // therefore carries two different encodings depending on
                                    // PARAM_ID.
                                    if (PARAM_ID == 2)
                                    {
                                        if ((bool)P102_Aktiv_Service.IsChecked) p.Wert = 0;
                                        if ((bool)P102_WRG_Service.IsChecked) p.Wert = 1;
                                        if ((bool)P102_Querluft_Service.IsChecked) p.Wert = 2;
                                        if ((bool)P102_Zuluft_Service.IsChecked) p.Wert = 3;

                                    }
                                    else
                                    {
                                        // Wert is reset to 0 first because the flags below are
                                        // added up; without the reset, the old value would be
                                        // added onto. Each box owns one bit: WRG 1, Querluft 2,
                                        // Zuluft 4, Abluft 8. For example, WRG plus Zuluft gives 1
                                        // + 4 = 5, and all four give 15. The == true tests treat a
                                        // null IsChecked as unchecked instead of throwing.
                                        p.Wert = 0;

                                        if (P102_WRG2_Service.IsChecked == true) p.Wert++;
                                        if (P102_Querluft2_Service.IsChecked == true) p.Wert += 2;
                                        if (P102_Zuluft2_Service.IsChecked == true) p.Wert += 4;
                                        if (P102_Abluft2_Service.IsChecked == true) p.Wert += 8;
                                    }
                                    break;
                                }
                            case "P101":
                                {
                                    // P101 reads the shared P101 control, while P105 in the next
                                    // case reads the service-page control P105_Service.
                                    p.Wert = System.Convert.ToByte(P101.Value);
                                    break;
                                }
                            case "P105":
                                {
                                    p.Wert = System.Convert.ToByte(P105_Service.Value);
                                    break;
                                }
                            case "P106":
                                {
                                    // As with P008, the five options become 1 to 5, the last
                                    // checked one wins, and none checked leaves Wert unchanged.
                                    if ((bool)P106_1_Service.IsChecked) p.Wert = 1;
                                    if ((bool)P106_2_Service.IsChecked) p.Wert = 2;
                                    if ((bool)P106_3_Service.IsChecked) p.Wert = 3;
                                    if ((bool)P106_4_Service.IsChecked) p.Wert = 4;
                                    if ((bool)P106_5_Service.IsChecked) p.Wert = 5;
                                    break;
                                }
                            case "P107":
                                {
                                    // The mapping is inverted: a checked box stores 0 and an
                                    // unchecked one stores 1. Unlike the radio chains, this case
                                    // always writes a value, except when IsChecked is null, where
                                    // the cast throws.
                                    if ((bool)P107_Service.IsChecked)
                                        p.Wert = 0;
                                    else
                                        p.Wert = 1;
                                    break;
                                }


                            case "PAR_EXT_STUFE":
                                {
                                    // These items are tested with IsSelected, a plain bool, so no
                                    // cast is needed. Levels 0 to 5 store their own number. If no
                                    // item is selected, Wert is left unchanged.
                                    if (PAR_EXT_STUFE_0_Service.IsSelected) p.Wert = 0;
                                    if (PAR_EXT_STUFE_1_Service.IsSelected) p.Wert = 1;
                                    if (PAR_EXT_STUFE_2_Service.IsSelected) p.Wert = 2;
                                    if (PAR_EXT_STUFE_3_Service.IsSelected) p.Wert = 3;
                                    if (PAR_EXT_STUFE_4_Service.IsSelected) p.Wert = 4;
                                    if (PAR_EXT_STUFE_5_Service.IsSelected) p.Wert = 5;
                                    break;
                                }

                            case "PAR_SCHLUMMER_PARTY_AKTIV":
                                {
                                    // Two independent boxes are packed into one byte: _0 adds 1
                                    // and _1 adds 2, giving 0, 1, 2 or 3 (both checked: 0 + 1 + 2
                                    // = 3). The reset to 0 is required because both steps add. The
                                    // expression p.Wert = ++p.Wert increments and then assigns the
                                    // incremented value, so it leaves 1.
                                    p.Wert = 0;
                                    if ((bool)PAR_SCHLUMMER_PARTY_AKTIV_0_Service.IsChecked) p.Wert = ++p.Wert;
                                    if ((bool)PAR_SCHLUMMER_PARTY_AKTIV_1_Service.IsChecked) p.Wert += 2;

                                    break;
                                }
                            case "PAR_SCHLUMMER_DAUER":
                                {
                                    // Durations take the control's value directly, rounded by
                                    // Convert.ToByte. They are not scaled, unlike most of the V
                                    // entries below.
                                    p.Wert = System.Convert.ToByte(PAR_SCHLUMMER_DAUER_Service.Value);
                                    break;
                                }
                            case "PAR_PARTY_DAUER":
                                {
                                    p.Wert = System.Convert.ToByte(PAR_PARTY_DAUER_Service.Value);
                                    break;
                                }
                            case "V011":
                                {
                                    // The V entries appear only in this service list. V011 to V025
                                    // and the groups from V041 onward store the Value doubled: a
                                    // Value of 12.5 is stored as 25, which keeps half steps in a
                                    // whole byte. Doubling also halves the usable range, so any
                                    // Value of 127.75 or more makes Convert.ToByte throw.
                                    p.Wert = System.Convert.ToByte(V011.Value * 2);
                                    break;
                                }
                            case "V012":
                                {
                                    p.Wert = System.Convert.ToByte(V012.Value * 2);
                                    break;
                                }
                            case "V013":
                                {
                                    p.Wert = System.Convert.ToByte(V013.Value * 2);
                                    break;
                                }
                            case "V014":
                                {
                                    p.Wert = System.Convert.ToByte(V014.Value * 2);
                                    break;
                                }
                            case "V015":
                                {
                                    p.Wert = System.Convert.ToByte(V015.Value * 2);
                                    break;
                                }
                            case "V021":
                                {
                                    p.Wert = System.Convert.ToByte(V021.Value * 2);
                                    break;
                                }
                            case "V022":
                                {
                                    p.Wert = System.Convert.ToByte(V022.Value * 2);
                                    break;
                                }
                            case "V023":
                                {
                                    p.Wert = System.Convert.ToByte(V023.Value * 2);
                                    break;
                                }
                            case "V024":
                                {
                                    p.Wert = System.Convert.ToByte(V024.Value * 2);
                                    break;
                                }
                            case "V025":
                                {
                                    p.Wert = System.Convert.ToByte(V025.Value * 2);
                                    break;
                                }
                            case "V031":
                                {
                                    // V031 to V035 are stored without doubling, unlike the groups
                                    // around them. A Value of 12.5 here rounds to 12 because ties
                                    // go to the even number.
                                    p.Wert = System.Convert.ToByte(V031.Value);
                                    break;
                                }
                            case "V032":
                                {
                                    p.Wert = System.Convert.ToByte(V032.Value);
                                    break;
                                }
                            case "V033":
                                {
                                    p.Wert = System.Convert.ToByte(V033.Value);
                                    break;
                                }
                            case "V034":
                                {
                                    p.Wert = System.Convert.ToByte(V034.Value);
                                    break;
                                }
                            case "V035":
                                {
                                    p.Wert = System.Convert.ToByte(V035.Value);
                                    break;
                                }
                            case "V041":
                                {
                                    // From V041 onward the parameter names no longer match the
                                    // control names. Each group of five reads V_ZU_ or V_AB_
                                    // controls, where the digit after the prefix is the entry's
                                    // last digit and the trailing pair selects the set: V04x reads
                                    // V_ZU_n_1_2, V05x V_AB_n_1_2, V06x V_ZU_n_2_3, V07x
                                    // V_AB_n_2_3, V08x V_ZU_n_3_4, V09x V_AB_n_3_4, V10x
                                    // V_ZU_n_3_5 and V11x V_AB_n_3_5.
                                    p.Wert = System.Convert.ToByte(V_ZU_1_1_2.Value * 2);
                                    break;
                                }
                            case "V042":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_2_1_2.Value * 2);
                                    break;
                                }
                            case "V043":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_3_1_2.Value * 2);
                                    break;
                                }
                            case "V044":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_4_1_2.Value * 2);
                                    break;
                                }
                            case "V045":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_5_1_2.Value * 2);
                                    break;
                                }
                            case "V051":
                                {
                                    // This group reads the V_AB_ controls with the same 1_2 suffix
                                    // that V04x read from V_ZU_. Each later pair of groups follows
                                    // the same ZU-then-AB pattern.
                                    p.Wert = System.Convert.ToByte(V_AB_1_1_2.Value * 2);
                                    break;
                                }
                            case "V052":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_2_1_2.Value * 2);
                                    break;
                                }
                            case "V053":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_3_1_2.Value * 2);
                                    break;
                                }
                            case "V054":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_4_1_2.Value * 2);
                                    break;
                                }
                            case "V055":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_5_1_2.Value * 2);
                                    break;
                                }
                            case "V061":
                                {
                                    // The suffix moves to 2_3 for V061 to V075. The doubling and
                                    // the byte limit are the same as above.
                                    p.Wert = System.Convert.ToByte(V_ZU_1_2_3.Value * 2);
                                    break;
                                }
                            case "V062":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_2_2_3.Value * 2);
                                    break;
                                }
                            case "V063":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_3_2_3.Value * 2);
                                    break;
                                }
                            case "V064":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_4_2_3.Value * 2);
                                    break;
                                }
                            case "V065":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_5_2_3.Value * 2);
                                    break;
                                }
                            case "V071":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_1_2_3.Value * 2);
                                    break;
                                }
                            case "V072":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_2_2_3.Value * 2);
                                    break;
                                }
                            case "V073":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_3_2_3.Value * 2);
                                    break;
                                }
                            case "V074":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_4_2_3.Value * 2);
                                    break;
                                }
                            case "V075":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_5_2_3.Value * 2);
                                    break;
                                }
                            case "V081":
                                {
                                    // The suffix becomes 3_4 for V081 to V095.
                                    p.Wert = System.Convert.ToByte(V_ZU_1_3_4.Value * 2);
                                    break;
                                }
                            case "V082":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_2_3_4.Value * 2);
                                    break;
                                }
                            case "V083":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_3_3_4.Value * 2);
                                    break;
                                }
                            case "V084":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_4_3_4.Value * 2);
                                    break;
                                }
                            case "V085":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_5_3_4.Value * 2);
                                    break;
                                }
                            case "V091":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_1_3_4.Value * 2);
                                    break;
                                }
                            case "V092":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_2_3_4.Value * 2);
                                    break;
                                }
                            case "V093":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_3_3_4.Value * 2);
                                    break;
                                }
                            case "V094":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_4_3_4.Value * 2);
                                    break;
                                }
                            case "V095":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_5_3_4.Value * 2);
                                    break;
                                }
                            case "V101":
                                {
                                    // The suffix becomes 3_5 for V101 to V115.
                                    p.Wert = System.Convert.ToByte(V_ZU_1_3_5.Value * 2);
                                    break;
                                }
                            case "V102":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_2_3_5.Value * 2);
                                    break;
                                }
                            case "V103":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_3_3_5.Value * 2);
                                    break;
                                }
                            case "V104":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_4_3_5.Value * 2);
                                    break;
                                }
                            case "V105":
                                {
                                    p.Wert = System.Convert.ToByte(V_ZU_5_3_5.Value * 2);
                                    break;
                                }
                            case "V111":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_1_3_5.Value * 2);
                                    break;
                                }
                            case "V112":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_2_3_5.Value * 2);
                                    break;
                                }
                            case "V113":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_3_3_5.Value * 2);
                                    break;
                                }
                            case "V114":
                                {
                                    p.Wert = System.Convert.ToByte(V_AB_4_3_5.Value * 2);
                                    break;
                                }
                            case "V115":
                                {
                                    // This is the last service case. Any other name in
                                    // ParameterListService passes through the loop untouched.
                                    p.Wert = System.Convert.ToByte(V_AB_5_3_5.Value * 2);
                                    break;
                                }
                        }
                    }
                }
                #endregion
                #region KundenAnmeldung

                // The customer section fills parameter.ParameterList. It is not an else of the
                // service check, so with both flags set both lists are written in one call,
                // service first. Its P050 call to Dynamic_Visibility then comes last.
                if (AnmeldungCustomer)
                {
                    // This switch has no V cases, so any V entries in ParameterList are left as
                    // they were.
                    foreach (Parameter.Param p in parameter.ParameterList)
                    {
                        switch (p.Name)
                        {

                            // P002 to P006 read the same controls the service loop used, so both
                            // lists receive identical values for these names.
                            case "P002":
                                {
                                    p.Wert = System.Convert.ToByte(P002.Value);
                                    break;
                                }
                            case "P003":
                                {
                                    p.Wert = System.Convert.ToByte(P003.Value);
                                    break;
                                }
                            case "P005":
                                {
                                    p.Wert = System.Convert.ToByte(P005.Value);
                                    break;
                                }
                            case "P006":
                                {
                                    p.Wert = System.Convert.ToByte(P006.Value);
                                    break;
                                }
                            case "P007":
                                {
                                    // The mappings match the service branch, but the values are
                                    // read from the controls without the _Service suffix.
                                    if ((bool)P007_Alle.IsChecked) p.Wert = 1;
                                    if ((bool)P007_Zuluft.IsChecked) p.Wert = 0;
                                    break;
                                }
                            case "P008":
                                {
                                    if ((bool)P008_Querluft.IsChecked) p.Wert = 1;
                                    if ((bool)P008_Zuluft.IsChecked) p.Wert = 2;
                                    if ((bool)P008_LS0.IsChecked) p.Wert = 3;
                                    if ((bool)P008_LS5.IsChecked) p.Wert = 4;
                                    if ((bool)P008_Abluft.IsChecked) p.Wert = 5;
                                    break;
                                }
                            case "P009":
                                {
                                    if ((bool)P009_LS0_aktiv.IsChecked) p.Wert = 0;
                                    if ((bool)P009_LS0_nicht_aktiv.IsChecked) p.Wert = 1;
                                    break;
                                }
                            case "P050":
                                {
                                    if ((bool)P050_1_1.IsChecked) p.Wert = 1;
                                    if ((bool)P050_1_2.IsChecked) p.Wert = 2;
                                    if ((bool)P050_2_3.IsChecked) p.Wert = 3;
                                    // The == true compares a bool that has already been cast, so a
                                    // null IsChecked still throws here, as on the neighbouring
                                    // lines.
                                    if ((bool)P050_3_4.IsChecked == true) p.Wert = 4;
                                    if ((bool)P050_3_5.IsChecked) p.Wert = 5;

                                    // This receives the customer branch's P050 result. When both
                                    // flags are set, it follows and may replace what the service
                                    // branch passed earlier in the same call.
                                    Dynamic_Visibility(p.Wert);

                                    break;
                                }
                            case "P040":
                                {
                                    if ((bool)P040_3.IsChecked) p.Wert = 3;
                                    if ((bool)P040_6.IsChecked) p.Wert = 6;
                                    if ((bool)P040_9.IsChecked) p.Wert = 9;
                                    if ((bool)P040_12.IsChecked) p.Wert = 12;
                                    break;
                                }
                            case "P102":
                                {
                                    // This is the same PARAM_ID split as in the service branch,
                                    // here using the unsuffixed controls.
                                    if (PARAM_ID == 2)
                                    {
                                        if ((bool)P102_Aktiv.IsChecked) p.Wert = 0;
                                        if ((bool)P102_WRG.IsChecked) p.Wert = 1;
                                        if ((bool)P102_Querluft.IsChecked) p.Wert = 2;
                                        if ((bool)P102_Zuluft.IsChecked) p.Wert = 3;

                                    }
                                    else
                                    {
                                        // The reset and bit weights are the same as in the service
                                        // branch. For example, Querluft2 plus Abluft2 gives 2 + 8
                                        // = 10.
                                        p.Wert = 0;
                                        if (P102_WRG2.IsChecked == true) p.Wert++;
                                        if (P102_Querluft2.IsChecked == true) p.Wert += 2;
                                        if (P102_Zuluft2.IsChecked == true) p.Wert += 4;
                                        if (P102_Abluft2.IsChecked == true) p.Wert += 8;
                                    }
                                    break;
                                }
                            case "P101":
                                {
                                    p.Wert = System.Convert.ToByte(P101.Value);
                                    break;
                                }
                            case "P105":
                                {
                                    // Unlike the service branch, P105 here reads the unsuffixed
                                    // P105 control.
                                    p.Wert = System.Convert.ToByte(P105.Value);
                                    break;
                                }
                            case "P106":
                                {
                                    if ((bool)P106_1.IsChecked) p.Wert = 1;
                                    if ((bool)P106_2.IsChecked) p.Wert = 2;
                                    if ((bool)P106_3.IsChecked) p.Wert = 3;
                                    if ((bool)P106_4.IsChecked) p.Wert = 4;
                                    if ((bool)P106_5.IsChecked) p.Wert = 5;
                                    break;
                                }
                            case "P107":
                                {
                                    // The inverted mapping is the same as in the service case:
                                    // checked stores 0 and unchecked stores 1.
                                    if ((bool)P107.IsChecked)
                                        p.Wert = 0;
                                    else
                                        p.Wert = 1;


                                    break;
                                }
                            case "PAR_EXT_STUFE":
                                {
                                    // The six levels store 0 to 5. If no item is selected, Wert
                                    // keeps its previous value.
                                    if (PAR_EXT_STUFE_0.IsSelected) p.Wert = 0;
                                    if (PAR_EXT_STUFE_1.IsSelected) p.Wert = 1;
                                    if (PAR_EXT_STUFE_2.IsSelected) p.Wert = 2;
                                    if (PAR_EXT_STUFE_3.IsSelected) p.Wert = 3;
                                    if (PAR_EXT_STUFE_4.IsSelected) p.Wert = 4;
                                    if (PAR_EXT_STUFE_5.IsSelected) p.Wert = 5;

                                    break;
                                }
                            case "PAR_SCHLUMMER_PARTY_AKTIV":
                                {
                                    p.Wert = 0;
                                    // This packs the same two flags as the service case: 1 for _0,
                                    // 2 for _1, 3 for both, after the reset to 0.
                                    if ((bool)PAR_SCHLUMMER_PARTY_AKTIV_0.IsChecked) p.Wert = ++p.Wert;
                                    if ((bool)PAR_SCHLUMMER_PARTY_AKTIV_1.IsChecked) p.Wert += 2;

                                    break;
                                }
                            case "PAR_SCHLUMMER_DAUER":
                                {
                                    // Here the value is cast with (byte) instead of
                                    // Convert.ToByte. A floating-point Value is truncated toward
                                    // zero rather than rounded, so 7.9 gives 7 here but 8 in the
                                    // service branch. In an unchecked context an out-of-range
                                    // value does not throw.
                                    p.Wert = (byte)PAR_SCHLUMMER_DAUER.Value;
                                    break;
                                }
                            case "PAR_PARTY_DAUER":
                                {
                                    // The same (byte) truncation applies to the party duration.
                                    p.Wert = (byte)PAR_PARTY_DAUER.Value;
                                    break;
                                }
                        }
                    }
                }
            }
            #endregion
                // This call sits after the if/else, so it runs on both paths. On a call from
                // another thread, it runs once inside the forwarded call on the UI thread and
                // again on the calling thread after Dispatcher.Invoke returns. In every case it
                // runs after the lists have been written.
                Update_Boundries();
            
        }
    }
}
