// Stand-in for the phone's part of Xamarin.Essentials (AppInfo, Launcher, Clipboard): the served
// package throws NotImplementedInReferenceAssemblyException for these off the phone. Only the
// members the app calls; the launcher and the clipboard print what they receive.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        /// <summary>The running program's version, as the phone reports the installed app's.</summary>
        public static string VersionString =>
            (Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0)).ToString(3);
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("OPEN " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            Console.WriteLine("CLIPBOARD " + text);
            return Task.CompletedTask;
        }
    }
}
