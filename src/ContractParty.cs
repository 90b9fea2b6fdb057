/*
 * Maps a row of dbo.tbContractParty, linking a contract to a party, a signatory and an optional
 * witness, all held as keys. A companion search class turns filter values into a stored-procedure
 * command. Parent records load lazily by key through DTO query helpers and are cached on the
 * instance. Child stamp-duty rows are fetched on demand through that type's search class. Static
 * helpers build paging and row-navigation exec strings for the configured data-access procedure,
 * sending the current session's user and session IDs. Every text formatter starts from
 * ToStringUrlParameters and differs only in the characters it strips or swaps afterwards.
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
    
    [Table("tbContractParty", Schema = "dbo")]
    public partial class ContractParty
    {
        /// <summary>
        /// Primary key; a value below 1 is treated as unsaved, so ToStringUrlParameters leaves it
        /// out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Key of the owning contract; below 1 means no contract, and ContractContractFK then
        /// returns null without a query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ContractFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Party;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Signatory;

        /// <summary>
        /// Nullable, unlike Party and Signatory, so "no witness" is null rather than a key below 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Witness;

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

        /// <summary>
        /// Row version value; the formatters always emit it, even when it is zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion; 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;


        /// <summary>
        /// Cache for ContractContractFK, filled on first successful lookup and never cleared, so
        /// later changes to ContractFK do not refresh it.
        /// </summary>
        private Contract _ContractContractFK;

        /// <summary>
        /// Cache for CustomerParty, with the same fill-once behaviour as the contract cache.
        /// </summary>
        private Customer _CustomerParty;

        private Customer _CustomerSignatory;

        private Customer _CustomerWitness;

        /// <summary>
        /// Shared by every instance. It is built once from the app setting keyed by
        /// Statics.PKG_NAME plus "SysDataAccess"; if the setting is missing, C# concatenation turns
        /// null into an empty string, leaving just "SysDataAccess".
        /// </summary>
        private static string _SysDataSP = System.Configuration.ConfigurationManager.AppSettings[Statics.PKG_NAME] + "SysDataAccess";

        public string _ModelName
        {
            get { return "ContractParty"; }
        }

        public string _TableName
        {
            get { return "tbContractParty"; }
        }

        public string _SelectSQL
        {
            // The column list ends at SysRowVersion, so SysRef is not filled by this query text.
            get { return "select EntryID, ContractFK, Party, Signatory, Witness, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from dbo.tbContractParty"; }
        }

        /// <summary>
        /// For example, EntryID 5, Party 3, Signatory 4, no witness, SysRowVersion 7 gives
        /// "?EntryID=5Party=3Signatory=4IsDeleted=FalseSysRowVersion=7'", because every "&amp;" is
        /// removed.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&&", "&").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// Defaults to including parents. Each nested "[ ... ]" parent block becomes "{ ... }", and
        /// single quotes become double quotes, giving a JSON-like shape.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("?&", "?").Replace("[", "{").Replace("]", "}").Replace("'", @"""");
        }

        /// <summary>
        /// Each key field is included only when set (integers at 1 or more, nullables with a
        /// value). With withParents, the whole parent object replaces the bare key and is formatted
        /// recursively, so each referenced row must load. IsDeleted and SysRowVersion are always
        /// emitted. Every piece ends in "&amp;", and a closing "'" ends the string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "")
                + (this.ContractFK < 1 ? "" : withParents ? "ContractContractFK=[ " + this.ContractContractFK.ToStringUrlParameters(withParents) + " ]&" : "ContractFK=" + this.ContractFK + "&")
                + (this.Party < 1 ? "" : withParents ? "CustomerParty=[ " + this.CustomerParty.ToStringUrlParameters(withParents) + " ]&" : "Party=" + this.Party + "&")
                + (this.Signatory < 1 ? "" : withParents ? "CustomerSignatory=[ " + this.CustomerSignatory.ToStringUrlParameters(withParents) + " ]&" : "Signatory=" + this.Signatory + "&")
                + ((!this.Witness.HasValue) ? "" : withParents ? "CustomerWitness=[ " + this.CustomerWitness.ToStringUrlParameters(withParents) + " ]&" : "Witness=" + this.Witness + "&")
                + ((!this.CreatedBy.HasValue) ? "" : "CreatedBy=" + this.CreatedBy + "&")
                + ((!this.CreatedOn.HasValue) ? "" : "CreatedOn=" + this.CreatedOn + "&")
                + ((!this.UpdatedBy.HasValue) ? "" : "UpdatedBy=" + this.UpdatedBy + "&")
                + ((!this.UpdatedOn.HasValue) ? "" : "UpdatedOn=" + this.UpdatedOn + "&")
                + "IsDeleted=" + this.IsDeleted + "&"
                + "SysRowVersion=" + this.SysRowVersion + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef='" + this.SysRef + "&")
                + "'";
        }

        /// <summary>
        /// Same text as ToString, but with "?" and every quote removed as well, so only name=value
        /// runs remain.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("'", "").Replace("&", "");
        }

        /// <summary>
        /// Entity Framework mapping. The ContractFK column points at Contract, and the collection
        /// named ContractPartyContractFKs is the other side of the link.
        /// </summary>
        [InverseProperty("ContractPartyContractFKs")]
        [ForeignKey("ContractFK")]
        public virtual Contract ContractContractFK
        {
            get
            {
                if (this.ContractFK >= 1)
                {
                    // A miss yields null from FirstOrDefault, the cache stays empty, and the next
                    // access queries again.
                    return this._ContractContractFK ?? (this._ContractContractFK = DTO.Contract_X("SELECT * FROM tbContract WHERE EntryID=" + this.ContractFK).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("Party")]
        [InverseProperty("ContractPartyPartys")]
        public virtual Customer CustomerParty
        {
            get
            {
                // Party below 1 skips the query entirely and returns null.
                if (this.Party >= 1)
                {
                    return this._CustomerParty ?? (this._CustomerParty = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Party).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("Signatory")]
        [InverseProperty("ContractPartySignatorys")]
        public virtual Customer CustomerSignatory
        {
            get
            {
                // Same rule as Party: keys below 1 are not looked up.
                if (this.Signatory >= 1)
                {
                    return this._CustomerSignatory ?? (this._CustomerSignatory = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Signatory).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("ContractPartyWitnesss")]
        [ForeignKey("Witness")]
        public virtual Customer CustomerWitness
        {
            get
            {
                // Only null skips the lookup; a Witness of 0 still issues a query.
                if (this.Witness.HasValue)
                {
                    return this._CustomerWitness ?? (this._CustomerWitness = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Witness).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Child stamp-duty rows whose PayableBy equals this EntryID. sqlFilter is appended
        /// verbatim after the generated command text.
        /// </summary>
        public virtual async Task<ICollection<StampDuty>> StampDutyPayableBys(string sqlFilter = "")
        {
            return await DTO.StampDuty(new StampDuty_Search { PayableBy_1 = this.EntryID }.Search() + sqlFilter);
        }

        /// <summary>
        /// Builds, but does not run, a GetAll call on the configured procedure prefix. User and
        /// session come from session state at call time. Page values use the invariant culture, so
        /// digits never pick up locale grouping; the defaults are page 1 of 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP}.GetAll ''      
                ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
                ,@pageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetFirst ''      
                ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetLast ''      
                ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Navigation relative to id; GetPrevious differs from GetNext only by procedure name.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetPrevious ''      
                ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}.GetNext ''      
                ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                ,@Search = {MyCode.Utils.valNull(search)}
                ,@id = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public int ContractFK { get { return _ContractFK; } set { _ContractFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int Party { get { return _Party; } set { _Party = value; } }
        public int Signatory { get { return _Signatory; } set { _Signatory = value; } }
        /// <summary>
        /// Static setter: a new value changes the procedure prefix for every later command built by
        /// this type.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int? Witness { get { return _Witness; } set { _Witness = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractParty_Search
    {
        /// <summary>
        /// Filter values come in pairs, _1 and _2, per column; each is sent only when it has a
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ContractFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ContractFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Party_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Party_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Signatory_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Signatory_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Witness_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Witness_2;

        private string _search = System.Configuration.ConfigurationManager.AppSettings[Statics.PKG_NAME] + "SysDataAccess";

        public ContractParty_Search()
        {
        }

        public string Search()
        {
            return $@"exec {SysDataSP}.GetAll '
                 ,@UserID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
                 ,@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                 {(!this.EntryID_1.HasValue ? "" : $",@EntryID_1 = {MyCode.Utils.valNull(this.EntryID_1.ToString(), true)}")}
                 {(!this.EntryID_2.HasValue ? "" : $",@EntryID_2 = {MyCode.Utils.valNull(this.EntryID_2.ToString(), true)}")}
                 {(!this.ContractFK_1.HasValue ? "" : $",@ContractFK_1 = {MyCode.Utils.valNull(this.ContractFK_1.ToString(), true)}")}
                 {(!this.ContractFK_2.HasValue ? "" : $",@ContractFK_2 = {MyCode.Utils.valNull(this.ContractFK_2.ToString(), true)}")}
                 {(!this.Party_1.HasValue ? "" : $",@Party_1 = {MyCode.Utils.valNull(this.Party_1.ToString(), true)}")}
                 {(!this.Party_2.HasValue ? "" : $",@Party_2 = {MyCode.Utils.valNull(this.Party_2.ToString(), true)}")}
                 {(!this.Signatory_1.HasValue ? "" : $",@Signatory_1 = {MyCode.Utils.valNull(this.Signatory_1.ToString(), true)}")}
                 {(!this.Signatory_2.HasValue ? "" : $",@Signatory_2 = {MyCode.Utils.valNull(this.Signatory_2.ToString(), true)}")}
                 {(!this.Witness_1.HasValue ? "" : $",@Witness_1 = {MyCode.Utils.valNull(this.Witness_1.ToString(), true)}")}
                 {(!this.Witness_2.HasValue ? "" : $",@Witness_2 = {MyCode.Utils.valNull(this.Witness_2.ToString(), true)}")}";
        }
        public int? ContractFK_1 { get { return _ContractFK_1; } set { _ContractFK_1 = value; } }
        public int? ContractFK_2 { get { return _ContractFK_2; } set { _ContractFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? Party_1 { get { return _Party_1; } set { _Party_1 = value; } }
        public int? Party_2 { get { return _Party_2; } set { _Party_2 = value; } }
        public int? Signatory_1 { get { return _Signatory_1; } set { _Signatory_1 = value; } }
        public int? Signatory_2 { get { return _Signatory_2; } set { _Signatory_2 = value; } }
        /// <summary>
        /// Instance property, separate from the static one on ContractParty; Search reads this one.
        /// </summary>
        public string SysDataSP { get; set; }
        public int? Witness_1 { get { return _Witness_1; } set { _Witness_1 = value; } }
        public int? Witness_2 { get { return _Witness_2; } set { _Witness_2 = value; } }
    }

}
