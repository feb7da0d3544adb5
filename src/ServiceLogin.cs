using System.Windows;

namespace KWL_45_BEU
{
    /// <summary>
    /// Interaktionslogik für ServiceLogin.xaml
    /// </summary>
    public partial class ServiceLogin : Window
    {
        /// <summary>
        /// The service name and password. The password is the service PIN that ServicePin_Clear
        /// sends.
        /// </summary>
        private const string ServiceName = "Service";
        private const string ServicePasswort = "4354";

        MainWindow HWND;

        public ServiceLogin(MainWindow hwnd)
        {
            InitializeComponent();
            HWND = hwnd;
            DataContext = HWND.language._LanguageSet;

            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.ToolWindow;
            T_Name.Focus();
        }

        /// <summary>
        /// On a match the service view opens as Ctrl+Shift+S opens it for a user already logged
        /// in. An empty field or a mismatch keeps the window open with a notice.
        /// </summary>
        private void Bt_OK_Click(object sender, RoutedEventArgs e)
        {
            if (T_Name.Text.Equals(ServiceName) && T_Passwort.Password.Equals(ServicePasswort))
            {
                HWND.DebugOutput("Service-Anmeldung erfolgreich");
                HWND.ServiceAuthenticated = true;
                VirtualCOM.Instance().AnmeldenService();
                HWND.DebugOutput("In Service-Bereich wechseln");
                HWND.Parameter_Update(true);
                HWND.GUI_Toggle();
                HWND.GUI_Update(false);
                this.Close();
            }
            else
            {
                HWND.DebugOutput("Service-Anmeldung fehlgeschlagen");
                InfoLabel.Content = HWND.language._LanguageSet.Service_Login_Notice;
                T_Passwort.Password = string.Empty;
            }
        }

        private void Bt_Abbrechen_Click(object sender, RoutedEventArgs e)
        {
            HWND.DebugOutput("Service-Anmeldung abgebrochen");
            this.Close();
        }
    }
}
