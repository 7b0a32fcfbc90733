/*
 * Runs an electrical calculator page that works out one of power, current, voltage or power factor
 * from the other values entered, in DC mode or in two AC modes set by two switches. No field
 * stores which quantity is selected. The active button is the one whose text colour is Beige, and
 * hangiButon reads those colours back and combines them with the switch states into a code string
 * from "1" to "11". gorselDurum uses that code to show, hide and relabel the entry and result
 * boxes, and HesaplaClick uses the same code to choose the formula. The button click handlers
 * recolour first, then call gorselDurum, then clear every box.
 */
using System;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class EnerjiIhtiyac : ContentPage
    {
        /// <summary>
        /// The layout updates are queued on the main thread after InitializeComponent, so the named
        /// controls already exist. btnGücAktif marks power as selected before the last gorselDurum
        /// call, which is what lets hangiButon find a Beige button and lay out the first screen.
        /// </summary>
        public EnerjiIhtiyac()
        {
            InitializeComponent();

            Device.BeginInvokeOnMainThread(() =>
            {
                // gecisAcDc runs first so that the factor button and the LN/RST switch match the
                // AC/DC switch before any selection is made.
                gecisAcDc();
                btnGücAktif();
                gorselDurum();
            });
        }

        /// <summary>
        /// Toggling AC/DC moves between codes 1–3 and codes 4–11, so the enable state and layout
        /// are redone before the fields are cleared.
        /// </summary>
        void secimAcDc(object sender, EventArgs e)
        {
            gecisAcDc();
            // The third field changes from result to power factor, so nothing typed or shown under
            // the other current is read.
            SıfırlaClick(sender, e);
        }

        /// <summary>
        /// Changing LN/RST only swaps codes 4–7 for 8–11 or back. The layout is redone, but unlike
        /// secimAcDc the typed values are kept.
        /// </summary>
        void secimLnRst(object sender, EventArgs e)
        {
            gecisLnRst();
        }

        /// <summary>
        /// gorselDurum is called before the enable state changes. In DC, hangiButon's call to
        /// btnFaktorAktif moves a factor selection over to the power button, so the factor button
        /// is no longer the active one by the time it is disabled.
        /// </summary>
        void gecisAcDc()
        {
            //sisuation de gorsel degisikligi yapiyorum...
            gorselDurum();

            // Off means DC. The DC formulas take no power factor, so the factor button and the
            // LN/RST switch are faded to 0.3 opacity and disabled.
            if (swcAcDc.IsToggled == false)
            {
                btnFaktör.IsEnabled = false;
                lblLN.Opacity = 0.3;
                lblRST.Opacity = 0.3;
                swcLnRst.Opacity = 0.3;

                swcLnRst.IsEnabled = false;
            }
            else
            {
                btnFaktör.IsEnabled = true;
                lblLN.Opacity = 1;
                lblRST.Opacity = 1;
                swcLnRst.Opacity = 1;
                swcLnRst.IsEnabled = true;
            }
        }
        void gecisLnRst()
        {
            gorselDurum();
        }

        /// <summary>
        /// Sets visibility, read-only state and unit labels for the current code. Codes 1–3 use the
        /// third box as a read-only result. Codes 4–11 use it as an input and show the four result
        /// rows below.
        /// </summary>
        void gorselDurum()
        {
            var secim = hangiButon();

            // Any code other than "0", including the empty code, reopens the three inputs and
            // their unit labels. An empty code runs only this block, so the boxes are not
            // relabelled.
            if (secim != "0")
            {
                txtInput1.IsReadOnly = false;
                txtInput2.IsReadOnly = false;
                txtInput3Sonuc.IsReadOnly = false;

                frmInput1.IsVisible = true;
                frmInput2.IsVisible = true;
                frmInput3Sonuc.IsVisible = true;
                txtYanBirim1.IsVisible = true;
                txtYanBirim2.IsVisible = true;
                txtYanBirim3.IsVisible = true;
            }

            // In DC the result is written back into the third box, so that box is made read-only
            // with a result placeholder and a green border, and the lower result rows are hidden.
            if (secim == "1" || secim == "2" || secim == "3")
            {
                frmSonuc1.IsVisible = false;
                frmSonuc2.IsVisible = false;
                frmSonuc3.IsVisible = false;
                frmSonuc4.IsVisible = false;
                txtAltBirim1.IsVisible = false;
                txtAltBirim2.IsVisible = false;
                txtAltBirim3.IsVisible = false;
                txtAltBirim4.IsVisible = false;

                txtInput3Sonuc.IsReadOnly = true;
                txtInput3Sonuc.Placeholder = "sonuç";
                frmInput3Sonuc.BorderColor = Color.MediumSpringGreen;
            }

            // In AC the third box becomes an input again and the four result rows and their labels
            // are shown.
            if (secim == "4"|| secim == "5"|| secim == "6"|| secim == "7"|| secim == "8"|| secim == "9"|| secim == "10"|| secim == "11")
            {
                frmSonuc1.IsVisible = true;
                frmSonuc2.IsVisible = true;
                frmSonuc3.IsVisible = true;
                frmSonuc4.IsVisible = true;
                txtAltBirim1.IsVisible = true;
                txtAltBirim2.IsVisible = true;
                txtAltBirim3.IsVisible = true;
                txtAltBirim4.IsVisible = true;

                txtInput3Sonuc.IsReadOnly = false;
                txtInput3Sonuc.Placeholder = "input";
                frmInput3Sonuc.BorderColor = Color.Black;
            }

            switch (secim)
            {
                // Puts every button back to unselected colours and hides the entry rows, unit
                // labels and result boxes.
                case "0":
                    btnGüc.BackgroundColor = Color.LightSkyBlue;
                    btnGüc.TextColor = Color.Black;
                    btnAmper.BackgroundColor = Color.LightSkyBlue;
                    btnAmper.TextColor = Color.Black;
                    btnVolt.BackgroundColor = Color.LightSkyBlue;
                    btnVolt.TextColor = Color.Black;
                    btnFaktör.BackgroundColor = Color.LightSkyBlue;
                    btnFaktör.TextColor = Color.Black;

                    frmInput1.IsVisible = false;
                    frmInput2.IsVisible = false;
                    frmInput3Sonuc.IsVisible = false;
                    txtYanBirim1.IsVisible = false;
                    txtYanBirim2.IsVisible = false;
                    txtYanBirim3.IsVisible = false;

                    frmSonuc1.IsVisible = false;
                    txtSonuc2.IsVisible = false;
                    txtSonuc3.IsVisible = false;
                    txtSonuc4.IsVisible = false;

                    txtAltBirim1.IsVisible = false;
                    txtAltBirim2.IsVisible = false;
                    txtAltBirim3.IsVisible = false;
                    txtAltBirim4.IsVisible = false;
                    break;

                case "1":
                    // The labels follow the order in which HesaplaClick reads the boxes. For code
                    // 1, the first input times the second gives watts in the third box.
                    txtYanBirim1.Text = ": Volt (V)";
                    txtYanBirim2.Text = ": Akım (A)";
                    txtYanBirim3.Text = ": Güç (W)";
                    break;

                case "2":
                    txtYanBirim1.Text = ": Güç (W)";
                    txtYanBirim2.Text = ": Volt (V)";
                    txtYanBirim3.Text = ": Akım (A)";
                    break;

                case "3":
                    txtYanBirim1.Text = ": Güç (W)";
                    txtYanBirim2.Text = ": Akım (A)";
                    txtYanBirim3.Text = ": Volt (V)";
                    break;

                //LN hesaplama
                case "4":
                    // Only the first two result labels change per code. txtAltBirim3 and
                    // txtAltBirim4 keep the text they already have.
                    txtYanBirim1.Text = ": Volt (V)";
                    txtYanBirim2.Text = ": Akım (A)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Aktif Güç (W)";
                    txtAltBirim2.Text = "Aktif Güç (KW)";
                    break;

                case "5":
                    txtYanBirim1.Text = ": Güç (W)";
                    txtYanBirim2.Text = ": Volt (V)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Akım (A)";
                    txtAltBirim2.Text = "Aktif Güç (KW)";
                    break;

                case "6":
                    txtYanBirim1.Text = ": Güç (W)";
                    txtYanBirim2.Text = ": Akım (A)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Volt (V)";
                    txtAltBirim2.Text = "Aktif Güç (KW)";
                    break;

                // Here the power factor is the output and voltage moves into the third box, which
                // is why HesaplaClick skips the 0–1 check for code 7.
                case "7":
                    txtYanBirim1.Text = ": Güç (W)";
                    txtYanBirim2.Text = ": Akım (A)";
                    txtYanBirim3.Text = ": Volt (V)";
                    txtAltBirim1.Text = "Güç faktörü (Cosφ)";
                    txtAltBirim2.Text = "Aktif Güç (KW)";
                    break;

                case "8":
                    // Codes 8–11 mirror codes 4–7, using average voltage, average current and
                    // total power.
                    txtYanBirim1.Text = ": Ortalama Volt (V)";
                    txtYanBirim2.Text = ": Ortalama Akım (A)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Toplam Güç (W)";
                    txtAltBirim2.Text = "Toplam Aktif Güç (KW)";
                    break;

                case "9":
                    txtYanBirim1.Text = ": Toplam Güç (W)";
                    txtYanBirim2.Text = ": Ortalama Volt (V)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Ortalama Akım (A)";
                    txtAltBirim2.Text = "Toplam Aktif Güç (KW)";
                    break;

                case "10":
                    txtYanBirim1.Text = ": Toplam Güç (W)";
                    txtYanBirim2.Text = ": Ortalama Akım (A)";
                    txtYanBirim3.Text = ": Güç faktörü (Cosφ)";
                    txtAltBirim1.Text = "Ortalama Volt (V)";
                    txtAltBirim2.Text = "Toplam Aktif Güç (KW)";
                    break;

                case "11":
                    txtYanBirim1.Text = ": Toplam Güç (W)";
                    txtYanBirim2.Text = ": Ortalama Akım (A)";
                    txtYanBirim3.Text = ": Ortalama Volt (V)";
                    txtAltBirim1.Text = "Güç faktörü (Cosφ)";
                    txtAltBirim2.Text = "Toplam Aktif Güç (KW)";
                    break;
            }
        }
        /// <summary>
        /// Each button handler recolours first so that gorselDurum, through hangiButon, sees the
        /// new selection. It then clears every box, because the same box holds a different quantity
        /// in each layout.
        /// </summary>
        void BtnGücClick(object sender, EventArgs e)
        {
            btnGücAktif();
            gorselDurum();

            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3Sonuc.Text = "";

            txtSonuc1.Text = "";
            txtSonuc2.Text = "";
            txtSonuc3.Text = "";
            txtSonuc4.Text = "";
        }

        /// <summary>
        /// Marks power as selected by giving its button Beige text, the mark hangiButon looks for.
        /// Returns "1" in DC, "4" in AC with LN/RST off, or "8" with it on. hangiButon calls it
        /// again on every layout update and calculation, so txtInput1 is refocused each time.
        /// </summary>
        string btnGücAktif()
        {
            string secim = "";
            btnGüc.BackgroundColor = Color.SlateBlue;
            btnGüc.TextColor = Color.Beige;

            btnAmper.BackgroundColor = Color.LightSkyBlue;
            btnAmper.TextColor = Color.Black;
            btnVolt.BackgroundColor = Color.LightSkyBlue;
            btnVolt.TextColor = Color.Black;
            btnFaktör.BackgroundColor = Color.LightSkyBlue;
            btnFaktör.TextColor = Color.Black;

            txtInput1.Focus();

            if (swcAcDc.IsToggled == false)
            {
                secim = "1";
            }

            else if (swcLnRst.IsToggled == false)
            {
                secim = "4";
            }
            else
            {
                secim = "8";
            }
            return secim;
        }

        /// <summary>
        /// Same pattern as the power handler: recolour, relayout, then clear.
        /// </summary>
        void BtnAmperClick(object sender, EventArgs e)
        {
            btnAmperAktif();
            gorselDurum();

            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3Sonuc.Text = "";

            txtSonuc1.Text = "";
            txtSonuc2.Text = "";
            txtSonuc3.Text = "";
            txtSonuc4.Text = "";
        }

        /// <summary>
        /// Same pattern as btnGücAktif for current, giving code 2, 5 or 9.
        /// </summary>
        string btnAmperAktif()
        {
            string secim = "";
            btnGüc.BackgroundColor = Color.LightSkyBlue;
            btnGüc.TextColor = Color.Black;

            btnAmper.BackgroundColor = Color.SlateBlue;
            btnAmper.TextColor = Color.Beige;

            btnVolt.BackgroundColor = Color.LightSkyBlue;
            btnVolt.TextColor = Color.Black;

            btnFaktör.BackgroundColor = Color.LightSkyBlue;
            btnFaktör.TextColor = Color.Black;

            txtInput1.Focus();

            if (swcAcDc.IsToggled == false)
            {
                secim = "2";
            }
            else if (swcLnRst.IsToggled == false)
            {
                secim = "5";
            }
            else
            {
                secim = "9";
            }
            return secim;
        }

        void BtnVoltClick(object sender, EventArgs e)
        {
            btnVoltAktif();
            gorselDurum();

            //girilen değerleri siliyoruz.
            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3Sonuc.Text = "";

            txtSonuc1.Text = "";
            txtSonuc2.Text = "";
            txtSonuc3.Text = "";
            txtSonuc4.Text = "";
        }

        /// <summary>
        /// Voltage selection, giving code 3, 6 or 10.
        /// </summary>
        string btnVoltAktif()
        {
            string secim = "";
            btnGüc.BackgroundColor = Color.LightSkyBlue;
            btnGüc.TextColor = Color.Black;
            btnAmper.BackgroundColor = Color.LightSkyBlue;
            btnAmper.TextColor = Color.Black;

            btnVolt.BackgroundColor = Color.SlateBlue;
            btnVolt.TextColor = Color.Beige;

            btnFaktör.BackgroundColor = Color.LightSkyBlue;
            btnFaktör.TextColor = Color.Black;

            txtInput1.Focus();

            if (swcAcDc.IsToggled == false)
            {
                secim = "3";
            }
            else if (swcLnRst.IsToggled == false)
            {
                secim = "6";
            }
            else
            {
                secim = "10";
            }
            return secim;
        }

        void BtnFaktörClick(object sender, EventArgs e)
        {
            btnFaktorAktif();
            gorselDurum();

            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3Sonuc.Text = "";

            txtSonuc1.Text = "";
            txtSonuc2.Text = "";
            txtSonuc3.Text = "";
            txtSonuc4.Text = "";

        }

        /// <summary>
        /// Power factor gives code 7 or 11 in AC. DC has no factor code, so this hands the
        /// selection to btnGücAktif, which turns the power button Beige and this button's text back
        /// to black, and returns "1".
        /// </summary>
        string btnFaktorAktif()
        {
            string secim = "";
            btnGüc.BackgroundColor = Color.LightSkyBlue;
            btnGüc.TextColor = Color.Black;
            btnAmper.BackgroundColor = Color.LightSkyBlue;
            btnAmper.TextColor = Color.Black;
            btnVolt.BackgroundColor = Color.LightSkyBlue;
            btnVolt.TextColor = Color.Black;

            btnFaktör.BackgroundColor = Color.SlateBlue;
            btnFaktör.TextColor = Color.Beige;

            txtInput1.Focus();

            

            if (swcAcDc.IsToggled == false)
            {
                btnGücAktif();
                secim = "1";
            }
            else if (swcLnRst.IsToggled == false)
            {
                secim = "7";
            }
            else
            {
                secim = "11";
            }

            return secim;
        }

        /// <summary>
        /// Recovers the selection from the button text colours, checked in the order power,
        /// current, voltage, factor. It re-runs that button's Aktif method to turn the switch
        /// states into a code. If no button is Beige it returns an empty string, which matches no
        /// calculation case.
        /// </summary>
        string hangiButon()
        {
            string secim="";

            if (btnGüc.TextColor == Color.Beige)
            {
                secim=btnGücAktif();
            }

            else if(btnAmper.TextColor == Color.Beige)
            {
                secim=btnAmperAktif();
            }

            else if (btnVolt.TextColor == Color.Beige)
            {
                secim=btnVoltAktif();
            }

            else if (btnFaktör.TextColor == Color.Beige)
            {
                secim=btnFaktorAktif();
            }
            return secim;
        }

        /// <summary>
        /// Parses the inputs, chooses the formula by hangiButon's code and writes the results. Any
        /// exception from parsing or dividing, such as an empty box, non-numeric text or a zero
        /// divisor, lands in the catch and shows one generic input alert.
        /// </summary>
        void HesaplaClick(object sender, EventArgs e)
        {
            try
            {
                // The first two boxes are parsed before the code is known, so both must be filled
                // in every mode. decimal.Parse and Convert.ToDecimal use the current culture, so
                // the decimal separator must match the device setting, as in the alert's 0,8
                // example.
                decimal input1T = decimal.Parse(txtInput1.Text);
                decimal input2T = decimal.Parse(txtInput2.Text);
                decimal input3T;
                decimal sonuc = 0;

                decimal sonuc1;
                decimal sonuc2;
                double sonuc4;


                // As a side effect, hangiButon also re-applies the button colours and focuses
                // txtInput1.
                var secim = hangiButon();

                switch (secim)
                {
                    case "1":
                        // Example: 12 V and 2 A give 24 W in the third box.
                        sonuc = input1T * input2T;
                        txtInput3Sonuc.Text = Convert.ToString(sonuc);
                        break;

                    case "2":
                        // Power over voltage: 24 W and 12 V give 2 A. A zero second input throws
                        // and reaches the catch.
                        sonuc = input1T / input2T;
                        txtInput3Sonuc.Text = Convert.ToString(sonuc);
                        break;

                    case "3":
                        // Power over current gives volts: 24 W and 2 A give 12 V.
                        sonuc = input1T / input2T;
                        txtInput3Sonuc.Text = Convert.ToString(sonuc);
                        break;

                    case "4":
                        // A value outside 0–1 shows a warning, and break leaves the switch. No
                        // result box is updated, so earlier results stay on screen.
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }

                        // Computes active power V·I·cosφ, its kW value, V·I/1000, and the square
                        // root of the difference of the squares of the last two. Example: 230 V,
                        // 10 A and 0.8 give 1840, 1.84, 2.3 and about 1.38 for the root.
                        sonuc = input1T * input3T * input2T;
                        sonuc1 = sonuc / 1000;
                        sonuc2 = (input1T * input2T) / 1000;
                        // Math.Sqrt works on double, so the decimal difference is converted first.
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        // The root goes to the third box and V·I/1000 to the fourth, which is not
                        // the order in which they were calculated.
                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "5":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }

                        // Current is P/(V·cosφ): 1840 W, 230 V and 0.8 give 10 A. The kW value is
                        // the input power over 1000, and V·I/1000 uses the derived current, giving
                        // 1.84 and 2.3. A factor of 0 passes the range check but divides by zero
                        // and reaches the catch.
                        sonuc = input1T / (input2T * input3T);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (input2T * sonuc) / 1000;
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "6":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }

                        // Voltage is P/(cosφ·I): 1840 W, 10 A and 0.8 give 230 V.
                        sonuc = input1T / (input3T * input2T);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (sonuc * input2T) / 1000;
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "7":
                        // There is no range check here because the factor is the output, P/(I·V):
                        // 1840 W, 10 A and 230 V give 0.8. If P is larger than V·I, the value
                        // under the root is negative, and Math.Sqrt returns NaN, which is shown as
                        // text instead of throwing.
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);

                        sonuc = input1T / (input2T * input3T);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (input2T * input3T) / 1000;
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "8":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }
                        // Same shape as code 4, with 1732M/1000 = 1.732 applied to the current.
                        // The two 1000s in the fourth value scale that factor and convert watts to
                        // kilo units. Example: 400 V, 10 A and 0.8 give 5542.4 W, 5.5424, 6.928
                        // and about 4.157 for the root.
                        sonuc = input1T * input3T * (1732M * input2T / 1000);
                        sonuc1 = sonuc / 1000;
                        sonuc2 = (input1T * input2T * 1732M) / (1000 * 1000);
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "9":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }

                        // Current is P/(cosφ·V·1.732): 5542.4 W, 400 V and 0.8 give 10 A.
                        sonuc = input1T / (input3T * input2T * 1732M / 1000);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (input2T * sonuc * 1732M) / (1000 * 1000);
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "10":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);
                        if (input3T < 0 || input3T > 1)
                        {
                            DisplayAlert("⚠️ Uyarı!!!", "Güç faktörü '0' ile '1' arasında bir değer olması gerekir!  (Ör : 0,8 Cosφ)\nLütfen kontrol edip tekrar deneyin.", "OK");
                            break;
                        }

                        // The expression matches code 9 because the product is symmetric in
                        // current and voltage. Here the second input is current, so 5542.4 W, 10 A
                        // and 0.8 give 400 V.
                        sonuc = input1T / (input3T * input2T * 1732M / 1000);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (input2T * sonuc * 1732M) / (1000 * 1000);
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;

                    case "11":
                        input3T = Convert.ToDecimal(txtInput3Sonuc.Text);

                        // The factor is the output, P/(V·I·1.732), so there is no range check:
                        // 5542.4 W, 10 A and 400 V give 0.8.
                        sonuc = input1T / (input3T * input2T * 1732M / 1000);
                        sonuc1 = input1T / 1000;
                        sonuc2 = (input2T * input3T * 1732M) / (1000 * 1000);
                        sonuc4 = Math.Sqrt(Convert.ToDouble((sonuc2 * sonuc2) - (sonuc1 * sonuc1)));

                        txtSonuc1.Text = Convert.ToString(sonuc);
                        txtSonuc2.Text = Convert.ToString(sonuc1);
                        txtSonuc3.Text = Convert.ToString(sonuc4);
                        txtSonuc4.Text = Convert.ToString(sonuc2);
                        break;
                }
            }

            catch
            {
                // DisplayAlert is not awaited, so the handler returns while the alert is still
                // open.
                DisplayAlert("⚠️ Hatalı Giriş!!!", "1-Veri alanları boş bırakılmış olabilir.\n2-Girilen verilerde sayısal olmayan karakterler olabilir.", "OK");
            }


        }

        /// <summary>
        /// Clears the entries and results without touching the selection or layout. secimAcDc also
        /// calls it after the relayout.
        /// </summary>
        void SıfırlaClick(object sender, EventArgs e)
        {
            txtInput1.Focus();

            txtInput1.Text = "";
            txtInput2.Text = "";
            txtInput3Sonuc.Text = "";

            txtSonuc1.Text = "";
            txtSonuc2.Text = "";
            txtSonuc3.Text = "";
            txtSonuc4.Text = "";
        }

        /// <summary>
        /// The pressed and released handlers give press feedback. A larger margin shrinks the image
        /// and opacity drops to 0.5; the released handler restores margin 5 and full opacity.
        /// </summary>
        void HesaplaPressed(object sender, EventArgs e)
        {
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
        /// <summary>
        /// The info image uses margins 18 and 15 instead of 8 and 5.
        /// </summary>
        void infoPressed(object sender, EventArgs e)
        {
            infoImage.Opacity = 0.5;
            infoImage.Margin = new Thickness(18);
        }
        void infoReleased(object sender, EventArgs e)
        {
            infoImage.Opacity = 1;
            infoImage.Margin = new Thickness(15);
        }
        void SıfırlaReleased(object sender, EventArgs e)
        {
            sıfırlaImage.Opacity = 1;
            sıfırlaImage.Margin = new Thickness(5);
        }

        /// <summary>
        /// Shows the usage steps in a single alert and changes no state.
        /// </summary>
        void infoClick(object sender, EventArgs e)
        {
            DisplayAlert("ℹ️ Yardım", "1- Hesaplamak istediğiniz enerji özelliklerinden birini seçin. Ör:DC\n \n2-Hesaplamak istediğiniz enerji birimini seçin. Ör:Watt(W)\n\n3- Açılan menüde ilgili veri alanlarını doldurun.\n    a- Sadece sayısal karakterler girin.\n    b- Veri alanlarını eksiksiz doldurun.\n \n4-'Güç faktörü' cihaz etiket bilgilerinde belirtilmişse veya önceden ölçülmüş bir değer varsa onu girin. 'Güç faktörü' 0 ile 1 arasında bir değer olması gerekir.", "OK");
        }
    }
}
