/*
 * Computes fuel figures from up to three numeric entries in one of three modes chosen by
 * pickerBirim1, with pickerBirim2 choosing a sub-variant. pickerChanged clears the entries through
 * sıfırla, relabels the inputs, and shows or hides the second result and the second unit frame.
 * HesaplaClick then maps the two picker indices to a state and writes one or two results with two
 * decimals. Mode 1 pins the first input to a read-only 100, and both pickerChanged and sıfırla
 * restore that value. Press and release handlers dim and shrink the three image buttons while they
 * are held.
 */
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class AkaryakıtTüketimi : ContentPage
    {
        public AkaryakıtTüketimi()
        {
            InitializeComponent();
            // The first selections are queued to run on the main thread after construction
            // returns, so the page opens in mode 1 with the second picker on its first entry.
            Device.BeginInvokeOnMainThread(() =>
            {
                pickerBirim1.SelectedIndex = 1;
                pickerBirim2.SelectedIndex = 0;
            });
        }
        private void pickerChanged(object sender, EventArgs e)
        {
            // Clearing first means every picker change starts from empty inputs. sıfırla reads
            // pickerBirim1, which already holds the new selection, so switching into mode 1 gets
            // its 100 back.
            sıfırla();
            if (pickerBirim1.SelectedIndex == 0)
            {
                txtAçıklama1.Text = "Gidilen mesafe :";
                txtAçıklama2.Text = "Alınan yakıt :";
                txtAçıklama5.Text = "Ort. tüketim 100Km/L :";
                txtAçıklama4.Text = "1 Km/Ücret :";
                txtBirim1.Text = "KM";
                frmBirim2.IsVisible = true;
                txtSonuc2.IsVisible = true;
                txtInput1.IsReadOnly = false;

            }
            else if (pickerBirim1.SelectedIndex == 1)
            {
                txtAçıklama1.Text = "Periyod :";
                txtAçıklama2.Text = "Ort. yakıt tüketimi" + "\n" + "100Km/L:";
                txtAçıklama5.Text = "";
                txtAçıklama4.Text = "1 Km/Ücret :";
                txtBirim1.Text = "KM";
                frmBirim2.IsVisible = false;
                txtSonuc2.IsVisible = false;
                // States 3 and 4 never use value1, but HesaplaClick still parses it before
                // choosing a state. The fixed 100 keeps that parse from throwing.
                txtInput1.Text = "100";
                txtInput1.IsReadOnly = true;

            }
            else if (pickerBirim1.SelectedIndex == 2)
            {
                txtAçıklama1.Text = "Gidilecek mesafe :";
                txtAçıklama4.Text = "Yolculuk yakıt masrafı :";
                txtBirim1.Text = "KM";
                frmBirim2.IsVisible = true;
                txtInput1.IsReadOnly = false;
                // The second picker changes the labels only in mode 2. Index 0 expects consumption
                // per 100 km and hides the second result; otherwise the second input is read as a
                // per-km cost and the second result is shown.
                if (pickerBirim2.SelectedIndex == 0)
                {
                    txtAçıklama2.Text = "Ort. yakıt tüketimi" + "\n" + "100Km/L:";
                    txtSonuc2.IsVisible = false;
                    txtAçıklama5.Text = "";
                }
                else
                {
                    txtAçıklama2.Text = "Ort. yakıt tüketimi" + "\n" + "1 Km/Ücret:";
                    txtAçıklama5.Text = "Ort. tüketim 100Km/L :";
                    txtSonuc2.IsVisible = true;
                }
            }
        }

        //hesaplabuttonu
        private void HesaplaClick(object sender, EventArgs e)
        { 
            // Scales per-unit ratios to per-100 figures and back again.
            int carpan = 100;
            try
            {
                int state = 0;
                // The first two inputs must parse, so empty or non-numeric text throws and drops
                // into the catch. The third input is optional: if it does not parse, value3 is
                // null, every formula using it yields null, and String.Format shows an empty
                // result instead of failing.
                decimal value1 = Convert.ToDecimal(txtInput1.Text);
                decimal value2 = Convert.ToDecimal(txtInput2.Text);
                decimal? value3 = decimal.TryParse(txtInput3.Text, out decimal value33) ? value33 : default(decimal?);
                // Each picker pair maps to one state, 1 to 6; mode 1 hides the second picker, so
                // states 3 and 4 compute the same.
                if (pickerBirim1.SelectedIndex == 0 && pickerBirim2.SelectedIndex == 0)
                {
                    state = 1;
                }
                if (pickerBirim1.SelectedIndex == 0 && pickerBirim2.SelectedIndex == 1)
                {
                    state = 2;
                }
                if (pickerBirim1.SelectedIndex == 1 && pickerBirim2.SelectedIndex == 0)
                {
                    state = 3;
                }
                if (pickerBirim1.SelectedIndex == 1 && pickerBirim2.SelectedIndex == 1)
                {
                    state = 4;
                }
                if (pickerBirim1.SelectedIndex == 2 && pickerBirim2.SelectedIndex == 0)
                {
                    state = 5;
                }
                if (pickerBirim1.SelectedIndex == 2 && pickerBirim2.SelectedIndex == 1)
                {
                    state = 6;
                }
                // If either picker holds an index outside the mapped pairs, state stays 0, no case
                // matches, and the results keep their old text. A zero value1, or a zero value3
                // where it divides, throws DivideByZeroException and ends in the alert.
                switch (state)
                {
                    case 1:
                        // With value1 500, value2 35 and value3 40, this gives 35 / 500 * 100 =
                        // 7.00, and the line below gives 40 * 35 / 500 = 2.80.
                        txtSonuc2.Text = String.Format("{0:N2}", (((value2 / value1) * carpan)));
                        txtSonuc1.Text = String.Format("{0:N2}", (((value3 * value2) / value1)));
                        break;
                    case 2:
                        txtSonuc2.Text = String.Format("{0:N2}", ((((value2 / value3) / value1) * carpan)));
                        txtSonuc1.Text = String.Format("{0:N2}", ((value2 / value1)));
                        break;
                    case 3:
                    case 4:
                        // With value2 6.5 and value3 40, this gives 6.5 * 40 / 100 = 2.60.
                        txtSonuc1.Text = String.Format("{0:N2}", (((value2 * value3) / carpan)));
                        break;
                    case 5:
                        // With the same 6.5 and 40 and a value1 of 300, this gives 260 * 3 =
                        // 780.00.
                        txtSonuc1.Text = String.Format("{0:N2}", (((value2 * value3) * (value1 / carpan))));
                        break;
                    case 6:
                        // The first result is the distance times the per-km figure. The second
                        // divides value2 by value3 and scales the result by 100.
                        txtSonuc1.Text = String.Format("{0:N2}", ((value1 * value2)));
                        txtSonuc2.Text = String.Format("{0:N2}", ((((value2 / value3) * carpan))));
                        break;
                }

            }
            catch
            {

                // DisplayAlert is not awaited, so the handler returns while the alert is still
                // open.
                DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin." + "\n" + "2- Veri alanlarını eksiksiz doldurun.", "OK");
            }

        }
        //Hesapla butonunun tıklanma animasyonu
        private void HesaplaPressed(object sender, EventArgs e)
        {
            // Halving the opacity and widening the margin by 3 makes the image look pressed.
            // HesaplaReleased puts both back to 1 and 5.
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
            // Same pressed look, but based on this image's larger resting margin of 15.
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
            sıfırla();
        }
        /// <summary>
        /// Shared by the reset button and pickerChanged. Results go back to "0" rather than empty
        /// text. In mode 1 the read-only first input is refilled with 100 so the next calculation
        /// can still parse it.
        /// </summary>
        private void sıfırla()
        {
            txtInput1.Focus();
            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3.Text = "";
            txtSonuc1.Text = "0";
            txtSonuc2.Text = "0";
            if (pickerBirim1.SelectedIndex == 1)
            {
                txtInput1.Text = "100";
            }
        }

        private void infoClick(object sender, EventArgs e)
        {
            // The three mode descriptions and the note are joined in picker order and shown in a
            // single alert.
            var info1 = "1- Alınan yakıt miktarı ve gidilen mesafeye göre hesapla; Klasik bir yöntemdir." +
                " Depo doldurulduktan sonra gidilen mesafe ve deponun tekrar doldurulurken ne kadar yakıt aldığı gibi veriler girilerek Ortalama yakıt tüketimi(100Km/L) ve Km başına yakıt ücretini hesaplayabiliriz." + "\n" + "\n";

            var info2 = "2- Ortalama yakıt tüketimine göre hesapla; Araç yol bilgisayarından aldığımız veriye göre(genelde 100Km/L formatında olur) Km başına yakıt ücretini hesaplayabiliriz." + "\n" + "\n";
            var info3 = "3- Gidilecek mesafeye göre yakıt masrafı hesapla; Yapacağımız yolculuk öncesi yaklaşık olarak, yakıt için ne kadar harcayacağımızı hesaplayabiliriz." + "\n" + "\n";
            var not = "Not: Doğru sonuçlar elde edebilmek için sizden istenen verileri girerken;" + "\n" + "    a- Sadece sayısal karakterler girin." + "\n" + "    b- Veri alanlarını eksiksiz doldurun." + "\n" + "\n" +
                              " Sonuçları görmek için Hesapla butonuna basın." + "\n" + " Girilen verileri temizlemek için Delete butonuna basın.";
            //alert pop up
            DisplayAlert("ℹ️ Yardım", info1 + info2 + info3 + not, "OK");
        }
    }
}
