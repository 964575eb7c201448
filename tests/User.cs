using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Plays the user in front of the program: while an action runs, every modal dialog and every
    /// window that the program shows is read and closed, so a test can see what the program
    /// showed. Given an answer, the user presses the button of that text or types it as the file
    /// name of a file dialog and opens it.
    /// </summary>
    static class User
    {
        internal static List<string> Dismissing(Action action, string answer = null)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal && !f.Visible) continue;
                    // A message box draws its text itself, so it is read from the form's fields.
                    IEnumerable<object> texts = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f));
                    shown.Add(f.GetType().Name + ": " + f.Text + " " + string.Join(" ",
                        AllControls(f).Select(c => (object)c.Text).Concat(texts)));
                    Button button = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    ComboBox fileName = AllControls(f).OfType<ComboBox>().FirstOrDefault(c =>
                        c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (button != null) button.PerformClick();
                    else if (answer != null && fileName != null)
                    {
                        fileName.Text = answer;
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    else f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        // The user picks the item from the main window's menus.
        internal static void Choose(Form form, string item)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => i.Text.StartsWith(item)).PerformClick();
        }

        static int proxyPort;

        // Help > Check for New Version against the version-server stand-in, started as the README
        // starts it: on a free port of 127.0.0.1 that http_proxy names, set before the program's
        // first request reads it. The stand-in answers with the version.xml beside it.
        internal static List<string> CheckingVersion(Form form, int major, int minor)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version-server");
            File.WriteAllText(Path.Combine(dir, "version.xml"),
                "<version><major>" + major + "</major><minor>" + minor + "</minor></version>");
            if (proxyPort == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                proxyPort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + proxyPort);
            }
            Process server = Process.Start(new ProcessStartInfo("python3", "server.py " + proxyPort)
                { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                while (!Listening(proxyPort) && !server.HasExited) System.Threading.Thread.Sleep(50);
                return Dismissing(() => Choose(form, "Check for New Version"));
            }
            finally { server.Kill(); server.WaitForExit(); }
        }

        static bool Listening(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        // A key press goes where Windows Forms sends it: the form's command keys, whose menu
        // shortcuts click their item.
        internal static void PressKeys(Form form, Keys keys)
        {
            Message press = Message.Create(form.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { press, keys });
        }

        internal static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "menu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }
    }
}
