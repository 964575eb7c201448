using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rmm
{
    /// <summary>
    /// Combo box that keeps a history of entered items.
    /// </summary>
    public class HistoryComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public HistoryComboBox() {
            InitializeComponent();
        }

        public HistoryComboBox( System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Selects the existing entry that matches newItemTxt ignoring case, keeping that entry's
        /// original casing. Otherwise inserts newItemTxt at the top and selects it, so the list
        /// holds no case-insensitive duplicates. Every item must be a string, or the cast throws.
        /// </summary>
        internal void NewItemHandlr( string newItemTxt) {
            int index = -1;
            for( int i=0; i<Items.Count; i++) {
                string item = (string) Items[i];
                if( newItemTxt.Equals( item, StringComparison.OrdinalIgnoreCase)) {
                    index = i;
                    break;
                }
            }
            if( index == -1) {
                this.Items.Insert( 0, newItemTxt);
                this.SelectedIndex = 0;
            }
            else
                this.SelectedIndex = index;
        }
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
