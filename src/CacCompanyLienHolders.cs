/*
 * Maps one row of dbo.tbCacCompanyLienHolders, which ties a lien to a Customer holder, a Customer
 * filer, an optional Noncorporate confirmer and optional BillDetails. Each related object is
 * loaded through a DTO query the first time its property is read and is then held in a private
 * field. ToStringUrlParameters is the base dump for the other ToString variants. With withParents
 * it embeds the related objects' own dumps, which triggers those loads. The static SysDataSP
 * prefix and session values feed the EXEC strings built by ALL and the Row methods, which return
 * text and run nothing.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Name: Lien Claimants
    /// Description: Lien Claimants organize list of claimants.
    /// </summary>
    [Table("tbCacCompanyLienHolders", Schema = "dbo")]
    public partial class CacCompanyLienHolders
    {
        /// <summary>
        /// Fields mirror the _SelectSQL column list and are hidden from the debugger, so only the
        /// properties appear there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Required keys are plain ints, so the default 0 means not set, and both the navigation
        /// getters and the dump test them with &lt; 1. ConfirmedBy and BillDetailsFK are nullable
        /// and are tested against null instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CacCompanyLienFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _LienHolderFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateStopped;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _FilingDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _FiledBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateConfirmed;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _ConfirmedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _BillDetailsFK;
        /// <summary>
        /// The dump treats zero as unset and prints it as a space. A nonzero amount such as 1500.50
        /// prints in current-culture form followed by '|'.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _AmountSecured;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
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
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// These cache the related objects. Each stays null until its navigation property first
        /// loads a match, and nothing in this class resets it.
        /// </summary>
        private ErpWeb.Services.Models.CacCompanyLien _CacCompanyLienCacCompanyLienFK;
        private ErpWeb.Services.Models.Customer _CustomerLienHolderFK;
        private ErpWeb.Services.Models.Customer _CustomerFiledBy;
        private ErpWeb.Services.Models.Noncorporate _NoncorporateConfirmedBy;
        private ErpWeb.Services.Models.BillDetails _BillDetailsBillDetailsFK;
        public CacCompanyLienHolders()
        {
        }
        //------------------------------------------------------------------------------
        private static string _SysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
        public string _ModelName { get { return "CacCompanyLienHolders"; } }
        public string _TableName{ get{ return "dbo.tbCacCompanyLienHolders"; } }
        /// <summary>
        /// Columns are listed in backing-field order with SysRef last. The trailing space keeps
        /// appended text apart from the table name.
        /// </summary>
        public string _SelectSQL{ get{ return "SELECT EntryID, CacCompanyLienFK, LienHolderFK, DateStarted, DateStopped, FilingDate, FiledBy, DateConfirmed, ConfirmedBy, BillDetailsFK, AmountSecured, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbCacCompanyLienHolders "; } }
        /// <summary>
        /// Calls the dump without parents, so no related record is queried. It strips the table
        /// markers, the UrlParameter_TableNameEquals text and every '|'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=","")
                .Replace(ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_TableNameEquals, "").Replace("|", "");
        }
        /// <summary>
        /// Defaults withParents to true, so unlike ToString it reads every related property whose
        /// key is set and can run up to five lookups. String.Replace acts on every occurrence, so
        /// markers inside nested dumps are removed as well. Each nested segment keeps its closing
        /// '!' while its '&amp;', '=' and '|' are substituted.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=", "")
				.Replace(ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_TableNameEquals, "")
				.Replace("&", "{'").Replace("=","':'").Replace("|","','");
        }
        /// <summary>
        /// Foreign keys take one of two forms. With withParents false, a set key prints as
        /// &amp;LienHolderFK=8|. With withParents true, the same slot prints
        /// &amp;CustomerLienHolderFK= followed by that Customer's own dump and a closing '!'. An
        /// unset key (below 1, or null for ConfirmedBy and BillDetailsFK) drops its pair entirely,
        /// while other unset fields keep the name with a space. DateStarted and FilingDate are
        /// always printed, even when left at DateTime.MinValue.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=" + "&EntryID=" + (EntryID < 1 ? " " : EntryID.ToString() + "|")
+ (CacCompanyLienFK < 1 ? "" : (withParents ? "&CacCompanyLienCacCompanyLienFK=" + CacCompanyLienCacCompanyLienFK.ToStringUrlParameters(withParents) + "!" : "&CacCompanyLienFK=" + CacCompanyLienFK.ToString() + "|"))
+ (LienHolderFK < 1 ? "" : (withParents ? "&CustomerLienHolderFK=" + CustomerLienHolderFK.ToStringUrlParameters(withParents) + "!" : "&LienHolderFK=" + LienHolderFK.ToString() + "|"))
+ "&DateStarted=" + DateStarted.ToString() + "|"
+ "&DateStopped=" + (DateStopped == null ? " " : DateStopped.ToString() + "|")
+ "&FilingDate=" + FilingDate.ToString() + "|"
+ (FiledBy < 1 ? "" : (withParents ? "&CustomerFiledBy=" + CustomerFiledBy.ToStringUrlParameters(withParents) + "!" : "&FiledBy=" + FiledBy.ToString() + "|"))
+ "&DateConfirmed=" + (DateConfirmed == null ? " " : DateConfirmed.ToString() + "|")
+ (ConfirmedBy == null ? "" : (withParents ? "&NoncorporateConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "!" : "&ConfirmedBy=" + ConfirmedBy.ToString() + "|"))
+ (BillDetailsFK == null ? "" : (withParents ? "&BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "!" : "&BillDetailsFK=" + BillDetailsFK.ToString() + "|"))
+ "&AmountSecured=" + (AmountSecured != 0 ? AmountSecured.ToString() + "|" : " ")
+ "&Notes=" + (string.IsNullOrEmpty(Notes) ? " " : Notes + "|")
+ "&CreatedBy=" + (CreatedBy == null ? " " : CreatedBy.ToString() + "|")
+ "&CreatedOn=" + (CreatedOn == null ? " " : CreatedOn.ToString() + "|")
+ "&UpdatedBy=" + (UpdatedBy == null ? " " : UpdatedBy.ToString() + "|")
+ "&UpdatedOn=" + (UpdatedOn == null ? " " : UpdatedOn.ToString() + "|")
+ "&IsDeleted=" + IsDeleted.ToString() + "|"
+ "&SysRowVersion=" + SysRowVersion.ToString() + "|"
+ "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? " " : SysRef + "|")
 + "&";
        }
        /// <summary>
        /// Works from the dump without parents and removes every '&amp;' and '|', so the pairs run
        /// together, for example EntryID=5CacCompanyLienFK=3LienHolderFK=8.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=","")
                .Replace("&", "").Replace("|", "");
        }
        //------------------------------------------------------------------------------
        // FK - foreign keys
        //------------------------------------------------------------------------------
        /// <summary >
        /// Lien Number
		/// Opens a related record for changes.
        /// </summary>
        [ForeignKey("CacCompanyLienFK")]
        [InverseProperty("CacCompanyLienHoldersCacCompanyLienFKs")]
        public virtual CacCompanyLien CacCompanyLienCacCompanyLienFK
        {
            // While CacCompanyLienFK is below 1 this returns null without a query. Otherwise it
            // returns the cached lien, or DTO.CacCompanyLien_X selects by EntryID and the first
            // row or null is stored. A null result is not remembered, so the next read queries
            // again. Changing CacCompanyLienFK after a load keeps the earlier lien in the cache.
            get
            { 
                if (CacCompanyLienFK < 1) 
                    return null; 
                else 
                    return _CacCompanyLienCacCompanyLienFK ?? (_CacCompanyLienCacCompanyLienFK = DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE EntryID=" + CacCompanyLienFK.ToString()).FirstOrDefault()); 
            } 
        }
        /// <summary >
        /// Lien Claimant
		/// Opens a related record for changes.
        /// </summary>
        [ForeignKey("LienHolderFK")]
        [InverseProperty("CacCompanyLienHoldersLienHolderFKs")]
        public virtual Customer CustomerLienHolderFK
        {
            // Uses the same lazy pattern keyed by LienHolderFK. LienHolderFK 8 runs SELECT * FROM
            // tbCustomer WHERE EntryID=8 once and then reuses the result.
            get
            { 
                if (LienHolderFK < 1) 
                    return null; 
                else 
                    return _CustomerLienHolderFK ?? (_CustomerLienHolderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + LienHolderFK.ToString()).FirstOrDefault()); 
            } 
        }
        /// <summary >
        /// Filed By
		/// Opens a related record for changes.
        /// </summary>
        [ForeignKey("FiledBy")]
        [InverseProperty("CacCompanyLienHoldersFiledBys")]
        public virtual Customer CustomerFiledBy
        {
            // This is also a Customer but is cached in its own field. When FiledBy equals
            // LienHolderFK, the same customer is still queried a second time.
            get
            { 
                if (FiledBy < 1) 
                    return null; 
                else 
                    return _CustomerFiledBy ?? (_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FiledBy.ToString()).FirstOrDefault()); 
            } 
        }
        /// <summary >
        /// original user
		/// Opens a related record for changes.
        /// </summary>
        [ForeignKey("ConfirmedBy")]
        [InverseProperty("CacCompanyLienHoldersConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            // Keyed by the nullable ConfirmedBy, so 0 does not count as unset here: ConfirmedBy 0
            // queries tbNoncorporate for EntryID=0.
            get
            { 
                if (ConfirmedBy == null) 
                    return null; 
                else 
                    return _NoncorporateConfirmedBy ?? (_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ConfirmedBy.ToString()).FirstOrDefault()); 
            } 
        }
        /// <summary >
        /// Invoice ID
		/// Opens a related record for changes.
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("CacCompanyLienHoldersBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            // Uses the same null test as ConfirmedBy. The nullable key's ToString gives the bare
            // number, so BillDetailsFK 42 selects EntryID=42.
            get
            { 
                if (BillDetailsFK == null) 
                    return null; 
                else 
                    return _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault()); 
            } 
        }
        //------------------------------------------------------------------------------
        // Common Methods
        //------------------------------------------------------------------------------
        /// <summary>
        /// Sets the source of the data access helper. 
        /// </summary>
        public static string SysDataSP
        {
            // Static and separate from CacCompanyLienAttachmentType.SysDataSP. A value set here
            // applies to every command this class builds afterwards, and only the class itself can
            // read it back.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
    	/// <summary>
    	/// Gets the DataTable of 'CacCompanyLienHolders' records that match the filter criteria.
    	/// </summary>
    	/// <param name="search">The filter criteria. An empty string returns all records.</param>
    	/// <param name="pageNo">The desired record page number based on the 'pageSize'.</param>
    	/// <param name="pageSize">The desired number of records per page.</param>
    	/// <returns>A SQL string command with filter and paramaters.</returns>
    	/// <remarks>
    	/// <para>For more information on <paramref name="search"/> filter strings see DataAccessHelper.FilterExpression.</para>
    	/// <para>For more information on <paramref name="pageNo"/> and <paramref name="pageNo"/> filtering see DataAccessHelper.CommandPagerPage.</para>
    	/// </remarks>        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns text only. pageNo becomes @TranFilter and pageSize becomes @TranID, both in
            // invariant-culture form, so ALL("x", 3, 50) ends with ,@TranFilter=3,@TranID=50.
            // search reaches @TranApplet through valNull.
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableALL 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranFilter=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@TranID=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienHolders' records that match a single id value, the first record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the first filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Works like ALL without paging: id fills @TranID, and the procedure constant alone
            // decides which row relative to id comes back.
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableFirst 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienHolders' records that match a single id value, the last record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the last filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in sp_TableLast.
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableLast 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienHolders' records that match a single id value, the previous record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the previous filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in sp_TablePrevious; id is the row to step back from.
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TablePrevious 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienHolders' records that match a single id value, the next record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the next filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in sp_TableNext; id is the row to step forward from.
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableNext 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// These are pass-through properties with no checks. The navigation getters and the dump
        /// read them at call time, but setting a key does not refresh an object already cached.
        /// </summary>
        public decimal AmountSecured { get { return _AmountSecured; } set { _AmountSecured = value; } }
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int CacCompanyLienFK { get { return _CacCompanyLienFK; } set { _CacCompanyLienFK = value; } }
        public int? ConfirmedBy { get { return _ConfirmedBy; } set { _ConfirmedBy = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FiledBy { get { return _FiledBy; } set { _FiledBy = value; } }
        public DateTime FilingDate { get { return _FilingDate; } set { _FilingDate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int LienHolderFK { get { return _LienHolderFK; } set { _LienHolderFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

}
