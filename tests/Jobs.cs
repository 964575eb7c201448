/*
 * Holds the test bodies both programs share, each taking as arguments what differs between them:
 * the form, assembly, settings or expected message texts. Private members such as changesMade,
 * projFldr, SaveProject and the Css methods are reached by reflection on the runtime type, so the
 * same code fits either program's classes. Each method that takes a Form disposes it through
 * using, so callers pass a freshly started one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs that each program runs through code of its own, checked the same way in both:
    /// RmmTests and FmmTests hand in their program's main window, settings and messages.
    /// </summary>
    static class Jobs
    {
        internal static void LicenceAgreementOpensTheMainWindowOnlyWhenAccepted(Assembly program, ApplicationSettingsBase settings)
        {
            MethodInfo main = program.EntryPoint;
            // A false flag makes Main behave as on a first start and ask for the licence.
            settings["userAgreesToLicense"] = false;   // the first start
            // The ampersand is part of the button text, which Dismissing compares exactly.
            List<string> shown = User.Dismissing(() => main.Invoke(null, null), "I &Decline");
            Assert.Contains(shown, s => s.StartsWith("LicenseAcceptDialog"));
            Assert.DoesNotContain(shown, s => s.StartsWith("FormMain"));

            Assert.Contains(User.Dismissing(() => main.Invoke(null, null), "I &Accept"), s => s.StartsWith("FormMain"));
            // Reload drops the values in memory and reads the stored ones, so the third run shows
            // the acceptance was saved and not only set.
            settings.Reload();                         // the next start reads what was saved
            shown = User.Dismissing(() => main.Invoke(null, null));
            Assert.DoesNotContain(shown, s => s.StartsWith("LicenseAcceptDialog"));
            Assert.Contains(shown, s => s.StartsWith("FormMain"));
        }

        internal static void CheckForNewVersionAnnouncesOnlyANewerVersion(Form form, string newMessage, string currentMessage)
        {
            Version v = form.GetType().Assembly.GetName().Version;
            using (form)
            {
                // With the installed version at 1.3, for example, a server answering 1.4 must
                // bring the new-version message and one answering 1.3 the current-version message.
                Assert.Contains(User.CheckingVersion(form, v.Major, v.Minor + 1), s => s.Contains(newMessage));
                Assert.Contains(User.CheckingVersion(form, v.Major, v.Minor), s => s.Contains(currentMessage));
            }
        }

        // The user closes the main window with unsaved changes and cancels in the save prompt:
        // the program goes on, with its temporary images.
        internal static void CancelledCloseKeepsTheTemporaryImages(Form form, string tempPath, string question)
        {
            using (form)
            {
                // The temporary folder may not exist yet; an empty file stands for an image the
                // program made there.
                Directory.CreateDirectory(tempPath);
                string image = Path.Combine(tempPath, "0cp.png");
                File.WriteAllText(image, "");
                form.Show();
                // With unsaved changes marked, closing asks the save question, which is answered
                // Cancel.
                ChangesMade(form).SetValue(form, true);
                Assert.Contains(User.Dismissing(form.Close, "Cancel"), s => s.Contains(question));
                Assert.False(form.IsDisposed);
                Assert.True(File.Exists(image));
                // The flag is cleared before using disposes the form, and the temporary folder is
                // removed.
                ChangesMade(form).SetValue(form, false);
                Directory.Delete(tempPath, true);
            }
        }

        // A save that fails partway, here at copying the first module into a folder that is gone,
        // leaves the changes to be saved.
        internal static void FailedSaveKeepsTheChangesToSave(Form form)
        {
            using (form)
            {
                ChangesMade(form).SetValue(form, true);
                // projFldr points into a folder that was never created, so copying into it fails.
                form.GetType().GetField("projFldr", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(form, Path.Combine(User.NewFolder(), "gone"));
                // Invoke wraps what SaveProject throws in a TargetInvocationException, so the
                // IOException is looked for as its inner exception.
                Exception failure = Assert.ThrowsAny<TargetInvocationException>(() => form.GetType()
                    .GetMethod("SaveProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }));
                Assert.IsAssignableFrom<IOException>(failure.InnerException);
                Assert.True((bool)ChangesMade(form).GetValue(form));
                ChangesMade(form).SetValue(form, false);
            }
        }

        /// <summary>
        /// GetField with NonPublic finds private fields only when they are declared on the runtime
        /// type itself, so the form passed in must be the class that declares changesMade.
        /// </summary>
        static FieldInfo ChangesMade(Form form)
        {
            return form.GetType().GetField("changesMade", BindingFlags.Instance | BindingFlags.NonPublic);
        }

        internal static void NewProjectFolderIsRefusedWhenEmptyRelativeOrUnmakeableAndMadeOtherwise(
            ComboBox folder, Func<bool> canGoNext, string emptyMessage, string relativeMessage, string badMessage)
        {
            string file = Path.Combine(User.NewFolder(), "file");
            File.WriteAllText(file, "");
            string dir = Path.Combine(User.NewFolder(), "menu");
            // Each case must be refused with its own message: an empty field, a relative path, and
            // a path whose parent is a file, so the folder cannot be made.
            var cases = new[] {
                new { Text = "", Message = emptyMessage },
                new { Text = "menus/mine", Message = relativeMessage },
                new { Text = Path.Combine(file, "menu"), Message = badMessage },
            };
            foreach (var c in cases)
            {
                folder.Text = c.Text;
                bool next = true;
                List<string> shown = User.Dismissing(() => next = canGoNext());
                Assert.False(next);
                Assert.Contains(shown, s => s.Contains(c.Message));
            }

            // An absolute path inside an existing folder, itself not yet there, must pass with no
            // window shown and then exist.
            folder.Text = dir;
            bool ok = false;
            Assert.Empty(User.Dismissing(() => ok = canGoNext()));
            Assert.True(ok);
            Assert.True(Directory.Exists(dir));
        }

        // Css.GetText reads the sheet from the preview page; its steps after that read run here
        // in the same order on the rules that the page would give.
        internal static void StyleSheetIsMergedConsolidatedAndItsImagesPointAtThePublishPath(Assembly program, string brand)
        {
            Type css = program.GetType("Rmm.Css");
            Type selector = css.GetNestedType("Selector", BindingFlags.NonPublic);
            BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
            // rule builds a private Selector from a name and from the attributes that
            // GetSelectorAttribs parses out of the body, wrapped as the rule text "x{...}".
            Func<string, string, object> rule = (name, body) => Activator.CreateInstance(selector,
                BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { name, css.GetMethod("GetSelectorAttribs", statics).Invoke(null, new object[] { "x{" + body + "}" }) }, null);
            Array sels = Array.CreateInstance(selector, 4);
            // The two elem rules have the same body under different names. They must come out as
            // one grouped rule whose four paddings, in top, right, bottom, left order, become
            // "padding: 1px 2px 1px 2px".
            sels.SetValue(rule(".rm-base-elem", "padding-top: 1px; padding-right: 2px; padding-bottom: 1px; padding-left: 2px; color: red"), 0);
            sels.SetValue(rule(".rm-sub-elem", "padding-top: 1px; padding-right: 2px; padding-bottom: 1px; padding-left: 2px; color: red"), 1);
            // Two rules share this name; the result keeps one .rm-base-menu block with the later
            // color green, and blue must be gone.
            sels.SetValue(rule(".rm-base-menu", "color: blue; "), 2);
            sels.SetValue(rule(".rm-base-menu", "background-image: url(file:///C:/p/rm-images/bg.gif); color: green"), 3);

            // DeleteDuplicateAttribs changes the array in place, while MergeAnalogSelectors
            // returns a new one that the later steps must use.
            css.GetMethod("DeleteDuplicateAttribs", statics).Invoke(null, new object[] { sels });
            sels = (Array)css.GetMethod("MergeAnalogSelectors", statics).Invoke(null, new object[] { sels });
            css.GetMethod("ReMapUrlAttribs", statics).Invoke(null, new object[] { sels, "/rmenu/rm-images" });
            css.GetMethod("ConsolidateAttribs", statics).Invoke(null, new object[] { sels });
            string text = (string)css.GetMethod("GenerateCssFromSelectors", statics).Invoke(null, new object[] { sels });

            Assert.StartsWith(brand, text);
            Assert.Contains(".rm-base-elem,\r\n.rm-sub-elem{\r\n padding: 1px 2px 1px 2px;\r\n color: red\r\n}", text);
            Assert.Contains(".rm-base-menu{\r\n background-image: url(/rmenu/rm-images/bg.gif);\r\n color: green\r\n}", text);
            Assert.DoesNotContain("blue", text);
        }

        internal static void RegisterRefusesAFileThatIsNoLicence(Form form, string modulesFolder, string missingMessage)
        {
            using (form)
            {
                string file = Path.Combine(User.NewFolder(), "license.lic");
                File.WriteAllText(file, "no licence");
                // The contents of every module file are kept to compare after the refusal.
                string[] kernels = Directory.GetFiles(modulesFolder).Select(File.ReadAllText).ToArray();
                // Dismissing types the file path into the file dialog that Register opens and
                // opens it; the refusal message must follow.
                Assert.Contains(User.Dismissing(() => User.Choose(form, "Register"), file), s => s.Contains(missingMessage));
                Assert.Equal(kernels, Directory.GetFiles(modulesFolder).Select(File.ReadAllText));
            }
        }
    }
}
