/*
 * Draws a four-character check code into a 200 by 50 PNG, sends it with no-cache headers and
 * stores the code in the session under CheckCode. The characters are picked with a cryptographic
 * generator. System.Random only places the decoration: lines, fonts, colours and noise pixels.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;




public partial class sys_ValidCode : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        string checkCode = String.Empty;
        System.Drawing.Color[] colorArray = { Color.FromArgb(124, 181, 236), Color.FromArgb(67, 67, 72), Color.Red, Color.RosyBrown, Color.Salmon, Color.Silver };
        string[] fontArray = { "Times New Roman", "MS Mincho", "Book Antiqua", "Gungsuh", "PMingLiU", "Impact"};
        // The alphabet has 33 symbols: the digits 2 to 6, 8 and 9, plus all 26 capital letters.
        char[] characterArray = new char[] { '2', '3', '4', '5', '6', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
        Random random = new Random();
        int temp;

        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            byte[] buffer = new byte[4];
            for (temp = 0; temp < 4; temp++)
            {
                rng.GetBytes(buffer);
                // Each character takes four fresh random bytes as a UInt32 and reduces it modulo
                // 33; for example, 40 gives index 7, the letter A.
                checkCode += characterArray[BitConverter.ToUInt32(buffer, 0) % (uint)characterArray.Length];
            }
        }

        Bitmap image = new Bitmap(200, 50);
        Graphics graphic = Graphics.FromImage(image);
        graphic.Clear(Color.FromArgb(245,245,245));
        int temp2;
        int sx, sy, ex, ey;
        Color c;
        // Draws ten lines with random end points inside the image, each in a colour from the same
        // palette as the text.
        for (temp2 = 0; temp2 < 10; temp2++)
        {
            sx = random.Next(200);
            sy = random.Next(50);
            ex = random.Next(200);
            ey = random.Next(50);
            c = colorArray[random.Next(colorArray.Length)];
            using (Pen pen = new Pen(c))
                graphic.DrawLine(pen, sx, sy, ex, ey);
        }

        int x;
        // Characters sit in 40-pixel slots starting at x = 8, so the fourth (x = 3) is drawn at
        // 128 and stays inside the 200-pixel width.
        for (x = 0; x < checkCode.Length; x++)
        {
            string familyFond = fontArray[random.Next(fontArray.Length)];
            Font textFont = new Font(familyFond, 26);
            Color c2 = colorArray[random.Next(colorArray.Length)];
            using (textFont)
            using (SolidBrush brush = new SolidBrush(c2))
                graphic.DrawString(checkCode[x].ToString(), textFont, brush, x * 40 + 8, 3);
        }


        int p;
        int cx, cy;
        Color clr;
        // The 100 noise pixels are set after the text, so they can land on the characters.
        for (p = 0; p < 100; p++)
        {
            cx = random.Next(image.Width);
            cy = random.Next(image.Height);
            clr = colorArray[random.Next(colorArray.Length)];
            image.SetPixel(cx, cy, clr);
        }

        // Buffering plus these headers keep the image from being cached, so each request shows a
        // fresh code.
        Response.Buffer = true;
        Response.ExpiresAbsolute = DateTime.Now.AddMilliseconds(0);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.AppendHeader("Pragma", "No-Cache");

        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        try
        {
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            Response.ClearContent();
            Response.ContentType = "image/Png";
            Response.BinaryWrite(stream.ToArray());
        }
        finally
        {
            image.Dispose();
            graphic.Dispose();
        }

        // Each request to this page replaces the stored code with the one just drawn.
        Session["CheckCode"] = checkCode;
    }
}
