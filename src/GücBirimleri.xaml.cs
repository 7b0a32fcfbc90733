/*
 * Converts power between horsepower and kilowatts. The switch holds the direction: off means HP to
 * KW and on means KW to HP. change restyles the two option frames and labels to match, clears the
 * previous result, sets the unit shown beside the input and moves focus there. The option buttons
 * only set the switch, and HesaplaClick reads the switch again at calculation time, so the formula
 * follows the switch's current state. Each Pressed/Released pair dims an image to half opacity and
 * shrinks it by adding 3 to its margin, then undoes both on release.
 */
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class GücBirimleri : ContentPage
    {
        public GücBirimleri()
        {
            InitializeComponent();
            // This is queued to the main thread rather than called inline, so the initial styling
            // and focus run after the constructor has returned.
            Device.BeginInvokeOnMainThread(() =>
            {    
                change();
            });
        }
        private void change()
        {
            if (swch.IsToggled == false)
            {
                frmSeçenek1.BorderColor = Color.LightSkyBlue;
                frmSeçenek1.BackgroundColor = Color.LightSlateGray;
                frmSeçenek2.BorderColor = Color.Transparent;
                frmSeçenek2.BackgroundColor = Color.LightSkyBlue;
                lblSeçenek1.TextColor = Color.LightSkyBlue;
                lblSeçenek2.TextColor = Color.Gray;
                // The result is cleared so that a value computed in the other direction is not
                // left beside the new unit.
                txtSonuc.Text = "";
                txtBirim1.Text = "HP";
                txtInput.Focus();
            }
            else
            {
                frmSeçenek1.BorderColor = Color.Transparent;
                frmSeçenek1.BackgroundColor = Color.LightSkyBlue;
                frmSeçenek2.BorderColor = Color.LightSkyBlue;
                frmSeçenek2.BackgroundColor = Color.LightSlateGray;
                lblSeçenek1.TextColor = Color.Gray;
                lblSeçenek2.TextColor = Color.LightSkyBlue;
                txtSonuc.Text = "";
                txtBirim1.Text = "KW";
                txtInput.Focus();
            }
        }

        private void secimAktif(object sender, EventArgs e)
        {
            change();
        }

        private void btnSeçenek1Click(object sender, EventArgs e)
        {
            swch.IsToggled = false;
        }

        private void btnSeçenek2Click(object sender, EventArgs e)
        {
            swch.IsToggled = true;
        }

        private void HesaplaClick(object sender, EventArgs e)
        {
            try
            {
                // decimal.Parse uses the current culture, so on a Turkish device "1,5" parses
                // as 1.5; a never-typed field throws rather than reading as 0.
                Decimal val = decimal.Parse(txtInput.Text);
                if (swch.IsToggled == false)
                {
                    // Decimal arithmetic keeps the factor exact. 10 HP gives 74570 / 10000 =
                    // 7.457, which N2 shows as 7.46 KW (7,46 under Turkish culture). An input
                    // large enough to overflow decimal throws and lands in the same catch.
                    txtSonuc.Text = String.Format("{0:N2} KW", (7457 * val) / 10000);     //Matematiksel olarak HP'den KW'a çevrim: 1 HP = 0,7457 KW
                }
                else
                {
                    // 10 KW gives 13410 / 1000 = 13.41 HP.
                    txtSonuc.Text = String.Format("{0:N2} HP", (1341 * val) / 1000);      //Matematiksel olarak KW'dan HP'ye çevrim: 1 KW = 1,341 HP
                }
            }
            catch
            {
                // The alert is not awaited, so the handler returns while the alert is still open.
                DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin.\n2- Veri alanlarını eksiksiz doldurun.", "OK");
            }
        }
        private void HesaplaPressed(object sender, EventArgs e)
        {
            hesaplaImage.Opacity = 0.5;
            hesaplaImage.Margin = new Thickness(8);
        }
        private void HesaplaReleased(object sender, EventArgs e)
        {
            hesaplaImage.Opacity = 1;
            hesaplaImage.Margin = new Thickness(5);
        }

        private void SıfırlaPressed(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 0.5;
            sıfırlaImage.Margin = new Thickness(8);
        }
        private void SıfırlaReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = new Thickness(5);
        }

        private void infoPressed(object sender, EventArgs e)
        {
            infoImage.Opacity = 0.5;
            infoImage.Margin = new Thickness(18);
        }
        private void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = new Thickness(15);
        }

        private void SıfırlaClick(object sender, EventArgs e)
        {
            // Input and result are cleared, but the switch is left alone, so the chosen direction
            // is kept.
            txtInput.Focus();
            txtInput.Text = "";
            txtSonuc.Text = "";
        }

        private void infoClick(object sender, EventArgs e)
        {
            DisplayAlert("ℹ️ Yardım", "1- Yukarıdaki hesaplama yöntemlerinden birini seçin.\n    Ör: 'HP > KW' Sizin vereceğiniz HP değerinin KW cinsinden karşılığını verir.\n \n2- Açılan menüde ilgili veri alanlarını doldurun.\n    a- Sadece sayısal karakterler girin.\n    b- Veri alanlarını eksiksiz doldurun.\n \n3- Hesapla butonuna basın.\n \n4- Girdiğiniz verileri temizlemek için 'Sıfırla' butonuna basabilirsiniz.", "OK");

        }
    }
}
