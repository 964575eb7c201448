// Stands in for ColorPanel of the Color Picker.NET control library
// (Sano.PersonalProjects.ColorPicker.Controls), which no package registry serves.
// A small panel on which the user picks a colour: a hue/saturation field, a brightness bar,
// red/green/blue boxes, and the new colour shown beside the one passed to InitColor.
// It has only the members MyColorDialog uses: InitColor, GetSelectedColor and Settings.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sano.PersonalProjects.ColorPicker.Controls
{
    public class ColorPanel : UserControl
    {
        private const int FIELD_SIZE = 256;

        private ColorPanelSettings settings;
        private Panel field;
        private Panel valueBar;
        private Panel newColor;
        private Panel oldColor;
        private NumericUpDown red;
        private NumericUpDown green;
        private NumericUpDown blue;
        // the selected colour as hue (0..360), saturation and value (0..1)
        private float hue;
        private float sat;
        private float val;
        // set while the boxes are filled from code, so their events do not answer back
        private bool updating;

        public ColorPanel()
        {
            // hue runs left to right, saturation top to bottom, at full brightness
            field = new Panel();
            field.Location = new Point(8, 8);
            field.Size = new Size(FIELD_SIZE, FIELD_SIZE);
            field.BackgroundImage = CreateField();
            field.Cursor = Cursors.Cross;
            field.MouseDown += new MouseEventHandler(field_Mouse);
            field.MouseMove += new MouseEventHandler(field_Mouse);
            field.Paint += new PaintEventHandler(field_Paint);

            // brightness of the chosen hue and saturation, full at the top
            valueBar = new Panel();
            valueBar.Location = new Point(FIELD_SIZE + 16, 8);
            valueBar.Size = new Size(24, FIELD_SIZE);
            valueBar.Cursor = Cursors.Hand;
            valueBar.MouseDown += new MouseEventHandler(valueBar_Mouse);
            valueBar.MouseMove += new MouseEventHandler(valueBar_Mouse);
            valueBar.Paint += new PaintEventHandler(valueBar_Paint);

            int left = FIELD_SIZE + 56;
            newColor = AddSwatch("New", left, 8);
            oldColor = AddSwatch("Current", left, 76);
            red = AddBox("Red:", left, 150);
            green = AddBox("Green:", left, 180);
            blue = AddBox("Blue:", left, 210);

            Controls.Add(field);
            Controls.Add(valueBar);
            InitColor(Color.White);
        }

        public ColorPanelSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        /// <summary>
        /// Shows the colour as both the current and the new colour.
        /// </summary>
        public void InitColor(Color color)
        {
            oldColor.BackColor = Color.FromArgb(color.R, color.G, color.B);
            SetHsv(color);
            SetBoxes(color);
            ShowColor();
        }

        public Color GetSelectedColor()
        {
            return Color.FromArgb((int)red.Value, (int)green.Value, (int)blue.Value);
        }

        private Panel AddSwatch(string text, int left, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(left, top);
            label.AutoSize = true;
            Panel swatch = new Panel();
            swatch.BorderStyle = BorderStyle.FixedSingle;
            swatch.Location = new Point(left, top + 16);
            swatch.Size = new Size(96, 44);
            Controls.Add(label);
            Controls.Add(swatch);
            return swatch;
        }

        private NumericUpDown AddBox(string text, int left, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(left, top + 3);
            label.AutoSize = true;
            NumericUpDown box = new NumericUpDown();
            box.Minimum = 0;
            box.Maximum = 255;
            box.Location = new Point(left + 48, top);
            box.Size = new Size(56, 20);
            box.ValueChanged += new EventHandler(box_ValueChanged);
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        private void field_Mouse(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            hue = Clamp(e.X) * 360f / FIELD_SIZE;
            sat = 1 - Clamp(e.Y) / (float)(FIELD_SIZE - 1);
            SetBoxes(FromHsv(hue, sat, val));
            ShowColor();
        }

        private void valueBar_Mouse(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            val = 1 - Clamp(e.Y) / (float)(FIELD_SIZE - 1);
            SetBoxes(FromHsv(hue, sat, val));
            ShowColor();
        }

        private void box_ValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            SetHsv(GetSelectedColor());
            ShowColor();
        }

        private void field_Paint(object sender, PaintEventArgs e)
        {
            int x = (int)(hue * FIELD_SIZE / 360f);
            int y = (int)((1 - sat) * (FIELD_SIZE - 1));
            e.Graphics.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10);
            e.Graphics.DrawEllipse(Pens.White, x - 4, y - 4, 8, 8);
        }

        private void valueBar_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = valueBar.ClientRectangle;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, FromHsv(hue, sat, 1), Color.Black, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, r);
            }
            int y = (int)((1 - val) * (FIELD_SIZE - 1));
            e.Graphics.DrawRectangle(Pens.White, 0, y - 2, r.Width - 1, 4);
            e.Graphics.DrawRectangle(Pens.Black, 1, y - 1, r.Width - 3, 2);
        }

        private void SetBoxes(Color color)
        {
            updating = true;
            red.Value = color.R;
            green.Value = color.G;
            blue.Value = color.B;
            updating = false;
        }

        private void SetHsv(Color color)
        {
            float max = Math.Max(color.R, Math.Max(color.G, color.B)) / 255f;
            float min = Math.Min(color.R, Math.Min(color.G, color.B)) / 255f;
            hue = color.GetHue();
            sat = max == 0 ? 0 : (max - min) / max;
            val = max;
        }

        private void ShowColor()
        {
            newColor.BackColor = GetSelectedColor();
            field.Invalidate();
            valueBar.Invalidate();
        }

        private static int Clamp(int i)
        {
            return Math.Max(0, Math.Min(FIELD_SIZE - 1, i));
        }

        private static Bitmap CreateField()
        {
            Bitmap bmp = new Bitmap(FIELD_SIZE, FIELD_SIZE);
            for (int x = 0; x < FIELD_SIZE; x++)
            {
                for (int y = 0; y < FIELD_SIZE; y++)
                {
                    bmp.SetPixel(x, y, FromHsv(x * 360f / FIELD_SIZE, 1 - y / (float)(FIELD_SIZE - 1), 1));
                }
            }
            return bmp;
        }

        private static Color FromHsv(float h, float s, float v)
        {
            float sector = h / 60f;
            float f = sector - (float)Math.Floor(sector);
            float p = v * (1 - s);
            float q = v * (1 - f * s);
            float t = v * (1 - (1 - f) * s);
            float r, g, b;
            switch ((int)Math.Floor(sector) % 6)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                default: r = v; g = p; b = q; break;
            }
            return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
        }
    }
}
