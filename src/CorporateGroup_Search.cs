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
    public class CorporateGroup_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public string CorporateGroupName_1 { get; set; }
        public int? DepartmentFK_1 { get; set; }
        public int? DepartmentFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Email_1 { get; set; }
        public int? BelongsTo_1 { get; set; }
        public int? BelongsTo_2 { get; set; }

        private string sysDataSP = "spCorporateGroup";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// builds the sql filter
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            //intitializes the sql filter with "execute spCorporateGroup"
            //"spCorporateGroup" is the stored procedure of the datamodel
            string result = "exec " + QuoteName(SysDataSP);

            //adds "@UserEntryID" and "@SessionID" and the filter values
            //the parameters of the stored procedures
            result += " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
            result += " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));
            result += (EntryID_1.HasValue) ? " ,@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "";
            result += (EntryID_2.HasValue) ? " ,@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "";
            result += (ParentFK_1.HasValue) ? " ,@ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(),true) : "";
            result += (ParentFK_2.HasValue) ? " ,@ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(),true) : "";
            result += (CorporateGroupName_1 != null) ? " ,@CorporateGroupName_1=" + MyCode.Utils.valNull(CorporateGroupName_1) : "";
            result += (DepartmentFK_1.HasValue) ? " ,@DepartmentFK_1=" + MyCode.Utils.valNull(DepartmentFK_1.ToString(),true) : "";
            result += (DepartmentFK_2.HasValue) ? " ,@DepartmentFK_2=" + MyCode.Utils.valNull(DepartmentFK_2.ToString(),true) : "";
            result += (Notes_1 != null) ? " ,@Notes_1=" + MyCode.Utils.valNull(Notes_1) : "";
            result += (Email_1 != null) ? " ,@Email_1=" + MyCode.Utils.valNull(Email_1) : "";
            result += (BelongsTo_1.HasValue) ? " ,@BelongsTo_1=" + MyCode.Utils.valNull(BelongsTo_1.ToString(),true) : "";
            result += (BelongsTo_2.HasValue) ? " ,@BelongsTo_2=" + MyCode.Utils.valNull(BelongsTo_2.ToString(),true) : "";

            return result;
        }

        private static string QuoteName(string name)
        {
            return string.Join(".", (name ?? string.Empty).Split('.')
                .Select(part => "[" + part.Trim().Trim('[', ']').Replace("]", "]]") + "]"));
        }
    }
}
