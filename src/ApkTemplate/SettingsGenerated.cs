/*
 * Holds fixed settings values as static read-only fields.
 */
namespace ApkTemplate
{
    public static class SettingsGenerated
    {
        public static readonly string AssemblyName = "Teknik_Terimler";
        public static readonly int ConsoleFontSize = 15;
        public static readonly bool AppLightTheme = false;
    }
}
