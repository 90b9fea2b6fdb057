/*
 * Maps rows of the tbNoncorporateAttachmentType table to an object and turns that object into
 * text: query-string, display and JSON-like strings, a SELECT statement, and EXEC statements for
 * stored procedures that list, page, step through and search the rows. These methods run no SQL
 * themselves; each returns a string for a caller to execute. That string is built from a SysDataSP
 * prefix plus the session ID and user ID that Utils reads from the session. The one direct load is
 * the list of child attachments, which goes through DataHelper and is keyed on EntryID. A
 * companion search class holds optional criteria and emits only the procedure parameters that have
 * been set.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateAttachmentType", Schema = "dbo")]
    public partial class NoncorporateAttachmentType
    {                
        /// <summary>
        /// The backing fields are hidden from the debugger's variable views. The public properties
        /// at the end of the class read and write them without any checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateAttachmentTypeName;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        private static string _sqlWhere = "";

        public string _ModelName { get { return "NoncorporateAttachmentType"; } }

        public string _TableName { get { return "tbNoncorporateAttachmentType"; } }

        /// <summary>
        /// Selects the same nine columns that the properties expose, reading them through a derived
        /// table aliased assrc. The text ends with a blank line.
        /// </summary>
        public string _SelectSQL { get { return "SELECT assrc.CreatedBy, assrc.CreatedOn, assrc.EntryID, assrc.IsDeleted, assrc.IsRequired, assrc.NoncorporateAttachmentTypeName, assrc.UpdatedBy, assrc.UpdatedOn, assrc.SysRowVersion\r\nFROM (\r\n    SELECT [tbNoncorporateAttachmentType].[CreatedBy], [tbNoncorporateAttachmentType].[CreatedOn], [tbNoncorporateAttachmentType].[EntryID], [tbNoncorporateAttachmentType].[IsDeleted], [tbNoncorporateAttachmentType].[IsRequired], [tbNoncorporateAttachmentType].[NoncorporateAttachmentTypeName], [tbNoncorporateAttachmentType].[UpdatedBy], [tbNoncorporateAttachmentType].[UpdatedOn], [tbNoncorporateAttachmentType].[SysRowVersion]\r\n    FROM [tbNoncorporateAttachmentType])assrc\r\n\r\n"; } }

        #region Constructor
        #endregion

        #region Extra Functions
        public override string ToString()
        {
            // Reuses the query-string form and turns &nbsp; into spaces and escaped line breaks
            // into <br/>. It then deletes every question mark, both the leading one and any inside
            // the name.
            return this.ToStringUrlParameters(false).Replace("&nbsp;", " ").Replace("&lt;br /&gt;", "<br/>").Replace("?", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Starts from the query-string form and unescapes the HTML entities; &quot; becomes
            // two double quotes. Unlike ToString, it keeps the leading question mark.
            return this.ToStringUrlParameters(withParents).Replace("&nbsp;", " ").Replace("&lt;br /&gt;", "<br/>").Replace("&quot;", "\"\"").Replace("&lt;", "<").Replace("&gt;", ">");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes every column as a name=value pair in a fixed order. EntryID below 1 renders
            // as 0, and null nullable columns or a null or empty name render as nothing. Bools
            // render as True or False, and dates use the current culture. Values are not
            // URL-encoded. Example: EntryID 5, name Passport, IsRequired true and nothing else set
            // gives
            // ?EntryID=5&NoncorporateAttachmentTypeName=Passport&IsRequired=True&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0.
            return "" +
                "?EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString()) + "" +
                "&NoncorporateAttachmentTypeName=" + (!string.IsNullOrEmpty(NoncorporateAttachmentTypeName) ? NoncorporateAttachmentTypeName : "") + "" +
                "&IsRequired=" + IsRequired +
                "&CreatedBy=" + (CreatedBy != null ? CreatedBy.ToString() : "") + "" +
                "&CreatedOn=" + (CreatedOn != null ? CreatedOn.ToString() : "") + "" +
                "&UpdatedBy=" + (UpdatedBy != null ? UpdatedBy.ToString() : "") + "" +
                "&UpdatedOn=" + (UpdatedOn != null ? UpdatedOn.ToString() : "") + "" +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion +
                "";
        }

        public string ToStringUrl()
        {
            // Removes the question mark, then any &amp; sequence, then every remaining ampersand,
            // so the pairs end up joined with no separator.
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }
        #endregion

        #region Related Children Functions
        public async virtual Task<ICollection<NoncorporateAttachment>> NoncorporateAttachmentAttachmentTypes(string sqlFilter = "")
        {
         // Passes AttachmentType together with this object's EntryID as the link to the child
         // rows, and sqlFilter as extra criteria. Task.Run unwraps the inner task, so the await
         // yields the collection itself.
         return await Task.Run(() => DataHelper.ObjectListAsync<NoncorporateAttachment>(null, "AttachmentType", EntryID, sqlFilter)); ;
        }
        #endregion

        #region Static CRUD Functions
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
                                return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select_ByUserID @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID="  + Utils.GetSessionValue(Sessions.UserEntryID) + @",@pNoncorporateAttachmentTypeName=" + Utils.valNull(search) + ",@pPageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pRowspPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
        }
                 
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select_ByUserID @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID="  + Utils.GetSessionValue(Sessions.UserEntryID) + @",@pNoncorporateAttachmentTypeName=" + Utils.valNull(search) + @", @pFirstEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select_ByUserID @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID="  + Utils.GetSessionValue(Sessions.UserEntryID) + @",@pNoncorporateAttachmentTypeName=" + Utils.valNull(search) + @", @pLastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Selects the neighbour of the current row by passing @pAction='Previous' with
            // @pCurrentEntryID. RowNext differs only in the action text.
            return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select_ByUserID @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID="  + Utils.GetSessionValue(Sessions.UserEntryID) + @",@pNoncorporateAttachmentTypeName=" + Utils.valNull(search) + @", @pAction='Previous', @pCurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select_ByUserID @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID="  + Utils.GetSessionValue(Sessions.UserEntryID) + @",@pNoncorporateAttachmentTypeName=" + Utils.valNull(search) + @", @pAction='Next', @pCurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// This is the key that the child lookup uses. It is also the first URL parameter, where
        /// values below 1 are shown as 0.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public string NoncorporateAttachmentTypeName { get { return _NoncorporateAttachmentTypeName; } set { _NoncorporateAttachmentTypeName = value; } }
        /// <summary>
        /// Read in the SELECT and written into every string form, but none of the EXEC builders
        /// pass it.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateAttachmentType_Search
    {
        #region Search Propertes
        /// <summary>
        /// The fields with suffixes _1 and _2 hold optional criteria. A null value means the
        /// matching parameter is left out of the EXEC text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateAttachmentTypeName_1;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateAttachmentTypeName_2;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        #endregion

        #region Private Variables
        private string _sqlWhere = "";                
        #endregion

        #region Constructor
        #endregion

        #region Methods
        public string Search()
        {
            // Appends each criterion only when it is set, so the procedure receives nothing for
            // the others. EntryID_1, EntryID_2 and IsRequired_1 are tested with HasValue. The name
            // is tested against null, so an empty string is still sent. Example: with only
            // EntryID_1 = 3, the text ends ",@pUserID=" plus the user ID, then ",@pEntryID_1="
            // plus valNull("3", true).
            return "EXEC " + SysDataSP + @".Noncorporateattachmenttype_Select @pSessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",@pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                        + (EntryID_1.HasValue    ? ",@pEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                        + (EntryID_2.HasValue    ? ",@pEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                        + (NoncorporateAttachmentTypeName_1 != null    ? ",@pNoncorporateAttachmentTypeName_1=" + Utils.valNull(NoncorporateAttachmentTypeName_1, false) : "")
                        + (IsRequired_1.HasValue    ? ",@pIsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "")
                        + "";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Null leaves the name out of the search. Any other value, even an empty one, is passed
        /// through valNull with false.
        /// </summary>
        public string NoncorporateAttachmentTypeName_1 { get { return _NoncorporateAttachmentTypeName_1; } set { _NoncorporateAttachmentTypeName_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
