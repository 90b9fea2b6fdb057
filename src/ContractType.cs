/*
 * Maps a row of dbo.tbContractType, which holds a contract type name, and pairs it with a search
 * class that builds a filtered exec command. The entity has no parent keys, so its formatters only
 * flatten its own fields. Three methods fetch child contracts, ICE payments and withholding
 * records whose type key equals this EntryID, each through that child's search class. Static
 * helpers build paging and row-navigation exec strings for the shared data-access procedure
 * prefix, which is read from configuration once per type.
 */
namespace ErpWeb.Services.Models
{
    using System.Collections.Generic;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading.Tasks;

    using MyCode;
    
    [Table("tbContractType", Schema = "dbo")]
    public partial class ContractType
    {
        /// <summary>
        /// Primary key; values below 1 are left out of the formatted strings.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ContractTypeName;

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

        /// <summary>
        /// Built once from configuration; if the key is missing, it falls back to "SysDataAccess"
        /// because a null string concatenates as empty.
        /// </summary>
        private static string _SysDataSP = System.Configuration.ConfigurationManager.AppSettings[Statics.PKG_NAME] + "SysDataAccess";

        public string _ModelName
        {
            get { return "ContractType"; }
        }

        public string _TableName
        {
            get { return "tbContractType"; }
        }

        public string _SelectSQL
        {
            get { return "select EntryID, ContractTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from dbo.tbContractType"; }
        }

        public override string ToString()
        {
            // For EntryID 2, name "Lease", SysRowVersion 9, this gives
            // "?EntryID=2ContractTypeName='LeaseIsDeleted=FalseSysRowVersion=9'".
            return ToStringUrlParameters().Replace("&&", "&").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Swaps brackets and quotes like the other entities; with no parent blocks here,
            // mainly the quotes change.
            return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("?&", "?").Replace("[", "{").Replace("]", "}").Replace("'", @"""");
        }

        /// <summary>
        /// withParents is accepted for a uniform signature, but no field here depends on it. An
        /// empty or null name is skipped, and SysRowVersion carries no trailing "&amp;" before the
        /// closing quote.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "")
                + (string.IsNullOrEmpty(this.ContractTypeName) ? "" : "ContractTypeName='" + this.ContractTypeName + "&")
                + ((!this.CreatedBy.HasValue) ? "" : "CreatedBy=" + this.CreatedBy + "&")
                + ((!this.CreatedOn.HasValue) ? "" : "CreatedOn=" + this.CreatedOn + "&")
                + ((!this.UpdatedBy.HasValue) ? "" : "UpdatedBy=" + this.UpdatedBy + "&")
                + ((!this.UpdatedOn.HasValue) ? "" : "UpdatedOn=" + this.UpdatedOn + "&")
                + "IsDeleted=" + this.IsDeleted + "&"
                + "SysRowVersion=" + this.SysRowVersion
                + "'";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("'", "").Replace("&", "");
        }

        /// <summary>
        /// Contracts whose ContractTypeFK equals this EntryID; the optional filter is appended raw.
        /// </summary>
        public virtual async Task<ICollection<Contract>> ContractContractTypeFKs(string sqlFilter = "")
        {
            return await DTO.Contract(new Contract_Search { ContractTypeFK_1 = this.EntryID }.Search() + sqlFilter);
        }

        /// <summary>
        /// Uses the WhtContractTypeFK column of the payment search, not a plain ContractTypeFK.
        /// </summary>
        public virtual async Task<ICollection<IcePayment>> IcePaymentWhtContractTypeFKs(string sqlFilter = "")
        {
            return await DTO.IcePayment(new IcePayment_Search { WhtContractTypeFK_1 = this.EntryID }.Search() + sqlFilter);
        }

        public virtual async Task<ICollection<WhtOnContract>> WhtOnContractContractTypeFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnContract(new WhtOnContract_Search { ContractTypeFK_1 = this.EntryID }.Search() + sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP}.GetAll      
                @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
                ,@pageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// First-row navigation; id and search are passed with the invariant-culture formatting
        /// used by the other helpers.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetFirst      
                @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetLast      
                @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same parameters as RowNext; only the procedure suffix differs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetPrevious      
                @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetNext      
                @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public string ContractTypeName { get { return _ContractTypeName; } set { _ContractTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// A static setter, so changing it affects every later command built for this type.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ContractTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ContractTypeName_2;

        private string _search = System.Configuration.ConfigurationManager.AppSettings[Statics.PKG_NAME] + "SysDataAccess";

        public ContractType_Search()
        {
        }

        public string Search()
        {
            return $@"exec {SysDataSP}.GetAll
                 @UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                 ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                 {(!this.EntryID_1.HasValue ? "" : $",@EntryID_1 = {MyCode.Utils.valNull(this.EntryID_1.ToString(), true)}")}
                 {(!this.EntryID_2.HasValue ? "" : $",@EntryID_2 = {MyCode.Utils.valNull(this.EntryID_2.ToString(), true)}")}
                 {(this.ContractTypeName_1 == null ? "" : $",@ContractTypeName_1 = {MyCode.Utils.valNull(this.ContractTypeName_1, false)}")}";
        }
        public string ContractTypeName_1 { get { return _ContractTypeName_1; } set { _ContractTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Instance value used by Search, independent of ContractType.SysDataSP.
        /// </summary>
        public string SysDataSP { get; set; }
    }

}
