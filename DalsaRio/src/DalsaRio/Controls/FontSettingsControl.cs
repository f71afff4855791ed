using System;
using System.Drawing;
using System.Windows.Forms;
using DalsaRio.Utils;

namespace DalsaRio.Controls
{
    /// <summary>
    /// Shows a font as text drawn in its face and style (at a size that fits the dialog) and its
    /// colour as a swatch, with buttons that pick each. PWSettingsPanel stores it under its Name
    /// and Name + "Color".
    /// </summary>
    public class FontSettingsControl : UserControl, IFontSettingsControl
    {
        private Panel colorSwatch = new Panel();
        private Label fontLabel = new Label();
        private Font font;

        public FontSettingsControl()
        {
            Button fontButton = new Button();
            fontButton.Text = "Font...";
            fontButton.Click += new EventHandler(fontButton_Click);

            Button colorButton = new Button();
            colorButton.Text = "Colour...";
            colorButton.Click += new EventHandler(colorButton_Click);

            colorSwatch.Size = new Size(24, 24);
            colorSwatch.BorderStyle = BorderStyle.FixedSingle;
            fontLabel.AutoSize = true;

            FlowLayoutPanel layout = new FlowLayoutPanel();
            layout.AutoSize = true;
            layout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layout.WrapContents = false;
            layout.Controls.AddRange(new Control[] { colorSwatch, fontButton, colorButton, fontLabel });
            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public void setFont(Font font)
        {
            this.font = font;
            fontLabel.Font = new Font(font.FontFamily, 12f, font.Style);
            fontLabel.Text = FontUtils.convertFontToString(font);
        }

        public Font getFont()
        {
            return font;
        }

        public void setFontColor(Color color)
        {
            colorSwatch.BackColor = color;
        }

        public Color getFontColor()
        {
            return colorSwatch.BackColor;
        }

        private void fontButton_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = getFont();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    setFont(dialog.Font);
            }
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = getFontColor();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    setFontColor(dialog.Color);
            }
        }
    }
}
