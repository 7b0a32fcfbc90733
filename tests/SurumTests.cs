/*
 * Tests the version check and the Ayarlar, Hakkında and İletişim pages. The app reads the address
 * of its web page from the UYGULAMA_URL environment variable. A small local HTTP listener serves a
 * copy of that page with a chosen latest version, or the variable points to a port where nothing
 * listens. The app's version check runs on its own at start, so Ayarlar is reopened until its
 * labels no longer show NoData. Other tests cover keeping settings across sessions that share one
 * properties file, and the links, sharing and mail actions.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace Teknik_Terimler.Tests
{
    /// <summary>The version check, Ayarlar, Hakkında and İletişim.</summary>
    public class SurumTests
    {
        /// <summary>An address on 127.0.0.1 where nothing listens.</summary>
        static string FreeLocalUrl()
        {
            // Port 0 makes the operating system pick a free port; stopping the listener releases
            // it so nothing answers there.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            return url;
        }

        /// <summary>Serves the stand-in of the app's web page on 127.0.0.1, with the given latest version, as UYGULAMA_URL.</summary>
        sealed class AppWebPage : IDisposable
        {
            readonly HttpListener _listener = new HttpListener();

            public AppWebPage(string latestVersion)
            {
                string url = FreeLocalUrl();
                // The relative path climbs from the test build folder to the stubs folder, and the
                // page's version text is replaced with the one under test.
                string page = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/web/uygulamalar.html"))
                    .Replace("Teknik Terimler 1.0.0", "Teknik Terimler " + latestVersion);
                _listener.Prefixes.Add(url);
                _listener.Start();
                // The background loop answers every request with the same page until the listener
                // stops.
                Task.Run(() =>
                {
                    while (_listener.IsListening)
                    {
                        var context = _listener.GetContext();
                        var body = Encoding.UTF8.GetBytes(page);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                // The session has to be created after this line so the app reads the local
                // address.
                Environment.SetEnvironmentVariable("UYGULAMA_URL", url + "uygulamalar");
            }

            public void Dispose()
            {
                // Clearing the variable keeps later sessions from fetching a page that is no
                // longer served.
                Environment.SetEnvironmentVariable("UYGULAMA_URL", null);
                _listener.Close();
            }
        }

        const string Link = "https://uygulama.example/uygulamalar/teknik_terimler.apk";

        /// <summary>Opens Ayarlar once the start's version check has stored its answer.</summary>
        static string OpenAyarlar(PhoneSession phone)
        {
            string screen = phone.Screen("open Ayarlar");
            // Polls up to 50 times at 100 ms, about five seconds, while the fetched version has
            // not been stored yet.
            for (int wait = 0; wait < 50 && screen.Contains("versiyon : NoData"); wait++)
            {
                Thread.Sleep(100);
                screen = phone.Screen("open Ayarlar");
            }
            return screen;
        }

        static double[] StatusOpacityOverASecond()
        {
            // The cast chain only holds when the main page is a FlyoutPage whose detail is a
            // NavigationPage.
            var page = (Page)((NavigationPage)((FlyoutPage)Application.Current.MainPage).Detail).CurrentPage;
            var status = page.FindByName<Label>("lblApkDurum");
            // Takes ten opacity samples about 100 ms apart, spanning roughly one second.
            return Enumerable.Range(0, 10).Select(_ => { Thread.Sleep(100); return status.Opacity; }).ToArray();
        }

        [Theory]
        [InlineData(false, "Uygulama Güncel! [Green]")]
        [InlineData(true, "Güncelleme Var!!! [Red]")]
        public void TheLatestVersionAndLinkFromTheAppsPageAreSeenOnAyarlar(bool newer, string status)
        {
            string installed = Xamarin.Essentials.AppInfo.VersionString;
            // A newer release is made by adding a part to the installed version, for example 1.0
            // becomes 1.0.1.
            using (new AppWebPage(newer ? installed + ".1" : installed))
            using (var phone = new PhoneSession())
            {
                string screen = OpenAyarlar(phone);
                Assert.Equal("Yüklü Uygulama versiyon : Teknik Terimler " + installed, PhoneSession.Value(screen, "Label lbl1"));
                Assert.Equal("En son yayınlanan versiyon : Teknik Terimler " + (newer ? installed + ".1" : installed), PhoneSession.Value(screen, "Label lbl2"));
                Assert.Equal("Apk İndir : " + Link + " [Blue]", PhoneSession.Value(screen, "Label lbl3"));
                Assert.Equal(status, PhoneSession.Value(screen, "Label lblApkDurum"));
                // The update notice flashes; the up-to-date one stays still.
                Assert.Equal(newer, StatusOpacityOverASecond().Any(opacity => opacity < 0.9));
            }
        }

        [Fact]
        public void WithNothingListeningTheErrorTextsAreStored()
        {
            // With nothing listening the fetch fails, and the error texts are what Ayarlar shows.
            Environment.SetEnvironmentVariable("UYGULAMA_URL", FreeLocalUrl());
            try
            {
                using (var phone = new PhoneSession())
                {
                    string screen = OpenAyarlar(phone);
                    Assert.StartsWith("En son yayınlanan versiyon : ⚠️ Hata!!!: ", PhoneSession.Value(screen, "Label lbl2"));
                    Assert.Equal("Apk İndir : Hata: İçerik alınamadı.2 [Blue]", PhoneSession.Value(screen, "Label lbl3"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("UYGULAMA_URL", null);
            }
        }

        [Fact]
        public void AyarlarOpensSharesAndCopiesTheLink()
        {
            // The served version 9.9.9 appears in the share texts checked below.
            using (new AppWebPage("9.9.9"))
            using (var phone = new PhoneSession())
            {
                OpenAyarlar(phone);
                Assert.Contains("OPEN " + Link, phone.Run("tap lbl3"));
                // The message text is percent-encoded by the app, with the link escaped the same
                // way as Uri.EscapeDataString.
                Assert.Contains("OPEN https://wa.me/?text=Teknik%20Terimler%20uygulama%20linki%20(Teknik%20Terimler%209.9.9)%0A%0A"
                    + "%E2%9A%A0%EF%B8%8FChrome%20ile%20indirin.%0A%0A" + Uri.EscapeDataString(Link), phone.Run("tap WhatsApp"));
                // The email has no recipient, only a subject and the link.
                Assert.Contains("EMAIL  | Teknik Terimler uygulama linki (Teknik Terimler 9.9.9) | " + Link, phone.Run("tap E-posta"));
                string copied = phone.Run("tap Kopyala");
                Assert.Contains("CLIPBOARD " + Link, copied);
                Assert.Contains("ALERT ✅ Başarılı!: Uygulama Linki panoya kopyalandı.", copied);
            }
        }

        [Fact]
        public void TheStartPageAndContactAddressAreKeptAcrossARestartAndResetPutsBackTheDefaults()
        {
            string file;
            using (var phone = new PhoneSession())
            {
                // The second and third sessions reuse this properties file to act as restarts of
                // the app.
                file = phone.PropertiesFile;
                OpenAyarlar(phone);
                // Picker index 3 is Uzunluk, the fourth menu entry after Analog, Direnç and
                // Akaryakıt.
                phone.Run("pick pickerBirim1 3", "type txtİletişim ben@ornek.example");
            }
            using (var phone = new PhoneSession(file))
            {
                // After the restart, the first printed page is the stored start page.
                Assert.Contains("== Uzunluk\n", phone.Printed());
                Assert.Equal("ben@ornek.example", PhoneSession.Value(phone.Screen("open İletişim"), "Entry txtKime"));

                string screen = phone.Screen("open Ayarlar");
                Assert.Equal("Uzunluk", PhoneSession.Value(screen, "Picker pickerBirim1"));
                // Resetting puts back Analog and the default contact address.
                screen = phone.Screen("tap Varsayılan ayarlar");
                Assert.Equal("Analog", PhoneSession.Value(screen, "Picker pickerBirim1"));
                Assert.Equal("destek@ornek.example", PhoneSession.Value(screen, "Entry txtİletişim"));
            }
            // A third start on the same file shows that the reset was saved.
            using (var phone = new PhoneSession(file))
                Assert.Contains("== Analog\n", phone.Printed());
        }

        [Fact]
        public void HakkindaShowsNameAndVersionAndOpensItsLink()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Hakkında");
                Assert.Contains("Hakkında\n      Teknik Terimler\n      " + Xamarin.Essentials.AppInfo.VersionString + "\n", screen);
                Assert.Contains("OPEN https://uygulama.example/uygulamalar", phone.Run("tap txtLink"));
            }
        }

        [Fact]
        public void IletisimMailsTheStoredContactAddressAndClears()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open İletişim", "type txtKonu Soru", "type txtAçıklama Merhaba");
                Assert.Equal("destek@uygulama.example", PhoneSession.Value(screen, "Entry txtKime"));
                // This mail has no attachment, so a mail app that takes none sends it too.
                var mail = Plugin.Messaging.CrossMessaging.Current.EmailMessenger;
                // The messenger is shared static state, so the setting is put back in finally even
                // if the assertion fails.
                mail.CanSendEmailAttachments = false;
                try
                {
                    Assert.Contains("EMAIL destek@uygulama.example | Soru | Merhaba", phone.Run("tap gönderImage"));
                }
                finally
                {
                    mail.CanSendEmailAttachments = true;
                }

                // Reset clears the subject and the body but keeps the stored recipient.
                screen = phone.Screen("tap sıfırlaImage");
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtKonu"));
                Assert.Equal("", PhoneSession.Value(screen, "Editor txtAçıklama"));
                Assert.Equal("destek@uygulama.example", PhoneSession.Value(screen, "Entry txtKime"));
            }
        }
    }
}
