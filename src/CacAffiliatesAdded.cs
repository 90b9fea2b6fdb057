/*
 * Maps one row of dbo.tbCacAffiliatesAdded to an object and builds the text used to read it.
 * Scalar properties wrap private fields one to one. Five navigation properties load a parent row
 * on first read through DTO lookups keyed by the matching foreign key, and keep that row in a
 * private field. ToStringUrlParameters turns the fields into a brace-delimited key:value string,
 * optionally nesting each parent's own serialization, and ToString, ToStringJson and ToStringUrl
 * reshape that one string. Static builders compose EXEC statements for the procedure named by
 * SysDataSP, adding the session user and session id to each call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbCacAffiliatesAdded", Schema = "dbo")]
    public partial class CacAffiliatesAdded
    {
        //Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int					_EntryID;
        /// <summary>
        /// A value below 1 counts as no company: the serializer leaves the key out and
        /// CacCompanyCacCompanyFK returns null without querying.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int					_CacCompanyFK;
        /// <summary>
        /// Same below-1 rule as _CacCompanyFK, applied to CustomerDirectorAddedFK and the
        /// DirectorAddedFK serializer entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int					_DirectorAddedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime			_DateAdded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime			_FilingDate;
        /// <summary>
        /// Same below-1 rule, applied to CustomerFiledBy and the FiledBy serializer entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int					_FiledBy;
        /// <summary>
        /// When null, the serializer writes DateConfirmed:null instead of leaving the key out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?			_DateConfirmed;
        /// <summary>
        /// For this key, null marks no confirmer, not a number below 1. Any value, even 0, makes
        /// NoncorporateConfirmedBy run a query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?				_ConfirmedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?				_BillDetailsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?				_CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?			_CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?				_UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?			_UpdatedOn;
        /// <summary>
        /// Serialized through bool.ToString, so it appears as True or False without quotes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool				_IsDeleted;
        /// <summary>
        /// Written unquoted. The long property below exposes the same Int64 value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64				_SysRowVersion;
        /// <summary>
        /// A null SysRef and an empty one both serialize as SysRef:null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string				_SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?				_AffiliateTypeFK;

        //Properties
        public string _ModelName { get { return "CacAffiliatesAdded"; } }
        /// <summary>
        /// Includes the schema, while the navigation lookups below query their tables without one.
        /// </summary>
        public string _TableName { get { return "dbo.tbCacAffiliatesAdded"; } }
        /// <summary>
        /// Lists the same seventeen columns as the fields, each qualified by the alias
        /// CacAffiliatesAdded given to the table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT CacAffiliatesAdded.EntryID,CacAffiliatesAdded.CacCompanyFK,CacAffiliatesAdded.DirectorAddedFK,CacAffiliatesAdded.DateAdded,CacAffiliatesAdded.FilingDate,CacAffiliatesAdded.FiledBy,CacAffiliatesAdded.DateConfirmed,CacAffiliatesAdded.ConfirmedBy,CacAffiliatesAdded.BillDetailsFK,CacAffiliatesAdded.CreatedBy,CacAffiliatesAdded.CreatedOn,CacAffiliatesAdded.UpdatedBy,CacAffiliatesAdded.UpdatedOn,CacAffiliatesAdded.IsDeleted,CacAffiliatesAdded.SysRowVersion,CacAffiliatesAdded.SysRef,CacAffiliatesAdded.AffiliateTypeFK FROM dbo.tbCacAffiliatesAdded CacAffiliatesAdded"; } }

        //serialize
        public override string ToString()
        {
            // Always serializes without parents, pads the braces with a space and drops every
            // comma, including commas inside quoted values. For example, {EntryID:5,
            // IsDeleted:False, } becomes { EntryID:5 IsDeleted:False  }.
            return this.ToStringUrlParameters(false).Replace("{", "{ ").Replace("}", " }").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, unlike the other serializers. Every comma and colon
            // gains a space after it, which also reaches colons inside time values, and every & is
            // doubled.
            return this.ToStringUrlParameters(withParents).Replace("{", "{ ").Replace("}", " }").Replace(",", ", ").Replace(":", ": ").Replace("&", "&&");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds the base string that every other serializer reshapes. Every entry ends with
            // ", ", the last one too, so the output closes with ", }". Missing values are handled
            // in three ways: EntryID and the nullable date and audit fields write key:null, keys
            // below 1 or without a value are left out, and the rest are always written. With
            // withParents true, a present key is replaced by its parent's serialization under the
            // navigation property name, recursing with the same flag. For example, CacCompanyFK 7
            // gives "CacCompanyFK:7, " when the flag is false.
            return
                    "{" +
                        (EntryID < 1 ? "EntryID:null" + ", " : "EntryID:" + this.EntryID.ToString() + ", ") +
                        (CacCompanyFK < 1 ? "" : (!withParents ? "CacCompanyFK:" + this.CacCompanyFK.ToString() + ", " : "CacCompanyCacCompanyFK:" + this.CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + ", ")) +
                        (DirectorAddedFK < 1 ? "" : (!withParents ? "DirectorAddedFK:" + this.DirectorAddedFK.ToString() + ", " : "CustomerDirectorAddedFK:" + this.CustomerDirectorAddedFK.ToStringUrlParameters(withParents) + ", ")) +
                        "DateAdded:" + "\"" + this.DateAdded.ToString() + "\"" + ", " +
                        "FilingDate:" + "\"" + this.FilingDate.ToString() + "\"" + ", " +
                        (FiledBy < 1 ? "" : (!withParents ? "FiledBy:" + this.FiledBy.ToString() + ", " : "CustomerFiledBy:" + this.CustomerFiledBy.ToStringUrlParameters(withParents) + ", ")) +
                        (!this.DateConfirmed.HasValue ? "DateConfirmed:null" + ", " : "DateConfirmed:" + "\"" + this.DateConfirmed.ToString() + "\"" + ", ") +
                        (!this.ConfirmedBy.HasValue ? "" : (!withParents ? "ConfirmedBy:" + this.ConfirmedBy.ToString() + ", " : "NoncorporateConfirmedBy:" + this.NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + ", ")) +
                        (!this.BillDetailsFK.HasValue ? "" : (!withParents ? "BillDetailsFK:" + this.BillDetailsFK.ToString() + ", " : "BillDetailsBillDetailsFK:" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + ", ")) +
                        (!this.CreatedBy.HasValue ? "CreatedBy:null" + ", " : "CreatedBy:" +    this.CreatedBy.ToString() + ", ") +
                        (!this.CreatedOn.HasValue ? "CreatedOn:null" + ", " : "CreatedOn:" + "\"" + this.CreatedOn.ToString() + "\"" +     ", ") +
                        (!this.UpdatedBy.HasValue ? "UpdatedBy:null" + ", " : "UpdatedBy:" +    this.UpdatedBy.ToString() + ", ") +
                        (!this.UpdatedOn.HasValue ? "UpdatedOn:null" + ", " : "UpdatedOn:" + "\"" + this.UpdatedOn.ToString() + "\"" +     ", ") +
                        "IsDeleted:" + this.IsDeleted.ToString() + ", " +
                        "SysRowVersion:" +  this.SysRowVersion.ToString() + ", " +
                        (string.IsNullOrEmpty(this.SysRef) ? "SysRef:null" + ", " : "SysRef:" + "\"" + this.SysRef + "\"" +     ", ") +
                        (!this.AffiliateTypeFK.HasValue ? "" : (!withParents ? "AffiliateTypeFK:" + this.AffiliateTypeFK.ToString() + ", " : "AffiliateTypeAffiliateTypeFK:" + this.AffiliateTypeAffiliateTypeFK.ToStringUrlParameters(withParents) + ", ")) +
                        "}";
        }
        public string ToStringUrl()
        {
            // Strips the braces and commas from the unnested form, leaving the entries separated
            // by spaces. For example, {EntryID:5, IsDeleted:False, } becomes "EntryID:5
            // IsDeleted:False ".
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }

        //Navigation Properties
		private CacCompany	_CacCompanyCacCompanyFK;
        /// <summary>
        /// Loads the company only when CacCompanyFK is 1 or more, by passing a tbCacCompany select
        /// on entryid to DTO.CacCompany_X and taking the first row or null. A found row is kept in
        /// the backing field, and later reads return it without a query. If no row is found, the
        /// field stays null, so each read queries again.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedCacCompanyFKs")]
        [ForeignKey("CacCompanyFK")]
        public virtual CacCompany			CacCompanyCacCompanyFK
        {
            get
            {
                // The assignment inside the conditional stores whatever is returned, so the cache
                // is filled in the same expression that reads it.
                return (CacCompanyFK < 1 ? null : _CacCompanyCacCompanyFK = (_CacCompanyCacCompanyFK == null ? DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE entryid = " + this.CacCompanyFK.ToString()).FirstOrDefault() : _CacCompanyCacCompanyFK));
            }
        }
		private Customer	_CustomerDirectorAddedFK;
        /// <summary>
        /// Same lazy load as CacCompanyCacCompanyFK, reading tbCustomer by DirectorAddedFK.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedDirectorAddedFKs")]
        [ForeignKey("DirectorAddedFK")]
        public virtual Customer			CustomerDirectorAddedFK
        {
            get
            {
                return (DirectorAddedFK < 1 ? null : _CustomerDirectorAddedFK = (_CustomerDirectorAddedFK == null ? DTO.Customer_X("SELECT * FROM tbCustomer WHERE entryid = " + this.DirectorAddedFK.ToString()).FirstOrDefault() : _CustomerDirectorAddedFK));
            }
        }
		private Customer	_CustomerFiledBy;
        /// <summary>
        /// Also reads tbCustomer, by FiledBy. Its cache is separate from CustomerDirectorAddedFK's,
        /// so equal keys still run two queries.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedFiledBys")]
        [ForeignKey("FiledBy")]
        public virtual Customer			CustomerFiledBy
        {
            get
            {
                return (FiledBy < 1 ? null : _CustomerFiledBy = (_CustomerFiledBy == null ? DTO.Customer_X("SELECT * FROM tbCustomer WHERE entryid = " + this.FiledBy.ToString()).FirstOrDefault() : _CustomerFiledBy));
            }
        }
		private Noncorporate	_NoncorporateConfirmedBy;
        /// <summary>
        /// The key is nullable, so the guard is HasValue rather than below 1, and a ConfirmedBy of
        /// 0 still queries tbNoncorporate.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedConfirmedBys")]
        [ForeignKey("ConfirmedBy")]
        public virtual Noncorporate			NoncorporateConfirmedBy
        {
            get
            {
                return (!ConfirmedBy.HasValue ? null : _NoncorporateConfirmedBy = (_NoncorporateConfirmedBy == null ? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE entryid = " + this.ConfirmedBy.ToString()).FirstOrDefault() : _NoncorporateConfirmedBy));
            }
        }
		private BillDetails	_BillDetailsBillDetailsFK;
        /// <summary>
        /// Loads tbBillDetails by BillDetailsFK under the same HasValue rule as
        /// NoncorporateConfirmedBy.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails			BillDetailsBillDetailsFK
        {
            get
            {
                return (!BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK = (_BillDetailsBillDetailsFK == null ? DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE entryid = " + this.BillDetailsFK.ToString()).FirstOrDefault() : _BillDetailsBillDetailsFK));
            }
        }
        private AffiliateType _AffiliateTypeAffiliateTypeFK;
        /// <summary>
        /// Loads tbAffiliateType by AffiliateTypeFK under the same HasValue rule.
        /// </summary>
        [InverseProperty("CacAffiliatesAddedAffiliateTypeFKs")]
        [ForeignKey("AffiliateTypeFK")]
        public virtual AffiliateType AffiliateTypeAffiliateTypeFK
        {
            get
            {
                return (!AffiliateTypeFK.HasValue ? null : _AffiliateTypeAffiliateTypeFK = (_AffiliateTypeAffiliateTypeFK == null ? DTO.AffiliateType_X("SELECT * FROM tbAffiliateType WHERE entryid = " + this.AffiliateTypeFK.ToString()).FirstOrDefault() : _AffiliateTypeAffiliateTypeFK));
            }
        }

        //custom
        static string _SysDataSP = "sp_tbCacAffiliatesAdded";
        /// <summary>
        /// Static, so assigning it changes the procedure for ALL and every Row method, for all
        /// callers. The getter is private, so code outside can set the name but only this class
        /// reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public static string ALL(
                string search = "",
                int pageNo = 1,
                int pageSize = 25
            )
        {
            return "EXEC " + SysDataSP +
                    " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowFirst( int id, string search = "" )
        {
            return "EXEC " + SysDataSP +
                    " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ", @FirstID = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast( int id, string search = "" )
        {
            return "EXEC " + SysDataSP +
                    " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ", @LastID = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowPrevious( int id, string search = "" )
        {
            return "EXEC " + SysDataSP +
                    " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ", @PreviousID = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowNext( int id, string search = "" )
        {
            return "EXEC " + SysDataSP +
                    " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ", @NextID = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        /// <summary>
        /// Plain pass-through properties with no checks. The serializers and navigation getters
        /// read these rather than the fields.
        /// </summary>
        public int? AffiliateTypeFK { get { return _AffiliateTypeFK; } set { _AffiliateTypeFK = value; } }
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int CacCompanyFK { get { return _CacCompanyFK; } set { _CacCompanyFK = value; } }
        public int? ConfirmedBy { get { return _ConfirmedBy; } set { _ConfirmedBy = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateAdded { get { return _DateAdded; } set { _DateAdded = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public int DirectorAddedFK { get { return _DirectorAddedFK; } set { _DirectorAddedFK = value; } }
        /// <summary>
        /// A value below 1 serializes as EntryID:null. This is the only non-nullable key written as
        /// null rather than left out.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FiledBy { get { return _FiledBy; } set { _FiledBy = value; } }
        public DateTime FilingDate { get { return _FilingDate; } set { _FilingDate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
