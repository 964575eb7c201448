/*
 * Status strip nested in FormMain that holds one label; Output replaces that label's text, and
 * FormMain feeds it the preview browser's status text.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace Rmm
{
    partial class FormMain
    {
        public class MyStatusStrip : StatusStrip
        {
            private ToolStripStatusLabel label = new ToolStripStatusLabel();

            public MyStatusStrip()
            {
                this.Items.AddRange(new ToolStripItem[] { label });
            }

            internal void Output(string text)
            {
                label.Text = text;
            }

        } // [fine MyStatusStrip]

    } // [fine FormMain]

} // [fine Rmm]
