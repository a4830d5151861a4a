// Stand-in for the site's sign-in: puts the user named in the query string in the session.
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using FT.TradingBL;

public class SignIn : IHttpHandler, IRequiresSessionState
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        var query = context.Request.QueryString;
        var user = new LoggedinUser { UserId = query["UserId"], GroupId = query["GroupId"], OCToken = query["OCToken"], ExchangeAllowedVal = query["ExchangeAllowedVal"] };
        user.UserInfo.OCProfileDBConString = ConfigurationManager.ConnectionStrings["OCProfileDB"].ConnectionString;
        context.Session["LoggedinUser"] = user;
    }
}
