/*
 * Drives the Enerji page through a session that types into fields, taps buttons and reads back the
 * printed screen, and checks the electrical power calculations. One test covers the default
 * direct-current mode, the alert for an empty field and the reset button. A theory runs each of
 * the eleven mode combinations of current type, phase count and the chosen unknown. It checks each
 * result against expected values within a tiny tolerance. A last test checks that a power factor
 * above one is refused.
 */
using System;
using Xunit;

namespace Teknik_Terimler.Tests
{
    public class EnerjiTests
    {
        [Fact]
        public void DirectCurrentPowerAndTheInputErrorAlert()
        {
            // A fresh session opens on the start page, so the Enerji page has to be opened first;
            // it starts in direct-current mode with power as the unknown.
            using (var phone = new PhoneSession())
            {
                // In this mode the result goes into the third entry: 230 V times 10 A gives 2300
                // W, and the power-factor button stays disabled.
                string screen = phone.Screen("open Enerji", "type txtInput1 230", "type txtInput2 10", "tap hesaplaImage");
                Assert.Equal("Güç (W) [Beige]", PhoneSession.Value(screen, "Button btnGüc"));
                Assert.Equal("Cosφ [Black] (disabled)", PhoneSession.Value(screen, "Button btnFaktör"));
                Assert.Equal(": Güç (W)", PhoneSession.Value(screen, "Label txtYanBirim3"));
                Assert.Equal("2300", PhoneSession.Value(screen, "Entry txtInput3Sonuc"));

                // Typing with no text empties the second input, so the next calculation hits the
                // empty-field alert instead of computing.
                Assert.Contains("ALERT ⚠️ Hatalı Giriş!!!: 1-Veri alanları boş bırakılmış olabilir.", phone.Run("type txtInput2", "tap hesaplaImage"));
                // Reset empties both the inputs and the result entry.
                screen = phone.Screen("tap sıfırlaImage");
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtInput1"));
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtInput3Sonuc"));
            }
        }

        // Modes 1-3: DC; 4-7: single-phase AC; 8-11: three-phase AC. The results are the computed
        // value, then for AC the active power (kW), the reactive power (kVAr) and the apparent power (kVA).
        [Theory]
        [InlineData(false, false, "btnGüc", "230", "10", "", "2300")]
        [InlineData(false, false, "btnAmper", "1000", "200", "", "5")]
        [InlineData(false, false, "btnVolt", "1000", "5", "", "200")]
        [InlineData(true, false, "btnGüc", "230", "10", "0,8", "1840", "1,84", "1,38", "2,3")]
        [InlineData(true, false, "btnAmper", "1840", "230", "0,8", "10", "1,84", "1,38", "2,3")]
        [InlineData(true, false, "btnVolt", "1840", "10", "0,8", "230", "1,84", "1,38", "2,3")]
        [InlineData(true, false, "btnFaktör", "1840", "10", "230", "0,8", "1,84", "1,38", "2,3")]
        [InlineData(true, true, "btnGüc", "400", "10", "0,8", "5542,4", "5,5424", "4,1568", "6,928")]
        [InlineData(true, true, "btnAmper", "5542,4", "400", "0,8", "10", "5,5424", "4,1568", "6,928")]
        [InlineData(true, true, "btnVolt", "5542,4", "10", "0,8", "400", "5,5424", "4,1568", "6,928")]
        [InlineData(true, true, "btnFaktör", "5542,4", "10", "400", "0,8", "5,5424", "4,1568", "6,928")]
        public void TheElevenModes(bool ac, bool threePhase, string button, string input1, string input2, string input3, params string[] results)
        {
            // Each row gets its own session so toggled switches and the chosen button cannot carry
            // over into the next row.
            using (var phone = new PhoneSession())
            {
                phone.Run("open Enerji");
                // The switches start at direct current and single phase, so they are toggled only
                // for the rows that need AC or three phase.
                if (ac) phone.Run("toggle swcAcDc");
                if (threePhase) phone.Run("toggle swcLnRst");
                // In power-factor mode the third field is an input for the voltage, and the
                // computed factor is the result: 1840 / (230 × 10) = 0,8.
                string screen = phone.Screen("tap " + button, "type txtInput1 " + input1, "type txtInput2 " + input2,
                    "type txtInput3Sonuc " + input3, "tap hesaplaImage");
                // AC modes print the computed value and the three powers in four labels, while
                // direct current only fills the third entry, so the row's results line up by
                // position with these element names.
                string[] shown = ac
                    ? new[] { "Label txtSonuc1", "Label txtSonuc2", "Label txtSonuc3", "Label txtSonuc4" }
                    : new[] { "Entry txtInput3Sonuc" };
                for (int i = 0; i < results.Length; i++)
                {
                    // Turkish culture reads the comma as the decimal separator, so "5542,4" parses
                    // as 5542.4. The three-phase rows match √3 taken as 1.732: 400 × 10 × 0,8 ×
                    // 1.732 = 5542,4 W, apparent 6,928 kVA, reactive 6,928 × 0,6 = 4,1568 kVAr.
                    double expected = double.Parse(results[i], PhoneSession.Turkish);
                    double actual = double.Parse(PhoneSession.Value(screen, shown[i]), PhoneSession.Turkish);
                    // Comparing parsed numbers with a 1e-9 tolerance avoids failing on formatting
                    // or rounding noise in the printed doubles.
                    Assert.True(Math.Abs(actual - expected) < 1e-9, $"{shown[i]}: {actual}, expected {expected}");
                }
            }
        }

        [Fact]
        public void APowerFactorOutsideZeroToOneIsRefused()
        {
            using (var phone = new PhoneSession())
            {
                // With AC on and current as the unknown, a factor of 1,5 is typed into the third
                // field, which is out of range.
                string printed = phone.Run("open Enerji", "toggle swcAcDc", "tap btnAmper",
                    "type txtInput1 1840", "type txtInput2 230", "type txtInput3Sonuc 1,5", "tap hesaplaImage");
                Assert.Contains("ALERT ⚠️ Uyarı!!!: Güç faktörü '0' ile '1' arasında bir değer olması gerekir!", printed);
                // The first result label stays empty because the refused input never reaches the
                // calculation.
                Assert.Equal("", PhoneSession.Value(printed, "Label txtSonuc1"));
            }
        }
    }
}
