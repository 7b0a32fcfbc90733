/*
 * A two-tab resistor colour-code calculator that works in both directions. On the first tab,
 * colour pickers repaint their swatches through Degisimisle, and the calculate button goes through
 * hesapla1Click into dortBand or besBand, which turn picker indexes into an ohm value for
 * lblDirenc. On the second tab, hesapla2Click parses the typed value and passes it to
 * ConvertToColorCode, which reads the unit picker through carpanHesap and builds space-separated
 * colour names. RenkKodla then reads those names back from RenkKodu.Text, so it must run after
 * that text is set. Each button's Pressed/Released pair dims and shrinks its image, and
 * currentPageChanged undoes a press left unreleased.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace Teknik_Terimler
{
    public partial class Direnc : TabbedPage
    {
        public Direnc()
        {
            InitializeComponent();
            // The defaults run from a queued main-thread action, so they apply after the
            // constructor returns. bandGecis goes first because it resets every first-tab picker.
            // The three indexes that follow pick ohms, gold (index 6 of the second-tab tolerance
            // list) and ±5% (index 7 of the first-tab list). pickerTolerans repeats the value
            // sıfırla already sets.
            Device.BeginInvokeOnMainThread(()=>{
                bandGecis();
                pickerOmaj.SelectedIndex = 0;
                pickerYuzde.SelectedIndex = 6;
                pickerTolerans.SelectedIndex = 7;
            });
        }

        /// <summary>
        /// A press sets an image's opacity to exactly 0.5, and the matching release sets it back to
        /// 1. An opacity of 0.5 here therefore marks a press that never got its release, such as
        /// when the tab changes mid-touch. The comparison is exact because 0.5 is assigned, never
        /// computed. Every image is restored to its released opacity and margin, and any exception
        /// is swallowed.
        /// </summary>
        void currentPageChanged(object sender, EventArgs e)
        {
            try{
            if (temizle1Image.Opacity == 0.5 || hesapla1Image.Opacity == 0.5 || info1Image.Opacity == 0.5 ||
                                  temizle2Image.Opacity == 0.5 || hesapla2Image.Opacity == 0.5 || info2Image.Opacity == 0.5)
            {
                try{
                temizle1Image.Opacity = 1;
                temizle1Image.Margin = new Thickness(5);            
                hesapla1Image.Opacity = 1;
                hesapla1Image.Margin = new Thickness(5);
                info1Image.Opacity = 1;
                info1Image.Margin = new Thickness(15);
                temizle2Image.Opacity = 1;
                temizle2Image.Margin = new Thickness(5);            
                hesapla2Image.Opacity = 1;
                hesapla2Image.Margin = new Thickness(5);
                info2Image.Opacity = 1;
                info2Image.Margin = new Thickness(15);
                }catch{}
            }
            }catch{}
        }

        void band5Aktif(object sender,EventArgs e)
        {
            bandGecis();
        }

        /// <summary>
        /// Switches the first tab between 4-band and 5-band layouts. It clears all inputs first, so
        /// a result from the old band count never stays on screen.
        /// </summary>
        void bandGecis()
        {
            sıfırla();
            if (!swch.IsToggled)
            {
                // In 4-band mode the third digit is forced to "no selection" and its columns
                // collapse to zero width. That is why hesapla1Click can skip pickerRenk3 in this
                // mode.
                pickerRenk3.SelectedIndex = 0;
                pickerRenk3.IsVisible = false;
                frameRenk3.Opacity = 0.1;
                kolon.Width = new GridLength(0);
                kolonPicker.Width = new GridLength(0);
        
            }
            else
            {  
                pickerRenk3.IsVisible = true;
                frameRenk3.Opacity = 1;
                kolon.Width = new GridLength(1,GridUnitType.Star);
                kolonPicker.Width = new GridLength(1,GridUnitType.Star);              
            }
        }
                /// <summary>
                /// The first two pickers give the digits and the multiplier picker scales them.
                /// Example: Kahve (2), Siyah (1) and Kırmızı (3) give k=1, l=0, m=10, n=100 and
                /// x=1000, shown as "1 KΩ".
                /// </summary>
                void dortBand() //4 Bantlı direnç hesabı
        {    
            // Indexed by the multiplier picker: index 0 (no selection) gives 0, Siyah through
            // Beyaz give 1 up to 1e9, Altın gives 0.1 and Gümüş 0.01.
            double[] carpan = { 0,1  ,10 ,100 ,1000 ,10000 ,100000 , 1000000 , 10000000 , 100000000 , 1000000000 , 0.1,0.01};
            // Ordered like the tolerance colour list in Degisimisle: no selection, Kahve, Kırmızı,
            // Yeşil, Mavi, Mor, Gri, Altın, Gümüş. Index 0 reads ±20%, which matches the help
            // text's advice to leave tolerance uncoloured on a three-band resistor.
            string[] tolerans = { "±20%" , "±1%" , "±2%" , "±0.5%" , "±0.25%" , "±0.10%" , "±0.05%" , "±5%" , "±10%" };
            double deger;
            string toleranstext;
            string adım = "Ω";
            // Picker index 0 is "no selection", so subtracting 1 makes Siyah (index 1) the digit
            // 0.
            double k = pickerRenk1.SelectedIndex - 1; // k = Renk1'in index numarası
            double l = pickerRenk2.SelectedIndex - 1; // l = Renk2'nin index numarası
            double m = (k) * 10 + l; //m = Direncin yarım hali
            double n = carpan[pickerCarpan.SelectedIndex]; 
            var x = (m*n);  

        toleranstext = tolerans[pickerTolerans.SelectedIndex];

        deger = 1;
            // Picks the largest unit the value reaches. For example, 4.7e6 becomes 4.7 "MΩ", and
            // anything under 1000, including 0.1 and 0.01 multiples, stays in Ω.
            if (x >= 1000000000 && x < 1000000000000)
            {
                adım = "GΩ";
                deger = x / 1000000000;
            }

            else if (x >= 1000000 && x < 1000000000)
            {
                adım = "MΩ";
                deger = x / 1000000;
            }

            else if (x >= 1000 && x < 1000000)
            {
                adım = "KΩ";
                deger = x / 1000;
            }
            else
            {
                adım = "Ω";
                deger = x;
            }
            // G15 trims the binary tail of products such as 47 × 0.1 before the value is printed.
            lblDirenc.Text =  deger.ToString("G15") + " " + adım + " " + toleranstext;
        }

        /// <summary>
        /// Same as dortBand but with three digits. Kahve, Siyah, Siyah with a Kahve multiplier
        /// gives n=100 and x=1000, shown as "1 KΩ".
        /// </summary>
        void besBand() //5 Bantlı direnç hesabı
        {
            double[] carpan = { 0,1  ,10 ,100 ,1000 ,10000 ,100000 , 1000000 , 10000000 , 100000000 , 1000000000 , 0.1,0.01};//Bandın değeri hangi değere göre çarpılacak
            string[] tolerans = { "±20%" , "±1%" , "±2%" , "±0.5%" , "±0.25%" , "±0.10%" , "±0.05%" , "±5%" , "±10%" };
            double deger;
            string toleranstext;
            string adım = "Ω";
            double k = pickerRenk1.SelectedIndex - 1; // k = Renk1'in index numarası
            double l = pickerRenk2.SelectedIndex - 1; // l = Renk2'nin index numarası
            double m = pickerRenk3.SelectedIndex - 1; // m = Renk3'ün index numarası
            // Example: digits 4, 7, 0 give 400 + 70 + 0 = 470.
            double n = (k) * 100 + (l) * 10 + (m); //n = Direncin yarım hali
            double o = carpan[pickerCarpan.SelectedIndex];
            var x = (n*o);  

        toleranstext = tolerans[pickerTolerans.SelectedIndex];

        deger = 1;
            if (x >= 1000000000 && x < 1000000000000)
            {
                adım = "GΩ";
                deger = x / 1000000000;
            }

            else if (x >= 1000000 && x < 1000000000)
            {
                adım = "MΩ";
                deger = x / 1000000;
            }

            else if (x >= 1000 && x < 1000000)
            {
                adım = "KΩ";
                deger = x / 1000;
            }
            else
            {
                adım = "Ω";
                deger = x;
            }
            lblDirenc.Text =  deger.ToString("G15") + " " + adım + " " + toleranstext;
        }

        /// <summary>
        /// Index 0 on any required picker means nothing was chosen, so an alert is shown and no
        /// value is calculated. Tolerance is not checked because its index 0 is a valid ±20%.
        /// </summary>
        void hesapla1Click(object sender,EventArgs e)
        {
            if(pickerRenk1.SelectedIndex == 0 || pickerRenk2.SelectedIndex == 0
                     || pickerCarpan.SelectedIndex == 0)
            {
                hata();
            }
            else
            {
                if(!swch.IsToggled){
                dortBand();
                }
                else
                {
                    // The third digit is only required when the 5-band switch is on.
                    if(pickerRenk3.SelectedIndex == 0)
                    {
                        hata();
                    }
                    else
                    {
                        besBand();
                    }
                }
            }
        }

        /// <summary>
        /// Opacity 0.5 plus a margin 3 larger than at rest makes the image look pushed in.
        /// currentPageChanged relies on this exact 0.5 value.
        /// </summary>
        void hesapla1Pressed(object sender,EventArgs e)
        {
            hesapla1Image.Opacity = 0.5;  
            hesapla1Image.Margin = new Thickness(8);        
        }
        void hesapla1Released(object sender,EventArgs e)
        {
            hesapla1Image.Opacity = 1;
            hesapla1Image.Margin = new Thickness(5);          
        }

        void temizle1Click(object sender,EventArgs e)
        {
                 sıfırla();
        }

        void temizle1Pressed(object sender,EventArgs e)
        {
                temizle1Image.Opacity = 0.5; 
                temizle1Image.Margin = new Thickness(8);    
        }

        void temizle1Released(object sender,EventArgs e)
        {
            temizle1Image.Opacity = 1;
            temizle1Image.Margin = new Thickness(5);  
        }

        void info1Pressed(object sender,EventArgs e)
        {
            info1Image.Opacity = 0.5;
            info1Image.Margin = new Thickness(18);   
        }
        void info1Released(object sender,EventArgs e)
        {
            info1Image.Opacity = 1;
            info1Image.Margin = new Thickness(15);  
        }

        /// <summary>
        /// Clears the first tab. Tolerance goes back to index 7 with a gold swatch, the default
        /// ±5%, rather than to "no selection".
        /// </summary>
        void sıfırla()
        {
            pickerRenk1.SelectedIndex = 0;
                pickerRenk2.SelectedIndex = 0;
                pickerRenk3.SelectedIndex = 0;
                pickerCarpan.SelectedIndex = 0;
                pickerTolerans.SelectedIndex = 7;

                boxRenk1.BackgroundColor = Color.Transparent;
                boxRenk2.BackgroundColor = Color.Transparent;
                boxRenk3.BackgroundColor = Color.Transparent;
                boxCarpan.BackgroundColor = Color.Transparent;
                boxTolerans.BackgroundColor = Color.Gold;

                lblDirenc.Text="";
        }

        void info1Click(object sender,EventArgs e)
        {
            string a = "1- Yukarıdaki switch'i, elinizdeki direncin bant sayısına göre ayarlayın." +
            " Dirençler, genelde 4 bant ve 5 bant olarak üretilir. \n\n" + 
            "Eğer elinizdeki direnç;\n" +
            "  a- 3 renkli ise '4 bant'ı seçin ve toleransı Renksiz seçin.\n" +
            "  b- 6 renkli ise en sağdaki renk direncin sıcaklık katsayısını verir. '5 bant'ı seçin, sıcaklık katsayı rengini hariç tutarak direncin değerini hesaplayabilirsiniz. \n\n";
            string ab = "2- Genellikle tolerans ve sıcaklık katsayısı bantları (son iki bant) diğer bantlardan biraz daha ayrı veya boşluklu yerleştirilmiştir. Bu küçük boşluk, direncin hangi taraftan başlayarak okunması gerektiği konusunda bir ipucu verir.\n\n";
            string bb = "3- Sonuçları görmek için Hesapla butonuna basın.\n Girilen verileri temizlemek için Delete butonuna basın.";
            DisplayAlert("ℹ️ Yardım",a + ab + bb, "OK");   
        }        

        /// <summary>
        /// Paints the swatch pair for each first-tab picker. It turns the selected index into a
        /// colour name and then looks that name up as a Color.
        /// </summary>
        public void Degisimisle()
        {
            string[] Renkler = { "Seçim Yok", "Siyah", "Kahve", "Kırmızı", "Turuncu", "Sarı", "Yeşil", "Mavi", "Mor", "Gri", "Beyaz", "Altın", "Gümüş" };
            // The tolerance picker uses this shorter list, so its indexes line up with the
            // tolerance strings in dortBand and besBand.
            string[] Renkler1 = { "Seçim Yok",    "Kahve", "Kırmızı", "Yeşil", "Mavi", "Mor", "Gri", "Altın", "Gümüş" };
            Dictionary<string, Color> renkkodları = new Dictionary<string, Color>();

            renkkodları.Add("Seçim Yok", Color.Transparent);
            renkkodları.Add("Siyah",      Color.Black);
            renkkodları.Add("Kahve",      Color.SaddleBrown);
            renkkodları.Add("Kırmızı",    Color.Red);
            // Turuncu is drawn as OrangeRed.
            renkkodları.Add("Turuncu",    Color.OrangeRed);
            renkkodları.Add("Sarı",       Color.Yellow);
            renkkodları.Add("Yeşil",      Color.Green);
            renkkodları.Add("Mavi",       Color.Blue);
            renkkodları.Add("Mor",        Color.Purple);
            renkkodları.Add("Gri",        Color.Gray);
            renkkodları.Add("Beyaz",      Color.White);
            renkkodları.Add("Altın",      Color.Gold);
            renkkodları.Add("Gümüş",      Color.Silver);


            int k = pickerRenk1.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and clamping it to 0 shows that case
            // as transparent.
            if (k < 0) k = 0;
            string renk1 = Renkler[k];
            baxRenk1.BackgroundColor = renkkodları[renk1];
            boxRenk1.BackgroundColor = renkkodları[renk1];

            int l = pickerRenk2.SelectedIndex;
            if (l < 0) l = 0;
            string renk2 = Renkler[l];
            baxRenk2.BackgroundColor = renkkodları[renk2];
            boxRenk2.BackgroundColor = renkkodları[renk2];

            int m = pickerRenk3.SelectedIndex;
            if (m < 0) m = 0;
            string renk3 = Renkler[m];
            baxRenk3.BackgroundColor = renkkodları[renk3];
            boxRenk3.BackgroundColor = renkkodları[renk3];

            int mly = pickerCarpan.SelectedIndex;
            if (mly < 0) mly = 0;
            string carpan = Renkler[mly];
            baxCarpan.BackgroundColor = renkkodları[carpan];
            boxCarpan.BackgroundColor = renkkodları[carpan];

            int tlr = pickerTolerans.SelectedIndex;
            if (tlr < 0) tlr = 0;
            string tolerans = Renkler1[tlr];
            baxTolerans.BackgroundColor = renkkodları[tolerans];
            boxTolerans.BackgroundColor = renkkodları[tolerans];
        }

        /// <summary>
        /// Every change repaints all five swatch pairs, not only the one that changed.
        /// </summary>
        void pickerChanged(object sender,EventArgs e)
        {
            Degisimisle();
        }

        void hata()
        {
                DisplayAlert("⚠️ Hata!!!", "Eksik giriş yaptınız!\nLütfen kontrol edip tekrar deneyin.", "Ok"); 
        }

    /// <summary>
    /// Clears the second tab. The tolerance picker returns to index 6 (Altın), the same default the
    /// constructor sets.
    /// </summary>
    void temizle2Click(object sender,EventArgs e)
        {
            dirençDeğer.Text="";
            RenkKodu.Text="";
            pickerOmaj.SelectedIndex = 0;
            pickerYuzde.SelectedIndex = 6;
            boxViewRenk1.BackgroundColor = Color.Transparent;
            boxViewRenk2.BackgroundColor = Color.Transparent;
            boxViewRenk3.BackgroundColor = Color.Transparent;
            boxViewCarpan.BackgroundColor = Color.Transparent;
            boxViewTolerans.BackgroundColor = Color.Transparent;
        }

        void temizle2Pressed(object sender,EventArgs e)
        {
                temizle2Image.Opacity = 0.5; 
                temizle2Image.Margin = new Thickness(8);    
        }

        void temizle2Released(object sender,EventArgs e)
        {
            temizle2Image.Opacity = 1;
            temizle2Image.Margin = new Thickness(5);
        }

        /// <summary>
        /// Returns the typed value in ohms. coklama is indexed by the unit picker as Ω, kΩ, MΩ, GΩ,
        /// so "4,7" with index 1 gives 4700. It reads the text box directly instead of taking the
        /// value as a parameter.
        /// </summary>
        double carpanHesap()
        {       
            var coklama = new double[]{1, 1e3, 1e6, 1e9};
          
            // Reads a comma or a dot as the decimal mark, the same as the TryParse in hesapla2Click,
            // so text that passed there parses here too.
            double sayi2 = Convert.ToDouble(dirençDeğer.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
            return coklama[pickerOmaj.SelectedIndex] * sayi2;
        }
        void hesapla2Click(object sender,EventArgs e)
        {            
            double direnc_degeri;
            // A negative value has no colour code, so it is invalid too.
            if (double.TryParse(dirençDeğer.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out direnc_degeri) && direnc_degeri >= 0)
            {
                // Convert.ToString uses the current culture and may write a comma, which is why
                // ConvertToColorCode swaps commas for dots again.
                string renk_kodu = ConvertToColorCode(Convert.ToString(direnc_degeri));

                RenkKodu.Text = renk_kodu;
                // Must come after RenkKodu.Text is set, because RenkKodla reads its colour names
                // from that label.
                RenkKodla();
                            
            }
            else
            {
                RenkKodu.Text = "Geçersiz direnç değeri!";
            }
        }

        void hesapla2Pressed(object sender,EventArgs e)
        {
            hesapla2Image.Opacity=0.5;
            hesapla2Image.Margin = new Thickness(8);
        }
        void hesapla2Released(object sender,EventArgs e)
        {
            hesapla2Image.Opacity = 1;
            hesapla2Image.Margin = new Thickness(5);
        }

        void info2Pressed(object sender,EventArgs e)
        {
            info2Image.Opacity=0.5;
            info2Image.Margin = new Thickness(18);
        }
        void info2Released(object sender,EventArgs e)
        {
            info2Image.Opacity=1;
            info2Image.Margin = new Thickness(15);
        }

        /// <summary>
        /// The last colour name is added without a trailing space, so splitting on spaces gives
        /// exactly one token per band. Four tokens hide the third-digit column and five show it.
        /// Any other count leaves the boxes unchanged. Each token is used directly as a dictionary
        /// key.
        /// </summary>
        void RenkKodla()
        {
            string[] renkler = RenkKodu.Text.Split(' ');            
            Dictionary<string, Color> renkkodları = new Dictionary<string, Color>();
            renkkodları.Add("Siyah",      Color.Black);
            renkkodları.Add("Kahve",      Color.SaddleBrown);
            renkkodları.Add("Kırmızı",    Color.Red);
            renkkodları.Add("Turuncu",    Color.OrangeRed);
            renkkodları.Add("Sarı",       Color.Yellow);
            renkkodları.Add("Yeşil",      Color.Green);
            renkkodları.Add("Mavi",       Color.Blue);
            renkkodları.Add("Mor",        Color.Purple);
            renkkodları.Add("Gri",        Color.Gray);
            renkkodları.Add("Beyaz",      Color.White);
            renkkodları.Add("Altın",      Color.Gold);
            renkkodları.Add("Gümüş",      Color.Silver);
            
                if(renkler.Length == 5)
                {
                    kolon1.Width = new GridLength(1,GridUnitType.Star);
                    boxViewRenk1.BackgroundColor = renkkodları[renkler[0]];
                    boxViewRenk2.BackgroundColor = renkkodları[renkler[1]];
                    boxViewRenk3.BackgroundColor = renkkodları[renkler[2]];
                    boxViewCarpan.BackgroundColor = renkkodları[renkler[3]];
                    boxViewTolerans.BackgroundColor = renkkodları[renkler[4]];
                }
                if(renkler.Length == 4)
                {
                    kolon1.Width = new GridLength(0);
                    boxViewRenk1.BackgroundColor = renkkodları[renkler[0]];
                    boxViewRenk2.BackgroundColor = renkkodları[renkler[1]];
                    boxViewCarpan.BackgroundColor = renkkodları[renkler[2]];
                    boxViewTolerans.BackgroundColor = renkkodları[renkler[3]];

                }
        }

/// <summary>
/// Builds digit colours, a multiplier colour and a tolerance colour. girilenSayı is the value in
/// the chosen unit and girilenArtı is the same value in ohms. For Ω the multiplier is fixed by the
/// branch. For other units it is the length of girilenArtı's digits minus the number of digit
/// bands, so each colour band is followed by as many zeros as the multiplier says.
/// </summary>
private string ConvertToColorCode(string input)
{
    // Digit colours 0–9. Because of this, a multiplier index also has to fall between 0 and 9.
    string[] renkler = { "Siyah", "Kahve", "Kırmızı", "Turuncu", "Sarı", "Yeşil", "Mavi", "Mor", "Gri", "Beyaz" };
    // Tolerance colours, indexed directly by pickerYuzde.
    string[] renkler1 = { "Kahve", "Kırmızı", "Yeşil", "Mavi", "Mor", "Gri", "Altın", "Gümüş" };

    string sonuc = "";

    input = input.Replace(',', '.');
    // Needs dirençDeğer.Text to be parseable, which hesapla2Click checks before calling this
    // method.
    double girilenArtı = carpanHesap();
    
    // Girdiyi double türüne dönüştür
    double girilenSayı;
    if (!double.TryParse(input, NumberStyles.Any, CultureInfo.InvariantCulture, out girilenSayı))
    {
        return "Geçersiz direnç değeri girdiniz.";
    }

    // Digits are picked by position in this string. Index 2 or 3 only lands on the first digit
    // after the separator because the separator is one character.
    // G15 keeps the 15 significant digits that a double printed with on the phone's runtime, so
    // 16.1 kΩ gives "16100" and not "16100.000000000002".
    char[] basamakDizisi1 = girilenSayı.ToString("G15").ToCharArray();
    char[] basamakDizisi2 = girilenArtı.ToString("G15").ToCharArray();
    
    if(pickerOmaj.SelectedIndex == 0) // ohm ise
    {
    // Girdinin değişimleri
    if(girilenSayı >= 100) //Sayının 100'den büyük olduğu durum
    {
        // Four-digit whole numbers such as 4700 raise an alert asking for a larger unit. No
        // colours are built for them, and any value of 100 or more longer than three characters
        // returns an empty result.
        if(basamakDizisi1.Length == 4)
        {
            int sayıBuyuk;
            if(int.TryParse(Convert.ToString(girilenSayı),out sayıBuyuk))
            {
                DisplayAlert("⚠️ Hata!!!","Hatalı Giriş!\nÖr: 1000 Ω yerine 1 KΩ girmeyi deneyin.\n4700 Ω yerine 4,7 KΩ girmeyi deneyin.","OK");
            }
        }
        if(basamakDizisi1.Length <= 3)
        {
        // A non-zero last digit needs three digit bands. 471 Ω gives Sarı Mor Kahve, and 3 - 3 = 0
        // adds Siyah (×1), five tokens in all.
        if (basamakDizisi1[2] != '0')
        {
            sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[2].ToString())] + " ";
            int boslukSayisi = basamakDizisi2.Length - 3;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
            sonuc += renkler1[pickerYuzde.SelectedIndex] ;
        }
        else
        {
            // A trailing zero is folded into the multiplier. 470 Ω gives Sarı Mor, and 3 - 2 = 1
            // adds Kahve (×10).
            sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";           
            int boslukSayisi = basamakDizisi2.Length - 2;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
            sonuc += renkler1[pickerYuzde.SelectedIndex] ;
        }
        }
    }

    else if(girilenSayı < 1) //Sayının 1'den küçük olduğu durum
    {
        // Sub-ohm values are scaled to two digits with a ×0.01 silver band. 0.47 gives 47, so Sarı
        // Mor Gümüş.
        girilenSayı = Math.Round(girilenSayı * 100);
        sonuc += renkler[(int)(girilenSayı)/10] + " ";
        sonuc += renkler[(int)(girilenSayı)%10] + " ";
        sonuc += "Gümüş ";
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    }
    
    else if(girilenSayı < 10 && girilenSayı % 1 != 0) //Sayının 10'dan küçük ve virgülden sonra 0 olmayan basamağı varlığı
    {
        // Example: 4.7 gives Sarı, the character at index 2 gives Mor, and gold (×0.1) makes 47 ×
        // 0.1. Only the first digit after the separator is encoded.
        var real = (int)Math.Floor(girilenSayı);
        sonuc += renkler[real] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[2].ToString())] + " ";
        sonuc += "Altın ";
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    }
    else if (girilenSayı<100 && girilenSayı>10 && girilenSayı % 1 != 0) // Sayının 10'dan büyük, 100'den küçük  ve virgülden sonra 0 olmayan basamağı varlığı
    {
        // Example: "47.5" gives 4, 7 and the index-3 character 5 (skipping the separator), so 475
        // × 0.1 with a gold band.
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[3].ToString())] + " ";
        sonuc += "Altın ";
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    
    }

    else if(basamakDizisi1.Length == 1)
    {
        // Whole numbers 1–9 get a leading Siyah so there are still two digit bands. 5 gives Siyah
        // Yeşil Siyah, that is 05 × 1.
        sonuc += renkler[0] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
        sonuc += renkler[0] + " ";
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;

    }

     else if(basamakDizisi1.Length == 2)

    {   
        // Whole numbers 10–99. 47 gives Sarı Mor Siyah.
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
        sonuc += renkler[0] + " ";
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;

    }
    }
    else // ohm değilse / kilo,mega,giga ise 
    {
        // Girdinin değişimleri
    if(girilenSayı >= 100) //Sayının 100'den büyük olduğu durum
    {
        // For units above Ω the checks repeat, but each multiplier comes from the ohm value's
        // digit count instead of a fixed colour.
        if(basamakDizisi1.Length == 4)
        {
            int sayıBuyuk;
            if(int.TryParse(Convert.ToString(girilenSayı),out sayıBuyuk))
            {
                DisplayAlert("⚠️ Hata!!!","Hatalı Giriş!\nÖr: 1000 Ω yerine 1 KΩ girmeyi deneyin.\n4700 Ω yerine 4,7 KΩ girmeyi deneyin.","OK");
            }
        }
        if(basamakDizisi1.Length <= 3)
        {
        if (basamakDizisi1[2] != '0')
        {
            // Example: 471 kΩ is "471000" in ohms, and 6 - 3 = 3 gives Turuncu, so 471 × 1000.
            sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[2].ToString())] + " ";
            int boslukSayisi = basamakDizisi2.Length - 3;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
            sonuc += renkler1[pickerYuzde.SelectedIndex] ;
        }
        else if(pickerOmaj.SelectedIndex == 3) // Giga
        {
                // Giga values keep three digit bands even with a trailing zero. 100 GΩ is 12
                // digits in ohms, and 12 - 3 = 9 gives Beyaz. Two bands would need index 10,
                // beyond the ten digit colours.
                sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[2].ToString())] + " ";
            int boslukSayisi = basamakDizisi2.Length - 3;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
            sonuc += renkler1[pickerYuzde.SelectedIndex] ;
        }
        else
        {
            // Example: 470 kΩ is "470000", and 6 - 2 = 4 gives Sarı, so Sarı Mor Sarı means 47 ×
            // 10^4.
            sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
            sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";           
            int boslukSayisi = basamakDizisi2.Length - 2;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
            sonuc += renkler1[pickerYuzde.SelectedIndex] ;
        }
        }
    }

    else if(girilenSayı < 1) //Sayının 1'den küçük olduğu durum
    {
        // Example: 0.47 kΩ gives 47, so Sarı Mor. The ohm value "470" has 3 - 2 = 1, giving Kahve,
        // so 47 × 10.
        girilenSayı = Math.Round(girilenSayı * 100);
        sonuc += renkler[(int)(girilenSayı)/10] + " ";
        sonuc += renkler[(int)(girilenSayı)%10] + " ";
         int boslukSayisi = basamakDizisi2.Length - 2;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    }
    
    else if(girilenSayı < 10 && girilenSayı % 1 != 0) //Sayının 10'dan küçük ve virgülden sonra 0 olmayan basamağı varlığı
    {
        // Example: 4.7 kΩ gives Sarı Mor, and "4700" has 4 - 2 = 2, giving Kırmızı, so 47 × 100.
        var real = (int)Math.Floor(girilenSayı);
        sonuc += renkler[real] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[2].ToString())] + " ";
         int boslukSayisi = basamakDizisi2.Length - 2;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    }
    else if (girilenSayı<100 && girilenSayı>10 && girilenSayı % 1 != 0) // Sayının 10'dan büyük, 100'den küçük  ve virgülden sonra 0 olmayan basamağı varlığı
    {
        // Example: 47.5 kΩ gives Sarı Mor Yeşil, and "47500" has 5 - 3 = 2, giving Kırmızı, so 475
        // × 100.
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[3].ToString())] + " ";
         int boslukSayisi = basamakDizisi2.Length - 3;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;
    
    }

            else if(basamakDizisi1.Length == 1)
    {
        // The leading Siyah makes the two-band value 0d, so the multiplier is the full digit count
        // minus 1. 5 kΩ is "5000", 4 - 1 = 3 gives Turuncu, so 05 × 1000.
        sonuc += renkler[0] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
         int boslukSayisi = basamakDizisi2.Length - 1;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;

    }

     else if(basamakDizisi1.Length == 2)

    {   
        // Example: 47 kΩ is "47000", and 5 - 2 = 3 gives Turuncu.
        sonuc += renkler[int.Parse(basamakDizisi1[0].ToString())] + " ";
        sonuc += renkler[int.Parse(basamakDizisi1[1].ToString())] + " ";
         int boslukSayisi = basamakDizisi2.Length - 2;
            if (boslukSayisi >= 0)
            {
                sonuc += renkler[boslukSayisi] + " ";
            }
        sonuc += renkler1[pickerYuzde.SelectedIndex] ;

    }
    }
    // Returns an empty string when no branch matched. RenkKodla then sees one token and paints
    // nothing.
    return sonuc;
}
        
  
    
        void info2Click(object sender,EventArgs e)
        {
            string a = "1- Direnç değerini, birimi ve toleransı girin.\n\n";
            // The three-digit advice matches ConvertToColorCode, which gives no colours for larger
            // whole numbers.
            string aa = "Not: Direnç değerini 3 haneli girin. Ör:4700Ω yerine 4,7K girilmeli.\n\n";
            string ab = "2- Sonuçları görmek için Hesapla butonuna basın.\n Girilen verileri temizlemek için Delete butonuna basın.";
            DisplayAlert("ℹ️ Yardım",a + aa + ab, "OK");           
        }
    }
}
