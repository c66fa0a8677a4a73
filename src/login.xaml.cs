/*
 * Shows a splash image while the login window builds. If a license is already stored, it hides
 * itself and submits that license at once. The sign-in button and the Return key both go through
 * EnterButton. EnterButton creates one hidden MainScreen on first use and reuses it. On the
 * license tab it saves the license and requests settings; on the login tab it sends the email and
 * password. Unloading the window shuts down the application.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Torberia.Windows
{
    /// <summary>
    /// Interaction logic for Login.xaml
    /// </summary>
    public partial class Login : Window
    {
        /// <summary>
        /// Created on first submit and reused, so repeated attempts share one MainScreen and its
        /// Api.
        /// </summary>
        private MainScreen mainScreen;

        public Login()
        {
            var splash = new SplashScreen("splash.png");
            splash.Show(false);
            InitializeComponent();

            splash.Close(TimeSpan.FromMilliseconds(300));

            // An empty stored license leaves the window visible for manual entry.
            if (Properties.Settings.Default.License == "")
            {
                return;
            }

            HideWindow();
            License.Text = Properties.Settings.Default.License;
            SigninTab.IsSelected = true;

            // Passing null sender and args works because EnterButton reads neither.
            EnterButton(null, null);
        }

        private void PasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                EnterButton(sender, e);
        }

        private void EnterButton(object sender, RoutedEventArgs e)
        {
            if (mainScreen == null)
                mainScreen = new MainScreen
                {
                    Visibility = Visibility.Hidden,
                    LoginWindow = this
                };

            if (SigninTab.IsSelected)
            {
                Properties.Settings.Default.License = License.Text;
                Properties.Settings.Default.Save();

                // The license is saved before this request, so it stays stored even if the request
                // throws.
                mainScreen.Api.GetSettings(false);

                return;
            }

            // With neither tab selected, nothing is sent.
            if (!LoginTab.IsSelected) return;

            mainScreen.Api.Auth(new Models.Server.Auth
            {
                Email = LoginBox.Text,
                Password = PasswordBox.Password
            }, this);
        }

        public void SetBtnContent(string text)
        {
            EnterBtnText.Content = text;
        }

        public void HideWindow()
        {
            Visibility = Visibility.Hidden;
        }

        public void Reset()
        {
            LoginBox.Text = "";
            PasswordBox.Password = "";
            SetBtnContent("Войти");
        }

        private void onUnload(object sender, RoutedEventArgs e)
        {
            // Unloading this window ends the application, including the hidden MainScreen.
            Application.Current.Shutdown();
        }
    }
}
