/*
 * Builds an EXEC statement for the members' stored procedure from optional search values. It adds
 * the current session's user and session values first, then one named parameter for each filter
 * that has a value. QuoteName brackets the procedure name before it is used.
 */
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// My Model is based on stored procedures.
    /// This class is for search filter.
    /// We return (bring back from database) only the records that satisfy all the conditions specified.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CorporateGroupMembers_Search
    {
        /// <summary>
        /// Each column has a _1 and a _2 value, and each is sent as its own parameter only when
        /// set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? CorporateGroupFK_1 { get; set; }
        public int? CorporateGroupFK_2 { get; set; }

        /// <summary>
        /// Default procedure name. The Bind attribute keeps MVC model binding from setting
        /// SysDataSP from request data, while code can still assign it through the public setter.
        /// </summary>
        private string sysDataSP = "spCorporateGroupMembers";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// builds the sql filter
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            //intitializes the sql filter with "execute spCorporateGroupMembers"
            //"spCorporateGroupMembers" is the stored procedure of the datamodel
            string result = "exec " + QuoteName(SysDataSP);

            //adds "@UserEntryID" and "@SessionID" and the filter values
            //the parameters of the stored procedures
            result += " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
            result += " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));
            // Every parameter after @UserEntryID starts with " ,", so leaving out any filter
            // leaves no stray comma. Example: with only CorporateFK_1 = 4 set, just the
            // @CorporateFK_1 parameter is added.
            result += (EntryID_1.HasValue) ? " ,@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "";
            result += (EntryID_2.HasValue) ? " ,@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "";
            result += (CorporateFK_1.HasValue) ? " ,@CorporateFK_1=" + MyCode.Utils.valNull(CorporateFK_1.ToString(),true) : "";
            result += (CorporateFK_2.HasValue) ? " ,@CorporateFK_2=" + MyCode.Utils.valNull(CorporateFK_2.ToString(),true) : "";
            result += (CorporateGroupFK_1.HasValue) ? " ,@CorporateGroupFK_1=" + MyCode.Utils.valNull(CorporateGroupFK_1.ToString(),true) : "";
            result += (CorporateGroupFK_2.HasValue) ? " ,@CorporateGroupFK_2=" + MyCode.Utils.valNull(CorporateGroupFK_2.ToString(),true) : "";

            return result;
        }

        /// <summary>
        /// Splits the name on dots, then trims spaces and any existing brackets from each part,
        /// doubles any ] left inside it and wraps it in brackets. Example: dbo.spX and " [dbo] .
        /// spX " both give [dbo].[spX]; null gives [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return string.Join(".", (name ?? string.Empty).Split('.')
                .Select(part => "[" + part.Trim().Trim('[', ']').Replace("]", "]]") + "]"));
        }
    }
}
