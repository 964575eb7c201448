/*
 * Runs the checks shared with RmmTests against Fast Menu Maker's FormMain, ProjectBody and
 * resources. These types sit in a namespace Rmm of their own, so they are reached through the
 * extern alias fmm beside the other program's Rmm. Most tests build a form, or take the assembly
 * and settings, and hand them with this program's message strings to Jobs; the configuration and
 * open-project tests drive FormMain directly. Every window the program raises while a step runs is
 * read and closed by User.Dismissing, so no step waits on a dialog.
 */
extern alias fmm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using FormMain = fmm::Rmm.FormMain;
using ProjectBody = fmm::Rmm.ProjectBody;
using HistoryComboBox = fmm::Rmm.HistoryComboBox;
using Resources = fmm::Rmm.Properties.Resources;
using Settings = fmm::Rmm.Properties.Settings;
using Global = fmm::Rmm.Global;

namespace Tests
{
    /// <summary>Fast Menu Maker's own classes, as Fmm.exe joins them with Rounded Menu Maker's.</summary>
    public class FmmTests
    {
        /// <summary>
        /// Whatever the constructor shows is closed by Dismissing, and its texts are dropped here.
        /// </summary>
        static FormMain StartMainForm()
        {
            FormMain form = null;
            User.Dismissing(() => form = new FormMain());
            return form;
        }


        [Fact]
        public void ProjectSettingsComeBackAndDefaultsAreLeftOut()
        {
            using (FormMain form = StartMainForm())
            {
                string dir = User.NewFolder();
                // Loading from the new, empty folder sets the fields as they are without a saved
                // rm-config.xml, so the four values set below are the only changes.
                form.LoadConfigFileValues(dir);
                form.projFldr = dir;
                form.classPrefix = "my-";
                form.animationType = 2;
                form.menuPosType = "fixed";
                form.SaveConfigFile();

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "rm-config.xml"));
                // Values left as they were must not be written into the file at all.
                foreach (string unchanged in new[] { "relativeDataPath", "absoluteDataPath", "jsDataName", "dtd", "scroller" })
                    Assert.Null(doc.SelectSingleNode("/menuConfig/" + unchanged));

                // Loading another folder first replaces the four values in memory, so the asserts
                // after the second load show they were read back from the file.
                form.LoadConfigFileValues(Path.GetTempPath());
                form.LoadConfigFileValues(dir);
                Assert.Equal("my-", form.classPrefix);
                // basePrefix is derived from the prefix: "my-" followed by "rm-base-" gives
                // "my-rm-base-".
                Assert.Equal("my-rm-base-", form.basePrefix);
                Assert.Equal(2u, form.animationType);
                Assert.Equal("fixed", form.menuPosType);
                // projJsDataName was not written, so it comes back as the resource default.
                Assert.Equal(Resources.DEF_JS_DATA_NAME, form.projJsDataName);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ContentEditKeysDoNothingOnTheStartStep()
        {
            // Ctrl+Up goes through the form's command keys while no project is open; the test
            // passes if no exception comes out.
            using (FormMain form = StartMainForm())
                User.PressKeys(form, Keys.Control | Keys.Up);
        }

        [Fact]
        public void LicenceAgreementOpensTheMainWindowOnlyWhenAcceptedAndIsKept()
        {
            Jobs.LicenceAgreementOpensTheMainWindowOnlyWhenAccepted(typeof(FormMain).Assembly, Settings.Default);
        }

        [Fact]
        public void CheckForNewVersionAnnouncesOnlyANewerVersion()
        {
            Jobs.CheckForNewVersionAnnouncesOnlyANewerVersion(StartMainForm(), Resources.CHECK_VER_NEW, Resources.CHECK_VER_CURRENT);
        }

        [Fact]
        public void RegisterRefusesAFileThatIsNoLicenceAndLeavesTheKernels()
        {
            Jobs.RegisterRefusesAFileThatIsNoLicence(StartMainForm(), Global.ModulesFolder, Resources.KGEN_MISSING);
        }

        [Fact]
        public void OpeningNeedsTheProjectFilesUnderTheirRmNames()
        {
            using (FormMain form = StartMainForm())
            {
                // With startOp "openProj", CanGoNext checks an existing project; the new-project
                // test below sets "newProj" and expects other messages.
                form.startOp = "openProj";
                ProjectBody body = new ProjectBody();
                form.Controls.Add(body);
                // The folder field is the body's only HistoryComboBox; Single throws if there is
                // none or more than one.
                ComboBox folder = User.AllControls(body).OfType<HistoryComboBox>().Single();
                string dir = User.NewFolder();
                folder.Text = dir;

                // One item is created per pass, so each pass has the earlier ones present and
                // checks that the next missing one is named.
                foreach (string missing in new[] { "rm-data.xml", "rm-style.css", "rm-images" })
                {
                    // next starts true, so the assert fails unless CanGoNext really returned
                    // false.
                    bool next = true;
                    List<string> shown = User.Dismissing(() => next = body.CanGoNext());
                    Assert.False(next);
                    Assert.Contains(shown, s => s.Contains(missing));
                    if (missing.EndsWith("images")) Directory.CreateDirectory(Path.Combine(dir, missing));
                    else File.WriteAllText(Path.Combine(dir, missing), "");
                }
                // With all three there the project is loaded into the preview page, which needs a
                // browser engine.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StyleSheetIsMergedConsolidatedAndItsImagesPointAtThePublishPath()
        {
            Jobs.StyleSheetIsMergedConsolidatedAndItsImagesPointAtThePublishPath(typeof(FormMain).Assembly, Resources.GENERATOR_BRAND);
        }

        [Fact]
        public void NewProjectFolderIsRefusedWhenEmptyRelativeOrUnmakeableAndMadeOtherwise()
        {
            using (FormMain form = StartMainForm())
            {
                form.startOp = "newProj";
                ProjectBody body = new ProjectBody();
                form.Controls.Add(body);
                Jobs.NewProjectFolderIsRefusedWhenEmptyRelativeOrUnmakeableAndMadeOtherwise(
                    User.AllControls(body).OfType<HistoryComboBox>().Single(), body.CanGoNext,
                    Resources.PROJ_FOLDER_FIELD_EMPTY, Resources.RELATIVE_FOLDER_NOT_ALLOWED, Resources.BAD_FOLDER);
            }
        }

        [Fact]
        public void CancelledCloseKeepsTheTemporaryImages()
        {
            Jobs.CancelledCloseKeepsTheTemporaryImages(StartMainForm(), Global.GetInstanceTempPath(), Resources.SAVE_PROJECT_CHANGES);
        }

        [Fact]
        public void FailedSaveKeepsTheChangesToSave()
        {
            Jobs.FailedSaveKeepsTheChangesToSave(StartMainForm());
        }
    }
}
