/*
 * A property-grid editor for image properties. Editing opens a modal image selection dialog, and
 * painting draws a preview of a normal and an over image loaded by address. Subclasses supply the
 * image type and read the two source values from the data object. GetPaintValueSupported loads the
 * images into instance fields that PaintValue then draws, so it must run before each paint.
 * Relative sources are resolved against an image path read once and kept.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using Rmm.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace Rmm {
    internal abstract class MyImageEditor : UITypeEditor {
        /// <summary>
        /// Any failure to open or decode the source yields the error icon instead of throwing, so a
        /// bad address still paints something. The stream and the client are closed on every path.
        /// </summary>
        private static Image GetImage(string url) {
            Stream stream = null;
            WebClient client = new WebClient();
            try {
                stream = client.OpenRead(url);
                return Image.FromStream(stream);
            } catch {
                return Resources.icon_error;
            } finally {
                if (stream != null) stream.Close();
                client.Dispose();
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            Data data = (Data) context.Instance;
            // The dialog starts from the current normal and over sources, the data object and the
            // subclass's image type.
            ImageSelectDialog dialog = new ImageSelectDialog(GetNormalImageAttribValue(data), GetOverImageAttribValue(data), data, GetImageType());
            // The dialog's file watcher raises events only for the duration of the modal
            // ShowDialog call.
            dialog.fileSystemWatcher.EnableRaisingEvents = true;
            dialog.ShowDialog();
            dialog.fileSystemWatcher.EnableRaisingEvents = false;
            // OK returns the dialog's info; any other result returns null.
            return dialog.DialogResult == DialogResult.OK ? dialog.info : null;
        }

        /// <summary>
        /// The image path is fetched on first use and kept; the two images are replaced on every
        /// paint check that finds a source.
        /// </summary>
        private string         imagePath;
        private Image          imgNormal;
        private Image          imgOver;

        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            Data data = (Data) context.Instance;
            string imageSrc = GetNormalImageAttribValue(data);
            string imageOverSrc = GetOverImageAttribValue(data);
            // With neither source set, no preview is shown and the images from an earlier paint
            // are left untouched.
            if (imageSrc == null && imageOverSrc == null) return false;
            // The images of the last paint are released before they are loaded again.
            if (imgNormal != null) imgNormal.Dispose();
            if (imgOver != null) imgOver.Dispose();
            if (imagePath == null) imagePath = ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH);
            if (imageSrc != null) {
                // A relative source is joined to the image path with a slash, so a path of "img"
                // and a source of "a.gif" load "img/a.gif".
                if (Global.IsAbsoluteUrl(imageSrc)) imgNormal = GetImage(imageSrc);
                else imgNormal = GetImage(imagePath + "/" + imageSrc);
            } else imgNormal = null;
            if (imageOverSrc != null) {
                if (Global.IsAbsoluteUrl(imageOverSrc)) imgOver = GetImage(imageOverSrc);
                else imgOver = GetImage(imagePath + "/" + imageOverSrc);
            } else imgOver = null;
            return true;
        }
        
        public override void PaintValue(PaintValueEventArgs e) {
            // With both images, each gets half the width; for a width of 21 both halves are 10
            // wide, the second starting at X + 10.
            if (imgNormal != null && imgOver != null) {
                DrawImage(e.Graphics, imgNormal, e.Bounds.X,                     e.Bounds.Y, e.Bounds.Width / 2, e.Bounds.Height);
                DrawImage(e.Graphics, imgOver,   e.Bounds.X + e.Bounds.Width / 2, e.Bounds.Y, e.Bounds.Width / 2, e.Bounds.Height);
            } else if (imgNormal != null) DrawImage(e.Graphics, imgNormal, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            else DrawImage(e.Graphics, imgOver, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
        }
        
        private void DrawImage(Graphics g, Image img, int x, int y, int width, int height) {
            // An image smaller both ways is centred unscaled; smaller in one direction, it is
            // centred on that axis and stretched on the other; otherwise it fills the box. A 16x16
            // image in a 20x10 box is drawn at x + 2, 16 wide and 10 high.
            if (img.Width < width && img.Height  < height) g.DrawImageUnscaled(img, x + (width - img.Width) / 2, y + (height - img.Height) / 2, img.Width, img.Height);
            else if (img.Width  < width)  g.DrawImage(img, x + (width - img.Width) / 2, y, img.Width, height);
            else if (img.Height < height) g.DrawImage(img, x, y + (height - img.Height) / 2, width, img.Height);
            else g.DrawImage(img, x, y, width, height);
        }
        
        protected abstract ImageType GetImageType();
        
        protected abstract string GetNormalImageAttribValue(Data data);
        
        protected abstract string GetOverImageAttribValue(Data data);
    }
}
