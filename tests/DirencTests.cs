using Xunit;

namespace Teknik_Terimler.Tests
{
    public class DirencTests
    {
        static string ColoursToValue(PhoneSession phone, params string[] commands)
        {
            phone.Run("open Direnç");
            return phone.Screen(commands);
        }

        [Fact]
        public void FourBandsGiveTheirValueAndShowTheirColours()
        {
            using (var phone = new PhoneSession())
            {
                // Kahve Siyah Kırmızı, Altın: 10 × 100 = 1 KΩ ±5%.
                string screen = ColoursToValue(phone, "pick pickerRenk1 2", "pick pickerRenk2 1", "pick pickerCarpan 3", "tap hesapla1Image");
                // No tolerance band was picked, yet Gold and ±5% appear for four bands.
                Assert.Equal("1 KΩ ±5%", PhoneSession.Value(screen, "Label lblDirenc"));
                Assert.Equal("SaddleBrown", PhoneSession.Value(screen, "BoxView baxRenk1"));
                Assert.Equal("Black", PhoneSession.Value(screen, "BoxView boxRenk2"));
                Assert.Equal("Red", PhoneSession.Value(screen, "BoxView baxCarpan"));
                Assert.Equal("Gold", PhoneSession.Value(screen, "BoxView baxTolerans"));
                // pickerRenk3 is hidden in four-band mode, and the printed screen leaves hidden
                // elements out.
                Assert.DoesNotContain("pickerRenk3", screen);

                Assert.Equal("", PhoneSession.Value(phone.Screen("tap temizle1Image"), "Label lblDirenc"));
            }
        }

        /// <summary>
        /// In these rows a digit picker's index is one more than its digit: Sarı at 5 is 4, Mor at
        /// 8 is 7 and Beyaz at 10 is 9. Multiplier index 12 gives ×0,01, 7 gives ×10⁶ and 10 gives
        /// ×10⁹, so 99 × 10⁹ = 99 GΩ.
        /// </summary>
        [Theory]
        [InlineData("pick pickerRenk1 5", "pick pickerRenk2 8", "pick pickerCarpan 12", "0,47 Ω ±5%")]  // Sarı Mor Gümüş
        [InlineData("pick pickerRenk1 5", "pick pickerRenk2 8", "pick pickerCarpan 7", "47 MΩ ±5%")]     // Sarı Mor Mavi
        [InlineData("pick pickerRenk1 10", "pick pickerRenk2 10", "pick pickerCarpan 10", "99 GΩ ±5%")]  // Beyaz Beyaz Beyaz
        public void FourBandRanges(string first, string second, string multiplier, string expected)
        {
            using (var phone = new PhoneSession())
                Assert.Equal(expected, PhoneSession.Value(ColoursToValue(phone, first, second, multiplier, "tap hesapla1Image"), "Label lblDirenc"));
        }

        [Fact]
        public void FiveBandsTakeAThirdDigitAndTheirTolerance()
        {
            using (var phone = new PhoneSession())
            {
                // Kahve Siyah Siyah Kahve, Kahve: 100 × 10 = 1 KΩ ±1%.
                string screen = ColoursToValue(phone, "toggle swch", "pick pickerRenk1 2", "pick pickerRenk2 1", "pick pickerRenk3 1",
                    "pick pickerCarpan 2", "pick pickerTolerans 1", "tap hesapla1Image");
                Assert.Equal("1 KΩ ±1%", PhoneSession.Value(screen, "Label lblDirenc"));
                Assert.Equal("Black", PhoneSession.Value(screen, "BoxView baxRenk3"));
                Assert.Equal("SaddleBrown", PhoneSession.Value(screen, "BoxView baxTolerans"));
            }
        }

        [Fact]
        public void AMissingBandRaisesTheAlert()
        {
            using (var phone = new PhoneSession())
            {
                phone.Run("open Direnç");
                // Only the first digit and the multiplier are picked, so the missing second digit
                // raises the alert.
                Assert.Contains("ALERT ⚠️ Hata!!!: Eksik giriş yaptınız!", phone.Run("pick pickerRenk1 2", "pick pickerCarpan 3", "tap hesapla1Image"));

                // In five-band mode the third digit must be chosen too.
                string fiveBands = phone.Run("toggle swch", "pick pickerRenk1 2", "pick pickerRenk2 1", "pick pickerCarpan 3", "tap hesapla1Image");
                // The page keeps its state from the first half, so the first digit and multiplier
                // are picked again after the switch. Without the third digit the alert comes and
                // the value label stays empty.
                Assert.Contains("ALERT ⚠️ Hata!!!: Eksik giriş yaptınız!", fiveBands);
                Assert.Equal("", PhoneSession.Value(fiveBands, "Label lblDirenc"));
            }
        }

