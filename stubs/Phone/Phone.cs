// Stand-in for the phone itself: it shows the app's pages (appearing and disappearing as the
// phone's renderers would make them), answers alerts at once, prints the shown page as text and
// turns one command a line into the touches a person would make.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Teknik_Terimler;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public sealed class Phone
    {
        static readonly MainThread Main = new MainThread();
        static readonly Dictionary<Color, string> ColorNames = typeof(Color)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.FieldType == typeof(Color))
            .GroupBy(f => (Color)f.GetValue(null))
            .ToDictionary(g => g.Key, g => g.First().Name);

        readonly TimeSpan _settle;
        Application _app;

        static Phone()
        {
            // A Turkish phone.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            Device.PlatformServices = new PlatformServices(Main);
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertyStore>();
            // Every alert is printed and answered with true at once, so DisplayAlert returns
            // without waiting. A real phone keeps the dialog open, and the awaiting code paused,
            // until the user taps a button.
            MessagingCenter.Subscribe<Page, AlertArguments>(Main, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine(("ALERT " + alert.Title + ": " + alert.Message).Replace("\n", "\n      "));
                alert.SetResult(true);
            });
        }

        /// <param name="propertiesFile">Where Application.Properties are kept.</param>
        /// <param name="settle">How long the main thread runs after each command.</param>
        public Phone(string propertiesFile, TimeSpan settle)
        {
            PropertyStore.FilePath = propertiesFile;
            _settle = settle;
        }

        /// <summary>
        /// Starts the app and prints its first page; lets it run a second, and on a slow start until
        /// that page has handed over (ten seconds at most), and prints again.
        /// </summary>
        public void Start()
        {
            Page first = null;
            Main.Invoke(() =>
            {
                _app = new App();
                _app.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) _app.MainPage?.SendDisappearing(); };
                _app.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) Show(_app.MainPage); };
                Show(_app.MainPage);
                _app.SendStart();
                PrintScreen();
                first = _app.MainPage;
            });
            Thread.Sleep(TimeSpan.FromSeconds(1));
            for (int wait = 0; wait < 90 && _app.MainPage == first; wait++)
                Thread.Sleep(100);
            Main.Invoke(PrintScreen);
        }

        /// <summary>Sends the app to sleep, which saves its properties.</summary>
        public void Quit()
        {
            System.Threading.Tasks.Task sleep = null;
            Main.Invoke(() => sleep = _app.SendSleepAsync());
            sleep.Wait();
        }

        public void Run(string line)
        {
            Main.Invoke(() => Do(line.Trim()));
            Thread.Sleep(_settle);
            Main.Invoke(PrintScreen);
        }

        void Show(Page page)
        {
            EnablePlatform(page);
            page.SendAppearing();
            if (page is FlyoutPage flyout)
            {
                Console.WriteLine("MENU " + string.Join(" | ", MenuItems(flyout).Select(i => i.Title)));
                flyout.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(FlyoutPage.Detail)) flyout.Detail.SendDisappearing(); };
                flyout.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(FlyoutPage.Detail)) Show(flyout.Detail); };
                Show(flyout.Detail);
            }
        }

        static void EnablePlatform(Page page)
        {
            // The real platform sets IsPlatformEnabled as it gives a page its renderer. Here
            // nothing is rendered, so each page and every page under it is marked by hand before
            // it appears.
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
                EnablePlatform(child);
        }

        static IEnumerable<FlyoutPageItem> MenuItems(FlyoutPage flyout) =>
            ((FlyoutMenuPage)flyout.Flyout).listView.ItemsSource.Cast<FlyoutPageItem>();

        /// <summary>The pages from the app's main page down to the one on the screen.</summary>
        IEnumerable<Page> ShownPages()
        {
            for (Page page = _app.MainPage; page != null; )
            {
                yield return page;
                page = page is FlyoutPage flyout ? flyout.Detail
                    : page is IPageContainer<Page> container ? container.CurrentPage : null;
            }
        }

        static IEnumerable<Element> VisibleElements(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in VisibleElements(child))
                    yield return descendant;
        }

        void PrintScreen()
        {
            var pages = ShownPages().ToList();
            Console.WriteLine("== " + string.Join(" / ", pages.Select(p => p.Title).Where(t => !string.IsNullOrEmpty(t))));
            foreach (var element in VisibleElements(pages.Last()))
            {
                string text = Describe(element);
                if (text != null)
                    Console.WriteLine("   " + element.GetType().Name + (element.StyleId == null ? "" : " " + element.StyleId) + ": " + text.Replace("\n", "\n      "));
            }
        }

        static string Describe(Element element)
        {
            switch (element)
            {
                case Label label: return label.Text + Colour(label.TextColor);
                case InputView input: return input.Text ?? "";
                case Picker picker: return picker.SelectedItem as string;
                case Switch sw: return sw.IsToggled ? "on" : "off";
                case Button button: return button.Text + Colour(button.TextColor) + (button.IsEnabled ? "" : " (disabled)");
                case ImageButton image: return (image.Source as FileImageSource)?.File;
                case BoxView box: return ColorName(box.BackgroundColor);
                default: return null;
            }
        }

        static string Colour(Color color) => color == Color.Default ? "" : " [" + ColorName(color) + "]";

        static string ColorName(Color color) =>
            color == Color.Default ? "Default" : ColorNames.TryGetValue(color, out var name) ? name : color.ToHex();

        void Do(string line)
        {
            string[] words = line.Split(' ', 3);
            string argument = line.Length > words[0].Length ? line.Substring(words[0].Length + 1) : "";
            switch (words[0])
            {
                case "open":
                    var flyout = (FlyoutPage)_app.MainPage;
                    ((FlyoutMenuPage)flyout.Flyout).listView.SelectedItem = MenuItems(flyout).First(i => i.Title == argument);
                    break;
                case "tap":
                    var view = Find(argument);
                    if (view is IButtonController button)
                    {
                        button.SendPressed();
                        button.SendClicked();
                        button.SendReleased();
                    }
                    else
                        foreach (var tap in ((View)view).GestureRecognizers.OfType<TapGestureRecognizer>())
                            tap.SendTapped((View)view);
                    break;
                case "type":
                    var input = (InputView)Find(words[1]);
                    // The whole text is set in one step between focusing and unfocusing the entry,
                    // so the page sees one Text change. On a real keyboard, Text changes once for
                    // each keystroke.
                    input.SetValue(VisualElement.IsFocusedPropertyKey, true);
                    input.Text = words.Length > 2 ? words[2] : "";
                    input.SetValue(VisualElement.IsFocusedPropertyKey, false);
                    break;
                case "pick":
                    ((Picker)Find(words[1])).SelectedIndex = int.Parse(words[2]);
                    break;
                case "toggle":
                    var toggle = (Switch)Find(argument);
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case "tab":
                    var tabbed = ShownPages().OfType<TabbedPage>().First();
                    tabbed.CurrentPage = tabbed.Children[int.Parse(argument)];
                    break;
                default:
                    Console.WriteLine("? commands: open TITLE | tap NAME | type NAME TEXT | pick NAME INDEX | toggle NAME | tab INDEX | quit");
                    break;
            }
        }

        /// <summary>A visible element of the shown page by its x:Name, or a button by its text.</summary>
        Element Find(string name) =>
            VisibleElements(ShownPages().Last()).FirstOrDefault(e => e.StyleId == name || (e as Button)?.Text == name)
            ?? throw new ArgumentException("no such element on the screen: " + name);
    }
}
