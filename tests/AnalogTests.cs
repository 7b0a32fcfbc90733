using Xunit;

namespace Teknik_Terimler.Tests
{
    public class AnalogTests
    {
        [Fact]
        public void SignalToSensorValueAndTheInputErrorAlert()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Analog", "type txtInput1 12", "type txtInput3 100", "tap hesaplaImage");
                // 12 mA on the 4-20 mA span with a range of 0 to 100 gives (12 − 4) / 16 × 100 =
                // 50,00.
                Assert.Equal("50,00", PhoneSession.Value(screen, "Entry txtInput4"));

                // The type command with no text empties the entry, which raises the empty-field
                // alert.
                string printed = phone.Run("type txtInput1", "tap hesaplaImage");
                Assert.Contains("ALERT ⚠️ Hatalı Giriş!: 1-Veri alanları boş bırakılmış olabilir.", printed);

                Assert.Contains("ALERT ℹ️ Yardım: 1- Yukarıdaki hesaplama yöntemlerinden birini seçin.", phone.Run("tap infoImage"));
            }
        }

        [Theory]
        [InlineData(0, "mA ölçüm", "12", "50")]      // 4-20 mA to sensor
        [InlineData(1, "Sensör Değer", "50", "12")]  // sensor to 4-20 mA
        [InlineData(2, "mA ölçüm", "10", "50")]      // 0-20 mA to sensor
        [InlineData(3, "Sensör Değer", "50", "10")]  // sensor to 0-20 mA
        [InlineData(4, "Voltaj ölçüm", "5", "50")]   // 0-10 V to sensor
        [InlineData(5, "Sensör Değer", "50", "5")]   // sensor to 0-10 V
        public void EachModeMapsItsSpanOntoTheRange(int mode, string caption, string input, string expected)
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Analog", "pick pickerBirim1 " + mode,
                    "type txtInput1 " + input, "type txtInput3 100", "tap hesaplaImage");
                Assert.Equal(caption, PhoneSession.Value(screen, "Label txtBirim1"));
                // The two values are compared as numbers, so the number of decimals the page shows
                // does not matter. For example, mode 1 maps 50 of 0-100 to 4 + 0,5 × 16 = 12.
                Assert.Equal(decimal.Parse(expected), decimal.Parse(PhoneSession.Value(screen, "Entry txtInput4")));
            }
        }

        [Fact]
        public void WarningsForABadRangeAndForInputOutOfSpan()
        {
            using (var phone = new PhoneSession())
            {
                string outOfSpan = phone.Run("open Analog", "type txtInput1 25", "type txtInput3 100", "tap hesaplaImage");
                Assert.Contains("ALERT ⚠️ Uyarı!: Amper değerinin 4 ile 20 arasında olması beklenir.", outOfSpan);
                // 25 mA only warns, and the value is still worked out past the span: (25 − 4) / 16
                // × 100 = 131,25.
                Assert.Equal("131,25", PhoneSession.Value(outOfSpan, "Entry txtInput4"));

                string badRange = phone.Run("pick pickerBirim1 1", "type txtInput1 50", "type txtInput2 100", "type txtInput3 100", "tap hesaplaImage");
                Assert.Contains("ALERT ⚠️ Hatalı Giriş: 1- 'Min Range' 'Max Range'den büyük", badRange);
                // A minimum and maximum of 100 each raise only the range alert. The empty-field
                // alert, whose title ends in '!', must not appear with it.
                Assert.DoesNotContain("ALERT ⚠️ Hatalı Giriş!: ", badRange);
            }
        }

        [Fact]
        public void AnEmptiedMinRangeGoesBackToZeroAndResetClears()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Analog", "type txtInput1 12", "type txtInput2", "type txtInput3 100");
                // After it is emptied, txtInput2 shows 0 rather than staying empty.
                Assert.Equal("0", PhoneSession.Value(screen, "Entry txtInput2"));

                screen = phone.Screen("tap sıfırlaImage");
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtInput1"));
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtInput3"));
            }
        }
    }
}
