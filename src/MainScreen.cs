/*
 * Main window that builds its own Api and shuts down the application when closed.
 */
using System.Windows;

namespace Torberia.Windows
{
    public class MainScreen : Window
    {
        public Login LoginWindow { get; set; }
        public Api Api { get; }

        public MainScreen()
        {
            Title = "Torberia";
            Api = new Api(this);
            Closed += (sender, e) => Application.Current.Shutdown();
        }
    }
}
