/*
 * A WebBrowser with its keyboard shortcuts, context menu and drop navigation turned off when
 * built.
 */
using System.Windows.Forms;

namespace Rmm {
    public class RestrictedWebBrowser : WebBrowser {
        public RestrictedWebBrowser() {
            WebBrowserShortcutsEnabled  = false;
            IsWebBrowserContextMenuEnabled = false;
            AllowWebBrowserDrop = false;
        }
    }
}
