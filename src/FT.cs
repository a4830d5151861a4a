using System.Configuration;
using System.Web;

namespace FT
{
    public class BasePageUI : System.Web.UI.Page
    {
    }

    public static class SessionManager
    {
        public static TradingBL.LoggedinUser GetLoggedinUser
        {
            // Gives null when no user is stored under "LoggedinUser". Throws outside a request,
            // where HttpContext.Current is null.
            get { return (TradingBL.LoggedinUser)HttpContext.Current.Session["LoggedinUser"]; }
        }
    }
}

namespace FT.GenericBL
{
    public static class ConfigManager
    {
        /// <summary>
        /// Both values are read once, on first use of the class. A key missing from appSettings
        /// leaves its field null.
        /// </summary>
        public static readonly string NEWS_HISTORY_URL = ConfigurationManager.AppSettings["NEWS_HISTORY_URL"];
        public static readonly string NEWS_MEMBER_ID = ConfigurationManager.AppSettings["NEWS_MEMBER_ID"];
    }
}

namespace FT.TradingBL
{
    public class LoggedinUser
    {
        public string UserId, GroupId, OCToken, ExchangeAllowedVal;
        public UserInfo UserInfo = new UserInfo();
    }

    public class UserInfo
    {
        public string OCProfileDBConString;
    }
}
