/*
 * Shows the installed and latest published app versions, lets the user pick the start page and
 * edit the contact address, and offers several ways to open or share the download link. Every
 * value lives in Application.Current.Properties. The constructor and OnAppearing read keys such as
 * "UygulamaAdı", "SonVer", "ApkPath", "Com" and "pickerDurum", and the change handlers write
 * "Com", "AnaSayfa" and "pickerDurum" back. OnAppearing compares the installed name and version
 * with "SonVer" and starts a fade loop on the status label when they differ. OnDisappearing
 * cancels that loop's token, so the loop ends once the page is hidden.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using Xamarin.Forms;
using Plugin.Messaging;
using Xamarin.Essentials;

namespace Teknik_Terimler
{
    public partial class Ayarlar : ContentPage
    {
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Owns the token of the status-label fade loop. OnAppearing replaces it each time an
        /// update is detected, and StopFlashingApk or OnDisappearing cancels it.
        /// </summary>
        private CancellationTokenSource _canTokSource;
        public Ayarlar()
        {
            // A missing property key or a failed conversion jumps to the catch, so the labels
            // after the failing line stay unset and only the alert appears.
            try
            {
                InitializeComponent();

                var currentVersion = AppInfo.VersionString;
                lbl1.Text = "Yüklü Uygulama versiyon : " + Application.Current.Properties["UygulamaAdı"].ToString() + " " + currentVersion;
                lbl2.Text = "En son yayınlanan versiyon : " + Application.Current.Properties["SonVer"].ToString();
                lbl3.Text = "Apk İndir : " + Application.Current.Properties["ApkPath"].ToString();
                // pickerChanged and resetClick store this index as an int, and it is narrowed to
                // Int16 here before it becomes SelectedIndex.
                pickerBirim1.SelectedIndex = Convert.ToInt16(Application.Current.Properties["pickerDurum"]);

            }
            catch 
            {
                DisplayAlert("Öneri!!!", "Açılış sayfasını belirle.", "Ok");
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            txtİletişim.Text = Application.Current.Properties["Com"].ToString();
            // Both sides must share one format. With a name of "App" and version "1.2", the left
            // side is "App 1.2", so "SonVer" must hold exactly that text for the page to report it
            // as current; any other difference, even in spacing, counts as an update.
            if((Application.Current.Properties["UygulamaAdı"].ToString() + " " + AppInfo.VersionString) != Application.Current.Properties["SonVer"].ToString())
            {
                lblApkDurum.TextColor = Color.Red;
                lblApkDurum.Text = "Güncelleme Var!!!";
                // A fresh source is created each time an update is shown, because OnDisappearing
                // cancelled the previous one and a cancelled token cannot be reused.
                _canTokSource = new CancellationTokenSource();
                StartFlashingApk(_canTokSource.Token);
            }
            else
            {
                lblApkDurum.TextColor = Color.Green;
                lblApkDurum.Text = "Uygulama Güncel!";
                StopFlashingApk();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if(_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
            }
            if (_canTokSource != null)
            {
                _canTokSource.Cancel();
            }

        }
        private async void StartFlashingApk(CancellationToken token)
        {
            // The token is checked only between cycles, so after cancellation the label finishes
            // its current fade-out and fade-in (up to one second) and the loop exits at full
            // opacity.
            while (!token.IsCancellationRequested)
            {
                await lblApkDurum.FadeTo(0, 500);
                await lblApkDurum.FadeTo(1, 500);
            }
        }
        private void StopFlashingApk()
        {
            if (_canTokSource != null)
            {
                _canTokSource.Cancel();
                // Clearing the field means a later OnDisappearing finds null and does not cancel
                // again.
                _canTokSource = null;
                
            }
        }

        private void txtChanged3(object sender, TextChangedEventArgs e)
        {
            // This is written on every text change, and the İletişim page reads this key in its
            // constructor to prefill its recipient.
            Application.Current.Properties["Com"] = txtİletişim.Text;
        }

        private void resetClick(object sender, EventArgs e)
        {
            Application.Current.Properties["Com"] = "destek@ornek.example";
            Application.Current.Properties["AnaSayfa"] = "Analog";
            Application.Current.Properties["pickerDurum"] = 0;
            // The picker is set from the stored default, so its selection matches "AnaSayfa",
            // which index 0 maps to in pickerChanged's list.
            pickerBirim1.SelectedIndex = Convert.ToInt16(Application.Current.Properties["pickerDurum"]);
            txtİletişim.Text = Application.Current.Properties["Com"].ToString();
        }

        private void clickLink(object sender, EventArgs e)
        {  
            // The Uri constructor throws if "ApkPath" is not an absolute URI, and nothing here
            // catches that.
            Device.OpenUri(new Uri(Application.Current.Properties["ApkPath"].ToString()));
        }

        private async void whatsappClick(object sender, EventArgs e)
        {
            string version = Application.Current.Properties["SonVer"].ToString();
            string path = Application.Current.Properties["ApkPath"].ToString();

            // Only the link is percent-encoded, so characters such as ? or & inside it stay part
            // of the text parameter instead of splitting the wa.me query.
            string mesaj = Application.Current.Properties["UygulamaAdı"]?.ToString() + " uygulama linki (" + version + ")\n\n⚠️Chrome ile indirin.\n\n" + Uri.EscapeDataString(path);
            string url = $"https://wa.me/?text={mesaj}";

            try
            {
                // If the link cannot be launched, the exception is caught and its message is shown
                // in an alert.
                await Launcher.OpenAsync(new Uri(url));
            }
            catch (Exception ex)
            {
                await DisplayAlert("⚠️ Hata!!!", $"WhatsApp açılamadı: {ex.Message}", "Tamam");
            }
        }
        private void gönderClick(object sender, EventArgs e)
        {
            var emailMessenger = CrossMessaging.Current.EmailMessenger;
            // Nothing is sent, and the user is not told, unless the device supports HTML bodies
            // as well as plain e-mail. No attachment is added, so attachment support is not required.
            if (emailMessenger.CanSendEmail && emailMessenger.CanSendEmailBodyAsHtml)
            {
                // The subject carries the app name and latest version, and the body is the raw
                // download path sent as HTML.
                var email = new EmailMessageBuilder()
                 .To("")
                  .Subject(Application.Current.Properties["UygulamaAdı"]?.ToString() + " uygulama linki (" + Application.Current.Properties["SonVer"].ToString() + ")")
                  .BodyAsHtml(Application.Current.Properties["ApkPath"].ToString())
                                    .Build();
                emailMessenger.SendEmail(email);
            }
        }
 
        private void Copyboard(object sender, EventArgs e)
        {
            // SetTextAsync is not awaited, so the success alert is shown as soon as the copy has
            // started.
            Clipboard.SetTextAsync(Application.Current.Properties["ApkPath"].ToString());
            DisplayAlert("✅ Başarılı!", "Uygulama Linki panoya kopyalandı.", "OK");
        }

       private void pickerChanged(object sender, EventArgs e)
        {
           // Positions in this list give the value stored in "AnaSayfa": index 3 yields "Uzunluk".
           // A SelectedIndex of -1 (no selection), or of 8 or more, throws
           // ArgumentOutOfRangeException.
           List<String> list = new List<String>();
           list.Add("Analog");
           list.Add("Direnç");
           list.Add("Akaryakıt");
           list.Add("Uzunluk");
           list.Add("Güç");
           list.Add("Basınç");
           list.Add("Enerji");
           list.Add("Debi");

           string secilenDeger = list[pickerBirim1.SelectedIndex];

           Application.Current.Properties["AnaSayfa"] = secilenDeger;
           // The index is saved next to the name so the constructor can restore the selection.
           Application.Current.Properties["pickerDurum"] = pickerBirim1.SelectedIndex;
        }
    }
}
