using System;
using Xunit;

namespace Teknik_Terimler.Tests
{
    /// <summary>The unit pages: Uzunluk and Debi convert by tables, Güç and Basınç by a switch.</summary>
    public class BirimTests
    {
        [Fact]
        public void UzunlukConvertsSwapsAndRejectsEmptyInput()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Uzunluk", "type txtInput 2", "tap hesaplaImage");
                Assert.Equal("İnç", PhoneSession.Value(screen, "Label txtBirim1"));
                // 2 inches × 2,54 = 5,08 centimetres.
                Assert.Equal("5,08", PhoneSession.Value(screen, "Label txtSonuç"));

                // The swap button is found by its emoji text, since Find also matches a button's
                // text. Swapping moves Santimetre into the first picker and clears the result.
                screen = phone.Screen("tap 🔁");
                Assert.Equal("Santimetre", PhoneSession.Value(screen, "Picker pickerBirim1"));
                Assert.Equal("İnç", PhoneSession.Value(screen, "Label txtBirim2"));
                Assert.Equal("", PhoneSession.Value(screen, "Label txtSonuç"));

                Assert.Contains("ALERT ⚠️ Hata!!!: 1- Sadece sayısal karakterler girin.", phone.Run("type txtInput", "tap hesaplaImage"));
            }
        }

        [Fact]
        public void DebiConvertsAndSwaps()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Debi", "type txtInput 2", "tap hesaplaImage");
                // 2 L/s × 3600 s / 1000 L per m³ = 7,2 m³/h, and after the swap 7,2 m³/h goes back
                // to 2.
                Assert.Equal("7,2000", PhoneSession.Value(screen, "Label txtSonuç"));

                screen = phone.Screen("tap 🔁", "type txtInput 7,2", "tap hesaplaImage");
                Assert.Equal("m³/sa", PhoneSession.Value(screen, "Label txtBirim1"));
                Assert.Equal("2,0000", PhoneSession.Value(screen, "Label txtSonuç"));
            }
        }

        /// <summary>Converts every unit to every other through the page and checks it against the size of each unit.</summary>
        static void CheckTable(string page, double[] unitSizes, string input, double tolerance)
        {
            using (var phone = new PhoneSession())
            {
                // The input is typed once and kept for every pair; each pair only changes the two
                // pickers and taps the calculate button.
                phone.Run("open " + page, "type txtInput " + input);
                for (int from = 0; from < unitSizes.Length; from++)
                    for (int to = 0; to < unitSizes.Length; to++)
                    {
                        string screen = phone.Screen("pick pickerBirim1 " + from, "pick pickerBirim2 " + to, "tap hesaplaImage");
                        // For inch to centimetre, for instance: 1 × 0,0254 / 0,01 = 2,54.
                        double expected = double.Parse(input, PhoneSession.Turkish) * unitSizes[from] / unitSizes[to];
                        double actual = double.Parse(PhoneSession.Value(screen, "Label txtSonuç"), PhoneSession.Turkish);
                        // The check is relative, so tiny and huge results are held to the same
                        // share of error.
                        Assert.True(Math.Abs(actual / expected - 1) < tolerance, $"{page} {from} to {to}: {actual}, expected {expected}");
                    }
            }
        }

        [Fact]
        public void UzunlukTableInBothDirections() =>
            // cm, m, km, inch, yard, mile, nautical mile, foot, in metres
            CheckTable("Uzunluk", new[] { 0.01, 1, 1000, 0.0254, 0.9144, 1609.344, 1852, 0.3048 }, "1", 1e-4);

        [Fact]
        public void DebiTableInBothDirections() =>
            // L/s, L/min, L/h, m³/s, m³/min, m³/h, in m³/s
            CheckTable("Debi", new[] { 0.001, 0.001 / 60, 0.001 / 3600, 1, 1.0 / 60, 1.0 / 3600 }, "1000000000", 1e-6);

        [Fact]
        public void GucByTheSwitchAndTheOptionButtons()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Güç", "type txtInput 100", "tap hesaplaImage");
                // 100 HP × 0,7457 = 74,57 KW, and the chosen option's label is printed with its
                // colour in brackets.
                Assert.Equal("74,57 KW", PhoneSession.Value(screen, "Label txtSonuc"));
                Assert.Equal("HP > KW [LightSkyBlue]", PhoneSession.Value(screen, "Label lblSeçenek1"));

                screen = phone.Screen("tap btnSeçenek2", "type txtInput 10", "tap hesaplaImage");
                // Tapping the second option button also turns the switch on, and 10 KW / 0,7457 ≈
                // 13,41 HP.
                Assert.Equal("on", PhoneSession.Value(screen, "Switch swch"));
                Assert.Equal("KW > HP [LightSkyBlue]", PhoneSession.Value(screen, "Label lblSeçenek2"));
                Assert.Equal("13,41 HP", PhoneSession.Value(screen, "Label txtSonuc"));

                screen = phone.Screen("toggle swch");
                Assert.Equal("HP", PhoneSession.Value(screen, "Label txtBirim1"));
                // Turning the switch back makes HP the input unit again and clears the old result.
                Assert.Equal("", PhoneSession.Value(screen, "Label txtSonuc"));

                Assert.Contains("ALERT ⚠️ Hata!!!: 1- Sadece sayısal karakterler girin.", phone.Run("type txtInput", "tap hesaplaImage"));
            }
        }

        [Fact]
        public void BasincByTheSwitchAndTheOptionButtons()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Basınç", "type txtInput 2", "tap hesaplaImage");
                // 2 BAR × 14,5038 ≈ 29,01 PSI, and after the toggle 10 PSI / 14,5038 ≈ 0,69 BAR.
                Assert.Equal("29,01 PSI", PhoneSession.Value(screen, "Label txtSonuç"));

                screen = phone.Screen("toggle swch", "type txtInput 10", "tap hesaplaImage");
                Assert.Equal("PSI > BAR [LightSkyBlue]", PhoneSession.Value(screen, "Label lblSeçenek2"));
                Assert.Equal("0,69 BAR", PhoneSession.Value(screen, "Label txtSonuç"));

                screen = phone.Screen("tap btnSeçenek1");
                // The first option button turns the switch off again, with BAR back as the input
                // unit.
                Assert.Equal("off", PhoneSession.Value(screen, "Switch swch"));
                Assert.Equal("BAR", PhoneSession.Value(screen, "Label txtBirim1"));

                Assert.Contains("ALERT ⚠️ Hata!!!: 1- Sadece sayısal karakterler girin.", phone.Run("type txtInput bir", "tap hesaplaImage"));
            }
        }
    }
}
