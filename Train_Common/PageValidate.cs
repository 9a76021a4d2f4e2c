using System.Text.RegularExpressions;

namespace Train_Common
{
    /// <summary>
    /// Cleans text typed into a form before it is stored.
    /// </summary>
    public static class PageValidate
    {
        /// <summary>
        /// The text trimmed, cut to maxLength characters, with runs of white space made one space
        /// and the angle brackets of markup made harmless.
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            text = Regex.Replace(text.Trim(), @"\s{2,}", " ");
            if (text.Length > maxLength)
            {
                text = text.Substring(0, maxLength);
            }
            return text.Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
