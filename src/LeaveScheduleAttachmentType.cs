/*
 * Maps rows of tbLeaveScheduleAttachmentType to objects and builds the text used to reach the
 * database for them. The model keeps one row's columns in private backing fields behind public
 * properties. ToStringUrlParameters renders them as pipe-delimited key=value text, which ToString,
 * ToStringJson and ToStringUrl each rewrite. The model can also load its child attachments by
 * EntryID. The static ALL and Row* methods, and the Search method of the companion search class,
 * only return EXEC command strings for the procedure named by SysDataSP, with the current
 * session's user and login session ids spliced in; running them is left to the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbLeaveScheduleAttachmentType", Schema = "dbo")]
    public partial class LeaveScheduleAttachmentType
    {
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// DebuggerBrowsable Never hides the backing fields from debugger variable windows, so only
        /// the public properties show there; the fields follow the column order of _SelectSQL.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private string _LeaveScheduleAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private bool  _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int > _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int > _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private bool  _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private long  _SysRowVersion;
        /// <summary>
        /// Stored procedure name that starts every EXEC string built below; it is static, so all
        /// instances share one value.
        /// </summary>
        private static string SysDataSP = "LeaveScheduleAttachmentType";

        /// <summary>
        /// Model and table names are returned as constants, and _TableName matches the Table
        /// attribute on the class.
        /// </summary>
        public string _ModelName { get { return "LeaveScheduleAttachmentType"; } }
        public string _TableName { get { return "tbLeaveScheduleAttachmentType"; } }
        /// <summary>
        /// Selects every mapped column from the table aliased as Entry, listed in the same order as
        /// the backing fields.
        /// </summary>
        public string _SelectSQL { get { return "SELECT Entry.EntryID, Entry.LeaveScheduleAttachmentTypeName, Entry.IsRequired, Entry.CreatedBy, Entry.CreatedOn, Entry.UpdatedBy, Entry.UpdatedOn, Entry.IsDeleted, Entry.SysRowVersion FROM tbLeaveScheduleAttachmentType Entry" ; } }

        /// <summary>
        /// Strips pipes, question marks and the &amp;amp; encoding from the parameter text, so a
        /// fragment such as |EntryID=5|IsRequired=True| becomes EntryID=5IsRequired=True.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("&amp;", "&").Replace("?", "").Replace("|", "");
        }
        /// <summary>
        /// Decodes &amp;amp;, drops question marks, then re-encodes every ampersand and swaps
        /// single quotes for double quotes, so a name written as 'Sick' comes out as "Sick"; the
        /// pipe separators stay. withParents is passed through, but this type's parameter text
        /// doesn't use it.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "").Replace("&", "&amp;").Replace("=", "=").Replace("'", "\"");
        }

        /// <summary>
        /// Every key is always written. EntryID gets a value only when it is 1 or more, and strings
        /// only when non-empty, wrapped in single quotes. Nullable audit columns get a value only
        /// when set, and the two booleans always appear as True or False. Dates go through
        /// DateTime.ToString, so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
    {
            return "|"
                    + "EntryID=" + ( EntryID >= 1 ? EntryID.ToString()  + "|" : "")
                    + "LeaveScheduleAttachmentTypeName=" + ( String.IsNullOrEmpty(LeaveScheduleAttachmentTypeName) ? "" : "\'" + LeaveScheduleAttachmentTypeName + "\'|")
			        + "IsRequired=" + IsRequired + "|"
                    + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()  + "|")
                    + "CreatedOn=" + (CreatedOn == null ? "" : "\'" + CreatedOn.ToString()  + "\'|")
                    + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()  + "|")
                    + "UpdatedOn=" + (UpdatedOn == null ? "" : "\'" + UpdatedOn.ToString()  + "\'|")
			        + "IsDeleted=" + IsDeleted + "|"
			        + "SysRowVersion=" + SysRowVersion + "|"
                    + "";
    }
    /// <summary>
    /// Removes every pipe and every hyphen from the parameter text, which also takes hyphens out of
    /// names and out of culture-formatted dates.
    /// </summary>
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters(false).Replace("|", "").Replace("-", "").Replace("|", "");
    }

    /// <summary>
    /// Loads the LeaveScheduleAttachment rows whose AttachmentTypeFK equals this EntryID. sqlFilter
    /// is inserted right after WHERE 1=1, so it must be empty or begin with AND and use the alias
    /// t0. For example, a filter of " AND t0.IsDeleted=0" with EntryID 7 gives WHERE 1=1 AND
    /// t0.IsDeleted=0 AND t0.AttachmentTypeFK=7. Nothing is awaited, so the list is built before
    /// the task is returned.
    /// </summary>
    public virtual async Task<ICollection<LeaveScheduleAttachment>> LeaveScheduleAttachmentAttachmentTypes(string sqlFilter = "")
    {
        var childFK = DTO.LeaveScheduleAttachment_X("SELECT * FROM tbLeaveScheduleAttachment t0 WHERE 1=1" + sqlFilter + " AND t0.AttachmentTypeFK=" + EntryID.ToString());
        return childFK.ToList();

    }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + LeaveScheduleAttachmentType.SysDataSP + " @mode='ALL'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleAttachmentType.SysDataSP + " @mode='FIRST'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        /// <summary>
        /// Differs from RowFirst only in the mode string LAST.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleAttachmentType.SysDataSP + " @mode='LAST'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleAttachmentType.SysDataSP + " @mode='PREVIOUS'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleAttachmentType.SysDataSP + " @mode='NEXT'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// When EntryID is below 1, ToStringUrlParameters writes its key with no value.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string LeaveScheduleAttachmentTypeName { get { return _LeaveScheduleAttachmentTypeName; } set { _LeaveScheduleAttachmentTypeName = value; } }
    }

    public partial class LeaveScheduleAttachmentType_Search
    {
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
	/// <summary>
	/// The criteria are nullable so that null means not set, and Search adds a parameter only for a
	/// criterion that holds a value.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LeaveScheduleAttachmentTypeName_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool?  _IsRequired_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LeaveScheduleAttachmentTypeName_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool?  _IsRequired_2;

        /// <summary>
        /// Same procedure name as the model's static SysDataSP, held here as an instance field.
        /// </summary>
        private string SysDataSP = "LeaveScheduleAttachmentType";

public LeaveScheduleAttachmentType_Search()
        {
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + " @mode='SEARCH'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 != null ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (LeaveScheduleAttachmentTypeName_1 != null ? ", @LeaveScheduleAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleAttachmentTypeName_1, false) : "") +
                (IsRequired_1 != null ? ", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "") +
                "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string LeaveScheduleAttachmentTypeName_1 { get { return _LeaveScheduleAttachmentTypeName_1; } set { _LeaveScheduleAttachmentTypeName_1 = value; } }
    }
}
