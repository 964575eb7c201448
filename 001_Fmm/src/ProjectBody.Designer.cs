namespace Rmm
{
    partial class ProjectBody
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.FolderBrowserDialog dlg;
        private System.Windows.Forms.Label exampleLabel1;
        private System.Windows.Forms.Label exampleLable2;
        private System.Windows.Forms.Label label12;
        private HistoryComboBox histCombo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dlg = new System.Windows.Forms.FolderBrowserDialog();
            this.exampleLabel1 = new System.Windows.Forms.Label();
            this.exampleLable2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.histCombo = new HistoryComboBox(components);
            this.SuspendLayout();
    // 
    // btnSelect
    // 
            this.btnSelect.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnSelect.Location = new System.Drawing.Point( 454, 39 );
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size( 80, 23 );
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Browse...";
            this.btnSelect.Click += new System.EventHandler( this.button1_Click );
    // 
    // exampleLabel1
    // 
            this.exampleLabel1.AutoSize = true;
            this.exampleLabel1.Location = new System.Drawing.Point( 151, 25 );
            this.exampleLabel1.Margin = new System.Windows.Forms.Padding( 2, 0, 0, 0 );
            this.exampleLabel1.Name = "exampleLabel1";
            this.exampleLabel1.Size = new System.Drawing.Size( 65, 17 );
            this.exampleLabel1.TabIndex = 45;
            this.exampleLabel1.Text = "Example:";
            this.exampleLabel1.Visible = false;
    // 
    // exampleLable2
    // 
            this.exampleLable2.AutoSize = true;
            this.exampleLable2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.exampleLable2.Location = new System.Drawing.Point( 200, 25 );
            this.exampleLable2.Name = "exampleLable2";
            this.exampleLable2.Size = new System.Drawing.Size( 270, 17 );
            this.exampleLable2.TabIndex = 44;
            this.exampleLable2.Text = "C:\\Fast Menu Projects\\My Company Menu";
            this.exampleLable2.Visible = false;
    // 
    // label12
    // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point( 25, 25 );
            this.label12.Margin = new System.Windows.Forms.Padding( 0 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 159, 17 );
            this.label12.TabIndex = 43;
            this.label12.Text = "Menu Project Folder:";
    // 
    // histCombo
    // 
            this.histCombo.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
                        | System.Windows.Forms.AnchorStyles.Right ) );
            this.histCombo.FormattingEnabled = true;
            this.histCombo.Location = new System.Drawing.Point( 28, 41 );
            this.histCombo.Name = "histCombo";
            this.histCombo.Size = new System.Drawing.Size( 420, 24 );
            this.histCombo.TabIndex = 46;
    // 
    // ProjectBody
    // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.histCombo );
            this.Controls.Add( this.exampleLabel1 );
            this.Controls.Add( this.exampleLable2 );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this.btnSelect );
            this.Name = "ProjectBody";
            this.Size = new System.Drawing.Size( 599, 213 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
