using System;
using System.Globalization;
using System.IO;
using Xunit;

// Xamarin.Forms keeps the app, the platform and the main thread in static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teknik_Terimler.Tests
{
    /// <summary>Starts the app on the phone stand-in and gives back what the phone prints.</summary>
    sealed class PhoneSession : IDisposable
    {
        readonly StringWriter _output = new StringWriter();
        readonly TextWriter _console = Console.Out;
        readonly TextWriter _synchronized;
        readonly Phone.Phone _phone;

        /// <summary>The phone's culture, for reading the numbers it prints.</summary>
        public static readonly CultureInfo Turkish = new CultureInfo("tr-TR");

        public string PropertiesFile { get; }

        public PhoneSession(string propertiesFile = null, int settleMilliseconds = 0)
        {
            PropertiesFile = propertiesFile ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            _synchronized = TextWriter.Synchronized(_output);
            Console.SetOut(_synchronized);
            _phone = new Phone.Phone(PropertiesFile, TimeSpan.FromMilliseconds(settleMilliseconds));
            _phone.Start();
        }

        /// <summary>What the phone printed since the last call.</summary>
        public string Printed()
        {
            var sb = _output.GetStringBuilder();
            lock (_synchronized)
            {
                string text = sb.ToString();
                sb.Clear();
                return text;
            }
        }

        /// <summary>Runs the commands and returns what the phone printed while doing so.</summary>
        public string Run(params string[] commands)
        {
            Printed();
            foreach (var command in commands)
                _phone.Run(command);
            return Printed();
        }

        /// <summary>The last screen printed: the lines after the last page title.</summary>
        public string Screen(params string[] commands)
        {
            string printed = Run(commands);
            return printed.Substring(printed.LastIndexOf("== ", StringComparison.Ordinal));
        }

        /// <summary>The text of the named element on a printed screen, such as "Label txtSonuç".</summary>
        public static string Value(string screen, string element)
        {
            string start = "\n   " + element + ": ";
            int at = screen.LastIndexOf(start, StringComparison.Ordinal);
            Assert.True(at >= 0, element + " is not on the screen:\n" + screen);
            at += start.Length;
            int end = screen.IndexOf('\n', at);
            return screen.Substring(at, end - at);
        }

        public void Dispose()
        {
            _phone.Quit();
            Console.SetOut(_console);
        }
    }
}
