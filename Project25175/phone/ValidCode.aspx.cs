/*
 * Serves a captcha image. It builds a four-character code from cryptographic random bytes and
 * draws it on a 200x50 bitmap with random fonts and colors, among twenty noise lines and a hundred
 * noise pixels. The PNG is written with no-cache headers, and the code is stored in
 * Session["CheckCode"] for a later comparison. Only the choice of characters uses the
 * cryptographic generator; fonts, colors and noise positions come from System.Random.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

public partial class phone_ValidCode : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        string checkCode = String.Empty;

        //颜色列表，用于验证码、噪线、噪点
        Color[] colors = {
             Color.FromArgb(124, 181, 236),
              Color.FromArgb(67, 67, 72),
              Color.Red,
              Color.RosyBrown,
              Color.Salmon,
              Color.Silver
          };

        //字体列表，用于验证码
        string[] fonts = {
            "宋体",
            "Times New Roman",
            "MS Mincho",
            "Book Antiqua",
            "Gungsuh",
            "PMingLiU",
            "Impact"
          };

        // 33 characters: the digits 0, 1 and 7 are left out, while letters run from A to Z.
        char[] charArray = new char[] { '2', '3', '4', '5', '6', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
        Random rand = new Random();

        //生成验证码字符串
        byte[] codeBytes = new byte[4];
        // The provider is disposed right after filling the four bytes, one per code character.
        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            rng.GetBytes(codeBytes);
        }
        for (int i = 0; i < 4; i++)
        {
            // Each byte is reduced modulo the 33 characters; a byte of 200 gives 200 % 33 = 2,
            // which selects '4'.
            checkCode = checkCode + charArray[codeBytes[i] % charArray.Length];
        }

        // The bitmap's width and height also bound the noise-line and noise-pixel coordinates
        // below.
        Bitmap img = new System.Drawing.Bitmap(200, 50);
        Graphics g = Graphics.FromImage(img);
        g.Clear(Color.FromArgb(245, 245, 245));

        //画噪线
        for (int i = 0; i < 20; i++)
        {
            // Next(200) yields 0 to 199 and Next(50) yields 0 to 49, so every endpoint lies inside
            // the bitmap.
            int x1 = rand.Next(200);
            int y1 = rand.Next(50);
            int x2 = rand.Next(200);
            int y2 = rand.Next(50);

            Color clr = colors[rand.Next(colors.Length)];
            using (Pen pen = new Pen(clr))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        //画验证码字符串
        for (int i = 0; i < checkCode.Length; i++)
        {
            // Characters sit at x = i * 40 + 8, that is 8, 48, 88 and 128, with a 26-point font
            // drawn 3 pixels from the top.
            string fnt = fonts[rand.Next(fonts.Length)];
            // The font is disposed by the using statement that follows, once per character.
            Font ft = new Font(fnt, 26);
            Color clr = colors[rand.Next(colors.Length)];
            using (ft)
            using (SolidBrush brush = new SolidBrush(clr))
                g.DrawString(checkCode[i].ToString(), ft, brush, (float)i * 40 + 8, (float)3);
        }

        //画噪点
        for (int i = 0; i < 100; i++)
        {
            int x = rand.Next(img.Width);
            int y = rand.Next(img.Height);
            Color clr = colors[rand.Next(colors.Length)];
            img.SetPixel(x, y, clr);
        }

        //outputs the image

        Response.Buffer = true;
        // The expiry and no-cache headers make the browser fetch a fresh image each time rather
        // than reuse a cached code.
        Response.ExpiresAbsolute = System.DateTime.Now.AddMilliseconds(0);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.AppendHeader("Pragma", "No-Cache");

        MemoryStream stream = new MemoryStream();

        try
        {
            //converts the image to byte[]
            img.Save(stream, ImageFormat.Png);
            // ClearContent discards anything already buffered so that only the PNG bytes are sent.
            Response.ClearContent();
            Response.ContentType = "image/Png";
            Response.BinaryWrite(stream.ToArray());
        }
        finally
        {
            // The bitmap and graphics are released even if saving the PNG throws.
            img.Dispose();
            g.Dispose();
            //释放对象
        }

        // This runs after the image is written; the response is buffered and not ended, so the
        // session still receives the code in the same request.
        Session["CheckCode"] = checkCode;
    }


}
