/*
 * Converts a typed pressure between bar and psi, with a switch choosing the direction. change()
 * restyles the two option frames and labels to mark the active direction, sets the unit label,
 * clears any old result and focuses the input; it runs once after construction and again from
 * secimAktif, while the two option buttons only set the switch. HesaplaClick scales the parsed
 * input by a fixed ratio chosen by the switch state and writes a two-decimal result, and the
 * Pressed/Released pairs give the images press feedback.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Teknik_Terimler
{
    public partial class BasıncBirimleri : ContentPage
    {
        public BasıncBirimleri()
        {
            InitializeComponent();

            // The call is queued on the main thread rather than run inline, so change() runs after
            // the constructor has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                change(); //önceki seçimleri hatırlama fonk.
            });
        }

        void change()
        {
            // Switch off means bar to psi: the first frame and label take the highlighted colours
            // and the second is dimmed; the else branch mirrors this.
            if (!swch.IsToggled)
            {
                frmSeçenek1.BorderColor = Color.LightSkyBlue;
                frmSeçenek1.BackgroundColor = Color.LightSlateGray;

                frmSeçenek2.BorderColor = Color.Transparent;
                frmSeçenek2.BackgroundColor = Color.LightSkyBlue;

                lblSeçenek1.TextColor = Color.LightSkyBlue;
                lblSeçenek2.TextColor = Color.Gray;

                // Clearing the result keeps a value computed for the other direction from being
                // shown under the new unit label.
                txtSonuç.Text = "";
                txtBirim1.Text = "BAR";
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

                txtSonuç.Text = "";
                txtBirim1.Text = "PSI";
                txtInput.Focus();
            }
        }

        void secimAktif(object sender, EventArgs e)
        {
            change(); //Seçimleri aktif eder.
        }

        void btnSeçenek1Click(object sender, EventArgs e)
        {
            // Only the switch is set here; frames, labels and the result are updated by change(),
            // not by this handler.
            swch.IsToggled = false;
        }
        void btnSeçenek2Click(object sender, EventArgs e)
        {
            swch.IsToggled = true;
        }

        void HesaplaClick(object sender, EventArgs e)
        {
            try
            {
                // decimal.Parse uses the current culture, so the decimal separator depends on
                // the device; a never-typed field, empty, non-numeric or out-of-range text throws
                // and lands in the catch.
                decimal sayı = decimal.Parse(txtInput.Text);
                if (!swch.IsToggled) //bardan psi hesaplama   ör. 1 bar = 14,50377 psi            
                {
                    // The ratio stays in decimal arithmetic, since an int times a decimal is a
                    // decimal; for 2 bar this gives 290075476 / 10000000 = 29.0075476, shown by N2
                    // as 29.01 PSI with the culture's separators.
                    txtSonuç.Text = string.Format("{0:N2} PSI", (145037738 * sayı) / 10000000);
                }
                else //psiden bara hesaplama                  ör. 1 psi = 0,06895 bar             
                {                
                    // For 10 psi: 68950 / 100000 = 0.6895, rounded by N2 to 0.69 BAR.
                    txtSonuç.Text = string.Format("{0:N2} BAR", (6895 * sayı) / 100000);
                }
            }
            catch
            {
                DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin.\n2- Veri alanlarını eksiksiz doldurun.", "OK");
            }
        }

        void HesaplaPressed(object sender, EventArgs e)
        {
            // Pressing dims the image and widens its margin from 5 to 8, which draws it smaller;
            // the Released handler restores both values.
            hesaplaImage.Opacity = 0.5;
            hesaplaImage.Margin = new Thickness(8);
        }

        void HesaplaReleased(object sender, EventArgs e)
        {
            hesaplaImage.Opacity = 1;
            hesaplaImage.Margin = new Thickness(5);
        }

        void SıfırlaPressed(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 0.5;
            sıfırlaImage.Margin = new Thickness(8);
        }

        void SıfırlaReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = new Thickness(5);
        }

        void infoPressed(object sender, EventArgs e)
        {
            // The info image gets the same effect with margins 15 and 18.
            infoImage.Opacity = 0.5;
            infoImage.Margin = new Thickness(18);
        }

        void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = new Thickness(15);
        }

        void SıfırlaClick(object sender, EventArgs e)
        {
            txtInput.Focus();
            txtInput.Text = "";
            txtSonuç.Text = "";          
        }

        void infoClick(object sender, EventArgs e)
        {
            string opsiyon1 = "1- Yukarıdaki hesaplama yöntemlerinden birini seçin.\n    Ör: 'BAR > PSI' Sizin vereceğiniz BAR değerinin PSI cinsinden karşılığını verir.\n \n";
            string opsiyon2 = "2- Açılan menüde ilgili veri alanlarını doldurun.\n    a- Sadece sayısal karakterler girin.\n    b- Veri alanlarını eksiksiz doldurun.\n \n";
            string controlBtn = "3- Hesapla butonuna basın.\n \n";
            string note = "4- Girdiğiniz verileri temizlemek için 'Sıfırla' butonuna basabilirsiniz.";
            
            this.DisplayAlert("ℹ️ Yardım", opsiyon1 + opsiyon2 + controlBtn + note, "OK");
        }
    }
}
