/*
 * Fills one label with contact details plus the app name from Application.Current.Properties and
 * the installed version, and another label with a disclaimer. The link handler opens whatever
 * address txtLink shows.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Teknik_Terimler
{
    public partial class Hakkında : ContentPage
    {
        public Hakkında()
        {
            InitializeComponent();
            var currentVersion = AppInfo.VersionString;
            txtHakkında.Text = "Proje\nDeniz YILDIRIM\n\nİletişim\ndestek@ornek.example\niletisim@ornek.example\n\nHakkında\n" + Application.Current.Properties["UygulamaAdı"].ToString() + "\n" + currentVersion + "\n\nKayseri / TÜRKİYE\n2024©";
            txtNot.Text = "Not: Bu uygulamada bulunan hesaplamalar ve veriler bilgilendirme amaçlıdır. Teknik Terimler uygulaması, gerçek yaşam projelerine uygulandığında hatalardan ve yanlış hesaplamalardan sorumlu değildir.";
        }

        private void clickLinked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri(txtLink.Text));
        }
    }
}
