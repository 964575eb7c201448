/*
 * Runs the wizard step where the user picks a menu project folder, either for a new project or for
 * an open. On Load it sets the step help from FormMain.startOp and fills the history combo from
 * FormMain.projFldrHistList, dropping folders that no longer exist. The Browse button passes the
 * picked folder to the combo. CanGoNext validates the combo text and then branches on startOp. A
 * new project may raise an overwrite warning or create the folder. An open checks the required
 * files and pushes the project's saved settings and data into the browser. PostStepHndlr then
 * records the folder in FormMain.projFldr and the window title.
 */
using System.Collections;
using System.Windows.Forms;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;
using Rmm.Properties;

namespace Rmm
{
    /// <summary>
    /// Main project tab.
    /// </summary>
    internal partial class ProjectBody : Body
    {
        /// <summary>
        /// A path counts as absolute if it starts with the separator or with one word character and
        /// a colon. For example, "C:\Menus" and "\Menus" give false, while "Menus\Demo" gives true.
        /// The \w class also matches digits and underscore, so "1:x" counts as absolute too.
        /// </summary>
        internal static bool IsRelativePath(string fName)
        {
            // Os is platform dependent.
            string sep = Path.DirectorySeparatorChar.ToString();
            return ( ! ( fName.StartsWith( sep ) ||
                Regex.IsMatch( fName, @"^\w[:]" )));
        }

        /*
         ************************************************
          * Constructor.
          ************************************************
          */
        internal ProjectBody()
        {
            // Load is hooked after InitializeComponent, so the handler runs with the combo and
            // labels already created.
            InitializeComponent();
            Load += ProjectBody_Load;
        }

        /*
         ************************************************
          * On load: show step help and fill the folder history.
          ************************************************
          */
        void ProjectBody_Load(object sender, EventArgs e)
        {
            // The preview browser is pointed back at the client page each time this step loads.
            FormMain.browser.Url = Global.ClientBrowserUrl;
            // Any startOp other than "newProj" gets the open-project help page.
            string helpPage = FormMain.startOp == "newProj" ? "steps/project-select.htm" : "steps/project-open.htm";
            FormMain.SetStepHelp( helpPage );

            // Drop folders that no longer exist.
            ArrayList histList = FormMain.projFldrHistList;
            // The loop walks backwards, so RemoveAt does not shift entries that are still to be
            // checked.
            for( int i = histList.Count - 1; i >= 0; i-- )
            {
                if( ! Directory.Exists( ( string )histList[i] ) )
                {
                    histList.RemoveAt( i );
                }
            }

            if( histList.Count != 0 )
            {
                histCombo.Items.AddRange( histList.ToArray() );
                // For an open, the first history entry is preselected. A new project starts with
                // an empty field.
                if( FormMain.startOp == "openProj" )
                {
                    histCombo.SelectedIndex = 0;
                }
            }

            if( FormMain.startOp == "newProj" )
            {
                // The example path labels are shown only when creating a new project.
                exampleLabel1.Visible = exampleLable2.Visible = true;
            }
            btnSelect.Focus();
        }

        /*
         ************************************************
          * Picked directory button on click.
          ************************************************
          */
        void button1_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the combo unchanged.
            if( dlg.ShowDialog() == DialogResult.OK )
            {
                histCombo.NewItemHandlr( dlg.SelectedPath );
            }
        }

