/*
 * Switches a WPF window between five ratio layouts for the two groups that the code's own comments
 * call Zuluftphase and Abluftphase. Dynamic_Visibility first hides every V_ZU_* and V_AB_*
 * control. Then, based on Ratio, it shows the five controls of each group whose names end in that
 * ratio's suffix and sets the two ratio labels from language._LanguageSet. Only case 1 makes V011
 * visible; the other cases hide it. When ConfigLoadedService is true, the ten controls V011–V015
 * and V021–V025 are enabled for case 1 and disabled for the rest. language._LanguageSet is read in
 * every handled case, so it must be set before the call.
 */
using System.Windows;


namespace KWL_45_BEU
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Can be called again and again to change layouts. For Ratio 1 to 5, every group is reset
        /// before the switch, so the shown controls depend only on Ratio and not on which layout
        /// was shown before. Visibility of V012–V025 is never touched here, so they keep whatever
        /// state they had.
        /// </summary>
        internal void Dynamic_Visibility(int Ratio)
        {
            // Visibility
            //Zuluftphase
            V_ZU_1_1_1.Visibility = Visibility.Hidden;
            // The code uses Hidden, not Collapsed, so in WPF these controls still take their
            // layout space and the surrounding layout does not reflow when the ratio changes.
            // Without this reset, controls from an earlier ratio would stay visible next to the
            // new ones.
            V_ZU_2_1_1.Visibility = Visibility.Hidden;
            V_ZU_3_1_1.Visibility = Visibility.Hidden;
            V_ZU_4_1_1.Visibility = Visibility.Hidden;
            V_ZU_5_1_1.Visibility = Visibility.Hidden;
            V_ZU_1_1_2.Visibility = Visibility.Hidden;
            V_ZU_2_1_2.Visibility = Visibility.Hidden;
            V_ZU_3_1_2.Visibility = Visibility.Hidden;
            V_ZU_4_1_2.Visibility = Visibility.Hidden;
            V_ZU_5_1_2.Visibility = Visibility.Hidden;
            V_ZU_1_2_3.Visibility = Visibility.Hidden;
            V_ZU_2_2_3.Visibility = Visibility.Hidden;
            V_ZU_3_2_3.Visibility = Visibility.Hidden;
            V_ZU_4_2_3.Visibility = Visibility.Hidden;
            V_ZU_5_2_3.Visibility = Visibility.Hidden;
            V_ZU_1_3_4.Visibility = Visibility.Hidden;
            V_ZU_2_3_4.Visibility = Visibility.Hidden;
            V_ZU_3_3_4.Visibility = Visibility.Hidden;
            V_ZU_4_3_4.Visibility = Visibility.Hidden;
            V_ZU_5_3_4.Visibility = Visibility.Hidden;
            V_ZU_1_3_5.Visibility = Visibility.Hidden;
            V_ZU_2_3_5.Visibility = Visibility.Hidden;
            V_ZU_3_3_5.Visibility = Visibility.Hidden;
            V_ZU_4_3_5.Visibility = Visibility.Hidden;
            V_ZU_5_3_5.Visibility = Visibility.Hidden;

            //Abluftphase
            V_AB_1_1_1.Visibility = Visibility.Hidden;
            // This resets the Abluft group the same way. Its names pair up with the Zuluft names,
            // so each case below shows the matching five of both groups.
            V_AB_2_1_1.Visibility = Visibility.Hidden;
            V_AB_3_1_1.Visibility = Visibility.Hidden;
            V_AB_4_1_1.Visibility = Visibility.Hidden;
            V_AB_5_1_1.Visibility = Visibility.Hidden;
            V_AB_1_1_2.Visibility = Visibility.Hidden;
            V_AB_2_1_2.Visibility = Visibility.Hidden;
            V_AB_3_1_2.Visibility = Visibility.Hidden;
            V_AB_4_1_2.Visibility = Visibility.Hidden;
            V_AB_5_1_2.Visibility = Visibility.Hidden;
            V_AB_1_2_3.Visibility = Visibility.Hidden;
            V_AB_2_2_3.Visibility = Visibility.Hidden;
            V_AB_3_2_3.Visibility = Visibility.Hidden;
            V_AB_4_2_3.Visibility = Visibility.Hidden;
            V_AB_5_2_3.Visibility = Visibility.Hidden;
            V_AB_1_3_4.Visibility = Visibility.Hidden;
            V_AB_2_3_4.Visibility = Visibility.Hidden;
            V_AB_3_3_4.Visibility = Visibility.Hidden;
            V_AB_4_3_4.Visibility = Visibility.Hidden;
            V_AB_5_3_4.Visibility = Visibility.Hidden;
            V_AB_1_3_5.Visibility = Visibility.Hidden;
            V_AB_2_3_5.Visibility = Visibility.Hidden;
            V_AB_3_3_5.Visibility = Visibility.Hidden;
            V_AB_4_3_5.Visibility = Visibility.Hidden;
            V_AB_5_3_5.Visibility = Visibility.Hidden;
            
            // Ratio is expected to be 1 to 5. Any other value matches no case: all fifty V_ZU/V_AB
            // controls stay hidden, and the two labels, V011's visibility and every IsEnabled
            // state keep their previous values.
            switch (Ratio)
            {
                // Case 1 shows none of the V_ZU/V_AB controls. Instead it makes V011 visible
                // again, undoing the Hidden set by any of the other cases.
                case 1: //1:1
                    Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_11;
                    Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_11;
                    V011.Visibility = Visibility.Visible;

                    // IsEnabled is changed only when ConfigLoadedService is true. If the flag is
                    // false, the ten controls keep their earlier enabled state even though the
                    // layout switches.
                    if (ConfigLoadedService) 
                    { 
                        V011.IsEnabled = true;
                        V012.IsEnabled = true;
                        V013.IsEnabled = true;
                        V014.IsEnabled = true;
                        V015.IsEnabled = true;
                        V021.IsEnabled = true;
                        V022.IsEnabled = true;
                        V023.IsEnabled = true;
                        V024.IsEnabled = true;
                        V025.IsEnabled = true;
                    }
                break;

                // Cases 2 to 5 share one pattern, shown here with Ratio 2. The name suffix _1_2
                // matches the case comment 1:2, so V_ZU_1_1_2 to V_ZU_5_1_2 and V_AB_1_1_2 to
                // V_AB_5_1_2 become visible and V011 is hidden.
                case 2: //1:2
                    Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_12;
                    Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_12;
                    // Zuluft
                    V011.Visibility = Visibility.Hidden;
                    V_ZU_1_1_2.Visibility = Visibility.Visible;
                    V_ZU_2_1_2.Visibility = Visibility.Visible;
                    V_ZU_3_1_2.Visibility = Visibility.Visible;
                    V_ZU_4_1_2.Visibility = Visibility.Visible; 
                    V_ZU_5_1_2.Visibility = Visibility.Visible;
                    // Abluft
                    V_AB_1_1_2.Visibility = Visibility.Visible; 
                    V_AB_2_1_2.Visibility = Visibility.Visible;
                    V_AB_3_1_2.Visibility = Visibility.Visible; 
                    V_AB_4_1_2.Visibility = Visibility.Visible; 
                    V_AB_5_1_2.Visibility = Visibility.Visible; 

                    // This mirrors the enabling in case 1. For any ratio other than 1:1 the ten
                    // V0xx controls end up disabled, and only a later call with Ratio 1, while
                    // ConfigLoadedService is true, enables them again.
                    if (ConfigLoadedService) 
                    {
                        V011.IsEnabled = false;
                        V012.IsEnabled = false;
                        V013.IsEnabled = false;
                        V014.IsEnabled = false;
                        V015.IsEnabled = false;
                        V021.IsEnabled = false;
                        V022.IsEnabled = false;
                        V023.IsEnabled = false;
                        V024.IsEnabled = false;
                        V025.IsEnabled = false;
                    }
                break;

                // Ratio 3 maps to the _2_3 suffix, the 2:3 layout.
                case 3: //2:3
                    Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_23;
                    Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_23;
                    // Zuluft
                    V011.Visibility = Visibility.Hidden;
                    V_ZU_1_2_3.Visibility = Visibility.Visible;
                    V_ZU_2_2_3.Visibility = Visibility.Visible;
                    V_ZU_3_2_3.Visibility = Visibility.Visible;
                    V_ZU_4_2_3.Visibility = Visibility.Visible;
                    V_ZU_5_2_3.Visibility = Visibility.Visible;
                    // Abluft
                    V_AB_1_2_3.Visibility = Visibility.Visible; 
                    V_AB_2_2_3.Visibility = Visibility.Visible; 
                    V_AB_3_2_3.Visibility = Visibility.Visible; 
                    V_AB_4_2_3.Visibility = Visibility.Visible; 
                    V_AB_5_2_3.Visibility = Visibility.Visible; 

                    if (ConfigLoadedService) 
                    {
                        V011.IsEnabled = false;
                        V012.IsEnabled = false;
                        V013.IsEnabled = false;
                        V014.IsEnabled = false;
                        V015.IsEnabled = false;
                        V021.IsEnabled = false;
                        V022.IsEnabled = false;
                        V023.IsEnabled = false;
                        V024.IsEnabled = false;
                        V025.IsEnabled = false;
                    }
                break;

                // Ratio 4 maps to the _3_4 suffix. The case number is an index into the five
                // layouts, not the ratio itself, so callers pass 1 to 5 and not a ratio value.
                case 4: //3:4
                    Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_34;
                    Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_34;
                    // Zuluft
                    V011.Visibility = Visibility.Hidden;
                    V_ZU_1_3_4.Visibility = Visibility.Visible;
                    V_ZU_2_3_4.Visibility = Visibility.Visible;
                    V_ZU_3_3_4.Visibility = Visibility.Visible;
                    V_ZU_4_3_4.Visibility = Visibility.Visible;
                    V_ZU_5_3_4.Visibility = Visibility.Visible;
                    // Abluft
                    V_AB_1_3_4.Visibility = Visibility.Visible; 
                    V_AB_2_3_4.Visibility = Visibility.Visible; 
                    V_AB_3_3_4.Visibility = Visibility.Visible; 
                    V_AB_4_3_4.Visibility = Visibility.Visible; 
                    V_AB_5_3_4.Visibility = Visibility.Visible; 
                    
                    if (ConfigLoadedService) 
                    {
                        V011.IsEnabled = false;
                        V012.IsEnabled = false;
                        V013.IsEnabled = false;
                        V014.IsEnabled = false;
                        V015.IsEnabled = false;
                        V021.IsEnabled = false;
                        V022.IsEnabled = false;
                        V023.IsEnabled = false;
                        V024.IsEnabled = false;
                        V025.IsEnabled = false;
                    }
                break;

                // Ratio 5 maps to _3_5, the last layout. A value above 5 matches no case and
                // leaves every V_ZU/V_AB control hidden, as noted at the switch.
                case 5: //3:5
                    Zuluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Zuluftphase_35;
                    Abluftphase_Verhaeltnis.Content = language._LanguageSet.Service_GUI_Abluftphase_35;
                    // Zuluft
                    V011.Visibility = Visibility.Hidden;
                    V_ZU_1_3_5.Visibility = Visibility.Visible;
                    V_ZU_2_3_5.Visibility = Visibility.Visible;
                    V_ZU_3_3_5.Visibility = Visibility.Visible;
                    V_ZU_4_3_5.Visibility = Visibility.Visible;
                    V_ZU_5_3_5.Visibility = Visibility.Visible;
                    // Abluft
                    V_AB_1_3_5.Visibility = Visibility.Visible; 
                    V_AB_2_3_5.Visibility = Visibility.Visible; 
                    V_AB_3_3_5.Visibility = Visibility.Visible; 
                    V_AB_4_3_5.Visibility = Visibility.Visible; 
                    V_AB_5_3_5.Visibility = Visibility.Visible; 
                    
                    // This is the same disabling as in cases 2 to 4. After this block the method
                    // returns without touching any other control.
                    if (ConfigLoadedService) 
                    {
                        V011.IsEnabled = false;
                        V012.IsEnabled = false;
                        V013.IsEnabled = false;
                        V014.IsEnabled = false;
                        V015.IsEnabled = false;
                        V021.IsEnabled = false;
                        V022.IsEnabled = false;
                        V023.IsEnabled = false;
                        V024.IsEnabled = false;
                        V025.IsEnabled = false;
                    }
                break;
            }
        }
    }
}
