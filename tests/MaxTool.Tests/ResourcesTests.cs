/*
 * Checks the resources the program needs when it runs. The first test collects translation keys
 * from the source tree and from the edit and send/receive labels, and requires non-empty text for
 * each key in languages 1 to 7. The second test builds every screen on its own STA thread,
 * collects any exception each one throws, and checks one image list and the main form's icon.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Vars;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The resources that ship with the code: the translated texts every screen shows, and the
    /// designer resources (images, icons, image lists) the screens read when they open.
    /// </summary>
    [Collection("datas")]
    public class ResourcesTests
    {
        /// <summary>
        /// CallerFilePath gives this file's compile-time path, and src is two folders above its
        /// folder, so the sources must be on disk.
        /// </summary>
        private static string SourceFolder([CallerFilePath] string testFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(testFile), "..", "..", "src"));
        }

        [Fact]
        public void EveryTextTheCodeLooksUpHasTextInEveryLanguage()
        {
            // The keys written in the code, and the labels the edit and send/receive lists
            // translate.
            HashSet<string> keys = new HashSet<string>();
            foreach (string file in Directory.GetFiles(SourceFolder(), "*.cs", SearchOption.AllDirectories))
            {
                // Only calls with a single string literal are matched, such as
                // Translate("txtMoods"). Keys held in variables come from the labels below.
                foreach (Match m in Regex.Matches(File.ReadAllText(file), "Translate\\(\"([^\"]+)\"\\)"))
                    keys.Add(m.Groups[1].Value);
            }
            loadEditVars.Load();
            allVar.Make();
            foreach (editVar e in datas.EditVars) keys.Add(e.Label);
            foreach (allVar a in allVar.AllVars) keys.Add(a.Label);
            // Guards against a wrong folder or pattern, since an empty key set would let the
            // language loop pass with nothing checked.
            Assert.True(keys.Count > 350, "only " + keys.Count + " keys found");

            for (int lang = 1; lang <= 7; lang++)
            {
                Translator.SetLanguage(lang);
                List<string> empty = keys.Where(k => string.IsNullOrEmpty(Translator.Translate(k))).ToList();
                Assert.True(empty.Count == 0, "language " + lang + " has no text for " + string.Join(", ", empty));
            }
            // Translator is static and shared across the collection, so language 4 is set back; in
            // it, txtMoods reads "Moods".
            Translator.SetLanguage(4);
            Assert.Equal("Moods", Translator.Translate("txtMoods"));
        }

        [Fact]
        public void EveryScreenOpensWithItsDesignerResources()
        {
            Translator.SetLanguage(4);
            new VarsLoad().LoadDefault();
            Func<Control>[] screens =
            {
                () => new Form1(),
                () => new Configuration.UCConfig(),
                () => new Configuration.Config(),
                () => new Configuration.ConfigProInput(1, 0),
                () => new Configuration.ConfigProRelais(1, 0),
                () => new Configuration.ConfigProDimmer(1, 0),
                () => new Exit.Exit(),
                () => new Buttons.Scanning(),
                () => new Buttons.UCDallasButtons(),
                () => new Moods.UCMoods(),
                () => new Moods.UCMoodsAdd(new descriptionSferenVar()),
                () => new Leds.UCStatusLeds(),
                () => new Prog.UCProg(),
                () => new MaxTemp.UCMaxTempUser(),
                () => new ComAll.ComAll(),
                () => new Database.Wizard(),
                () => new GK7000.Touch(),
                () => new GK7000.Config(),
                () => new GK7000.Temperatuur.UCTempClock(),
            };
            List<string> failed = new List<string>();
            List<Control> opened = new List<Control>();
            // Form1 names the thread that makes it, which can be done once per thread.
            Thread maker = new Thread(() =>
            {
                foreach (Func<Control> open in screens)
                {
                    // Each failure is kept with its stack trace, so one broken screen does not
                    // hide the others.
                    try { opened.Add(open()); }
                    catch (Exception ex) { failed.Add(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace); }
                }
            });
            // WinForms controls need a single-threaded apartment.
            maker.SetApartmentState(ApartmentState.STA);
            maker.Start();
            // Both lists are filled only by the maker thread, and they are read only after it has
            // finished.
            maker.Join();

            Assert.True(failed.Count == 0, string.Join("\n\n", failed));
            // The image lists hold as many images as the designers name.
            Assert.Equal(21, ((GK7000.Touch)opened.Single(c => c is GK7000.Touch)).imageListActions.Images.Count);
            Assert.NotNull(opened.OfType<Form1>().Single().Icon);
        }
    }
}