        /// <summary>
        /// Only the syntax of the path is checked. The DirectoryInfo constructor throws on
        /// malformed paths, and any exception gives false. Whether the folder exists is not
        /// checked.
        /// </summary>
        bool IsValidFolderName(string folderName)
        {
            try
            {
                // If fileName is invalid, most likely ArgumentException will be thrown
                DirectoryInfo di = new DirectoryInfo(folderName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /*
         ************************************************
          * Do not allow to glo next unless folder is selected.
          * Data in folder must be deleted.
          ************************************************
          */
        internal override bool CanGoNext()
        {
            // The text may be typed or picked from history. The checks run in this order: empty,
            // relative, malformed, and then existence. Each failure shows an error, refocuses the
            // combo and blocks the step.
            string projFldr = histCombo.Text;

            // No folder was selected. Probable cause, intitialization.
            if( projFldr == string.Empty )
            {
                Global.ErrorBox( Resources.PROJ_FOLDER_FIELD_EMPTY );
                histCombo.Focus();
                return false;
            }

            if( IsRelativePath( projFldr ) )
            {
                Global.ErrorBox( Resources.RELATIVE_FOLDER_NOT_ALLOWED );
                histCombo.Focus();
                return false;
            }

            if( ! IsValidFolderName( projFldr ))
            {
                Global.ErrorBox( Resources.BAD_FOLDER );
                histCombo.Focus();
                return false;
            }

            // An existing folder is handled by startOp. A new project checks for an overwrite, and
            // an open checks the project's contents.
            if( Directory.Exists( projFldr ))
            {
                if( FormMain.startOp == "newProj" )
                {
                    // User wants to avoid erasing all his work.
                    if( FormMain.ignoreProjOverwrite != "true" )
                    {
                        // Only an existing rm-data.xml counts as a project to protect. A folder
                        // that holds other files is used without a warning.
                        string dataFileName = Global.BuildFilePath( projFldr, "rm-data.xml" );
                        if( File.Exists( dataFileName ) &&
                            FormMain.ignoreProjOverwrite != "true"
                        )
                        {
                            using( IgnoreOkayCanDialog warnDlg = new IgnoreOkayCanDialog() )
                            {
                                warnDlg.Text = Resources.WARN_TITLE_OVERWRITE;
                                warnDlg.SetMessage( Resources.WARN_OVERWRITE );
                                warnDlg.SetCheckboxText( Resources.WARN_CHECKBOX_OVERWRITE  );
                                warnDlg.ShowDialog();
                                // The checkbox result is kept in FormMain.ignoreProjOverwrite.
                                // Once it is "true", later calls skip this dialog.
                                FormMain.ignoreProjOverwrite = warnDlg.GetCheckedString();
                                // Only Cancel blocks the step. Any other result goes ahead, and
                                // the existing project data may be overwritten.
                                if( warnDlg.DialogResult == DialogResult.Cancel )
                                {
                                    histCombo.Focus();
                                    return false;
                                }
                            }
                        }
                    }
                }
                else  // startOp = openProj
                {
                    // The images folder path is built once here. It is used for the existence
                    // check, the CSS call and the image-path attribute.
                    string imageDir = Global.BuildFilePath( projFldr, "rm-images" );
              
                    // An open needs rm-data.xml, rm-style.css and the rm-images folder. The first
                    // missing item is reported on its own.
                    if( ! File.Exists( Global.BuildFilePath(projFldr, "rm-data.xml" ) ) )
                    {
                        Global.ErrorBox( String.Format( Resources.PROJ_FOLDER_NO_FILE, "rm-data.xml" ) );
                        histCombo.Focus();
                        return false;
                    }

                    if( ! File.Exists( Global.BuildFilePath( projFldr, "rm-style.css" ) ) )
                    {
                        Global.ErrorBox( String.Format( Resources.PROJ_FOLDER_NO_FILE, "rm-style.css" ) );
                        histCombo.Focus();
                        return false;
                    }

                    if( ! Directory.Exists( imageDir ) )
                    {
                        Global.ErrorBox( String.Format( Resources.PROJ_FOLDER_NO_IMAGE_FOLDER, "rm-images" ) );
                        histCombo.Focus();
                        return false;
                    }

                    // Assumed that data directory has been verified to be good by this point.
                    FormMain.LoadConfigFileValues( projFldr );
                    ClientUtil.SetScrollerMouseDownDelay( Browser, FormMain.scrollerDownDelay );
                    ClientUtil.SetScrollerMouseOverDelay( Browser, FormMain.scrollerOverDelay );
                    ClientUtil.ToggleScroller( Browser, FormMain.scroller );
                    ClientUtil.SetAnimationType( Browser, FormMain.animationType );
                    ClientUtil.SetAnimationDelay( Browser, FormMain.animationDelay );
                    ClientUtil.SetAnimationInc( Browser, FormMain.animationInc );
                    ClientUtil.SetAnimationTopLevelOnly( Browser, FormMain.animationTopLevelOnly );
                    ClientUtil.SetAnimationOutlineColorName( Browser, FormMain.animationOutlineColorName );
                    // The page background is taken from the configuration just loaded.
                    FormMain.browser.Document.BackColor = FormMain.GetBrowserBackgroundColor();
                    // The folder path is turned into a URL, so the CSS and the menu data can
                    // reference images in it.
                    string imageDirUrl = Global.ConvertFileNameToUrl( imageDir );
                    ClientUtil.SetCss( Browser,
                        Global.BuildFilePath( projFldr, "rm-style.css" ),
                        Global.BuildFilePath( projFldr, "m-scroller.css" ),
                        imageDirUrl
                    );
                    // The class prefix is set before the data file is loaded. The image path is
                    // then set and the menu refreshed, followed by the vertical container stretch.
                    ClientUtil.SetClassPrefix( Browser, FormMain.classPrefix );
                    ClientUtil.LoadData( Browser, Global.BuildFilePath( projFldr, "rm-data.xml" ) );
                    ClientUtil.SetInfAttribAndRefreshMenu( Browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, imageDirUrl );
                    ClientUtil.SetVerticalMenuContainerStretch( FormMain );
                }
            }
            else  // Directory does not exist.
            {
                // A new project may name a folder that does not exist yet. It is created here,
                // before the step is left.
                if( FormMain.startOp == "newProj" )
                {
                    // A new project folder is created here, before the step is left. A folder
                    // that cannot be created is reported as a bad folder.
                    DirectoryInfo newFolder = null;
                    try
                    {
                        newFolder = Directory.CreateDirectory( projFldr );
                    }
                    catch( IOException ) {}
                    catch( UnauthorizedAccessException ) {}
                    // IOException and UnauthorizedAccessException leave newFolder null and end as
                    // the bad-folder error. Other exception types from CreateDirectory propagate
                    // out of CanGoNext.
                    if( newFolder == null || ! newFolder.Exists )
                    {
                        Global.ErrorBox( Resources.BAD_FOLDER );
                        histCombo.Focus();
                        return false;
                    }
                }
                else  // startOp = openProj
                {
                    // An open needs an existing folder, so a missing one always fails.
                    Global.ErrorBox( Resources.PROJ_FOLDER_NO_FOLDER );
                    histCombo.Focus();
                    return false;
                }
            }
            // Reaching here means the folder passed every check for the current startOp.
            return true;
        }

        /*
         ************************************************
          * Stores the selected project folder and updates the title.
          ************************************************
          */
        internal override void PostStepHndlr( Nav.NavType navType )
        {
            // CanGoNext() makes sure folder exists and is OK, so no checks necessary.
            if( FormMain.startOp == "openProj" )
            {
                // For an open, only Next records the folder. Any other navigation type returns
                // without changing FormMain.
                if( navType == Nav.NavType.Next )
                {
                    FormMain.projFldr = histCombo.Text;
                    // For example, folder "C:\Menus\Demo" gives the title PROG_TITLE_FULL followed
                    // by " - [C:\Menus\Demo]".
                    FormMain.Text = Global.PROG_TITLE_FULL + " - [" + FormMain.projFldr + "]";
                }
                else return;   // Navigated away from step.
            }
            // A new project reaches this point for every navigation type, not only Next.
            FormMain.projFldr = histCombo.Text;
            FormMain.Text = Global.PROG_TITLE_FULL + " - [" + FormMain.projFldr + "]";
        }
    }
}
