using System.Runtime.InteropServices;

namespace Rmm
{
    /// <summary>
    /// Host object of the deploy page, reached from its script as window.external. WebBrowser
    /// accepts it as ObjectForScripting only when the class is public and visible to COM.
    /// </summary>
    [ComVisible(true)]
    public class MyObjectForScripting
    {
        /// <summary>
        /// Opens the local test page, given as a file URL, in the default browser.
        /// </summary>
        public void OpenTestLink(string url)
        {
            Global.OpenPage(url);
        }
    }
}
