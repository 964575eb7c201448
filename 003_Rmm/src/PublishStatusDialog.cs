/*
 * A WinForms dialog that publishes a menu project and shows its progress. On load, on the UI
 * thread, it gathers every generated text (CSS, menu XML/JS, optional sitemap, test page) into a
 * WorkerData and starts a BackgroundWorker. The worker copies four kernel scripts into the project
 * folder, writes the generated files and saves the config. It then records the folder in history
 * and, for the "auto" deploy option, uploads everything over FTP. Each step sends a StatusInfo
 * that ProgressChanged turns into a bar step and label text. The FTP helpers leave their error
 * text in the shared ftpError field, which the UI shows when a failure report arrives.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Rmm
{
    /// <summary>
    /// Modal status dialog whose Load handler starts all the work; the caller reads DialogResult,
    /// which is OK only when the worker finishes with no error, cancel or upload failure.
    /// </summary>
    internal class PublishStatusDialog : Form
    {
        /// <summary>
        /// Pause in milliseconds after most status reports, so each label stays on screen for a
        /// moment.
        /// </summary>
        private const int STD_SLEEP = 100;
        /// <summary>
        /// Base progress-bar maximum: one step per local file in DoWork (four copies, two menu data
        /// files, two CSS files, config, test page), with the sitemap added separately.
        /// </summary>
        private const int MIN_FILE_COUNT = 9;
        private FormMain formMain;
        /// <summary>
        /// Written on the worker thread by the FTP helpers and read on the UI thread once a report
        /// with ftpFailure arrives; the write always comes before that report.
        /// </summary>
        private string ftpError;
        private IContainer components;
        private ProgressBar progressBar;
        private Button btnCancel;
        private Label labelOperation;
        private Label labelItem;
        private TableLayoutPanel tableLayoutPanel1;
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Only stores the main form; Load reads its project settings.
        /// </summary>
        internal PublishStatusDialog(FormMain formMain)
        {
            InitializeComponent();
            this.formMain = formMain;
        }

        /// <summary>
        /// Returns false on any exception and records a message naming the file in ftpError. Each
        /// call reports one progress step. After Cancel it sends nothing and returns false.
        /// </summary>
        private bool FtpUpload(BackgroundWorker instance, string srcFile, string dstFtpUrl,
         NetworkCredential credential, bool useBinary)
        {
            if (instance.CancellationPending) return false;
            // The step is reported before any I/O, so a file that then fails still moves the bar.
            instance.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_UPLOADING, srcFile));
            Stream ftpStream = null;
            FileStream fs = null;
            FtpWebResponse ftpResponse = null;
            bool success = true;

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dstFtpUrl);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = useBinary;
                request.Credentials = credential;
                // A null proxy sends the request straight to the server rather than through the
                // system default proxy.
                request.Proxy = null;
                ftpStream = request.GetRequestStream();

                // A missing local file throws here, and the catch turns it into a message naming
                // that file.
                fs = File.Open(srcFile, FileMode.Open);
                // Copies the file in 1024-byte chunks until Read returns 0 at end of file.
                byte[] buffer = new byte[1024];
                while (true)
                {
                    int bytesRead = fs.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break;
                    ftpStream.Write(buffer, 0, bytesRead);
                }
                // Closing the request stream ends the upload; GetResponse then waits for the
                // server's reply, so a rejected upload surfaces as an exception on the next line.
                ftpStream.Close();
                ftpResponse = (FtpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                ftpError = string.Format(Properties.Resources.STATUS_UPLOAD_FAIL, srcFile, ex.Message);
                success = false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
                if (fs != null) fs.Close();
                if (ftpStream != null) ftpStream.Close();
            }
            return success;
        }

        /// <summary>
        /// Returns false and sets ftpError on failure. It sends no progress report of its own;
        /// UploadFiles reports before calling it.
        /// </summary>
        private bool FtpMakeDirectory(string ftpUrl, NetworkCredential credential)
        {
            FtpWebResponse ftpResponse = null;
            bool success = true;

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpUrl);
                request.Credentials = credential;
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftpResponse = (FtpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                // Only the last URL segment goes into the message, e.g. ".../www/rm-images" gives
                // "rm-images".
                ftpError = string.Format(Properties.Resources.STATUS_CREATE_DIR_FAIL,
                 ftpUrl.Substring(ftpUrl.LastIndexOf('/') + 1), ex.Message);
                success = false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
            }
            return success;
        }

        /// <summary>
        /// Returns the raw detailed listing of the folder, or null on any failure. The caller
        /// treats null as a login failure, which is the message set here.
        /// </summary>
        private string FtpList(string ftpUrl, NetworkCredential credential)
        {
            string result = null;
            StreamReader sr = null;

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpUrl);
                request.Credentials = credential;
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                sr = new StreamReader(response.GetResponseStream());
                result = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                ftpError = Properties.Resources.FTP_LOGIN_ERROR + "\n\n" + ex.Message;
            }
            finally
            {
                if (sr != null) sr.Close();
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread and returns false on the first failure, leaving later files
        /// unsent. Images go first, then the fixed list of root files, then the three button images
        /// into rm-images/rc, creating each folder only if the listing lacks it.
        /// </summary>
        private bool UploadFiles(BackgroundWorker instance, WorkerData workerData)
        {
            // Preset so any false return that sets no message of its own, such as an upload
            // skipped after Cancel, still has text to show.
            ftpError = Properties.Resources.FTP_GENERIC_ERROR;
            FormMain fmain = workerData.formMain;

            instance.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_OPENING_FTP, null));
            Thread.Sleep(STD_SLEEP);
            string ftpUrl = "ftp://" + fmain.ftpHost + "/" + fmain.ftpHostDirectory;
            NetworkCredential credential = new NetworkCredential(fmain.ftpUserName, fmain.ftpPassword);
            string dirList = FtpList(ftpUrl, credential);
            // FtpList has already stored the login error.
            if (dirList == null) return false;

            string dstFldr = workerData.dstFldr;
            string payload;
            string ftpItem = Global.BuildUrlPath(ftpUrl, "rm-images");
            instance.ReportProgress(0, new StatusInfo(string.Format(
             Properties.Resources.STATUS_CREATE_DIR, "rm-images"), ftpItem));
            Thread.Sleep(STD_SLEEP);
            // The name must have whitespace on both sides, so an entry such as "rm-images2" does
            // not count as the folder existing.
            if (!Regex.IsMatch(dirList, "\\srm-images\\s") &&
                !FtpMakeDirectory(ftpItem, credential)) return false;

            foreach (FileInfo fi in workerData.fis)
            {
                FileAttributes attr = fi.Attributes;
                // fis is read only in Load and only for the "auto" option, which is the only case
                // that reaches this method; hidden, system and temporary files are skipped.
                if ((attr & FileAttributes.Hidden) != FileAttributes.Hidden &&
                 (attr & FileAttributes.System) != FileAttributes.System &&
                 (attr & FileAttributes.Temporary) != FileAttributes.Temporary)
                {
                    if (!FtpUpload(instance, fi.FullName, Global.BuildUrlPath(ftpItem, fi.Name), credential, true)) return false;
                }
            }
            // Text files go with useBinary false (ASCII transfer); images use binary.
            payload = Global.BuildFilePath(workerData.dstFldr, "rounded-menu-test.htm");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rounded-menu-test.htm");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "rm-kernel-xml.js");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rm-kernel-xml.js");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "rm-kernel-js.js");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rm-kernel-js.js");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "m-scroller.js");
            ftpItem = Global.BuildUrlPath(ftpUrl, "m-scroller.js");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "m-fx.js");
            ftpItem = Global.BuildUrlPath(ftpUrl, "m-fx.js");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "rm-data.xml");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rm-data.xml");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "rm-data.js");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rm-data.js");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            // Upload sitemap.xml to site root folder, if it was created.
            if (workerData.siteMapFileText != null)
            {
                payload = Global.BuildFilePath(dstFldr, "sitemap.xml");
                ftpItem = Global.BuildUrlPath(ftpUrl, "sitemap.xml");
                if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;
            }
            payload = Global.BuildFilePath(dstFldr, "rm-style.css");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rm-style.css");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            payload = Global.BuildFilePath(dstFldr, "m-scroller.css");
            ftpItem = Global.BuildUrlPath(ftpUrl, "m-scroller.css");
            if (!FtpUpload(instance, payload, ftpItem, credential, false)) return false;

            // From here the base URL is the remote rm-images folder, whose listing tells whether
            // rc exists.
            ftpUrl = Global.BuildUrlPath(ftpUrl, "rm-images");
            ftpItem = Global.BuildUrlPath(ftpUrl, "rc");
            dirList = FtpList(ftpUrl, credential);
            if (dirList == null) return false;
            if (!Regex.IsMatch(dirList, "\\src\\s") && !FtpMakeDirectory(ftpItem, credential))
                return false;

            // The local path follows the remote one: project folder, then rm-images, then rc.
            dstFldr = Global.BuildFilePath(dstFldr, "rm-images");
            dstFldr = Global.BuildFilePath(dstFldr, "rc");
            ftpUrl = ftpItem;
            // Only these three named images are sent from rc, whatever else that folder holds.
            payload = Global.BuildFilePath(dstFldr, "cp.png");
            ftpItem = Global.BuildUrlPath(ftpUrl, "cp.png");
            if (!FtpUpload(instance, payload, ftpItem, credential, true)) return false;

            payload = Global.BuildFilePath(dstFldr, "cp6.png");
            ftpItem = Global.BuildUrlPath(ftpUrl, "cp6.png");
            if (!FtpUpload(instance, payload, ftpItem, credential, true)) return false;

            payload = Global.BuildFilePath(dstFldr, "br6.png");
            ftpItem = Global.BuildUrlPath(ftpUrl, "br6.png");
            if (!FtpUpload(instance, payload, ftpItem, credential, true)) return false;

            return true;
        }

        private void PublishStatusDialog_Load(object sender, EventArgs e)
        {
            // Passed to the test-page builder as the menu container id.
            string menuContId = "id_rm";
            string projFldr = formMain.projFldr;

            WorkerData workerData = new WorkerData();

            // Each report steps the bar by exactly one.
            progressBar.Step = 1;
            progressBar.Maximum = MIN_FILE_COUNT;

            // Setup conditional progress bar item counts.
            if (formMain.createSitemap) progressBar.Maximum++;

            if (formMain.deployOp == "auto")
            {
                // Get list of Rm images.
                string fldr = Global.BuildFilePath(projFldr, "rm-images");
                // GetFiles throws if the folder is missing, and nothing here catches it, so the
                // worker never starts.
                workerData.fis = new DirectoryInfo(fldr).GetFiles();
                fldr = Global.BuildFilePath(fldr, "rc");
                // With a sitemap the base is 10; with 12 images and 3 rc files the maximum becomes
                // 10 + 10 + 12 + 3 = 35.
                FileInfo[] rcs = new DirectoryInfo(fldr).GetFiles();

                // Twice the file count plus the images for auto publish.
                progressBar.Maximum += progressBar.Maximum + workerData.fis.Length + rcs.Length;
            }

            // Get custom image path from publish menu.
            string publishImagePath = Global.GetPublishImagePath(formMain);

            // Get text for standard CSS style file.
            workerData.cssStyleDataText = Css.GetText(formMain, projFldr, publishImagePath, 0);

            // Get text for scroller CSS style file.
            workerData.cssScrollerDataText = Css.GetText(formMain, projFldr, publishImagePath, 1);

            // Get XML text for Rm data file.
            string originalImagePath = ClientUtil.GetInfAttribAsString(formMain.browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH);
            // Attribute 8 is set to the publish image path only while the menu is serialized. The
            // second call restores the browser's own value, so the designer keeps showing its local
            // images. Keep both serialize calls between these two lines.
            ClientUtil.SetInfAttribAndRefreshMenu(formMain.browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, publishImagePath);
            workerData.xmlMenuDataText = ClientUtil.SerializeToXml(formMain.browser);
            workerData.jsMenuDataText = ClientUtil.SerializeToJs(formMain.browser,
             formMain.projJsDataName, false);
            ClientUtil.SetInfAttribAndRefreshMenu(formMain.browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, originalImagePath);

            // Generate sitemap data, if button is enabled.
            if (formMain.createSitemap)
            {
                // From here on the non-null text, not formMain.createSitemap, decides whether
                // DoWork writes and UploadFiles sends sitemap.xml.
                workerData.siteMapFileText = Sitemap.GetText(formMain);
            }

            // Get test document.
            workerData.testFileText = Global.GetTestFileText(formMain,
             Global.GetGenericPublishMenuDataPath(formMain), menuContId);

            workerData.formMain = formMain;
            // Files are generated straight into the project folder, and UploadFiles reads its
            // images from the same place.
            workerData.dstFldr = formMain.projFldr;
            // Load returns at once; everything after this runs on the worker thread.
            backgroundWorker1.RunWorkerAsync(workerData);
        }

        /// <summary>
        /// Reports before writing, so the label names the file in progress; any write exception
        /// goes to DoWork's catch.
        /// </summary>
        private void workerWriteDstFile(BackgroundWorker instance,
         string fileText, string dstFolder, string fName, bool encodeUTF8)
        {
            instance.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
             Global.BuildFilePath(dstFolder, fName)));
            Thread.Sleep(STD_SLEEP);
            Global.WriteFile(Global.BuildFilePath(dstFolder, fName), fileText, encodeUTF8);
        }

        /// <summary>
        /// Local files are written in a fixed order inside one try. Any exception ends the run with
        /// a publish error, and only a clean pass goes on to history and the optional upload.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerData workerData = (WorkerData)e.Argument;
            BackgroundWorker bw = sender as BackgroundWorker;
            string dstFolder = workerData.dstFldr;

            try
            {
                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
                 Global.BuildFilePath(dstFolder, "rm-kernel-js.js")));
                Thread.Sleep(STD_SLEEP);
                // The true argument overwrites a copy left by an earlier publish.
                File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-js.js"),
                 Global.BuildFilePath(workerData.dstFldr, "rm-kernel-js.js"), true);

                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
                 Global.BuildFilePath(dstFolder, "rm-kernel-xml.js")));
                Thread.Sleep(STD_SLEEP);
                File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-xml.js"),
                 Global.BuildFilePath(workerData.dstFldr, "rm-kernel-xml.js"), true);

                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
                 Global.BuildFilePath(dstFolder, "m-scroller.js")));
                Thread.Sleep(STD_SLEEP);
                File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-scroller.js"),
                 Global.BuildFilePath(workerData.dstFldr, "m-scroller.js"), true);

                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
                 Global.BuildFilePath(dstFolder, "m-fx.js")));
                Thread.Sleep(STD_SLEEP);
                File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-fx.js"),
                 Global.BuildFilePath(workerData.dstFldr, "m-fx.js"), true);

                workerWriteDstFile(bw, workerData.xmlMenuDataText, dstFolder, "rm-data.xml", true);
                workerWriteDstFile(bw, workerData.jsMenuDataText, dstFolder, "rm-data.js", true);

                // Write out sitemap.xml, if button is enabled.
                if (workerData.siteMapFileText != null)
                {
                    workerWriteDstFile(bw, workerData.siteMapFileText, dstFolder, "sitemap.xml", true);
                }
                workerWriteDstFile(bw, workerData.cssStyleDataText, dstFolder, "rm-style.css", false);
                workerWriteDstFile(bw, workerData.cssScrollerDataText, dstFolder, "m-scroller.css", false);

                // Saving the config counts as one progress step even though the main form writes
                // the file.
                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_GEN_FILE,
                 Global.BuildFilePath(dstFolder, "rm-config.xml")));
                Thread.Sleep(STD_SLEEP);
                formMain.SaveConfigFile();

                // Write out test document.
                workerWriteDstFile(bw, workerData.testFileText, dstFolder, "rounded-menu-test.htm", false);
            }
            catch (Exception ex)
            {
                // Handle exceptions caused by writing to destination folder.
                bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_COMPLETED,
                 null, true, false, ex.Message));
                // Returning early skips the history entry and the upload; the dialog ends with Cancel.
                backgroundWorker1.CancelAsync();
                // Setting Cancel makes RunWorkerCompleted see Cancelled and set
                // DialogResult.Cancel.
                e.Cancel = true;
                return;
            }
            // After Cancel, which the local files above finish before, the upload does not start.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Record this destination folder in history list.
            Global.AddToHistoryList(formMain.projFldr, formMain.projFldrHistList);

            // Any other deploy option finishes after the local files.
            if (formMain.deployOp == "auto")
            {
                if (!UploadFiles(bw, workerData))
                {
                    // A cancelled upload ends without the FTP error.
                    if (!bw.CancellationPending)
                        bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_COMPLETED,
                         null, true, true, null));
                    Thread.Sleep(STD_SLEEP);
                    // Nothing sets e.Cancel on this path, so this Cancel is what the check in
                    // RunWorkerCompleted keeps from being replaced with OK.
                    DialogResult = DialogResult.Cancel;
                    backgroundWorker1.CancelAsync();
                    return;
                }
            }
            Thread.Sleep(STD_SLEEP);
            // A completed report with no error still takes the normal path in ProgressChanged: one
            // more step and the completed label.
            bw.ReportProgress(0, new StatusInfo(Properties.Resources.STATUS_COMPLETED, null, true));
            // Keeps the final status visible for half a second before RunWorkerCompleted sets the
            // result.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Payload of each progress report, read only on the UI thread.
        /// </summary>
        private class StatusInfo
        {
            internal string operation;
            internal string item;
            internal bool completed;
            internal bool ftpFailure;
            internal string writeExceptionMsg;

            internal StatusInfo(string operation, string item)
                : this(operation, item, false)
            { }

            internal StatusInfo(string operation, string item, bool completed)
                : this(operation, item, completed, false, null)
            { }

            /// <summary>
            /// ftpFailure and writeExceptionMsg are looked at only when completed is true;
            /// ftpFailure wins when both are set.
            /// </summary>
            internal StatusInfo(string operation, string item, bool completed, bool ftpFailure, string writeExceptionMsg)
            {
                this.operation = operation;
                this.item = item;
                this.completed = completed;
                this.ftpFailure = ftpFailure;
                this.writeExceptionMsg = writeExceptionMsg;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Error reports disable Cancel, show a message box and return
        /// without stepping the bar. Every other report steps the bar once and updates both labels.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusInfo statusInfo = (StatusInfo)e.UserState;
            if (statusInfo.completed)
            {
                btnCancel.Enabled = false;
                if (statusInfo.ftpFailure)
                {
                    // The text comes from ftpError, not from the report itself.
                    Global.ErrorBox(ftpError);
                    return;
                }
                else if (statusInfo.writeExceptionMsg != null)
                {
                    Global.ErrorBox(string.Format(Properties.Resources.PUBLISH_ERROR, statusInfo.writeExceptionMsg));
                    return;
                }
            }
            progressBar.PerformStep();
            labelOperation.Text = Properties.Resources.STATUS + statusInfo.operation;
            labelItem.Text = statusInfo.item;
        }

        /// <summary>
        /// Replaces the result only when it is not already Cancel. An upload failure sets Cancel
        /// itself without e.Cancel, and an error or cancel found here also gives Cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.DialogResult != DialogResult.Cancel)
            {
                if (e.Error != null || e.Cancelled) this.DialogResult = DialogResult.Cancel;
                else this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Everything the worker needs, built on the UI thread before RunWorkerAsync so the worker
        /// needs no UI state beyond formMain.
        /// </summary>
        private class WorkerData
        {
            internal string cssStyleDataText;
            internal string cssScrollerDataText;
            internal string xmlMenuDataText;
            internal string jsMenuDataText;
            internal string siteMapFileText;
            internal string testFileText;
            internal string dstFldr;
            /// <summary>
            /// Null unless the deploy option is "auto".
            /// </summary>
            internal FileInfo[] fis;
            internal FormMain formMain;
        }

        /// <summary>
        /// Only requests a stop; the worker checks for it once after the local files and before
        /// each upload.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two status labels, bar and Cancel button, and wires the worker and Load
        /// events. The worker is set to report progress and support cancellation, without which
        /// ReportProgress and CancelAsync throw InvalidOperationException. CancelButton maps Esc to
        /// the Cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            btnCancel = new Button();
            labelOperation = new Label();
            labelItem = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            backgroundWorker1 = new BackgroundWorker();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            progressBar.Location = new Point(13, 78);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(338, 23);
            progressBar.TabIndex = 0;

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(357, 78);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            labelOperation.AutoSize = true;
            labelOperation.Dock = DockStyle.Fill;
            labelOperation.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelOperation.Location = new Point(3, 0);
            labelOperation.Name = "labelOperation";
            labelOperation.Size = new Size(414, 17);
            labelOperation.TabIndex = 2;
            labelOperation.Text = "Status:";

            labelItem.AutoEllipsis = true;
            labelItem.AutoSize = true;
            labelItem.Location = new Point(3, 17);
            labelItem.Name = "labelItem";
            labelItem.Size = new Size(0, 13);
            labelItem.TabIndex = 3;

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(labelItem, 0, 1);
            tableLayoutPanel1.Controls.Add(labelOperation, 0, 0);
            tableLayoutPanel1.Location = new Point(12, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Size = new Size(420, 35);
            tableLayoutPanel1.TabIndex = 4;

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(444, 122);
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(btnCancel);
            this.Controls.Add(progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublishStatusDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Publishing Menu Files";
            this.Load += new EventHandler(PublishStatusDialog_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
