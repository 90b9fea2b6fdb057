/*
 * Maps one row of tbLicenseApplicationAttachmentType onto a class with a backing field per column,
 * renders that row as text, and builds SQL EXEC strings that are returned to callers rather than
 * run. Every EXEC string names the procedure held in the static SysDataSP property. Each one
 * passes an action code, the session's user entry id and session id, and arguments specific to
 * that action. ToString, ToStringJson and ToStringUrl are all produced by string replacement on
 * the output of ToStringUrlParameters. A companion search class holds optional filter values and
 * emits a SEARCH call that includes only the filters that are set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	#region LicenseApplicationAttachmentType
	[Table("tbLicenseApplicationAttachmentType", Schema = "dbo")]

	public partial class LicenseApplicationAttachmentType
	{
        #region Database Columns
        /// <summary>
        /// The backing fields are hidden from debugger variable windows, so only the public
        /// properties at the end of the class show there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _LicenseApplicationAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        #endregion

        #region Model
		/// <summary>
		/// _TableName repeats the name in the Table attribute and in the FROM clause of _SelectSQL,
		/// so a rename has to change all three.
		/// </summary>
		public string _ModelName { get { return "LicenseApplicationAttachmentType"; } }
		public string _TableName { get { return "tbLicenseApplicationAttachmentType"; } }
		#endregion

		#region Fields
        /// <summary>
        /// This field is static, so every instance shares it, and the SysDataSP setter changes it
        /// for all of them; the search class keeps its own per-instance copy with the same starting
        /// value.
        /// </summary>
        private static string _SysDataSPName = "LicenseApplicationAttachmentType_SP";

        /// <summary>
        /// Returns the nine columns in the order the backing fields are declared, with no WHERE
        /// clause.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"
        SELECT
            EntryID,
            LicenseApplicationAttachmentTypeName,
            IsRequired,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion
        FROM tbLicenseApplicationAttachmentType
        ";
            }
        }

		#endregion

        #region ToString()
        /// <summary>
        /// For EntryID 5, name X, IsRequired true, nulls elsewhere, IsDeleted false and
        /// SysRowVersion 0, this gives
        /// EntryID5/LicenseApplicationAttachmentTypeNameX/IsRequiredTrue/CreatedBynull/…/IsDeletedFalse/SysRowVersion0,
        /// because every "=" is removed, including any inside values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
        }

        /// <summary>
        /// Keeps the "=" signs but swaps "&amp;" for "/", and turns tab, newline and carriage
        /// return into backslash escapes; for example
        /// EntryID=5/LicenseApplicationAttachmentTypeName=X/IsRequired=True/….
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        /// <summary>
        /// An EntryID below 1 (0 on a new instance) is written as EntryID=null, and an empty or
        /// null name as null. Null audit values become the word null, and booleans print as True or
        /// False. Values appear in their current-culture string forms, without escaping.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                $"?" +
                $"{(EntryID < 1 ? "EntryID=null" : $"EntryID={EntryID}")}" +
                $"&LicenseApplicationAttachmentTypeName={(String.IsNullOrEmpty(LicenseApplicationAttachmentTypeName) ? "null" : $"{LicenseApplicationAttachmentTypeName}")}" +
                $"&IsRequired={IsRequired}" +
                $"&CreatedBy={(CreatedBy == null ? "null" : $"{CreatedBy}")}" +
                $"&CreatedOn={(CreatedOn == null ? "null" : $"{CreatedOn}")}" +
                $"&UpdatedBy={(UpdatedBy == null ? "null" : $"{UpdatedBy}")}" +
                $"&UpdatedOn={(UpdatedOn == null ? "null" : $"{UpdatedOn}")}" +
                $"&IsDeleted={IsDeleted}" +
                $"&SysRowVersion={SysRowVersion}" +
                $"";
        }

        /// <summary>
        /// Only the literal text "=null&amp;" is removed, so the name of a null field stays and
        /// runs straight into the next name. For example, a new instance with EntryID 0 starts
        /// EntryIDLicenseApplicationAttachmentTypeName=…. The final SysRowVersion pair is never
        /// null, so it always ends the string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("=null&", "");
        }

        #endregion

        #region Declared Field Getter
        /// <summary>
        /// Asks DTO.LicenseApplicationAttachment for the attachments whose AttachmentType equals
        /// this EntryID, which is formatted with the invariant culture. sqlFilter is appended
        /// directly after that condition, so any extra condition must start with its own AND.
        /// </summary>
        public virtual async Task<ICollection<LicenseApplicationAttachment>> LicenseApplicationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.LicenseApplicationAttachment($@"AND {this.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)} = AttachmentType "+sqlFilter);
        }

        #endregion

        #region SqlMethodExecutors 

        /// <summary>
        /// Only builds the text. The search value goes through Utils.valNull, while page number and
        /// size use the invariant culture so the SQL does not change with the server locale. The
        /// defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ALL', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @intPaginatorPage = {pageNo.ToString(CultureInfo.InvariantCulture)}, 
                @intPaginatorPageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_FIRST', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        /// <summary>
        /// Same arguments as RowFirst, with action ROW_LAST.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_LAST', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        /// <summary>
        /// Same arguments as RowFirst, with action ROW_PREVIOUS.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_PREVIOUS', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        /// <summary>
        /// Same arguments as RowFirst, with action ROW_NEXT.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_NEXT', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// EntryID is the value ToStringUrlParameters treats as null when below 1, and the value
        /// LicenseApplicationAttachmentAttachmentTypes matches against AttachmentType.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public string LicenseApplicationAttachmentTypeName { get { return _LicenseApplicationAttachmentTypeName; } set { _LicenseApplicationAttachmentTypeName = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _SysDataSPName; } set { _SysDataSPName = value; } }
    }
    #endregion

    #region LicenseApplicationAttachmentType_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseApplicationAttachmentType_Search
    {
        #region Fields
        /// <summary>
        /// A null filter field means that filter is left out of the SEARCH call entirely, not sent
        /// as a null argument.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _LicenseApplicationAttachmentTypeName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _LicenseApplicationAttachmentTypeName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        /// <summary>
        /// The Bind attribute on the class excludes SysDataSP from MVC model binding, so a bound
        /// search object keeps this default procedure name unless code sets it.
        /// </summary>
        private string _SysDataSP = "LicenseApplicationAttachmentType_SP";
        #endregion

        #region Constructor
        public LicenseApplicationAttachmentType_Search()
        {
        }
        #endregion

        #region Search SQL
        public string Search()
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'SEARCH', 
                @strSelectTop = '' 
                , @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}
                , @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}'
                {(EntryID_1 == null ? "" : $", @intEntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}")} 
                {(EntryID_2 == null ? "" : $", @intEntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}")} 
                {(LicenseApplicationAttachmentTypeName_1 == null ? "" : $", @strLicenseApplicationAttachmentTypeName_1 = {Utils.valNull(LicenseApplicationAttachmentTypeName_1, false)}")} 
                {(IsRequired_1 == null ? "" : $", @intIsRequired_1 = {Utils.valNull(IsRequired_1.ToString(), true)}")} 
            ";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public string LicenseApplicationAttachmentTypeName_1 { get { return _LicenseApplicationAttachmentTypeName_1; } set { _LicenseApplicationAttachmentTypeName_1 = value; } }
        /// <summary>
        /// This per-instance name is what Search reads; the static SysDataSP on the row class does
        /// not affect it.
        /// </summary>
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
    #endregion

}
