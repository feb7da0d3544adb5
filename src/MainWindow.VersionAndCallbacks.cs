/*
 * Keeps window-wide static state (version texts, debug and startup flags, the parameter ID and the
 * loaded file path) beside delegate types whose signatures match GUI methods, so calls from a
 * worker thread can be handed to the window. Being static, these values are shared by every
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace KWL_45_BEU
{
    public partial class MainWindow : Window
    {
        //Aktualisiere die Versionsnummern wenn eine Änderung durchgeführt wird!
        public static string Version = "1.06";
        public static string Date = "02.07.2015";
        /// <summary>
        /// Holds this dash text until some code assigns a real version string.
        /// </summary>
        public static string BedienteilVersion = "-.-";

        public static bool DEBUG_MODE = false;
        public static bool startup = true;

        public static int PARAM_ID = 4;
        /// <summary>
        /// Starts empty, so comparing with string.Empty tells whether a path has been set.
        /// </summary>
        internal static string ParameterLoadedPath = string.Empty;

        private enum SettingsIndex
        {
            /// <summary>
            /// The value 0 is the position of the language index among the settings.
            /// </summary>
            Sprachindex = 0,
        }

        //20130409 : Delegaten für das Ansteuern der GUI aus einem Thread heraus
        private delegate void ZeigeBetriebsstundenCallback();
        /// <summary>
        /// Carries the raw bytes that the operating hours are computed from.
        /// </summary>
        private delegate void BerechneBetriebsstundenCallback(byte[] Rohwerte);
        private delegate void Datei_Lesen_Customer_Click_Callback(Object sender, RoutedEventArgs e);
        private delegate void Datei_Schreiben_Customer_Click_Callback(Object sender, RoutedEventArgs e);
        private delegate void Update_ParamID_Callback();
        private delegate void Hide_ProgressIndicator_Callback();
        private delegate void Show_ProgressIndicator_Callback();
        private delegate void ShutDown_Callback();
        private delegate void DebugOutputCallback(string Text);
        private delegate void ChangeProgressIndicator_Callback(int state);
        private delegate void Toggle_Edit_Enabled_Callback();
        private delegate void Update_Progress_Callback(double value);
        private delegate void GUI_Toggle_Callback();
        /// <summary>
        /// Passes the dynamic-table flag through to the update method.
        /// </summary>
        private delegate void Parameter_Update_Callback(bool DynamicTable);
        private delegate void UpdateLanguageDynamics_Callback();
        private delegate void Sprachauswahl_Box_Update_Callback(List<ComboBoxItem> list);
        private delegate void Factory_Update_Callback();
    }
}
