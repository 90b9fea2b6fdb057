/*
 * Defines a record type with a name and an IsRequired flag, plus its search model. String forms
 * come from one query-string-style builder trimmed by replacement. Static methods build exec
 * statements for the SysData procedure in paging and row-navigation modes, each led by the
 * session's user and session IDs. Related SocialMediaTalneViotachment rows load asynchronously
 * through DataHelper under the "AttachmentType" key. The search model builds an 'AllSearch' call
 * from its filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbSocialMediaTalneViotachmentType; reads go through the
    /// qrySocialMediaTalneViotachmentType view and the SysData stored procedure rather than the
    /// table.
    /// </summary>
    [Table("tbSocialMediaTalneViotachmentType", Schema = "dbo")]
    public class SocialMediaTalneViotachmentType
    {
        
        /// <summary>
        /// Values of 0 or below are written as empty in the string forms.
        /// </summary>
        public int EntryID { get; set; }

        public string SocialMediaTalneViotachmentTypeName { get; set; }

        public bool IsRequired { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public SocialMediaTalneViotachmentType()
        {
            
        }

        /// <summary>
        /// Constant metadata strings. _TableName matches the Table attribute above, while
        /// _SelectSQL reads from the view.
        /// </summary>
        public string _ModelName { get { return "SocialMediaTalneViotachmentType"; } }
        public string _TableName { get { return "tbSocialMediaTalneViotachmentType"; } }
        public string _SelectSQL { get { return "select * from qrySocialMediaTalneViotachmentType"; } }

        public override string ToString()
        {
            // Removes the "?&" prefix, unquotes 'null' and drops every space, so "Profile Photo"
            // appears as "ProfilePhoto" and a date loses the space between its date and time
            // parts.
            return ToStringUrlParameters(withParents: false).Replace("?&", "").Replace("'null'", "null").Replace(" ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns "&" into ", " and "=" into ":", as in "EntryID:7,
            // SocialMediaTalneViotachmentTypeName:Logo, IsRequired:True, ...". The same
            // replacements hit any "&" or "=" inside the name. Unlike ToString, spaces survive.
            return ToStringUrlParameters(withParents).Replace("?&", "").Replace("'null'", "null").Replace("Date:", "Date").Replace("&", ", ").Replace("=", ":");
        }

        /// <summary>
        /// Every field is always emitted, even when empty; an EntryID of 0 or below and a null or
        /// empty name both give an empty value, as in
        /// "&amp;EntryID=&amp;SocialMediaTalneViotachmentTypeName=".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Booleans render as "True" or "False". Dates use DateTime.ToString in the current
            // culture, so their text follows the server's locale.
            return "?"
                + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "")
                + "&SocialMediaTalneViotachmentTypeName=" + (string.IsNullOrEmpty(SocialMediaTalneViotachmentTypeName) ? "" : SocialMediaTalneViotachmentTypeName + "")
                + "&IsRequired=" + this.IsRequired.ToString() + ""
                + "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
                + "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
                + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
                + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
                + "&IsDeleted=" + this.IsDeleted.ToString() + ""
                + "&SysRowVersion=" + this.SysRowVersion.ToString() + ""
                ;
        }
        public string ToStringUrl()
        {
            // Also strips spaces and single quotes but keeps the "&" separators, giving
            // "EntryID=7&SocialMediaTalneViotachmentTypeName=Logo&IsRequired=True&...".
            return ToStringUrlParameters().Replace("?&", "").Replace(" ", "").Replace("'", "");
        }

        /// <summary>
        /// Loads attachments whose SocialMediaTalneViotachmentTypeEntryID equals this EntryID;
        /// sqlFilter is not passed on. If the Select task faults, reading Result throws inside the
        /// continuation and the returned task never completes.
        /// </summary>
        virtual  public System.Threading.Tasks.Task<ICollection<SocialMediaTalneViotachment>> SocialMediaTalneViotachmentAttachmentTypes(string sqlFilter = "") { System.Threading.Tasks.TaskCompletionSource<ICollection<SocialMediaTalneViotachment>> tcs_sqlFilter = new System.Threading.Tasks.TaskCompletionSource<ICollection<SocialMediaTalneViotachment>>(); var socialMediaTalneViotachments = DataHelper.ObjectListAsync<SocialMediaTalneViotachment>(null, "AttachmentType", EntryID); socialMediaTalneViotachments.ContinueWith((socialMediaTalneViotachments_result) => { socialMediaTalneViotachments_result.Result.GetType(); tcs_sqlFilter.SetResult(socialMediaTalneViotachments_result.Result); }); return tcs_sqlFilter.Task; }

        /// <summary>
        /// Static with a private getter: outside code can set it, and the new name then applies to
        /// every later ALL and Row* call.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysDataSocialMediaTalneViotachmentType";

        #region Procedures to get records
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Example: ALL("", 3, 50) yields "exec SysDataSocialMediaTalneViotachmentType 'ALL',
            // <user>, <session>, <search>, 3, 50". Session values default to "0" when absent, and
            // paging numbers use the invariant culture.
            var sql = @"exec " + SysDataSP + " 'ALL'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + // @PageNo
            ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); // @PageSize
            return sql;
        }
        public static string RowFirst(int id, string search = "")
        {
            // id follows the search argument as the last parameter. The four Row* builders share
            // this layout and differ only in the mode text: 'First', 'Last', 'Previous' or 'Next'.
            var sql = @"exec " + SysDataSP + " 'First'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Last'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Previous'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Next'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        #endregion Procedures to get records
    }

    /// <summary>
    /// Keeps MVC model binding from filling SysDataSP from request data, so a posted form does not
    /// set the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SocialMediaTalneViotachmentType_Search
    {

        public int? EntryID_1 { get; set; }

        public string SocialMediaTalneViotachmentTypeName_1 { get; set; }

        public bool? IsRequired_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public string SocialMediaTalneViotachmentTypeName_2 { get; set; }

        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// A per-instance value, separate from the static SysDataSP on
        /// SocialMediaTalneViotachmentType. Changing one leaves the other as it was.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysDataSocialMediaTalneViotachmentType";

        #region Procedures to get records
        /// <summary>
        /// IsRequired_1 reaches valNull as "True" or "False" from bool.ToString, marked numeric.
        /// How it is rendered is up to Utils.valNull.
        /// </summary>
        public string Search()
        {
            // Arguments are positional and sent as null when unset, so each value keeps its own
            // slot. EntryID_2 is sent while the other *_2 fields are not.
            var sql = @"exec " + SysDataSP + " 'AllSearch'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true) + // @EntryID
            ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true) + // @EntryID2
            ", " + Utils.valNull(SocialMediaTalneViotachmentTypeName_1) + // @SocialMediaTalneViotachmentTypeName
            ", " + Utils.valNull(IsRequired_1?.ToString(), isNumeric: true) // @IsRequired
;
            return sql;
        }
        #endregion Procedures to get records
    }

}
