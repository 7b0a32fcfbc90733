/*
 * Starts the app once and checks what it prints during startup: the splash page with the installed
 * version, the menu listing every page, and the handover to the Analog page. It then opens Uzunluk
 * through the menu.
 */
using Xunit;

namespace Teknik_Terimler.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashHandsOverToMainPageWithAnalogAndAMenuOfEveryPage()
        {
            using (var phone = new PhoneSession())
            {
                // Nothing has been read from the session yet, so this holds everything printed
                // from the splash page onward.
                string started = phone.Printed();
                Assert.Contains("== Teknik Terimler\n   Label lblSplash: Teknik Terimler " + Xamarin.Essentials.AppInfo.VersionString, started);
                Assert.Contains("MENU Analog | Direnç | Akaryakıt | Uzunluk | Güç | Basınç | Enerji | Debi | Ayarlar | Hakkında | İletişim", started);
                Assert.Contains("== Analog\n   Picker pickerBirim1: 4-20>Sensör", started);

                // Opening a page prints a new screen, and Screen keeps only the part after the
                // last page title.
                string uzunluk = phone.Screen("open Uzunluk");
                Assert.StartsWith("== Uzunluk\n   Picker pickerBirim1: İnç", uzunluk);
            }
        }
    }
}
