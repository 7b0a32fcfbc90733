/*
 * Converts between analog signal values and sensor readings by linear scaling across a
 * user-entered Min/Max range. The picker index selects one of six cases (0 to 5): 4–20 mA to
 * sensor, sensor to 4–20 mA, 0–20 mA either way, and 0–10 V either way. change relabels the fields
 * and resets the entries whenever the mode changes, and the reset button clears the entries the
 * same way. HesaplaClick reads three entries, checks the range, applies the formula for the
 * selected case and writes the result to txtInput4. The focus handlers keep the Min field from
 * being left empty.
 */
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class Analog : ContentPage
    {
        public Analog()
        {
            InitializeComponent();

            // Queued on the main thread, so it runs after the constructor returns. It selects case
            // 0 and then calls change, so the labels and fields match the first mode from the
            // start.
            Device.BeginInvokeOnMainThread(() =>
            {
                pickerBirim1.SelectedIndex = 0; // Varsayılan olarak birinci arayüzü seç
                change();// Arayüzü başlangıçta ayarla
            });
        }

        private void pickerBirim1Changed(object sender, EventArgs e)
        {
            change();
        }
        /// <summary>
        /// Resets the four entries to the same values SıfırlaClick uses, then sets the two
        /// captions. Cases 0/2 and 1/3 share captions and differ only in the formula HesaplaClick
        /// applies. An index outside 0–5, such as -1, leaves the captions as they were.
        /// </summary>
        private void change()
        {
            txtInput1.Text = "";
            txtInput2.Text = "0";
            txtInput3.Text = "";
            txtInput4.Text = "0";

            switch (pickerBirim1.SelectedIndex)
            {
                case 0:
                    txtBirim1.Text = "mA ölçüm";
                    txtBirim4.Text = "Sensör Değer";
                    break;
                case 1:
                    txtBirim1.Text = "Sensör Değer";
                    txtBirim4.Text = "mA Değer";
                    break;
                case 2:
                    txtBirim1.Text = "mA ölçüm";
                    txtBirim4.Text = "Sensör Değer";
                    break;
                case 3:
                    txtBirim1.Text = "Sensör Değer";
                    txtBirim4.Text = "mA Değer";
                    break;
                case 4:
                    txtBirim1.Text = "Voltaj ölçüm";
                    txtBirim4.Text = "Sensör Değer";
                    break;
                case 5:
                    txtBirim1.Text = "Sensör Değer";
                    txtBirim4.Text = "Voltaj Değer";
                    break;
            }
        }

        private void HesaplaClick(object sender, EventArgs e)
        {

            try
            {
                // Convert.ToDecimal parses with the current culture. Empty or non-numeric text
                // throws, and the catch below turns that into one input-error alert.
                decimal Secilen = Convert.ToDecimal(txtInput1.Text);
                decimal MinRange = Convert.ToDecimal(txtInput2.Text);
                decimal MaxRange = Convert.ToDecimal(txtInput3.Text);

                decimal Sonuc;
                // Aralik is the sensor span. Rejecting zero keeps cases 1, 3 and 5 from dividing
                // by zero, and rejecting Min > Max keeps the scale direction positive.
                decimal Aralik = MaxRange - MinRange;
                // Nothing is computed after this alert, so no result or second alert follows.
                if (Aralik == 0 || MinRange > MaxRange)
                {
                    this.DisplayAlert("⚠️ Hatalı Giriş", "1- 'Min Range' 'Max Range'den büyük değer girilmiş olabilir.\n2- Min Range ve Max Range aynı değer girilmiş olabilir.", "OK");
                    return;
                }

                switch (pickerBirim1.SelectedIndex)
                {
                    case 0:
                        // Maps 4 mA to MinRange and 20 mA to MaxRange over a 16 mA span. For Min
                        // 0, Max 100 and 12 mA: 100/16 = 6.25, times (12 − 4) = 50, plus 0 gives
                        // 50.
                        Sonuc = (((Aralik / 16) * (Secilen - 4)) + MinRange);
                        txtInput4.Text = Convert.ToString(Sonuc);

                        // The result is already written before this check, so an out-of-range
                        // input still shows an extrapolated value with a warning. DisplayAlert is
                        // not awaited, so the method returns at once.
                        if (Secilen > 20 || Secilen < 4)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Amper değerinin 4 ile 20 arasında olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;

                    case 1:
                        // Inverse of case 0. For Min 0, Max 100 and reading 50: 16/100 = 0.16,
                        // times 50 = 8, plus 4 gives 12.
                        Sonuc = (16 / Aralik) * (Secilen - MinRange) + 4;
                        txtInput4.Text = Convert.ToString(Sonuc);

                        if (Secilen > MaxRange || Secilen < MinRange)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Sensör değerinin 'Max Range' ile 'Min Range' arasında bir değer olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;

                    case 2:
                        // Maps 0 mA to MinRange and 20 mA to MaxRange. For Min 0, Max 100 and 10
                        // mA: 100/20 = 5, times 10 = 50.
                        Sonuc = ((Aralik / 20) * Secilen) + MinRange;
                        txtInput4.Text = Convert.ToString(Sonuc);

                        if (Secilen > 20 || Secilen < 0)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Amper değerinin 0 ile 20 arasında olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;

                    case 3:
                        // Inverse of case 2. It has no offset because the output scale starts at
                        // 0. A reading of 50 on 0–100 gives 0.2 × 50 = 10.
                        Sonuc = (20 / Aralik) * (Secilen - MinRange);
                        txtInput4.Text = Convert.ToString(Sonuc);

                        if (Secilen > MaxRange || Secilen < MinRange)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Sensör değerinin 'Max Range' ile 'Min Range' arasında bir değer olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;

                    case 4:
                        // Maps 0 V to MinRange and 10 V to MaxRange. On 0–100, 5 V gives 10 × 5 =
                        // 50.
                        Sonuc = ((Aralik / 10) * Secilen) + MinRange;
                        txtInput4.Text = Convert.ToString(Sonuc);

                        if (Secilen > 10 || Secilen < 0)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Voltaj değerinin 0 ile 10 arasında olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;

                    case 5:
                        // Inverse of case 4. A reading of 50 on 0–100 gives 0.1 × 50 = 5.
                        Sonuc = (10 / Aralik) * (Secilen - MinRange);
                        txtInput4.Text = Convert.ToString(Sonuc);

                        if (Secilen > MaxRange || Secilen < MinRange)
                        {
                            this.DisplayAlert("⚠️ Uyarı!", "Sensör değerinin 'Max Range' ile 'Min Range' arasında bir değer olması beklenir.\nSonuç yanıltıcı olabilir.", "OK");
                        }
                        break;
                }
            }
            catch
            {
                // Any exception from the try block lands here, conversion failures included. When
                // that happens, no result and no mode-specific warning is shown.
                this.DisplayAlert("⚠️ Hatalı Giriş!", "1-Veri alanları boş bırakılmış olabilir.\n2-Girilen verilerde sayısal olmayan karakterler olabilir.", "OK");
            }
        }

        //Hesapla button animasyon-------------
        private void HesaplaPressed(object sender, EventArgs e)
        {
            // Dims the image and enlarges its margin from 5 to 8 while the button is held.
            // HesaplaReleased restores 1 and 5, so the two handlers must stay in step.
            hesaplaImage.Opacity = 0.5;
            hesaplaImage.Margin = 8;
        }
        private void HesaplaReleased(object sender, EventArgs e)
        {
            hesaplaImage.Opacity = 1;
            hesaplaImage.Margin = 5;
        }
        //----------------------------

        //Sıfırla butonu animasyon -------------
        private void SıfırlaPressed(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 0.5;
            sıfırlaImage.Margin = 8;
        }
        private void SıfırlaReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = 5;
        }
        //----------------------------

        //Info buton animasyon -------------
        private void infoPressed(object sender, EventArgs e)
        {
            // Uses the same pattern as the other buttons, but with margins 15 and 18.
            infoImage.Opacity = 0.5;
            infoImage.Margin = 18;
        }
        private void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = 15;
        }
        //----------------------------

        //Sıfırla Butonu işlemi-------------
        private void SıfırlaClick(object sender, EventArgs e)
        {
            // Resets to the same values as change: MinRange returns to "0" and the result to "0".
            txtInput1.Focus();
            txtInput1.Text = "";
            txtInput2.Text = "0";
            txtInput3.Text = "";
            txtInput4.Text = "0";
        }

        //Butonu--------------
        private void infoClick(object sender, EventArgs e)
        {
            this.DisplayAlert("ℹ️ Yardım", "1- Yukarıdaki hesaplama yöntemlerinden birini seçin.\n    Ör: '4-20>Sensör' Sizin vereceğiniz amper değerine göre Sensör değeri hesaplar.\n \n2- Açılan menüde ilgili veri alanlarını doldurun.\n    a- Sadece sayısal karakterler girin.\n    b- Veri alanlarını eksiksiz doldurun.\n    c- 'Min Range' için genel kullanım '0' dır. Farklı bir standart kullanıyorsanız değiştirmeyi unutmayın.\n \n3- Hesapla butonuna basın.\n \n4- Girdiğiniz verileri temizlemek için 'Sıfırla' butonuna basabilirsiniz.", "OK");
        }

        //Text Entry ----------------------- 
        private void txtInput2Focus(object sender, EventArgs e) //Focus alanı
        {
            // Clearing the field on focus lets typing replace the default, even when the field
            // held a user-entered value.
            txtInput2.Text = "";
        }
        private void txtInput2Unfocus(object sender, EventArgs e) //Unfocus alanı
        {
            // Restoring "0" when the field is left empty gives MinRange a parseable value in
            // HesaplaClick.
            if (txtInput2.Text == "")
            {
                txtInput2.Text = "0"; // Metin kutucuğu boş ise varsayılan bir değer ata
            }
        }
        //-------------------------------
    }
}
