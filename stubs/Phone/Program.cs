// The start on a machine with no phone: sets the phone stand-in up, runs the app, and reads one
// command a line from standard input until "quit" or the end of the input.
using System;
using System.IO;

namespace Phone
{
    static class Program
    {
        static void Main()
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            var file = Environment.GetEnvironmentVariable("TELEFON_AYARLAR") ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Teknik_Terimler", "properties.json");
            var phone = new Phone(file, TimeSpan.FromSeconds(1));
            phone.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length > 0)
                    phone.Run(line);
            }
            phone.Quit();
        }
    }
}
