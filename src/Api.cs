/*
 * Sends sign-in and licence checks to the configured server and, depending on the reply, switches
 * between the login window and the main screen they share.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using System.Windows;
using Torberia.Properties;
using Torberia.Windows;

namespace Torberia
{
    public class Api
    {
        /// <summary>
        /// The base address is taken from the Server setting when the Api is built, so the relative
        /// paths auth and settings resolve against it.
        /// </summary>
        private readonly HttpClient client = new HttpClient { BaseAddress = new Uri(Settings.Default.Server) };
        private readonly MainScreen mainScreen;

        public Api(MainScreen mainScreen)
        {
            this.mainScreen = mainScreen;
        }

        /// <summary>
        /// A network error or timeout and a non-success status each leave the login window open
        /// with a different button message; only success resets, hides it and shows the main
        /// screen.
        /// </summary>
        public async void Auth(Models.Server.Auth auth, Login login)
        {
            login.SetBtnContent("Подождите...");
            HttpResponseMessage response;
            try
            {
                response = await client.PostAsJsonAsync("auth", auth);
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                login.SetBtnContent("Сервер недоступен");
                return;
            }

            if (!response.IsSuccessStatusCode)
            {
                login.SetBtnContent("Неверный логин или пароль");
                return;
            }

            login.Reset();
            login.HideWindow();
            mainScreen.Show();
        }

        /// <summary>
        /// Posts the stored licence; when silent is true, a refused licence reopens the login
        /// window without a message box.
        /// </summary>
        public async void GetSettings(bool silent)
        {
            var response = await client.PostAsJsonAsync("settings", Settings.Default.License);

            if (!response.IsSuccessStatusCode)
            {
                mainScreen.LoginWindow.Show();
                if (!silent)
                    MessageBox.Show("Лицензия недействительна");
                return;
            }

            mainScreen.LoginWindow.HideWindow();
            mainScreen.Show();
        }
    }
}
