/*
 * Converts a typed length between eight units chosen with two pickers, pickerBirim1 for the source
 * and pickerBirim2 for the target. Both pickers' indices 0 to 7 are read in the unit order of the
 * table in pickerDurum, so the picker items must stay in that order. pickerDurum looks up the
 * factor for the selected pair and HesaplaClick multiplies the parsed input by it; pickerChanged
 * clears the result and mirrors the selected items into the unit labels, and btnBirimleriDegistir
 * swaps the two selections.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Teknik_Terimler
{
    public partial class UzunlukBirimleri : ContentPage
    {
        public UzunlukBirimleri()
        {
            InitializeComponent();
            // Defaults are inch (row 3) to centimeter (column 0) in the table's order, a factor of
            // 2.54.
            pickerBirim1.SelectedIndex = 3;
            pickerBirim2.SelectedIndex = 0;
        }

        void pickerChanged(object sender, EventArgs e)
        {
           txtSonuç.Text = "";
           // Convert.ToString turns a null SelectedItem, as with no selection, into an empty
           // string instead of throwing.
           txtBirim1.Text = Convert.ToString(pickerBirim1.SelectedItem);
           txtBirim2.Text = Convert.ToString(pickerBirim2.SelectedItem);
        }

        decimal pickerDurum()
        {
            // Stays 0 if the source index falls outside 0 to 7, such as -1 with nothing selected,
            // so the calculation then shows zero.
            decimal sonuç = 0;

            //                  CENTIMETER, METER,   KILOMETER,  INCH,     YARD,         MILES,             NAUTICAL,        FEET,
            decimal[] dizi1 = { 1,          .01m,    .00001m,    .3937m,   .010936133m,  .00000621371192m,  .0000054m,       .032808m };   //centimeter
            decimal[] dizi2 = { 100,        1,       .001m,      39.37m,   1.0936133m,   .000621371192m,    .00054m,         3.2808m };    //meter
            decimal[] dizi3 = { 100000,     1000,    1,          39370,    1093.6133m,   .621371192m,       .54m,            3280.8m };    //kilometer
            decimal[] dizi4 = { 2.54m,      .0254m,  .0000254m,  1,        .0277777778m, .0000157828283m,   .0000137149028m, .08333m };    //inch
            decimal[] dizi5 = { 91.44m,     .9144m,  .0009144m,  36,       1,            .000568182m,       .000493737m,     3 };          //yard
            decimal[] dizi6 = { 160934.4m,  1609.344m, 1.609344m, 63360,   1760,         1,                 .868976m,        5280 };       //miles
            decimal[] dizi7 = { 185200,     1852,    1.852m,     72913.4m, 2025.37m,     1.15078m,          1,               6076.12m };   //Deniz Mili(Nauticalmiles)
            decimal[] dizi8 = { 30.48m,     .3048m,  .0003048m,  12,       .3333333333m,       .000189394m,       .000164579m,     1 };          //feet

            // The source index picks the row and the target index the column; each entry is how
            // many target units make one source unit, so the diagonal is 1, and yard to feet (row
            // 4, column 7) gives 3. A target index outside 0 to 7 throws IndexOutOfRangeException,
            // which HesaplaClick catches.
            switch (pickerBirim1.SelectedIndex)
            {
                case 0:
                    sonuç = dizi1[pickerBirim2.SelectedIndex];
                    break;
                case 1:
                    sonuç = dizi2[pickerBirim2.SelectedIndex];
                    break;
                case 2:
                    sonuç = dizi3[pickerBirim2.SelectedIndex];
                    break;
                case 3:
                    sonuç = dizi4[pickerBirim2.SelectedIndex];
                    break;
                case 4:
                    sonuç = dizi5[pickerBirim2.SelectedIndex];
                    break;
                case 5:
                    sonuç = dizi6[pickerBirim2.SelectedIndex];
                    break;
                case 6:
                    sonuç = dizi7[pickerBirim2.SelectedIndex];
                    break;
                case 7:
                    sonuç = dizi8[pickerBirim2.SelectedIndex];
                    break;
            }
            return sonuç;
        }

        // hesaplam fonk.
        void HesaplaClick(object sender, EventArgs e) 
        {
            // Only an empty or never-typed field is rejected here; whitespace or bad text is left
            // to Convert.ToDecimal, which throws into the catch.
            if (!string.IsNullOrEmpty(txtInput.Text))
            {
                try
                {
                    // The lookup runs inside the try so a bad target index ends in the same alert
                    // as bad input.
                    decimal dönüşümsabiti = pickerDurum();
                    // Convert.ToDecimal parses with the current culture, so the decimal separator
                    // follows the device settings.
                    decimal sayı = Convert.ToDecimal(txtInput.Text);             
                    // The product is not rounded and keeps the decimal's combined scale: 10 inch
                    // gives 10 × 2.54 = 25.40, shown as 25.40 with the culture's separator.
                    txtSonuç.Text = Convert.ToString(sayı * dönüşümsabiti); 
                }
                catch
                {
                    DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin.\n2- Veri alanlarını eksiksiz doldurun.", "OK"); 
                }
            }
            else
            {
                DisplayAlert("⚠️ Hata!!!", "1- Sadece sayısal karakterler girin.\n2- Veri alanlarını eksiksiz doldurun.", "OK"); 
            }
        }
        // butona basıldığında seçili birimleri yer değiştirme fonk.
        void btnBirimleriDegistir(object sender, EventArgs e) 
        {
            // Both old indices are read before either picker is changed, since setting
            // pickerBirim1 first would otherwise lose its value.
            int yeniBirim1 = pickerBirim1.SelectedIndex;
            int yeniBirim2 = pickerBirim2.SelectedIndex;
            pickerBirim1.SelectedIndex = yeniBirim2;
            pickerBirim2.SelectedIndex = yeniBirim1;
        }

        void HesaplaPressed(object sender, EventArgs e) 
        {
            // Press feedback: half opacity and a margin grown from 5 to 8 draw the image smaller;
            // HesaplaReleased restores both values.
            hesaplaImage.Opacity = 0.5;
            hesaplaImage.Margin = new Thickness(8);
        }
        void HesaplaReleased(object sender, EventArgs e) 
        {
            hesaplaImage.Opacity = 1;
            hesaplaImage.Margin = new Thickness(5);
        }

        // sıfırlama fonk.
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
            // The info image uses margins 18 and 15 instead of 8 and 5.
            infoImage.Opacity = 0.5;
            infoImage.Margin = new Thickness(18);
        }
        void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = new Thickness(15);
        }

        // sıfırlama fonk
        void SıfırlaClick(object sender, EventArgs e) 
        {
            // Only the input and result text are cleared; the picker selections stay as they are.
            txtInput.Focus();
            txtInput.Text = "";
            txtSonuç.Text = "";
        }

        void infoClick(object sender, EventArgs e)
        {
            string opsiyon1 = "1- Yukarıdaki açılır menülerden; hesaplama yapmak istediğiniz birimi ve çeviri yapmak istediğiniz birimi seçin.\n\n";
            string opsiyon2 = "2- 🔁 butonuna basarak seçili birimleri yer değiştirebilirsiniz.\n\n";
            string note = "Not: Doğru sonuçlar elde edebilmek için sizden istenen verileri girerken;\n    a- Sadece sayısal karakterler girin.\n    b- Veri alanlarını eksiksiz doldurun.\n\n Sonuçları görmek için Hesapla butonuna basın.\n Girilen verileri temizlemek için Delete butonuna basın.";

            DisplayAlert("ℹ️ Yardım", opsiyon1 + opsiyon2 + note, "OK");            
        }
    }
}
