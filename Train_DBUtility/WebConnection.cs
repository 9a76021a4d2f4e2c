using System.Configuration;

namespace Train_DBUtility
{
    /// <summary>
    /// The database the site works on: connection string "ConnectionString" of web.config.
    /// </summary>
    public static class WebConnection
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }
    }
}
