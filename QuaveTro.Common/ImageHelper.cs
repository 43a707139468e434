/*
 * Draws a small captcha: it picks random characters from Chars, clears a 45x21 bitmap to white,
 * draws four light noise lines, then draws each character in a dark random colour at a jittered
 * height. A single Random is shared and locked because Random is not thread-safe.
 */
using System;
using System.Drawing;
using System.Text;

namespace QuaveTro.Common
{
    public static class ImageHelper
    {
        /// <summary>
        /// 32 symbols; random.Next(Chars.Length) picks each one with equal chance.
        /// </summary>
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private static readonly Random random = new Random();

        /// <summary>
        /// A 45x21 captcha picture showing <paramref name="length"/> random letters and digits, which are returned in code.
        /// </summary>
        public static Image GenerateRandomImage(int length, out string code)
        {
            StringBuilder sb = new StringBuilder();
            // The caller owns the returned Bitmap and must dispose it.
            Bitmap image = new Bitmap(45, 21);
            lock (random)
            {
                for (int i = 0; i < length; i++)
                    sb.Append(Chars[random.Next(Chars.Length)]);
                code = sb.ToString();
                using (Graphics g = Graphics.FromImage(image))
                using (Font font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < 4; i++)
                    {
                        // Channel values from 150 to 229 keep the noise lines lighter than the
                        // text, whose channels run from 0 to 119.
                        using (Pen pen = new Pen(Color.FromArgb(random.Next(150, 230), random.Next(150, 230), random.Next(150, 230))))
                            g.DrawLine(pen, random.Next(45), random.Next(21), random.Next(45), random.Next(21));
                    }
                    // Spreads the characters over 43 pixels. Length 4 gives 10.75, so x is 1,
                    // 11.75, 22.5 and 33.25. Max avoids dividing by zero when length is 0, in
                    // which case nothing is drawn.
                    float step = 43f / Math.Max(length, 1);
                    for (int i = 0; i < length; i++)
                    {
                        using (Brush brush = new SolidBrush(Color.FromArgb(random.Next(120), random.Next(120), random.Next(120))))
                            g.DrawString(code[i].ToString(), font, brush, 1 + i * step, random.Next(1, 7));
                    }
                }
            }
            return image;
        }
    }
}
