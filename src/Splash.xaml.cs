/*
 * Shows the app name and version, and makes sure the "AnaSayfa" property exists, defaulting to
 * "Analog". After a short delay and a logo fade it replaces the main page with MainPage. It then
 * picks the detail page from that stored name and records the matching index in "pickerDurum".
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Teknik_Terimler
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Splash : ContentPage
    {
        public Splash()
        {
            InitializeComponent();

            string anaSayfa = "Analog";
            // Ensuring the key exists here lets OnAppearing index it without a check.
            if (Application.Current.Properties.ContainsKey("AnaSayfa"))
            {
                anaSayfa = Application.Current.Properties["AnaSayfa"].ToString();
            }
            else
            {
                Application.Current.Properties["AnaSayfa"] = anaSayfa;
            }

            string appVersion = AppInfo.VersionString;
            Application.Current.Properties["UygulamaAdı"] = "Teknik Terimler";
            lblSplash.Text = Application.Current.Properties["UygulamaAdı"] + " " + appVersion;
            Application.Current.Properties["UygulamaAdı"] = "Teknik Terimler";
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The 300 ms delay plus the 100 ms fade keep the splash visible briefly before
            // navigation. WhenAny with a single task simply awaits that fade.
            await Task.Delay(300);

            Teknik_Logo.Opacity = 1;
            await Task.WhenAny
            (
                Teknik_Logo.FadeTo(1, 100)
            );


            Application.Current.MainPage = new MainPage();
            string anaSayfa = Application.Current.Properties["AnaSayfa"].ToString();
            // Maps the stored name to a page and sets pickerDurum from 0 to 7 in case order; for
            // example, "Güç" gives GücBirimleri and 4. An unmatched name keeps MainPage's own
            // detail and leaves pickerDurum unchanged.
            switch (anaSayfa)
            {
                case null:
                case "Analog":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new Analog());
                    Application.Current.Properties["pickerDurum"] = 0;
                    break;
                case "Direnç":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new Direnc());
                    Application.Current.Properties["pickerDurum"] = 1;
                    break;
                case "Akaryakıt":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new AkaryakıtTüketimi());
                    Application.Current.Properties["pickerDurum"] = 2;
                    break;
                case "Uzunluk":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new UzunlukBirimleri());
                    Application.Current.Properties["pickerDurum"] = 3;
                    break;
                case "Güç":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new GücBirimleri());
                    Application.Current.Properties["pickerDurum"] = 4;
                    break;
                case "Basınç":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new BasıncBirimleri());
                    Application.Current.Properties["pickerDurum"] = 5;
                    break;
                case "Enerji":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new EnerjiIhtiyac());
                    Application.Current.Properties["pickerDurum"] = 6;
                    break;
                case "Debi":
                    ((FlyoutPage)Application.Current.MainPage).Detail = new NavigationPage(new DebiAkis());
                    Application.Current.Properties["pickerDurum"] = 7;
                    break;
            }
        }
    }
}
