using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Rmm
{
    /// <summary>
    /// Tool window that shows a preview of the menu.
    /// </summary>
    class MenuPreviewWindow : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Smallest width and height, in pixels, passed to Global.SetFormSize when restoring the
        /// saved size.
        /// </summary>
        const int MIN_FORM_DIMENSION = 200;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MenuPreviewWindow
            // 
            this.ClientSize = new System.Drawing.Size(392, 324);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "MenuPreviewWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Menu Preview";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        internal MenuPreviewWindow()
        {
            InitializeComponent();
            Icon = Rmm.Properties.Resources.ICO_APP;
            // Saved placement is restored only when the user has switched off default placement
            // (true by default) and the window is not minimized or maximized.
            if (this.WindowState == FormWindowState.Normal &&
                !Rmm.Properties.Settings.Default.useDefaultPreviewFormPlacement)
            {
                Global.SetFormSize(this, Rmm.Properties.Settings.Default.previewFormSize, MIN_FORM_DIMENSION, MIN_FORM_DIMENSION);
                // The restored and clamped size and location are written back to settings, so the
                // stored values always match what was actually applied. The write happens only in
                // memory until the settings are saved.
                Rmm.Properties.Settings.Default.previewFormSize = this.Size;
                Global.SetFormLocation(this, Rmm.Properties.Settings.Default.previewFormLocation);
                Rmm.Properties.Settings.Default.previewFormLocation = this.Location;
            }
        }
    }
}//namespace Rmm
