/*
 * Renders the menu's corner images into one composite PNG, plus a one-pixel PNG for the
 * rectangular variant, from radii and colors read from the preview browser. SaveAndResetRCImages
 * prepares the folders and calls SaveAndResetRCImagesWorker twice, once rounded and once
 * rectangular. The worker sizes the composite with CreateCompositeBitmap. For each element it
 * draws a full 100-pixel shape into a scratch bitmap with DrawShape and GetRoundedRectPath, then
 * DrawCorners cuts that shape's four corners into one row of the composite. The static
 * tempFileCounter is shared by all calls and gives each save its own temp file prefix.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace Rmm
{
    static class CornerUtil
    {
        /// <summary>
        /// Side of the square each shape is drawn into; the scratch bitmap is one pixel larger
        /// because an outline drawn on a 100-wide rectangle covers pixels 0 through 100.
        /// </summary>
        private const int FULL_SHAPE_BITMAP_DIM = 100;
        /// <summary>
        /// Prefix for temp file names; the worker reads it and SaveAndResetRCImages advances it
        /// only after both worker calls, so both calls of one save share a value.
        /// </summary>
        private static uint tempFileCounter = 0;

        /// <summary>
        /// Copies the four radius-sized corners of the shape in circleBitmap into one row of the
        /// composite, left to right: top-left, top-right, bottom-right, bottom-left, so the row is
        /// 4 * radius wide. Far-side corners start at 101 - radius because the shape spans pixels 0
        /// to 100; for radius 5 the top-right corner is read from x 96 to 100, y 0 to 4.
        /// </summary>
        private static void DrawCorners(Graphics compositeBitmapGraphics, Bitmap circleBitmap, int radius, int xOffset, int yOffset)
        {
            compositeBitmapGraphics.DrawImage(circleBitmap, new Rectangle(xOffset, yOffset, radius, radius), 0, 0,
                radius, radius, GraphicsUnit.Pixel);
            compositeBitmapGraphics.DrawImage(circleBitmap, new Rectangle(xOffset + radius, yOffset, radius, radius),
                CornerUtil.FULL_SHAPE_BITMAP_DIM - radius + 1, 0, radius, radius, GraphicsUnit.Pixel);
            compositeBitmapGraphics.DrawImage(circleBitmap, new Rectangle(xOffset + (radius * 2), yOffset, radius, radius),
                CornerUtil.FULL_SHAPE_BITMAP_DIM - radius + 1, CornerUtil.FULL_SHAPE_BITMAP_DIM - radius + 1, radius, radius, GraphicsUnit.Pixel);
            compositeBitmapGraphics.DrawImage(circleBitmap, new Rectangle(xOffset + (radius * 3), yOffset, radius, radius),
                0, CornerUtil.FULL_SHAPE_BITMAP_DIM - radius + 1, radius, radius, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Sizes the composite to hold its rows: base menu (4 corners), sub menu (two corner sets
        /// plus a square each, 10 * subMenuRadius), shadow, and the tab row (three corner sets, 12
        /// * tabRadius) when tabRadius is not 0. Width is the widest row and height the sum of row
        /// heights; for base 6, sub 4, tab 5 that is max(24, 40, 60) = 60 by 6 + 8 + 5 = 19. At
        /// least the base radius must be positive, since a Bitmap can't have a zero side.
        /// </summary>
        private static Bitmap CreateCompositeBitmap(int tabRadius, int baseMenuRadius, int subMenuRadius)
        {

            int baseMenuWidth = baseMenuRadius * 4;
            int subMenuWidth = subMenuRadius * 10;
            int tabWidth = tabRadius * 12;

            int width = Math.Max(baseMenuWidth, subMenuWidth);
            width = Math.Max(width, tabWidth);

            int height = baseMenuRadius + (subMenuRadius * 2);
            if (tabRadius != 0)
            {
                height += tabRadius;
            }
            return new Bitmap(width, height);
        }

        /// <summary>
        /// Makes sure the rc folder inside rm-images under the project folder and the instance temp
        /// folder exist, then renders both variants. The variant that matches the IE6 preview menu
        /// item (rectangular when checked, rounded otherwise) gets the temp path, so it is also
        /// written there and loaded into the browser; the other variant is only saved to the
        /// project.
        /// </summary>
        internal static void SaveAndResetRCImages(FormMain formMain)
        {
            // create the images directory if required
            string imagesPath = Global.BuildFilePath(formMain.projFldr, "rm-images");
            string rcPath = Global.BuildFilePath(imagesPath, "rc");
            if (!Directory.Exists(imagesPath))
            {
                Directory.CreateDirectory(imagesPath);
            }
            if (!Directory.Exists(rcPath))
            {
                Directory.CreateDirectory(rcPath);
            }
            string tempPath = Global.GetInstanceTempPath();
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            if (formMain.ie6PreviewToolStripMenuItem.Checked)
            {
                CornerUtil.SaveAndResetRCImagesWorker(formMain, tempPath, true);
                CornerUtil.SaveAndResetRCImagesWorker(formMain, null, false);
            }
            else
            {
                CornerUtil.SaveAndResetRCImagesWorker(formMain, tempPath, false);
                CornerUtil.SaveAndResetRCImagesWorker(formMain, null, true);
            }
            // Advancing after both calls gives the next save new temp names, for example 3cp.png
            // then 4cp.png, instead of overwriting the files just handed to the browser.
            tempFileCounter++;
        }

        /// <summary>
        /// Draws every element's corners into a fresh composite and saves it to the project as
        /// cp6.png when renderRectangular is true, or as cp.png otherwise. When tempPath is not
        /// null it also writes a copy named with the counter followed by cp.png and passes the temp
        /// path plus counter prefix to ClientUtil.ResetRCImage. Rows are filled top to bottom, with
        /// yOffset advancing by each row's radius.
        /// </summary>
        private static void SaveAndResetRCImagesWorker(FormMain formMain, string tempPath, bool renderRectangular)
        {
            RestrictedWebBrowser browser = formMain.browser;
            // Only the first sub menu corner set uses this flag, which is true only when the
            // opacity attribute reads 0 and the animation type is not fade; every other shape is
            // drawn anti-aliased.
            bool drawAntiAliased = (ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_OPACITY) == 0) &&
                 (ClientUtil.GetAnimationType(browser) != MenuSettingsData.ANIMATION_TYPE_FADE_UINT);
            int baseMenuRadius = ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_RADIUS);
            int subMenuRadius = ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_RADIUS);
            int tabRadius = ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_RADIUS);

            Bitmap compositeBitmap = CreateCompositeBitmap(tabRadius, baseMenuRadius, subMenuRadius);
            Graphics compositeBitmapGraphics = Graphics.FromImage(compositeBitmap);

            Bitmap circleBitmap = new Bitmap(CornerUtil.FULL_SHAPE_BITMAP_DIM + 1, CornerUtil.FULL_SHAPE_BITMAP_DIM + 1);
            Graphics circleBitmapGraphics = Graphics.FromImage(circleBitmap);
            int yOffset = 0;
            Color borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_BORDER_COLOR));
            Color backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_BACKGROUND_COLOR));
            // The ternary equals rectangularBaseMenu || renderRectangular, so the form flag forces
            // square corners in both variants. Clearing the scratch bitmap to transparent after
            // each copy keeps the previous shape from showing through the next one's corners.
            CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, baseMenuRadius, formMain.rectangularBaseMenu ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, baseMenuRadius, 0, yOffset); circleBitmapGraphics.Clear(Color.Transparent);

            yOffset += baseMenuRadius;
            borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BORDER_COLOR));
            backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BACKGROUND_COLOR));
            CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, subMenuRadius, formMain.rectangularSubMenu ? true : renderRectangular, drawAntiAliased); DrawCorners(compositeBitmapGraphics, circleBitmap, subMenuRadius, 0, yOffset); circleBitmapGraphics.Clear(Color.Transparent);

            // Draws a sub-menu-radius square at x 4 * subMenuRadius: first filled with the border
            // color, then overlaid one pixel in with the background, which leaves a one-pixel
            // border only on its top and left edges. For radius 4 the square covers x 16 to 19 and
            // the background x 17 to 19.
            SolidBrush myBrush = new SolidBrush(borderColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 4, yOffset, subMenuRadius, subMenuRadius));
            myBrush.Dispose();
            myBrush = new SolidBrush(backgroundColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 4 + 1, yOffset + 1, subMenuRadius - 1, subMenuRadius - 1));
            myBrush.Dispose();

            borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BORDER_COLOR));
            backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BACKGROUND_COLOR));
            // Second sub menu corner set with the same colors but always anti-aliased, placed from
            // x 5 * subMenuRadius, with its square following at 9 * subMenuRadius.
            CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, subMenuRadius, formMain.rectangularSubMenu ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, subMenuRadius, subMenuRadius * 5, yOffset); circleBitmapGraphics.Clear(Color.Transparent);

            myBrush = new SolidBrush(borderColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 9, yOffset, subMenuRadius, subMenuRadius));
            myBrush.Dispose();
            myBrush = new SolidBrush(backgroundColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 9 + 1, yOffset + 1, subMenuRadius - 1, subMenuRadius - 1));
            myBrush.Dispose();

            yOffset += subMenuRadius;
            // Shadow row: corners and a square laid out like the sub menu's first set, at the sub
            // menu radius but in the shadow colors.
            borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SHADOW_BORDER_COLOR));
            backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_SHADOW_BACKGROUND_COLOR));
            CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, subMenuRadius, formMain.rectangularSubMenu ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, subMenuRadius, 0, yOffset); circleBitmapGraphics.Clear(Color.Transparent);

            myBrush = new SolidBrush(borderColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 4, yOffset, subMenuRadius, subMenuRadius));
            myBrush.Dispose();
            myBrush = new SolidBrush(backgroundColor);
            compositeBitmapGraphics.FillRectangle(myBrush, new Rectangle(subMenuRadius * 4 + 1, yOffset + 1, subMenuRadius - 1, subMenuRadius - 1));
            myBrush.Dispose();
            // Moves past the shadow row so the tab row starts at baseMenuRadius + 2 *
            // subMenuRadius, matching the height CreateCompositeBitmap reserved.
            yOffset += subMenuRadius;

            // The tab row exists only for a non-zero tab radius, matching the composite height. It
            // holds normal colors at x 0, hover colors at 4 * tabRadius, and at 8 * tabRadius the
            // disabled background, which serves as both border and fill.
            if (tabRadius != 0)
            {
                borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR));
                backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR));
                CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, tabRadius, formMain.rectangularTab ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, tabRadius, 0, yOffset); circleBitmapGraphics.Clear(Color.Transparent);
                borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER));
                backgroundColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR_OVER));
                CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, tabRadius, formMain.rectangularTab ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, tabRadius, tabRadius * 4, yOffset); circleBitmapGraphics.Clear(Color.Transparent);
                backgroundColor = borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_DISABLED_BACKGROUND_COLOR));
                CornerUtil.DrawShape(circleBitmapGraphics, borderColor, backgroundColor, tabRadius, formMain.rectangularTab ? true : renderRectangular, true); DrawCorners(compositeBitmapGraphics, circleBitmap, tabRadius, tabRadius * 8, yOffset); circleBitmapGraphics.Clear(Color.Transparent);

                // The rectangular variant also saves a 1 by 1 PNG of the hover border color as
                // br6.png in the project and, given a temp path, under the counter followed by
                // br6.png.
                if (renderRectangular)
                {
                    borderColor = Global.ConvertCssPropertyToColor(ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER));
                    Bitmap pixelBitmap = new Bitmap(1, 1);
                    Graphics pixelBitmapGraphics = Graphics.FromImage(pixelBitmap);
                    myBrush = new SolidBrush(borderColor);
                    pixelBitmapGraphics.FillRectangle(myBrush, new Rectangle(0, 0, 1, 1));
                    myBrush.Dispose();
                    string filename = Global.GetProjectRCImageFileName(formMain, "br6.png");
                    pixelBitmap.Save(filename, ImageFormat.Png);
                    if (tempPath != null)
                    {
                        filename = Global.BuildFilePath(tempPath, tempFileCounter.ToString() + "br6.png");
                        pixelBitmap.Save(filename, ImageFormat.Png);
                    }
                    pixelBitmapGraphics.Dispose();
                    pixelBitmap.Dispose();
                }
            }
            // The project file name depends on the variant, while the temp copy is always named
            // with the counter and cp.png.
            string compositeFileName = renderRectangular ? "cp6.png" : "cp.png";
            string compositePath = Global.GetProjectRCImageFileName(formMain, compositeFileName);
            PngUtil.SaveToFileWithoutGamma(compositeBitmap, compositePath);
            if (tempPath != null)
            {
                compositePath = Global.BuildFilePath(tempPath, tempFileCounter.ToString() + "cp.png");
                PngUtil.SaveToFileWithoutGamma(compositeBitmap, compositePath);
                // ResetRCImage receives the temp folder joined with the bare counter, which is the
                // prefix shared by the temp files just written.
                compositePath = Global.BuildFilePath(tempPath, tempFileCounter.ToString());
                ClientUtil.ResetRCImage(browser, compositePath);
            }
            circleBitmapGraphics.Dispose();
            compositeBitmapGraphics.Dispose();

            circleBitmap.Dispose();
            compositeBitmap.Dispose();
        }

        /// <summary>
        /// Draws a 100-by-100 shape at the origin of g: a filled and outlined square when
        /// isRectangular is true, otherwise a filled and outlined rounded square. The radius is
        /// reduced by one unless it is 1, so radius 5 gives corner arcs of radius 4.
        /// drawAntiAliased picks the smoothing mode and is set only in the rounded branch.
        /// </summary>
        private static void DrawShape(Graphics g, Color borderColor, Color backgroundColor, int radius, bool isRectangular, bool drawAntiAliased)
        {
            Rectangle r = new Rectangle(0, 0, FULL_SHAPE_BITMAP_DIM, FULL_SHAPE_BITMAP_DIM);
            Brush myBrush = new SolidBrush(backgroundColor);
            Pen myPen = new Pen(borderColor);
            if (isRectangular)
            {
                g.FillRectangle(myBrush, r);
                g.DrawRectangle(myPen, r);
            }
            else
            {
                if (radius != 1)
                {
                    radius--;
                }
                g.SmoothingMode = drawAntiAliased ? SmoothingMode.AntiAlias : SmoothingMode.None;
                g.CompositingQuality = CompositingQuality.HighQuality;
                // The fill comes before the outline so the border is drawn on top; the path is
                // disposed once both are done.
                using (GraphicsPath path = GetRoundedRectPath(r, radius))
                {
                    g.FillPath(myBrush, path);
                    g.DrawPath(myPen, path);
                }
            }
            myBrush.Dispose();
            myPen.Dispose();
        }

        /// <summary>
        /// Builds a closed path of four 90-degree arcs, one per corner of rect, by moving a
        /// diameter-sized box clockwise from the top-left; AddArc links consecutive arcs with
        /// straight edges. For rect 0,0,100,100 and radius 4, the box sits at x 92 for the right
        /// arcs and y 92 for the bottom arcs.
        /// </summary>
        private static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = 2 * radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // top left arc
            path.AddArc(arcRect, 180, 90);

            // top right arc
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // bottom right
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // bottom left
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure adds the left edge from the bottom-left arc back to the start.
            path.CloseFigure();
            return path;
        }
    }
}
