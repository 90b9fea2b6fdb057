/*
 * Builds the text of a stored-procedure call for a donation-purpose grid search. It combines the
 * current session's user and session IDs with whichever filter properties are set, and returns the
 * statement without running it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DonationPurpose_Search
    {
       /// <summary>
       /// Excluded from MVC binding and readable only inside the class; with the default prefix the
       /// call becomes "Exec [dbo].spDonationPurposes_All".
       /// </summary>
       public string SysDataSP { private get; set; } = "spDonationPurposes_";

        //Use to search grid data
        public string Search()
        {
            // Each filter parameter is appended only when its property is non-null, so unset
            // filters are left out of the call entirely.
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (DonationPurposeName_1 == null ? "" : ", @DonationPurposeName_1=" + MyCode.Utils.valNull(DonationPurposeName_1, false))
                + (ParentFK_1 == null ? "" : ", @ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : ", @ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
                ;
            // Only the command text is returned; executing it is left to the caller.
            return sql;
        }
       public string DonationPurposeName_1 { get; set; }
       public int? EntryID_1 { get; set; }
       public int? EntryID_2 { get; set; }
       public int? ParentFK_1 { get; set; }
       public int? ParentFK_2 { get; set; }
    }
}
