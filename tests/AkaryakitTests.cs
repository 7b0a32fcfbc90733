using Xunit;

namespace Teknik_Terimler.Tests
{
    public class AkaryakitTests
    {
        [Fact]
        public void AverageConsumptionGivesTheCostPerKilometreAndTheInputErrorAlert()
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Akaryakıt", "type txtInput2 6", "type txtInput3 40", "tap hesaplaImage");
                Assert.Equal("100", PhoneSession.Value(screen, "Entry txtInput1"));
                // 6 L per 100 km at 40 a litre gives 6 × 40 / 100 = 2,40 a kilometre, with the
                // distance left at the 100 it shows.
                Assert.Equal("2,40", PhoneSession.Value(screen, "Label txtSonuc1"));

                Assert.Contains("ALERT ⚠️ Hata!!!: 1- Sadece sayısal karakterler girin.", phone.Run("type txtInput2 altı", "tap hesaplaImage"));
                screen = phone.Screen("tap sıfırlaImage");
                Assert.Equal("", PhoneSession.Value(screen, "Entry txtInput2"));
                Assert.Equal("0", PhoneSession.Value(screen, "Label txtSonuc1"));

                // The second picker left on its second option, then hidden by mode 1.
                screen = phone.Screen("pick pickerBirim1 2", "pick pickerBirim2 1", "pick pickerBirim1 1",
                    "type txtInput2 6", "type txtInput3 40", "tap hesaplaImage");
                Assert.Equal("2,40", PhoneSession.Value(screen, "Label txtSonuc1"));
            }
        }

        /// <summary>
        /// In the first row, 45 L over 600 km at 40 gives 45 × 40 / 600 = 3,00 a km and 45 / 600 ×
        /// 100 = 7,50 L per 100 km. In the third row, 300 km at 6 L per 100 km is 18 L, and 18 × 40
        /// = 720,00.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "600", "45", "3,00", "7,50")]    // litres bought over a distance
        [InlineData(0, 1, "600", "1800", "3,00", "7,50")]  // money spent over a distance
        [InlineData(2, 0, "300", "6", "720,00", null)]     // trip cost from litres per 100 km
        [InlineData(2, 1, "300", "2,4", "720,00", "6,00")] // trip cost from the cost per km
        public void TheModesAndTheSecondPicker(int mode, int second, string distance, string value, string result1, string result2)
        {
            using (var phone = new PhoneSession())
            {
                string screen = phone.Screen("open Akaryakıt", "pick pickerBirim1 " + mode, "pick pickerBirim2 " + second,
                    "type txtInput1 " + distance, "type txtInput2 " + value, "type txtInput3 40", "tap hesaplaImage");
                Assert.Equal(result1, PhoneSession.Value(screen, "Label txtSonuc1"));
                // A null row means txtSonuc2 must be hidden, and the printed screen leaves
                // invisible elements out, so its name must not appear at all.
                if (result2 == null)
                    Assert.DoesNotContain("txtSonuc2", screen);
                else
                    Assert.Equal(result2, PhoneSession.Value(screen, "Label txtSonuc2"));
            }
        }
    }
}
