/*
 * Sets the current thread's culture from a numeric language code, then builds a resource manager
 * over the embedded string tables that Translate reads through. SetLanguage must run before
 * Translate, because SetLanguage is the only place that assigns translations. After switching the
 * thread, SetLanguage passes the same culture to SetDefaultCulture, which writes it into
 * CultureInfo's private static default fields by reflection.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace MaxTool.Classes
{
    internal static class Translator
    {
        /// <summary>
        /// Shared by every caller and null until SetLanguage runs; each SetLanguage call replaces
        /// it.
        /// </summary>
        public static ResourceManager translations;


        /// <summary>
        /// Looks the key up for the calling thread's CurrentUICulture, falling back to neutral
        /// resources; GetString returns null when no resource set holds the key.
        /// </summary>
        public static string Translate(string txtString)
        {
            return translations.GetString(txtString);
        }

        public static void SetLanguage(int lang)
        {
            // Codes 1 to 7 select nl, fr, da, en, es, el and pl; any other value, such as 0 or 8,
            // leaves both thread cultures as they were.
            switch (lang)
            {
                case 1:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("nl");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl");
                    break;
                case 2:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("fr");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    break;
                case 3:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("da");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("da");
                    break;
                case 4:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
                case 5:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    break;
                case 6:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("el");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("el");
                    break;
                case 7:
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("pl");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
                    break;
            }

            translations = new ResourceManager("MaxTool.Translations.Strings", typeof(Translator).Assembly);

            // Uses whatever CurrentCulture now holds, so with an unmatched code the thread's
            // existing culture becomes the default.
            SetDefaultCulture(Thread.CurrentThread.CurrentCulture);
        }

        public static void SetDefaultCulture(CultureInfo culture)
        {
            Type type = typeof(CultureInfo);
            try
            {
                // The target argument is ignored for static fields. The s_ and m_ names are tried
                // in separate blocks; a name the runtime's CultureInfo lacks throws, the empty
                // catch discards it, and the second block still runs.
                type.InvokeMember("s_userDefaultCulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[] { culture });
                type.InvokeMember("s_userDefaultUICulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[] { culture });
            }
            catch
            {
            }

            try
            {
                type.InvokeMember("m_userDefaultCulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[] { culture });
                type.InvokeMember("m_userDefaultUICulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[] { culture });
            }
            catch
            {
            }
        }
    }
}
