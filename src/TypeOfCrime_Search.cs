using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // TypeOfCrime
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TypeOfCrime_Search
    {
        /// <summary>The select list and FROM of tbTypeOfCrime, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbTypeOfCrime";
        #region Methods
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (TypeOfCrimeName_1 == null ? "" : ", @TypeOfCrimeName_1=" + Utils.valNull(TypeOfCrimeName_1, false));
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string TypeOfCrimeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
