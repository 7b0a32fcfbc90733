/*
 * Backs a content page whose layout and content all come from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Teknik_Terimler
{
    public partial class FlyoutMenuPage : ContentPage
    {
        public FlyoutMenuPage()
        {
            InitializeComponent();
        }
    }
}
