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
            settings["userAgreesToLicense"] = false;   // the first start
            List<string> shown = User.Dismissing(() => main.Invoke(null, null), "I &Decline");
            Assert.Contains(shown, s => s.StartsWith("LicenseAcceptDialog"));
            Assert.DoesNotContain(shown, s => s.StartsWith("FormMain"));

            Assert.Contains(User.Dismissing(() => main.Invoke(null, null), "I &Accept"), s => s.StartsWith("FormMain"));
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
                Assert.Contains(User.CheckingVersion(form, v.Major, v.Minor + 1), s => s.Contains(newMessage));
                Assert.Contains(User.CheckingVersion(form, v.Major, v.Minor), s => s.Contains(currentMessage));
            }
        }

        internal static void RegisterRefusesAFileThatIsNoLicence(Form form, string modulesFolder, string missingMessage)
        {
            using (form)
            {
                string file = Path.Combine(User.NewFolder(), "license.lic");
                File.WriteAllText(file, "no licence");
                string[] kernels = Directory.GetFiles(modulesFolder).Select(File.ReadAllText).ToArray();
                Assert.Contains(User.Dismissing(() => User.Choose(form, "Register"), file), s => s.Contains(missingMessage));
                Assert.Equal(kernels, Directory.GetFiles(modulesFolder).Select(File.ReadAllText));
            }
        }
    }
}
