/*
 * Puts Rounded Menu Maker's FormMain, dialogs and generators, referenced here without alias,
 * through the checks shared in Jobs and through checks of its own. These cover the evaluation
 * notice at start, a wider set of saved project settings, the test page built for each doctype and
 * data type, and the template list read from an index file. A form is started through
 * User.Dismissing, which closes the windows its start shows and returns what they read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Rmm;
using Rmm.Properties;
using Xunit;

namespace Tests
{
    public class RmmTests
    {
        // The program starts as Program.Main starts it after the licence is accepted: the
        // evaluation kernel's notice comes up and the user closes it.
        static FormMain StartMainForm(out List<string> shown)
        {
            FormMain form = null;
            // The windows closed here are kept in shown, so a test can look for the evaluation
            // notice.
            shown = User.Dismissing(() => form = new FormMain());
            return form;
        }

        /// <summary>
        /// For tests that don't look at what the start showed.
        /// </summary>
        static FormMain StartMainForm()
        {
            List<string> shown;
            return StartMainForm(out shown);
        }


        [Fact]
        public void StartShowsEvaluationNoticeOfTheKernel()
        {
            List<string> shown;
            using (FormMain form = StartMainForm(out shown))
            {
                // Dismissing starts each entry with the form's type name, so StartsWith picks out
                // the dialog.
                Assert.Contains(shown, s => s.StartsWith("EvaluationDialog"));
                Assert.True(Global.IsEvalKernel());
                // The kernel version is read through the form's browser and must be "1.0".
                Assert.Equal("1.0", Global.GetKernelVersion(form.browser));
                // The licensing-type dialog must show the evaluation text among its controls.
                using (LicensingTypeDialog dlg = new LicensingTypeDialog())
                    Assert.Contains(User.AllControls(dlg), c => c.Text == Resources.LIC_TYPE_EVALUATION);
            }
        }

        [Fact]
        public void ProjectSettingsComeBackAndDefaultsAreLeftOut()
        {
            using (FormMain form = StartMainForm())
            {
                string dir = User.NewFolder();
                // Fields are first loaded from the new, empty folder; only the ones set below are
                // changed from those values.
                form.LoadConfigFileValues(dir);
                form.projFldr = dir;
                form.classPrefix = "my-";
                form.scroller = true;
                form.animationType = 3;
                form.dtd = Resources.DTD_NAME_XHTML_1_STRICT;
                form.menuDataType = Resources.MENU_DATA_TYPE_XML;
                form.menuPosType = "absolute";
                form.menuPosLeft = 12;
                form.deployOp = Global.VAL_DEPLOY_MANUAL;
                form.rectangularSubMenu = true;
                form.animationTopLevelOnly = true;
                form.SaveConfigFile();

                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "rm-config.xml"));
                // The file carries a version element "1.0" alongside the settings.
                Assert.Equal("1.0", doc.SelectSingleNode("/menuConfig/ver").InnerText);
                // Settings never changed must be absent from the file.
                foreach (string unchanged in new[] { "jsDataName", "sitemap", "menuPosTop", "animationDelay", "rectangularTab", "menuAlign" })
                    Assert.Null(doc.SelectSingleNode("/menuConfig/" + unchanged));

                // A folder without this config gives classPrefix "" and animationTopLevelOnly
                // false, so the values after the next load come from the file.
                form.LoadConfigFileValues(Path.GetTempPath());
                Assert.Equal("", form.classPrefix);
                Assert.False(form.animationTopLevelOnly);
                form.LoadConfigFileValues(dir);
                Assert.Equal("my-", form.classPrefix);
                // basePrefix is derived: "my-" plus "rm-base-".
                Assert.Equal("my-rm-base-", form.basePrefix);
                Assert.True(form.scroller);
                Assert.Equal(3u, form.animationType);
                Assert.Equal(Resources.DTD_NAME_XHTML_1_STRICT, form.dtd);
                Assert.Equal(Resources.MENU_DATA_TYPE_XML, form.menuDataType);
                Assert.Equal("absolute", form.menuPosType);
                Assert.Equal(12u, form.menuPosLeft);
                Assert.Equal(Global.VAL_DEPLOY_MANUAL, form.deployOp);
                Assert.True(form.rectangularSubMenu);
                Assert.True(form.animationTopLevelOnly);
                // rectangularTab was not set and not written, so it comes back false.
                Assert.False(form.rectangularTab);
                Assert.Equal(Resources.DEF_JS_DATA_NAME, form.projJsDataName);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TestPageFollowsDoctypeAndDataTypeAndLeavesNoMarker()
        {
            using (FormMain form = StartMainForm())
            {
                // Loading the temporary folder sets the other fields as for a project without
                // config before the tested ones are set.
                form.LoadConfigFileValues(Path.GetTempPath());
                form.menuPosType = "absolute";
                form.scroller = true;
                form.animationType = 2;
                form.dtd = Resources.DTD_NAME_XHTML_1_STRICT;
                form.menuDataType = Resources.MENU_DATA_TYPE_XML;

                // The empty base path leaves file names relative; the last argument is the id
                // passed to rmInit.
                string page = Global.GetTestFileText(form, string.Empty, "id_rm");
                // No marker of the form @ followed by a capital letter may be left in the page.
                Assert.DoesNotMatch(new Regex("@[A-Z]"), page);
                Assert.StartsWith(Resources.DTD_TEXT_XHTML_1_STRICT, page);
                // XML data selects the XML kernel, and rmInit gets the data file name in quotes.
                Assert.Contains("rm-kernel-xml.js", page);
                Assert.Contains("rmInit(\"id_rm\", \"rm-data.xml\")", page);
                // The scroller and animation type 2 bring in m-scroller.js and the mFx effect
                // settings.
                Assert.Contains("m-scroller.js", page);
                Assert.Contains("mFx.outlineColor", page);
                Assert.DoesNotContain("rm-data.js", page);
                // Under the XHTML doctype the stylesheet link closes with "/>".
                Assert.Contains("rm-style.css\"/>", page);
                // The head and body parts of the page are also left on the form.
                Assert.Contains("rm-kernel-xml.js", form.headText);
                Assert.Contains("id_rm", form.bodyText);

                form.dtd = Resources.DTD_NAME_HTML_401_TRANS;
                form.menuDataType = Resources.MENU_DATA_TYPE_JS;
                form.scroller = false;
                form.animationType = 0;
                // With base path "/rmenu", both the kernel and the data file are prefixed with it.
                page = Global.GetTestFileText(form, "/rmenu", "id_rm");
                Assert.DoesNotMatch(new Regex("@[A-Z]"), page);
                Assert.StartsWith(Resources.DTD_TEXT_HTML_401_TRANS, page);
                Assert.Contains("/rmenu/rm-kernel-js.js", page);
                Assert.Contains("/rmenu/rm-data.js", page);
                // JS data passes the variable name from DEF_JS_DATA_NAME to rmInit without quotes.
                Assert.Contains("rmInit(\"id_rm\", " + Resources.DEF_JS_DATA_NAME + ")", page);
                // Under HTML 4.01 the link ends with ">" alone.
                Assert.Contains("rm-style.css\">", page);
                // Without the scroller and with animation type 0, neither part is included.
                Assert.DoesNotContain("m-scroller.js", page);
                Assert.DoesNotContain("mFx", page);
            }
        }

        [Fact]
        public void ContentEditKeysDoNothingOnTheStartStep()
        {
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
        public void StyleSheetIsMergedConsolidatedAndItsImagesPointAtThePublishPath()
        {
            Jobs.StyleSheetIsMergedConsolidatedAndItsImagesPointAtThePublishPath(typeof(FormMain).Assembly, Resources.GENERATOR_BRAND);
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

        // The Template step fills its list from templates/index.xml once the preview page has
        // loaded; an index whose items have end tags gives one entry per template.
        [Fact]
        public void TemplateListHasOneEntryPerItemOfTheIndex()
        {
            // The index is written into a new folder, which LoadTemplateListBox takes as the
            // template folder.
            string dir = User.NewFolder();
            File.WriteAllText(Path.Combine(dir, "index.xml"), "<index><item name=\"Blue\" folder=\"blue\"></item>" +
                "<item name=\"Green\" folder=\"green\" orient=\"horz\"></item></index>");
            using (TemplateBody body = new TemplateBody())
            using (ListBox list = new ListBox())
            {
                System.Collections.ArrayList items = new System.Collections.ArrayList();
                // The private loader fills the list box with each item's name and adds one entry
                // per item to the array list.
                typeof(TemplateBody).GetMethod("LoadTemplateListBox", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(body, new object[] { items, list, dir });
                // Names come in the order of the index.
                Assert.Equal(new object[] { "Blue", "Green" }, list.Items.Cast<object>());
                Assert.Equal(2, items.Count);
            }
            Directory.Delete(dir, true);
        }
    }
}
