using System;
using System.Web;

namespace Train_Common
{
    /// <summary>
    /// Cookies of the current request and response, plain or encrypted with EncryptString.
    /// </summary>
    public static class CookieEncrypt
    {
        private static readonly byte[] cookieKey = { 24, 23, 22, 21, 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 };

        /// <summary>
        /// The cookie the browser sent, or null.
        /// </summary>
        public static HttpCookie GetCookie(string name)
        {
            return HttpContext.Current.Request.Cookies[name];
        }

        /// <summary>
        /// The value of the cookie the browser sent, or null.
        /// </summary>
        public static string GetCookieValue(string name)
        {
            HttpCookie cookie = GetCookie(name);
            return cookie == null ? null : HttpUtility.UrlDecode(cookie.Value);
        }

        /// <summary>
        /// Sends a cookie for the whole site; with a day count above 0 it is kept that long,
        /// otherwise until the browser closes.
        /// </summary>
        public static void SetCookie(string name, string value, int days = 0)
        {
            HttpCookie cookie = new HttpCookie(name, HttpUtility.UrlEncode(value)) { Path = "/", HttpOnly = true };
            if (days > 0)
            {
                cookie.Expires = DateTime.Now.AddDays(days);
            }
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        public static void SetEncryptedCookie(string name, string value, int days = 0)
        {
            SetCookie(name, EncryptString.Encrypt(value, cookieKey), days);
        }

        /// <summary>
        /// The decrypted value of the cookie the browser sent; empty when it is missing or was not
        /// made by SetEncryptedCookie.
        /// </summary>
        public static string GetEncryptedCookieValue(string name)
        {
            string value = GetCookieValue(name);
            try
            {
                return string.IsNullOrEmpty(value) ? string.Empty : EncryptString.Decrypt(value, cookieKey);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return string.Empty;
            }
        }
    }
}
