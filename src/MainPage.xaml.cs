/*
 * Builds the flyout shell and swaps its detail page when a menu item is chosen. It seeds the
 * persisted properties Ver, SonVer, ApkPath and Com with defaults when they are absent. It also
 * starts a background fetch of a web page; the scraped text and link from that page later
 * overwrite SonVer and ApkPath.
 */
using HtmlAgilityPack;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Teknik_Terimler
{
    public partial class MainPage : FlyoutPage
    {
        public MainPage()
        {
            InitializeComponent();

            // Not awaited. It runs until the HTTP request starts, then the constructor continues.
            // Its results are stored later, after any defaults below have been written, so fetched
            // values overwrite them.
            LoadDataAsync();
            flyoutPage.listView.ItemSelected += OnItemSelected;

            string Com = "destek@uygulama.example";
            string Ver = "NoData";
            string SonVer = "NoData";
            string ApkPath = "https://uygulama.example/uygulamalar/android";

            // Each of the four keys follows the same pattern: load the stored value into a local,
            // or store the default so later readers find the key.
            if (Application.Current.Properties.ContainsKey("Ver"))
            {
                Ver = Application.Current.Properties["Ver"].ToString();
            }
            else
            {
                Application.Current.Properties["Ver"] = Ver;
            }

            if (Application.Current.Properties.ContainsKey("SonVer"))
            {
                SonVer = Application.Current.Properties["SonVer"].ToString();
            }
            else
            {
                Application.Current.Properties["SonVer"] = SonVer;
            }
            if (Application.Current.Properties.ContainsKey("ApkPath"))
            {
                ApkPath = Application.Current.Properties["ApkPath"].ToString();
            }
            else
            {
                Application.Current.Properties["ApkPath"] = ApkPath;
            }

            if (Application.Current.Properties.ContainsKey("Com"))
            {
                Com = Application.Current.Properties["Com"].ToString();
                return;
            }
            else { Application.Current.Properties["Com"] = Com; }
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem is FlyoutPageItem item)
            {
                // TargetType must be a Page type with a public parameterless constructor, or
                // creation or the cast fails. Clearing SelectedItem lets the same item fire
                // ItemSelected again, and IsPresented = false closes the menu.
                Detail = new NavigationPage((Page)Activator.CreateInstance(item.TargetType));
                flyoutPage.listView.SelectedItem = null;
                IsPresented = false;
            }
        }

        private async void LoadDataAsync()
        {
            // Falls back to the built-in address when the UYGULAMA_URL environment variable is
            // unset.
            string url = Environment.GetEnvironmentVariable("UYGULAMA_URL") ?? "https://uygulama.example/uygulamalar";
            var result = await GetSpanContentsAsync(url);

            Application.Current.Properties["SonVer"] = result.SpanContents;
            Application.Current.Properties["ApkPath"] = result.ApkPath;
        }

        /// <summary>
        /// Never throws to the caller. A missing node yields placeholder text, and any exception
        /// fills both tuple fields with error text, so SonVer and ApkPath may hold a message rather
        /// than a version or link.
        /// </summary>
        private async Task<(string SpanContents, string ApkPath)> GetSpanContentsAsync(string url)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    string htmlContent = await httpClient.GetStringAsync(url);
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(htmlContent);

                    HtmlNode spanNode = doc.DocumentNode.SelectSingleNode("//*[@id='post-15']/div/div[12]/div/div[2]/div/div/div/div/div/a/div");
                    string spanContents = spanNode != null ? spanNode.InnerText.Trim() : "Eklenti versiyon span etiketi bulunamadı.";

                    // Selects the anchor that is the parent of the text node above, and reads its
                    // href.
                    HtmlNode hrefNode = doc.DocumentNode.SelectSingleNode("//*[@id='post-15']/div/div[12]/div/div[2]/div/div/div/div/div/a");
                    string apkPath = hrefNode != null ? hrefNode.GetAttributeValue("href", "Href bulunamdı.") : "Eklenti link etiketi bulunamadı.";

                    return (spanContents, apkPath); // Birden fazla değeri dönder
                }
            }
            catch (Exception ex)
            {
                return ("⚠️ Hata!!!: " + ex.Message, "Hata: İçerik alınamadı.2");// Hata varsa bir tuple'ın iki değerini de hata mesajıyla doldur
            }
        }

    }

    public class FlyoutPageItem
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public Type TargetType { get; set; }
    }
}
