/*
 * Maps two dbo tables, client projects and their project frameworks, to entity classes, and adds a
 * filter class that turns its set fields into a stored-procedure call. Each entity keeps its
 * columns in private backing fields behind plain properties. It renders them into one
 * comma-delimited string, which the ToString, ToStringJson and ToStringUrl forms rewrite with
 * chains of Replace calls. Parent rows are loaded on demand through cached DTO lookups by key, and
 * child rows through DataHelper.ObjectListAsync keyed on this row's EntryID. The static rpc
 * methods and Search only compose EXEC text from session values and arguments, and leave running
 * it to the caller.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    #region GalriniaClientProject

    [System.ComponentModel.DataAnnotations.Schema.Table("tbGalriniaClientProject", Schema = "dbo")]
    public partial class GalriniaClientProject
    {
        #region Property
        /// <summary>
        /// Key of the row; ToStringUrlParameters writes any value below 1, such as the default 0 of
        /// a new object, as null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Parent key; a value below 1 means there is no parent, so the parent getter returns null
        /// without querying and ToStringUrlParameters leaves this column out entirely.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _GalriniaClientFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ProjName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ProjUrl;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _DbName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// Written by ToStringUrlParameters with the literal prefix SysRowVersion and no separator,
        /// so 7 appears as SysRowVersion7.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        public GalriniaClientProject() { }

        /// <summary>
        /// Fixed model name returned as a literal; renaming the class does not change it.
        /// </summary>
        public string _ModelName { get => "GalriniaClientProject"; }

        public string _TableName { get => "tbGalriniaClientProject"; }

        /// <summary>
        /// Lists all twelve columns in the same order as the backing fields, with no WHERE clause,
        /// so callers add their own filter after FROM.
        /// </summary>
        public string _SelectSQL { get => @"SELECT
EntryID, GalriniaClientFK, ProjName, ProjUrl, DbName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef

FROM tbGalriniaClientProject
"; }
        #endregion

        #region Methods

        /// <summary>
        /// create string Url parameters
        /// </summary>
        public override string ToString()
        {
            // Uses the form without parents, so no database lookup runs. It escapes each double
            // quote with a backslash, wraps every null that is followed by a comma in quotes, and
            // then turns every comma into a semicolon. That last step also changes commas inside
            // values, so ProjName A,B comes out as A;B, and a leading ,null, becomes ;"null";.
            return ToStringUrlParameters().Replace(@"""", @"\""").Replace(@"null,", @"""null"",").Replace(@",", @";");
        }

        /// <summary>
        /// create string Json parameters
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Includes the parent row by default, so reading the parent here can run a query. The
            // steps run in order: escape the quotes, quote each null that is followed by a comma,
            // turn an uppercase NULL followed by a comma from a value into a lowercase null, then
            // turn each comma into a double quote. For example, ,5,null, becomes ,5,"null", and
            // then "5""null"".
            return ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace(@"null,", @"""null"",").Replace(@"NULL,", @"null,").Replace(@",", @"""").Replace(@"{placeholder_from}", @"{placeholder_to}");
        }

        /// <summary>
        /// create string Url parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with a comma and ends with SP, with no escaping of values, so a comma inside
            // ProjName adds a field. An empty or null string and a null nullable both become null,
            // and dates use the current culture's format. When GalriniaClientFK is below 1 its
            // slot is dropped, comma and all, so later fields move up one place. With parents, the
            // slot becomes null, the parent's own full string and a comma, and the parent lookup
            // must find a row. For example, EntryID 3, FK 9, ProjName Web, the rest unset and
            // IsDeleted false give
            // ,3,9,Web,null,null,null,null,null,null,IsDeletedFalse,SysRowVersion0,null,SP.
            string sParameters = @","
            + (EntryID < 1 ? @"null" : EntryID.ToString()) + @","
            + (GalriniaClientFK < 1 ? "" : (withParents ? @"null"/*GalriniaClient*/ + @"," + GalriniaClientGalriniaClientFK.ToStringUrlParameters(withParents) + @"," : @"" + GalriniaClientFK.ToString() + @","))
            + (string.IsNullOrEmpty(ProjName) ? @"null" : ProjName) + @","
            + (string.IsNullOrEmpty(ProjUrl) ? @"null" : ProjUrl) + @","
            + (string.IsNullOrEmpty(DbName) ? @"null" : DbName) + @","
            + (CreatedBy == null ? @"null" : CreatedBy.ToString()) + @","
            + (CreatedOn == null ? @"null" : CreatedOn.ToString()) + @","
            + (UpdatedBy == null ? @"null" : UpdatedBy.ToString()) + @","
            + (UpdatedOn == null ? @"null" : UpdatedOn.ToString()) + @",IsDeleted"
            + IsDeleted + @",SysRowVersion"
            + SysRowVersion + @","
            + (string.IsNullOrEmpty(SysRef) ? @"null" : SysRef) + @","
            + @"SP"

            ;

            return sParameters;
        }

        /// <summary>
        /// create string Url parameters only valid value, no nulls and withParents = false
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace(",", "").Replace(@"SP", "").Replace(@"null", "");
        #endregion

        #region ForeignKeys
        /// <summary>
        /// Loads the framework rows whose GalriniaClientProjectFK equals this EntryID, with
        /// sqlFilter passed on unchanged. Unlike the parent getter, this class keeps no copy, so
        /// each call asks DataHelper again.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GalriniaClientProjectFramework>> GalriniaClientProjectFrameworkGalriniaClientProjectFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<GalriniaClientProjectFramework>(null, "GalriniaClientProjectFK", this.EntryID, sqlFilter);
        }

        /// <summary>
        /// The debugger steps over this method. It runs the same lookup as the framework list, but
        /// for settings rows tied to this project.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GalriniaClientProjectSettings>> GalriniaClientProjectSettingsGalriniaClientProjectFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<GalriniaClientProjectSettings>(null, "GalriniaClientProjectFK", this.EntryID, sqlFilter);
        }

        /// <summary>
        /// Cache for the parent object. Once it is filled, the getter returns it even if
        /// GalriniaClientFK is changed later.
        /// </summary>
        private GalriniaClient _GalriniaClientGalriniaClientFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("GalriniaClientFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("GalriniaClientProjectGalriniaClientFKs")]
        public virtual GalriniaClient GalriniaClientGalriniaClientFK
        {
            // Returns null at once for a key below 1. Otherwise it returns the cached object, or
            // runs a query such as SELECT * FROM tbGalriniaClient WHERE EntryID = 9 and keeps the
            // first row. If no row comes back, the cache stays null and the next read queries
            // again. The key is an int, so only digits go into the text.
            get => GalriniaClientFK < 1 ? null : this._GalriniaClientGalriniaClientFK ?? (this._GalriniaClientGalriniaClientFK = DTO.GalriniaClient_X("SELECT * FROM tbGalriniaClient WHERE EntryID = " + GalriniaClientFK.ToString()).FirstOrDefault());
        }
        #endregion

        #region rpc
        /// <summary>
        /// One static name per class, shared by every instance and by the static rpc methods.
        /// Setting it changes the procedure for all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "ERP_spSysDataSP";

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but not read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        #endregion
        /// <summary>
        /// The properties read and write their backing fields directly, with no checks; rules such
        /// as a key below 1 meaning absent are applied by the methods above.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string DbName { get { return _DbName; } set { _DbName = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int GalriniaClientFK { get { return _GalriniaClientFK; } set { _GalriniaClientFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ProjName { get { return _ProjName; } set { _ProjName = value; } }
        public string ProjUrl { get { return _ProjUrl; } set { _ProjUrl = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    #endregion

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GalriniaClientProject_Search
    {
        #region Property
        /// <summary>
        /// The filter fields are nullable or strings, so null means the filter is not set and
        /// Search leaves its argument out.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _EntryID_3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _EntryID_4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _EntryID_5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _GalriniaClientFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _GalriniaClientFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ProjName_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ProjUrl_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _DbName_1;

        /// <summary>
        /// An instance field, separate from the static procedure name in GalriniaClientProject, so
        /// changing one does not change the other.
        /// </summary>
        private string _SysDataSP = "ERP_spSysDataSP";

        /// <summary>
        /// The class's Bind attribute excludes this property from MVC model binding, so posted form
        /// data cannot set the procedure name; only code can.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public GalriniaClientProject_Search()

        { }
        #endregion

        public string Search()
        {
            string sSQL;
            sSQL = "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ""
            + (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
            + (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
            + (this.GalriniaClientFK_1 == null ? "" : ", @GalriniaClientFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.GalriniaClientFK_1.ToString(), true))
            + (this.GalriniaClientFK_2 == null ? "" : ", @GalriniaClientFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.GalriniaClientFK_2.ToString(), true))
            + (this.ProjName_1 == null ? "" : ", @ProjName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ProjName_1, false))
            + (this.ProjUrl_1 == null ? "" : ", @ProjUrl_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ProjUrl_1, false))
            + (this.DbName_1 == null ? "" : ", @DbName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DbName_1, false));
            return sSQL;
        }
        public string DbName_1 { get { return _DbName_1; } set { _DbName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? GalriniaClientFK_1 { get { return _GalriniaClientFK_1; } set { _GalriniaClientFK_1 = value; } }
        public int? GalriniaClientFK_2 { get { return _GalriniaClientFK_2; } set { _GalriniaClientFK_2 = value; } }
        public string ProjName_1 { get { return _ProjName_1; } set { _ProjName_1 = value; } }
        public string ProjUrl_1 { get { return _ProjUrl_1; } set { _ProjUrl_1 = value; } }
    }

    #region GalriniaClientProjectFramework

    [System.ComponentModel.DataAnnotations.Schema.Table("tbGalriniaClientProjectFramework", Schema = "dbo")]
    public partial class GalriniaClientProjectFramework
    {
        #region Property
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Both foreign keys follow the same rule: a value below 1 means no parent, so no lookup
        /// runs and the slot is missing from the parameter string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _GalriniaClientProjectFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _GalriniaFrameworkFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _FolderPath;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReferenceUrl;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        public GalriniaClientProjectFramework() { }

        public string _ModelName { get => "GalriniaClientProjectFramework"; }


        public string _TableName { get => "tbGalriniaClientProjectFramework"; }

        /// <summary>
        /// Same column order as the backing fields; EntryID comes first and SysRef last.
        /// </summary>
        public string _SelectSQL { get => @"SELECT
EntryID, GalriniaClientProjectFK, GalriniaFrameworkFK, FolderPath, ReferenceUrl, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef

FROM tbGalriniaClientProjectFramework
"; }

        public override string ToString()
        {
            // Same transforms as the project's ToString: quotes escaped, null followed by a comma
            // quoted, commas turned into semicolons, parents left out.
            return ToStringUrlParameters().Replace(@"""", @"\""").Replace(@"null,", @"""null"",").Replace(@",", @";");
        }

        public string ToStringJson(bool withParents = true)
        {
            // With the default withParents true, both parent getters may query the database, and
            // the project parent's string nests that project's own client in turn.
            return ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace(@"null,", @"""null"",").Replace(@"NULL,", @"null,").Replace(@",", @"""").Replace(@"{placeholder_from}", @"{placeholder_to}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Has two parent slots, project before framework, each dropped when its key is below
            // 1. With only the project key 0, the string goes straight from EntryID to FolderPath,
            // so a reader that counts positions sees fields one place early. With parents, each
            // parent string is nested whole, with its own leading comma and final SP.
            string sParameters = @","
            + (EntryID < 1 ? @"null" : EntryID.ToString()) + @","
            + (GalriniaClientProjectFK < 1 ? "" : (withParents ? @"null"/*GalriniaClientProject*/ + @"," + GalriniaClientProjectGalriniaClientProjectFK.ToStringUrlParameters(withParents) + @"," : @"" + GalriniaClientProjectFK.ToString() + @","))
            + (GalriniaFrameworkFK < 1 ? "" : (withParents ? @"null"/*GalriniaFramework*/ + @"," + GalriniaFrameworkGalriniaFrameworkFK.ToStringUrlParameters(withParents) + @"," : @"" + GalriniaFrameworkFK.ToString() + @","))
            + (string.IsNullOrEmpty(FolderPath) ? @"null" : FolderPath) + @","
            + (string.IsNullOrEmpty(ReferenceUrl) ? @"null" : ReferenceUrl) + @","
            + (CreatedBy == null ? @"null" : CreatedBy.ToString()) + @","
            + (CreatedOn == null ? @"null" : CreatedOn.ToString()) + @","
            + (UpdatedBy == null ? @"null" : UpdatedBy.ToString()) + @","
            + (UpdatedOn == null ? @"null" : UpdatedOn.ToString()) + @",IsDeleted"
            + IsDeleted + @",SysRowVersion"
            + SysRowVersion + @","
            + (string.IsNullOrEmpty(SysRef) ? @"null" : SysRef) + @","
            + @"SP"

            ;

            return sParameters;
        }

        /// <summary>
        /// Strips every comma, every SP and every null from the parameter string, including inside
        /// values, so a FolderPath containing null loses those letters. The fields run together;
        /// for example, ,3,4,6,src,null,...,IsDeletedFalse,SysRowVersion0,null,SP becomes
        /// 346srcIsDeletedFalseSysRowVersion0.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace(",", "").Replace(@"SP", "").Replace(@"null", "");
        #endregion

        #region ForeignKeys
        /// <summary>
        /// Loads settings rows whose GalriniaClientProjectFrameworkFK equals this EntryID;
        /// sqlFilter is passed on as is.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GalriniaClientProjectSettings>> GalriniaClientProjectSettingsGalriniaClientProjectFrameworkFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<GalriniaClientProjectSettings>(null, "GalriniaClientProjectFrameworkFK", this.EntryID, sqlFilter);
        }

        /// <summary>
        /// Cached project parent; it is not cleared when GalriniaClientProjectFK changes.
        /// </summary>
        private GalriniaClientProject _GalriniaClientProjectGalriniaClientProjectFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("GalriniaClientProjectFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("GalriniaClientProjectFrameworkGalriniaClientProjectFKs")]
        public virtual GalriniaClientProject GalriniaClientProjectGalriniaClientProjectFK
        {
            // Returns null for a key below 1 and otherwise the cached project, or the first row of
            // the select by EntryID. A missing row leaves the cache null, so the next read tries
            // again.
            get => GalriniaClientProjectFK < 1 ? null : this._GalriniaClientProjectGalriniaClientProjectFK ?? (this._GalriniaClientProjectGalriniaClientProjectFK = DTO.GalriniaClientProject_X("SELECT * FROM tbGalriniaClientProject WHERE EntryID = " + GalriniaClientProjectFK.ToString()).FirstOrDefault());
        }

        /// <summary>
        /// Cached framework parent, filled on first successful read and kept after that.
        /// </summary>
        private GalriniaFramework _GalriniaFrameworkGalriniaFrameworkFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("GalriniaFrameworkFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("GalriniaClientProjectFrameworkGalriniaFrameworkFKs")]
        public virtual GalriniaFramework GalriniaFrameworkGalriniaFrameworkFK
        {
            // Same pattern for the framework parent: no query for a key below 1, one query on
            // first use, then the cached object.
            get => GalriniaFrameworkFK < 1 ? null : this._GalriniaFrameworkGalriniaFrameworkFK ?? (this._GalriniaFrameworkGalriniaFrameworkFK = DTO.GalriniaFramework_X("SELECT * FROM tbGalriniaFramework WHERE EntryID = " + GalriniaFrameworkFK.ToString()).FirstOrDefault());
        }
        #endregion

        #region rpc
        /// <summary>
        /// This class has its own static procedure name, separate from GalriniaClientProject's, so
        /// the two must be set one by one.
        /// </summary>
        private static string _SysDataSP = "ERP_spSysDataSP";

        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Same text as GalriniaClientProject.ALL, apart from whatever this class's SysDataSP
        /// holds.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        #endregion
        /// <summary>
        /// Plain properties over the backing fields; the null and key-below-1 handling lives in the
        /// string and getter methods above.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string FolderPath { get { return _FolderPath; } set { _FolderPath = value; } }
        public int GalriniaClientProjectFK { get { return _GalriniaClientProjectFK; } set { _GalriniaClientProjectFK = value; } }
        public int GalriniaFrameworkFK { get { return _GalriniaFrameworkFK; } set { _GalriniaFrameworkFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ReferenceUrl { get { return _ReferenceUrl; } set { _ReferenceUrl = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    #endregion
}
