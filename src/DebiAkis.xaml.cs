/*
 * Converts one entered value between six units by multiplying it with a constant looked up in a
 * six-by-six table. pickerChanged clears the result and copies each picker's selected item into
 * its unit label. HesaplaClick takes the constant from pickerDurum, multiplies the parsed input by
 * it and shows the product with four decimals. The swap button exchanges the two picker indices,
 * and the reset button clears the input and the result.
 */
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class DebiAkis : ContentPage
    {
        public DebiAkis()
        {
            InitializeComponent();
            Device.BeginInvokeOnMainThread(() =>
            {
                // The selections are applied on the main thread after construction. The defaults
                // pick row 0 and column 5 of the table, whose constant is 3.6.
                pickerBirim1.SelectedIndex = 0;
                pickerBirim2.SelectedIndex = 5;
            });
        }
        private void pickerChanged(object sender, EventArgs e)
        {
            txtSonuç.Text = "";
            // Convert.ToString turns a null SelectedItem into an empty string, so an unselected
            // picker blanks its label instead of throwing.
            txtBirim1.Text = Convert.ToString(pickerBirim1.SelectedItem);
            txtBirim2.Text = Convert.ToString(pickerBirim2.SelectedItem);
        }
        /// <summary>
        /// Each array is one source unit, chosen by pickerBirim1, and its six entries are the
        /// multipliers to each target unit, chosen by pickerBirim2. Because the rows follow the
        /// same order as the columns, each diagonal entry is 1 and a same-unit conversion returns
        /// the input unchanged.
        /// </summary>
        private decimal pickerDurum()
        {
            decimal dönüşümsabiti = 0;

            decimal[] from_LS = new decimal[6]
              {1, 60, 3600, 0.001M, 0.06M, 3.6M
              };
            decimal[] from_LDK = new decimal[6]
              {0.0166666667M, 1, 60,
              0.0000166666667M, 0.001M, 0.06M
              };
            decimal[] from_LSA = new decimal[6]
              {0.000277777778M, 0.0166666667M,
              1, 0.000000277777778M, 0.0000166666667M,
              0.001M};
            decimal[] from_M3S = new decimal[6]
              {1000, 60000, 3600000, 1, 60, 3600
              };
            decimal[] from_M3DK = new decimal[6]{16.6666667M, 1000, 60000,
              0.0166666667M, 1, 60};

            decimal[] from_M3SA = new decimal[6]
              { 0.277777778M,  16.6666667M,  1000,
              0.000277777778M, 0.0166666667M, 1};

            // A pickerBirim1 index outside 0 to 5 matches no case and returns 0, so the result
            // reads 0.0000. A pickerBirim2 index outside that range throws
            // IndexOutOfRangeException, which HesaplaClick catches.
            switch (pickerBirim1.SelectedIndex)
            {
                case 0:
                    dönüşümsabiti = from_LS[pickerBirim2.SelectedIndex];
                    break;
                case 1:
                    dönüşümsabiti = from_LDK[pickerBirim2.SelectedIndex];
                    break;
                case 2:
                    dönüşümsabiti = from_LSA[pickerBirim2.SelectedIndex];
                    break;
                case 3:
                    dönüşümsabiti = from_M3S[pickerBirim2.SelectedIndex];
                    break;
                case 4:
                    dönüşümsabiti = from_M3DK[pickerBirim2.SelectedIndex];
                    break;
                case 5:
                    dönüşümsabiti = from_M3SA[pickerBirim2.SelectedIndex];
                    break;
            }
            return dönüşümsabiti;
        }

        //hesaplabuttonu
        private void HesaplaClick(object sender, EventArgs e)
        {
            //textboxboş mu kontrol et
            if (!string.IsNullOrEmpty(txtInput.Text))
            {
                try
                {
                    //dönüştürülebilecek sayı mı kontrol et
                    decimal dönüşümsabiti = pickerDurum();
                    // The constant is looked up before the text is parsed, so a bad picker index
                    // and bad text both end in the same alert. With the default pickers, whose
                    // constant is 3.6, an input of 10 shows 36.0000.
                    decimal secilenbirim = Convert.ToDecimal(txtInput.Text);
                    txtSonuç.Text = String.Format("{0:N4}", (secilenbirim * dönüşümsabiti));
                }
                catch
                {
                    DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin." + "\n" + "2- Veri alanlarını eksiksiz doldurun.", "OK");
                }
            }
            else
            {
                // An empty input gets the same message as a non-numeric one.
                DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin." + "\n" + "2- Veri alanlarını eksiksiz doldurun.", "OK");
            }
        }
        private void btnBirimleriDegistir(object sender, EventArgs e)
        {
            //birimleridevdeğiştir
            int tmp = pickerBirim1.SelectedIndex;
            // Both indices are read before either is set, because assigning pickerBirim1 first
            // would lose its old value. The swap does not compute a new result itself.
            int tmp1 = pickerBirim2.SelectedIndex;
            pickerBirim1.SelectedIndex = tmp1;
            pickerBirim2.SelectedIndex = tmp;
        }

        //Hesapla butonunun tıklanma animasyonu
        private void HesaplaPressed(object sender, EventArgs e)
        {
            // Halving the opacity and widening the margin by 3 makes the image look pressed, and
            // HesaplaReleased restores both.
            hesaplaImage.Opacity = 0.5;
            hesaplaImage.Margin = new Thickness(8, 8, 8, 8);
        }
        private void HesaplaReleased(object sender, EventArgs e)
        {
            hesaplaImage.Opacity = 1;
            hesaplaImage.Margin = new Thickness(5, 5, 5, 5);
        }
        //Sıfırla butonunun tıklanma animasyonu
        private void SıfırlaPressed(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 0.5;
            sıfırlaImage.Margin = new Thickness(8, 8, 8, 8);
        }
        private void SıfırlaReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = new Thickness(5, 5, 5, 5);
        }
        //Info butonunun tıklanma animasyonu
        private void infoPressed(object sender, EventArgs e)
        {
            infoImage.Opacity = 0.5;
            infoImage.Margin = new Thickness(18, 18, 18, 18);
        }
        private void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = new Thickness(15, 15, 15, 15);
        }
        private void SıfırlaClick(object sender, EventArgs e)
        {
            // The result is cleared to empty text here, not to "0" as on the fuel page.
            txtInput.Focus();
            txtInput.Text = "";
            txtSonuç.Text = "";
        }
        private void infoClick(object sender, EventArgs e)
        {
            // The two steps and the note are joined into one text and shown in a single alert.
            var info1 = "1- Yukarıdaki açılır menülerden; hesaplama yapmak istediğiniz birimi ve çeviri yapmak istediğiniz birimi seçin." + "\n" + "\n";
            var info2 = "2- 🔁 butonuna basarak seçili birimleri yer değiştirebilirsiniz." + "\n" + "\n";
            var not = "Not: Doğru sonuçlar elde edebilmek için sizden istenen verileri girerken;" + "\n" + "    a- Sadece sayısal karakterler girin." + "\n" + "    b- Veri alanlarını eksiksiz doldurun." + "\n" + "\n" +
                              " Sonuçları görmek için Hesapla butonuna basın." + "\n" + " Girilen verileri temizlemek için Delete butonuna basın.";
            //alert pop up
            DisplayAlert("ℹ️ Yardım", info1 + info2 + not, "OK");
        }
    }
}
