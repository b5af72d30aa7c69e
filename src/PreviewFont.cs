/*
 * A dialog that draws the 256 single-byte codes of a font as a 16 by 16 table, each byte decoded
 * with the code page derived from the font's GDI character set and drawn in that font.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class PreviewFont : Form
    {
        Font font;
        int code_page;
        public PreviewFont(SortedList language_data, Font font)
        {
            InitializeComponent();
            this.Text = language_data["ButtonPreviewFontStr"].ToString();
            ButtonExit.Text = language_data["ButtonExitStr"].ToString();

            this.font = font;
            code_page = Parser.charset_to_codepage(font.GdiCharSet);
            // The table is drawn on the window's own thread at every paint of the picture box,
            // so a repaint keeps it and a closed window is not drawn on.
            ImagePreview.Paint += new PaintEventHandler(ImagePreview_Paint);
        }

        void ImagePreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black, 1);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // Fifteen lines each way, 20 pixels apart across and 30 down, split the 320 by 480
            // picture into 16 columns and 16 rows.
            for (int i = 0; i < 15; i++)
            {
                Point p1 = new Point((i + 1) * 20, 0);
                Point p2 = new Point((i + 1) * 20, 479);
                g.DrawLine(p, p1, p2);
                p1 = new Point(0, (i + 1) * 30);
                p2 = new Point(319, (i + 1) * 30);
                g.DrawLine(p, p1, p2);
            }

            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    string ch;
                    // GetBytes of the int yields four bytes. On a little-endian machine these are
                    // the code followed by three zeros, so 65 gives 65,0,0,0, and each cell string
                    // carries trailing NUL characters. Code n lands in row n/16, column n%16.
                    ch = Encoding.GetEncoding(code_page).GetString(BitConverter.GetBytes(i * 16 + j));
                    g.DrawString(ch, font, solidBrush, j * 20 + 3, i * 30 + 5);
                }
            }
            p.Dispose();
            solidBrush.Dispose();
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
