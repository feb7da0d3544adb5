/*
 * Two WPF dialog windows that take a PIN and pass it to the VirtualCOM singleton through
 * BEU_Sperren or BEU_Entsperren. Each window is built with the owning MainWindow, binds its texts
 * to that window's language set and logs its steps through that window's DebugOutput. Before
 * forwarding, input is checked in a fixed order: digits, then length, then (for BEU_Sperren) that
 * both PIN boxes match. The first failed check shows an error box and keeps the dialog open, while
 * forwarding or cancelling closes the window.
 */
using System.Windows;

namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für BEU_Entsperren.xaml
    /// </summary>
    public partial class BEU_Entsperren : Window
    {

        /// <summary>
        /// Owning main window, used for language strings and DebugOutput; it is set once in the
        /// constructor and read by the handlers, and the constructor reads it at once, so a null
        /// hwnd throws there.
        /// </summary>
        MainWindow HWND;

        public BEU_Entsperren( MainWindow hwnd )
        {
            InitializeComponent();
            HWND = hwnd;
            // XAML bindings resolve against the main window's language set object, which also
            // supplies the message box texts below.
            DataContext = HWND.language._LanguageSet;

            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.ToolWindow;
            // Focuses the first PIN box so the user can type at once.
            T_Pin1.Focus();
        }

        /// <summary>
        /// Clears both PIN boxes and the info label before closing, then logs the cancel.
        /// </summary>
        private void Bt_Abbrechen_Click(object sender, RoutedEventArgs e )
        {
            T_Pin1.Password = string.Empty;
            T_Pin2.Password = string.Empty;
            InfoLabel.Content = string.Empty;
            this.Height = 160;
            HWND.DebugOutput("Sperren abgebrochen");
            this.Close();
        }

        private void Bt_OK_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// The checks run in order and the first failure returns: "12a4" fails the digit loop with
        /// Notice_3 even though its length is 4, "123" passes the loop and fails the length check
        /// with Notice_4, and "1234" against "1243" fails the match with Notice_1.
        /// </summary>
        private void Bt_Sperren_Click(object sender, RoutedEventArgs e)
        {
            // An empty PIN has no characters, so it passes this loop and is caught by the length
            // check.
            for (int i = 0; i < T_Pin1.Password.Length; i++)
            {
                if ((T_Pin1.Password[i] < '0') || (T_Pin1.Password[i] > '9'))
                {
                    System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_3_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }
            // Together with the loop, only strings of exactly four characters '0' to '9' pass,
            // such as "0000" or "4711".
            if (T_Pin1.Password.Length != 4)
            {
                System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_4_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                return;
            }
            // Only T_Pin1 is validated, and T_Pin2 only has to equal it by ordinal string
            // comparison.
            if (T_Pin1.Password.Equals(T_Pin2.Password))
            {
                HWND.DebugOutput("PIN-Codes zur Sperrung identisch");
                // The PIN is forwarded before the window closes, and the log lines bracket the
                // call.
                VirtualCOM.Instance().BEU_Sperren(T_Pin1.Password);
                HWND.DebugOutput("BEU-Sperrung veranlassen");
                this.Close();
            }
            else
            {
                // On a mismatch both boxes keep their input so the user can correct it.
                System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_1_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }
        }

        /// <summary>
        /// Unlocking uses only T_Pin1 with no confirmation box, but runs the same digit and length
        /// checks.
        /// </summary>
        private void Bt_Entsperren_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < T_Pin1.Password.Length; i++)
            {
                if ((T_Pin1.Password[i] < '0') || (T_Pin1.Password[i] > '9'))
                {
                    System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_3_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }
            if (T_Pin1.Password.Length != 4)
            {
                System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_4_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                return;
            }
            VirtualCOM.Instance().BEU_Entsperren(T_Pin1.Password);
            HWND.DebugOutput("BEU-Entsperrung veranlassen");
            this.Close();
        }
    }

    /// <summary>
    /// Interaktionslogik für BEU_Sperren.xaml
    /// </summary>
    public partial class BEU_Sperren : Window
    {

        MainWindow HWND;

        /// <summary>
        /// Sets up the same way as BEU_Entsperren: language binding, centred tool window, focus on
        /// the first PIN box.
        /// </summary>
        public BEU_Sperren( MainWindow hwnd )
        {
            InitializeComponent();
            HWND = hwnd;
            DataContext = HWND.language._LanguageSet;

            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.ToolWindow;
            T_Pin1.Focus();
        }

        private void Bt_Abbrechen_Click(object sender, RoutedEventArgs e)
        {
            T_Pin1.Password = string.Empty;
            T_Pin2.Password = string.Empty;
            InfoLabel.Content = string.Empty;
            this.Height = 160;
            HWND.DebugOutput("Sperren abgebrochen");
            this.Close();
        }

        private void Bt_OK_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Same sequence as the lock handler above: digits, exactly four characters, then identical
        /// PINs, and only then forwarding and closing.
        /// </summary>
        private void Bt_Sperren_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < T_Pin1.Password.Length; i++)
            {
                if ((T_Pin1.Password[i] < '0') || (T_Pin1.Password[i] > '9'))
                {
                    System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_3_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }
            if (T_Pin1.Password.Length != 4)
            {
                System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_4_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                return;
            }
            if (T_Pin1.Password.Equals(T_Pin2.Password))
            {
                HWND.DebugOutput("PIN-Codes zur Sperrung identisch");
                VirtualCOM.Instance().BEU_Sperren(T_Pin1.Password);
                HWND.DebugOutput("BEU-Sperrung veranlassen");
                this.Close();
            }
            else
            {
                System.Windows.MessageBox.Show(HWND.language._LanguageSet.BEU_Sperren_Notice_1_Text, HWND.language._LanguageSet.BEU_Sperren_Title_Text, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }
        }

        /// <summary>
        /// Passes T_Pin1's content to BEU_Entsperren, logs the step and closes the window.
        /// </summary>
        private void Bt_Entsperren_Click(object sender, RoutedEventArgs e)
        {
            VirtualCOM.Instance().BEU_Entsperren(T_Pin1.Password);
            HWND.DebugOutput("BEU-Entsperrung veranlassen");
            this.Close();
        }
    }
}
