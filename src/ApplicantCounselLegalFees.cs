/*
 * Maps one row of the applicant-counsel legal-fee table and turns it into text: parameter strings,
 * exec-style strings and stored-procedure calls. ToStringUrlParameters is the single builder, and
 * ToString, ToStringJson and ToStringUrl only rewrite its output with chained Replace calls, so
 * their order matters. The two parent properties load and cache related rows through DTO only when
 * first read, and only for a key of 1 or more. The static methods build paging and row-navigation
 * calls to one procedure name that is shared by every instance.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rows are mapped from this table, while _SelectSQL reads from the matching query object.
    /// </summary>
    [Table("tbApplicantCounselLegalFees", Schema = "dbo")]
    public class ApplicantCounselLegalFees
    {

        public ApplicantCounselLegalFees() { }

        public int EntryID { get; set; }
        public int ApplicantCounselFK { get; set; }
        public int BillDetailsFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are always written into the parameter string, even at their
        /// default values.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "ApplicantCounselLegalFees"; } }
        public string _TableName { get { return "tbApplicantCounselLegalFees"; } }
        public string _SelectSQL { get { return "select * from qryApplicantCounselLegalFees"; } }

        public override string ToString()
        {
            // For EntryID 5 and all else unset, the builder gives
            // "?&EntryID=5,&IsDeleted=False&SysRowVersion=0,", which becomes "exec sp_NAME
            // @EntryID=5@IsDeleted=False@SysRowVersion=0" once the commas are removed.
            return this.ToStringUrlParameters(withParents: false).Replace("&", "@").Replace("?", "exec sp_NAME ").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order: "&" becomes "@" and "=" becomes ": '", and only then
            // does "@" become "',". For example, "EntryID=5," ends up as "EntryID: '5,". The final
            // replace turns a quote left empty into a pair of quotes.
            return this.ToStringUrlParameters(withParents: withParents).Replace("&", "@").Replace("?", "exec sp_NAME ").Replace("=", ": '").Replace("@",@"',").Replace(": ','", ": ''");
        }
        /// <summary>
        /// A field is left out when it is unset: keys below 1, null or empty strings and null
        /// dates. With withParents, a foreign key's value is the parent's own parameter string,
        /// which reads that parent and so may run a query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                              + (EntryID >= 1 ? $"&EntryID={EntryID.ToString()}," : "")
                              + (ApplicantCounselFK < 1 ? "" : (withParents ? $"&ApplicantCounselFK={ApplicantCounselApplicantCounselFK.ToStringUrlParameters(withParents)}" : $"&ApplicantCounselFK={ApplicantCounselFK.ToString()},"))
                              + (BillDetailsFK < 1 ? "" : (withParents ? $"&BillDetailsFK={BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)}" : $"&BillDetailsFK={BillDetailsFK.ToString()},"))
                              + (string.IsNullOrEmpty(Notes) ? "" : $"&Notes={Notes},")
                              + (CreatedBy == null ? "" : $"&CreatedBy={CreatedBy.ToString()},")
                              + (CreatedOn == null ? "" : $"&CreatedOn={CreatedOn.ToString()},")
                              + (UpdatedBy == null ? "" : $"&UpdatedBy={UpdatedBy.ToString()},")
                              + (UpdatedOn == null ? "" : $"&UpdatedOn={UpdatedOn.ToString()},")
                              + "&IsDeleted=" + IsDeleted.ToString()
                              + "&SysRowVersion=" + SysRowVersion.ToString()
                              + ","
                              + (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef},")
                              + ""
            ;
        }

        public string ToStringUrl()
        {
            // Keeps the leading "&", so "?&EntryID=5,&IsDeleted=False..." becomes
            // "&EntryID=5&IsDeleted=False...".
            return this.ToStringUrlParameters(withParents: false).Replace("?", "").Replace(",", "");
        }

        // --------------------------------- Model References

        [ForeignKey("ApplicantCounselFK")]
        [InverseProperty("ApplicantCounselLegalFeesApplicantCounselFKs")]
        public virtual ApplicantCounsel ApplicantCounselApplicantCounselFK { get { return ApplicantCounselFK >= 1 ? (applicantCounsel = (applicantCounsel == null ? DTO.ApplicantCounsel_X("exec sp_X @EntryID=" + this.ApplicantCounselFK.ToString()).FirstOrDefault() : applicantCounsel)) : null; } }
        /// <summary>
        /// Holds the first non-null result of the lookup. A null result is queried again on the
        /// next read, and the cached row is kept even if the key changes later.
        /// </summary>
        private ApplicantCounsel applicantCounsel = null;
        [InverseProperty("ApplicantCounselLegalFeesBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK { get { return BillDetailsFK >= 1 ? (billDetails = (billDetails == null ? DTO.BillDetails_X("exec sp_X @EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault() : billDetails)) : null; } }
        private BillDetails billDetails = null;

        // --------------------------------- Static Methods

        private static string sysDataSP = "sp_ApplicantCounselLegalFees";
        /// <summary>
        /// This is static, so setting it changes the procedure for every instance and every later
        /// call, and it is read only inside this class.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and session IDs come from the session, with "1" passed as the fallback. The
            // paging numbers use the invariant culture, so the culture never changes the digits.
            return "exec " + SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search=" + Utils.valNull(search) + ", @first="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search=" + Utils.valNull(search) + ", @last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search=" + Utils.valNull(search) + ", @next=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
