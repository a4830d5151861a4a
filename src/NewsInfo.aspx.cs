using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FT.GenericBL;
using System.Data.SqlClient;
using FT.TradingBL;


public partial class Trading_NewsInfo : FT.BasePageUI
{
    protected string strNewsFeederURL = string.Empty;
    protected HtmlInputHidden MemberId;

    //11719-Members configuration to add news segment via backoffice Start
    protected HtmlInputHidden GroupId;
    protected HtmlInputHidden ClientId;
    protected HtmlInputHidden Token;
    protected HtmlInputHidden ISIN;
    protected HtmlInputHidden MA;
    protected HtmlInputHidden MktSeg;
    protected HtmlInputHidden Tkn;
    protected HtmlInputHidden AssTkn;
    protected HtmlInputHidden SCRIP;
    //11719-Members configuration to add news segment via backoffice End
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            strNewsFeederURL = ConfigManager.NEWS_HISTORY_URL;
            MemberId.Value = ConfigManager.NEWS_MEMBER_ID;

            string strISIN = string.Empty, strMktSeg=string.Empty, strTkn = string.Empty, strAssTkn = string.Empty, strScrip = string.Empty;
            
            var UserSession = FT.SessionManager.GetLoggedinUser;
            //11719-Members configuration to add news segment via backoffice Start
            System.Collections.Specialized.NameValueCollection queryString = null;

            // With an empty query string every identifier stays empty, but the group, client,
            // exchanges and token are still filled from the session.
            if (Request.QueryString.Count > 0)
            {
                queryString = Request.QueryString;
                strISIN = queryString["ISIN"] ?? "";
                strMktSeg = Convert.ToString(queryString["MktSeg"]);
                strTkn = Convert.ToString(queryString["Tkn"]);
                strAssTkn = Convert.ToString(queryString["AssTkn"]);
                strScrip = Convert.ToString(queryString["SCRIP"]);
                
            }
            
            GroupId.Value = UserSession.GroupId;
            ClientId.Value = UserSession.UserId;
            // GetToken returns an empty string on any database failure, so the page still renders
            // with a blank token.
            Token.Value = GetToken(UserSession.UserId, UserSession.UserInfo.OCProfileDBConString, UserSession.OCToken);

            // A missing ISIN is taken as empty. Values under 10 characters are cleared
            // rather than passed on.
            if (strISIN.Length < 10) strISIN = "";
            ISIN.Value = strISIN;

            MktSeg.Value = strMktSeg;

            Tkn.Value = strTkn;

            // An AssTkn of "0" is treated as no associated token and sent as empty.
            if (strAssTkn == "0") strAssTkn = "";
            AssTkn.Value = strAssTkn;

            SCRIP.Value = strScrip;

            
            MA.Value = UserSession.ExchangeAllowedVal;

            //11719-Members configuration to add news segment via backoffice End

        }
        catch (Exception ex)
        {
            // Any failure is only traced; fields set before it keep their values and later ones
            // stay unset.
            System.Diagnostics.Trace.TraceError(ex.ToString());

        }
    }

    private string GetToken(string strUserId,string strOCConstring,string strOCToken)
    {
        try
        {
            Database database = DatabaseFactory.CreateDatabase(strOCConstring, true);

            // The procedure's second argument is always passed as an empty string. A DBNull result
            // would make this cast throw, which also ends in an empty token.
            return (string)database.ExecuteScalar("stp_GetSessionId", strUserId
                                                                    , string.Empty
                                                                    , strOCToken);
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
            return string.Empty;
        }
    }
}
