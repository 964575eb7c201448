using System;
using System.Windows.Forms;

namespace Rmm
{
    /// <summary>
    /// Base of the step pages. Nav calls PostStepHndlr and then GetSettings on the page it leaves.
    /// </summary>
    class Body : WizardControl
    {
        /// <summary>
        /// The main form's preview browser, which each page puts into its own panel.
        /// </summary>
        internal RestrictedWebBrowser Browser
        {
            get { return FormMain.browser; }
        }

        /// <summary>
        /// Nav moves on only when this returns true.
        /// </summary>
        internal virtual bool CanGoNext()
        {
            return true;
        }

        internal virtual void PostStepHndlr(Nav.NavType navType)
        {
        }

        /// <summary>
        /// Reads the page's input into the model.
        /// </summary>
        internal virtual void GetSettings()
        {
        }

        internal virtual void Undo()
        {
        }

        /// <summary>
        /// Sets the named property of the grid's selected object back to the recorded value, and
        /// turns Undo off again after the property's setter has turned it on.
        /// </summary>
        protected void UndoProperty(Type dataType, MyPropertyGrid grid, string propertyName, object value)
        {
            dataType.GetProperty(propertyName).SetValue(grid.SelectedObject, value, null);
            grid.Refresh();
            FormMain.undoToolStripMenuItem.Enabled = false;
        }
    }
}
