/*
 * Sets up the main window. The constructor checks the command line for a debug switch and sizes
 * the window, showing the debug controls in debug mode or collapsing the service panel otherwise.
 * It then obtains the VirtualCOM, DevicePolling, Parameter and Language helpers with this window
 * passed in, wires the key, closing and load handlers, and starts device polling last. After
 * loading, a binary config file in the common application data folder fills the settings and the
 * factory, minimum and maximum value arrays. The language selector is then set from the stored
 * index, or else to the "Deutsch" entry.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;


namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        #region public variables

        internal const string VID = "VID_04D8";
        internal const string PID = "PID_F3F1";

        public bool ConfigLoaded = false;
        public bool ConfigLoadedService = false;
        public bool PINLocked = false;
        public bool BedienteilLocked = false;
        public bool ServiceAuthenticated = false;
        public bool LED_45_Freigeschalten = false;
        public bool TechnischeParameter_Freigeschalten = false;
        public bool AnmeldungCustomer = false;
        public bool AnmeldungService = false;
        public bool ShutDownFlag = false;
        #endregion

        #region private variables

        private int Betriebsstunden, Betriebsminuten, Betriebsstunden2;
        internal int ParameterArtIndex;
        private string tooltip = string.Empty;

        /// <summary>
        /// Each of these 112-byte arrays is filled from the config file in MainWindow_Loaded. A
        /// file that is too short leaves the remaining entries at zero.
        /// </summary>
        internal byte[] MinValues = new byte[112];
        internal byte[] MaxValues = new byte[112];
        internal byte[] FactoryValues = new byte[112];

        private VirtualCOM virtualCOM;
        private DevicePolling devicePolling;
        private Parameter parameter;
        internal Language language;
        /// <summary>
        /// Holds the first 16 bytes of the config file and is indexed through SettingsIndex.
        /// </summary>
        private byte[] Settings = new byte[16];

        #endregion

        public MainWindow()
        {
            InitializeComponent();

            string[] cliArgs = Environment.GetCommandLineArgs();
            // The match is on a whole argument, so only the exact text "DebugMode=CM" enables
            // debug mode.
            if (cliArgs.Contains("DebugMode=CM"))
            {
                DEBUG_MODE = true;
                DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                DebugOutput("Software im Debug-Modus gestartet");
            }

            DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
            DebugOutput("KWL-45_BEU Graphical User Interface (\"EcoVent Verso\")");
            DebugOutput("Softwarestand: " + Version + " vom " + Date);
            DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // Debug mode widens the window to 1600 to make room for the log controls. Normal mode
            // fixes the size at 1024 by 750 and hides the service panel by giving it zero width.
            if (DEBUG_MODE)
            {
                Width = 1600;

                SaveDebugLog.IsEnabled = true;
                SaveDebugLog.Visibility = Visibility.Visible;
                SaveDebugLog.Height = 40;
                SaveDebugLog.Margin = new Thickness(3, 3, 3, 3);

                ClearDebugLog.IsEnabled = true;
                ClearDebugLog.Visibility = Visibility.Visible;
                ClearDebugLog.Height = 40;
                ClearDebugLog.Margin = new Thickness(3, 3, 3, 0);

                DebugDisplay.IsEnabled = true;
                DebugDisplay.Visibility = Visibility.Visible;
            }
            else
            {
                Height = 750;
                Width = 1024;

                ServicePanel.Width = 0;
            }

            Bt_Werkseinstellung.Visibility = Visibility.Hidden;
            Bt_Betriebsstunden.Visibility = Visibility.Hidden;

            DebugOutput("Initialisierung...");

            virtualCOM = VirtualCOM.Instance(this);
            devicePolling = DevicePolling.Instance(this);
            parameter = Parameter.Instance(this, PARAM_ID);
            language = new Language(this);

            KeyDown += MainWindow_KeyDown;

            Closing += Closing_Cleanup;

            // The config file and language are read in the Loaded handler, not here, so the
            // selector has been created before its index is set.
            Loaded += MainWindow_Loaded;

            Toggle_Edit_Enabled();

            TooltipBox.Navigate("about:blank");

            DebugOutput("...Betriebsbereit");
            DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // Polling is started only after all helpers and handlers above are in place.
            devicePolling.Start();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Collect stored program settings
            Settings[(int)SettingsIndex.Sprachindex] = 0xFF;
            string _ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Renneren Ventilatoren\EcoVent Verso\";
            string _ConfigFile = @"config.cfg";
            string _Path = _ApplicationDataFolder + _ConfigFile;

            if (!Directory.Exists(_ApplicationDataFolder))
            {
                Directory.CreateDirectory(_ApplicationDataFolder);
            }

            if (!File.Exists(_Path))
            {
                // File.Create returns an open stream; disposing it releases the handle so the
                // File.Open below can open the file.
                File.Create(_Path).Dispose();
            }

            try
            {
                using (BinaryReader B = new BinaryReader(File.Open(_Path, FileMode.Open, FileAccess.Read)))
                {
                    // The reads must stay in this order because the file is laid out as Settings
                    // (16 bytes), then FactoryValues, MinValues and MaxValues (112 bytes each),
                    // 352 bytes in all. On a freshly created empty file, every Read returns 0 and
                    // the arrays keep their defaults.
                    B.Read(Settings, 0, Settings.Length);
                    B.Read(FactoryValues, 0, FactoryValues.Length);
                    B.Read(MinValues, 0, MinValues.Length);
                    B.Read(MaxValues, 0, MaxValues.Length);
                    DebugOutput("Die Programm-Einstellungen wurden erfolgreich geladen");
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. Arrays keep what was read before the error, and the
                // language selection below still runs.
                DebugOutput("Die Programm-Einstellungen konnten nicht geladen werden");
                DebugOutput(ex.Message);
            }

            

            // The handler is detached so that resetting to -1 does not reach it. Once reattached,
            // the selection made below fires it.
            LanguageSelector.SelectionChanged -= Sprache_SelectionChanged;
            LanguageSelector.SelectedIndex = -1;
            LanguageSelector.SelectionChanged += Sprache_SelectionChanged;

            // 0xFF marks "no language stored". The preset at the top of this method survives when
            // the file is empty or too short to hold this byte.
            if (Settings[(int)SettingsIndex.Sprachindex] != 0xFF)
            {
                LanguageSelector.SelectedIndex = Settings[(int)SettingsIndex.Sprachindex];
            }
            else
            {
                // If several items read "Deutsch", the last one wins; if none does, the index
                // stays -1.
                for (int i = 0; i < LanguageSelector.Items.Count; i++)
                {
                    if ((((LanguageSelector.Items.GetItemAt(i)) as ComboBoxItem).Content).Equals("Deutsch"))
                    {
                        LanguageSelector.SelectedIndex = i;
                    }
                }
            }

        }
    }
}