        static string ValueToColours(PhoneSession phone, int unit, string value)
        {
            // tab 1 shows the TabbedPage's second child. In these tests pickerOmaj index 0 is Ω, 1
            // is kΩ, 2 is MΩ and 3 is GΩ.
            phone.Run("open Direnç", "tab 1", "pick pickerOmaj " + unit, "type dirençDeğer " + value);
            return phone.Screen("tap hesapla2Image");
        }

        [Fact]
        public void AValueGivesItsColourCodeAndBandColours()
        {
            using (var phone = new PhoneSession())
            {
                // 4,7 kΩ is 4700 Ω, that is 47 × 100: Sarı 4, Mor 7, Kırmızı ×100, then Altın for
                // ±5%.
                string screen = ValueToColours(phone, 1, "4,7");
                Assert.Equal("Sarı Mor Kırmızı Altın", PhoneSession.Value(screen, "Label RenkKodu"));
                Assert.Equal("Yellow", PhoneSession.Value(screen, "BoxView boxViewRenk1"));
                Assert.Equal("Purple", PhoneSession.Value(screen, "BoxView boxViewRenk2"));
                Assert.Equal("Red", PhoneSession.Value(screen, "BoxView boxViewCarpan"));
                Assert.Equal("Gold", PhoneSession.Value(screen, "BoxView boxViewTolerans"));

                screen = phone.Screen("tap temizle2Image");
                Assert.Equal("", PhoneSession.Value(screen, "Label RenkKodu"));
                // Clearing also sets the band boxes back to Transparent.
                Assert.Equal("Transparent", PhoneSession.Value(screen, "BoxView boxViewRenk1"));
            }
        }

        /// <summary>
        /// The rows walk the page's branches by size: below 1, below 10 and below 100 with a
        /// fraction, one to three whole digits, then the kΩ, MΩ and GΩ units. 471 gives five bands
        /// where 470 gives four, yet 470 GΩ keeps five, with Siyah as its third digit.
        /// </summary>
        [Theory]
        [InlineData(0, "0,29", "Kırmızı Beyaz Gümüş Altın")]        // below 1: 29 × 0.01
        [InlineData(0, "4,7", "Sarı Mor Altın Altın")]              // below 10 with a fraction: 47 × 0.1
        [InlineData(0, "47,5", "Sarı Mor Yeşil Altın Altın")]       // 10 to 100 with a fraction: 475 × 0.1
        [InlineData(0, "5", "Siyah Yeşil Siyah Altın")]             // one digit: 05 × 1
        [InlineData(0, "47", "Sarı Mor Siyah Altın")]               // two digits: 47 × 1
        [InlineData(0, "470", "Sarı Mor Kahve Altın")]              // trailing zero: 47 × 10
        [InlineData(0, "471", "Sarı Mor Kahve Siyah Altın")]        // three digits: 471 × 1
        [InlineData(1, "0,47", "Sarı Mor Kahve Altın")]             // 0.47 kΩ: 47 × 10
        [InlineData(1, "4.7", "Sarı Mor Kırmızı Altın")]            // a dot is a decimal mark too: 47 × 100
        [InlineData(1, "16,1", "Kahve Mavi Kahve Kırmızı Altın")]   // 16.1 kΩ: 161 × 100
        [InlineData(1, "5", "Siyah Yeşil Turuncu Altın")]           // 5 kΩ: 05 × 1000
        [InlineData(1, "470", "Sarı Mor Sarı Altın")]               // 470 kΩ: 47 × 10⁴
        [InlineData(2, "47", "Sarı Mor Mavi Altın")]                // 47 MΩ: 47 × 10⁶
        [InlineData(3, "470", "Sarı Mor Siyah Beyaz Altın")]        // 470 GΩ keeps three digits: 470 × 10⁹
        public void ColourCodeBranches(int unit, string value, string expected)
        {
            using (var phone = new PhoneSession())
                Assert.Equal(expected, PhoneSession.Value(ValueToColours(phone, unit, value), "Label RenkKodu"));
        }

        [Fact]
        public void FourDigitOhmsRaiseTheAlertAndTextOrANegativeValueIsInvalid()
        {
            using (var phone = new PhoneSession())
            {
                // pickerOmaj stays at its starting choice, where 4700 raises the alert instead of
                // giving a code.
                phone.Run("open Direnç", "tab 1", "type dirençDeğer 4700");
                string printed = phone.Run("tap hesapla2Image");
                Assert.Contains("ALERT ⚠️ Hata!!!: Hatalı Giriş!", printed);
                Assert.Equal("", PhoneSession.Value(printed, "Label RenkKodu"));

                // A negative number or text raises no alert; instead the code label says the value
                // is invalid.
                Assert.Equal("Geçersiz direnç değeri!", PhoneSession.Value(phone.Screen("type dirençDeğer -0,57", "tap hesapla2Image"), "Label RenkKodu"));
                Assert.Equal("Geçersiz direnç değeri!", PhoneSession.Value(phone.Screen("type dirençDeğer abc", "tap hesapla2Image"), "Label RenkKodu"));
            }
        }
    }
}
