/*
 * Base class for editable data objects: holds the main form and its browser, plus fields for a
 * last property name and value.
 */
using System.Windows.Forms;

namespace Rmm
{
    abstract class Data
    {
        protected internal WebBrowser browser;
        protected internal FormMain formMain;
        protected internal object lastVal;
        protected internal string lastProperty;

        protected internal Data()
        {
        }

        /// <summary>
        /// Copies the browser from formMain; the parameterless constructor leaves both fields null.
        /// </summary>
        protected internal Data(FormMain formMain)
        {
            this.formMain = formMain;
            this.browser = formMain.browser;
        }
    }
}
