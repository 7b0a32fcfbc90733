/*
 * Sets up the application from its XAML and opens on a splash page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Teknik_Terimler
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new Splash();
        }
    }
}
