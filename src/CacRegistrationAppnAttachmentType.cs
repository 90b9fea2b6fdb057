/*
 * Maps rows of dbo.tbCacRegistrationAppnAttachmentType to a class and builds SQL text for reading
 * them. The static methods on the entity, and Search on the companion search class, each
 * concatenate an EXECUTE of the stored procedure named in SysDataSP. That call starts with the
 * user and session values read from the session and then adds paging, row-navigation or filter
 * parameters; callers run the returned string themselves. The ToString family turns the row's
 * properties into one delimited string that the other variants trim into URL-style or quoted
 * forms. The relation method loads attachments whose AttachmentType equals this row's EntryID.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table(@"tbCacRegistrationAppnAttachmentType", Schema = @"dbo")]
    public partial class CacRegistrationAppnAttachmentType
    {
        public CacRegistrationAppnAttachmentType()
        {
        }

        /// <summary>
        /// The backing fields below are hidden from debugger variable windows by DebuggerBrowsable
        /// Never. The public properties at the end of the class read and write them directly, with
        /// no validation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacRegistrationAppnAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// This property is static, so assigning it changes the procedure name used by ALL and the
        /// four Row methods for every caller in the process. The getter is private, so outside code
        /// can set the name but not read it back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @MaximumRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @FirstRowOnPageEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @LastRowOnPageEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @PreviousRowsFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @NextRowsFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string _ModelName { get { return "CacRegistrationAppnAttachmentType"; } }
        public string _TableName { get { return "tbCacRegistrationAppnAttachmentType"; } }
        /// <summary>
        /// Lists the nine columns in the same order as the backing fields and aliases the table to
        /// its own name, so a WHERE clause appended by a caller can qualify columns with that name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT tbCacRegistrationAppnAttachmentType.EntryID, tbCacRegistrationAppnAttachmentType.CacRegistrationAppnAttachmentTypeName, tbCacRegistrationAppnAttachmentType.IsRequired, tbCacRegistrationAppnAttachmentType.CreatedBy, tbCacRegistrationAppnAttachmentType.CreatedOn, tbCacRegistrationAppnAttachmentType.UpdatedBy, tbCacRegistrationAppnAttachmentType.UpdatedOn, tbCacRegistrationAppnAttachmentType.IsDeleted, tbCacRegistrationAppnAttachmentType.SysRowVersion FROM dbo.tbCacRegistrationAppnAttachmentType AS tbCacRegistrationAppnAttachmentType"; } }
        private static string _SysDataSP = "spSearchEntryCacRegistrationAppnAttachmentType";

        /// <summary>
        /// Strips the leading brace and every question-mark marker but keeps the closing " }". An
        /// unsaved row's Id=0 is also renamed to EntryID=0.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Id=0", "EntryID=0").Replace("{ ", "").Replace("?", "");
        }

        /// <summary>
        /// Starts from the output with parents included, then turns each colon, comma-space and
        /// closing brace into quoted forms. The result depends on which of those characters the
        /// property values themselves contain.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Id=0", "EntryID=0").Replace("{ ", "").Replace(":", "\":\"").Replace(", ", "\", \"").Replace("}", "\"}");
        }

        /// <summary>
        /// A value that is present is followed by a "?" marker, and an absent value is left empty
        /// with no marker. For example, EntryID 5, name Passport, IsRequired true, nullable fields
        /// unset and SysRowVersion 0 give "{
        /// Id=5?&amp;CacRegistrationAppnAttachmentTypeName=Passport?&amp;IsRequired=True?&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False?&amp;SysRowVersion=0?
        /// }". The withParents argument does not change the output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{ " +
            ((EntryID < 1) ? "Id=0" : "Id=" + EntryID.ToString() + "?") +
            ((string.IsNullOrEmpty(CacRegistrationAppnAttachmentTypeName)) ? "&CacRegistrationAppnAttachmentTypeName=" : "&CacRegistrationAppnAttachmentTypeName=" + CacRegistrationAppnAttachmentTypeName + "?") +
            "&IsRequired=" + IsRequired.ToString() + "?" +
            ((!CreatedBy.HasValue) ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "?") +
            ((!CreatedOn.HasValue) ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "?") +
            ((!UpdatedBy.HasValue) ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "?") +
            ((!UpdatedOn.HasValue) ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "?") +
            "&IsDeleted=" + IsDeleted.ToString() + "?" +
            "&SysRowVersion=" + SysRowVersion.ToString() + "?" +
            " }";
        }

        /// <summary>
        /// Removes both braces and every marker, which leaves a query-string body starting with
        /// Id=.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{ ", "").Replace(" }", "").Replace("?", "");
        }

        /// <summary>
        /// Returns null without querying when EntryID is below 1. Otherwise sqlFilter is appended
        /// after the WHERE clause with one space, so it has to begin with something that continues
        /// the clause, such as AND.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachmentAttachmentTypes(string sqlFilter = "") { return (EntryID < 1) ? null : DTO.CacRegistrationAppnAttachment_X("SELECT * FROM tbCacRegistrationAppnAttachment WHERE tbCacRegistrationAppnAttachment.AttachmentType = " + EntryID.ToString() + " " + sqlFilter); }

        public string CacRegistrationAppnAttachmentTypeName { get { return _CacRegistrationAppnAttachmentTypeName; } set { _CacRegistrationAppnAttachmentTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// An EntryID below 1 marks a row that has not been stored yet. For such a row
        /// ToStringUrlParameters writes Id=0, and the attachment lookup returns null.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacRegistrationAppnAttachmentType_Search
    {

        /// <summary>
        /// The search fields come in _1/_2 pairs per column. Nullable types let Search tell an
        /// unset criterion apart from one set to false or zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacRegistrationAppnAttachmentTypeName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacRegistrationAppnAttachmentTypeName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> _IsRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> _IsRequired_2;

        public CacRegistrationAppnAttachmentType_Search()
        {
        }

        /// <summary>
        /// Instance copy of the procedure name. The Bind attribute on the class keeps MVC model
        /// binding from filling SysDataSP from request values, so it keeps this initial value
        /// unless code assigns it.
        /// </summary>
        private string _SysDataSP = "spSearchEntryCacRegistrationAppnAttachmentType";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + 
            ((EntryID_1.HasValue)? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
            ((EntryID_2.HasValue)? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
            ((CacRegistrationAppnAttachmentTypeName_1 == null)? "" : ", @CacRegistrationAppnAttachmentTypeName_1=" + MyCode.Utils.valNull(CacRegistrationAppnAttachmentTypeName_1)) +
            ((IsRequired_1.HasValue)? ", @IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");

        }
        public string CacRegistrationAppnAttachmentTypeName_1 { get { return _CacRegistrationAppnAttachmentTypeName_1; } set { _CacRegistrationAppnAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }
}
