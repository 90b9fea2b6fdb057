/*
 * Represents one row of tbEmailReceivedAttachmentType and turns it into text. A query-string style
 * builder produces the ToString, JSON and URL forms, and each of those reworks that one string
 * with Replace calls. The attachments that use this type are loaded on demand by a query keyed on
 * EntryID. The static builders compose command text for the stored procedure named by the shared
 * SysDataSP, then add either paging or a row-navigation keyword, so SysDataSP must be assigned
 * before any builder runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbEmailReceivedAttachmentType", Schema = "dbo")]
    public partial class EmailReceivedAttachmentType       
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailReceivedAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        private static string _SysRefDefault = Constants.Numbers.SysRefDefaultValue;

        
        
        public string _ModelName
        { get {return "EmailReceivedAttachmentType";} }
        
        
        public string _TableName
        { get {return "tbEmailReceivedAttachmentType";} }
        
        
        public string _SelectSQL
        { get {return Constants.SQL.SelectEmailReceivedAttachmentTypeSQL;} }
        
        
        /// <summary>
        /// Removes every '&amp;' and the 'Id=' key from the builder output, so the fields run
        /// together; for EntryID 3 the text begins 3Text=. The leading '?' is first turned into
        /// '&amp;' and then removed with the rest.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"?",@"&").Replace("Id=","").Replace("&","");
        }

        /// <summary>
        /// Keeps the '&amp;' separators but drops 'Id=' and tidies spaces around commas.
        /// withParents is passed through, but this type's builder has no parent fields, so true and
        /// false give the same text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?",@"&").Replace("Id=","").Replace("  "," ").Replace(" ,",",").Replace(", "," ");
        }

        /// <summary>
        /// Each field becomes key=value&amp; and missing values get fixed placeholders: an EntryID
        /// below 1 gives Id=null&amp;, an empty name gives Text=N 'N'&amp; and an unset nullable
        /// gives key=null&amp;. Example: EntryID 3, name PDF, IsRequired true, SysRowVersion 7 and
        /// the rest unset give
        /// ?Id=3&amp;Text="PDF&amp;IsRequired=True&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=7&amp;.
        /// DateTime values use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
			return @"?" + ((EntryID >= 1) ? ("Id=" + EntryID.ToString() + "&") : "Id=null&") + (string.IsNullOrEmpty(EmailReceivedAttachmentTypeName) ? "Text=N 'N'&" : @"Text=""" + EmailReceivedAttachmentTypeName + "&") + "IsRequired=" + IsRequired.ToString() + "&" + (!CreatedBy.HasValue ? "CreatedBy=null&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + (!CreatedOn.HasValue ? "CreatedOn=null&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + @"";
        }
        
        
        /// <summary>
        /// Removes only the leading '?' and the '&amp;' separators, so unlike ToString the Id= key
        /// stays: EntryID 3 gives Id=3Text=...
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?",@"").Replace("&","").Replace("&","");
        }
        
        
        
        /// <summary>
        /// Loads the attachments whose AttachmentType equals this EntryID, querying again on every
        /// call. A non-empty sqlFilter is wrapped in parentheses and joined with AND, so it must be
        /// a valid condition on tbEmailReceivedAttachment columns. The blocking DTO call runs on
        /// the thread pool, and ConfigureAwait(false) lets the continuation resume without the
        /// caller's context.
        /// </summary>
        public virtual async Task<ICollection<EmailReceivedAttachment>> EmailReceivedAttachmentAttachmentTypes(string sqlFilter="")
        {
            return await Task.Run(() => DTO.EmailReceivedAttachment_X("SELECT * FROM tbEmailReceivedAttachment WHERE AttachmentType=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"))).ConfigureAwait(false);


        }
        
        #region StoreProcedures

        /// <summary>
        /// Arguments in order: the model name, the user id from the session (default 1), the
        /// session id (default 0) passed through SingleQuotesExceptNull, the search passed through
        /// valNull, then the page number and size written with the invariant culture so no locale
        /// separators appear.
        /// </summary>
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , " + pageNo.ToString(CultureInfo.InvariantCulture) + @" , " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Each Row builder passes NULL for both paging arguments, then a navigation keyword and
        /// the current id, so the procedure picks the first, last, previous or next row relative to
        /// that id.
        /// </summary>
        public static string RowFirst(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_First' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Last' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Previous' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Next' , " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string EmailReceivedAttachmentTypeName { get { return _EmailReceivedAttachmentTypeName; } set { _EmailReceivedAttachmentTypeName = value; } }
        /// <summary>
        /// The string builders treat any value below 1 as no row and write Id=null&amp;.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Because it is static, one procedure name is shared by all instances and by the static
        /// builders; if it is unset, it adds nothing to their text.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
