/*
 * Represents one row of the dbo.tbCacCapitalChange table, holding an issue or reduction of share
 * capital for a company with its meeting, filing, confirmation, billing and audit fields. Parent
 * records behind the foreign keys are loaded lazily by synchronous SQL through DTO and cached on
 * the instance, while child collections are fetched on every call through APIRestClient.
 * ToStringUrlParameters builds the one flat serialization that ToString, ToStringJson and
 * ToStringUrl all rewrite by swapping the Utils separators. The static ALL and Row* helpers do not
 * query anything; they return exec strings for the shared data procedure, whose name lives in one
 * static field that every instance shares.
 */
using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCacCapitalChange",Schema="dbo")]
    public partial class CacCapitalChange
    {
        /// <summary>
        /// Leaves every field at its default, so a new instance has EntryID 0, all required keys 0
        /// and all nullable keys null; the navigation properties then return null and
        /// ToStringUrlParameters writes EntryID as Utils.ErpNull and leaves out the zero keys.
        /// </summary>
        public CacCapitalChange()
        {
        }

        /// <summary>
        /// The backing fields are hidden from the debugger, so a watch window shows only the public
        /// properties further down.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CacCompanyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CacShareholdersMeetingFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CacBodMeetingFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _EffectiveDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _Quantity;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsReduction;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _FilingDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _FiledBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ConfirmedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _ShareTypeFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal _NominalValuePerShare;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _TotalIssuingExpensesAndCommission;

        /// <summary>
        /// Caches for the lazily loaded parent rows; each is filled by its navigation property on
        /// first access and kept for the life of this instance, since nothing in the class clears
        /// it.
        /// </summary>
        private CacCompany _CacCompanyCacCompanyFK;
        private CacShareholdersMeeting _CacShareholdersMeetingCacShareholdersMeetingFK;
        private CacBodMeeting _CacBodMeetingCacBodMeetingFK;
        private Customer _CustomerFiledBy;
        private Noncorporate _NoncorporateConfirmedBy;
        private BillDetails _BillDetailsBillDetailsFK;
        private ShareType _ShareTypeShareTypeFK;

        /// <summary>
        /// Shared by every instance and every caller because it is static; replacing it through
        /// SysDataSP changes the procedure named in all later ALL and Row* strings.
        /// </summary>
        private static string _SysDataSP = "sp_ErpGetData";
        
        public override string ToString()
        {
            // Uses the default withParents of false, so parents appear only as their numeric keys
            // and no parent lookup is run.
            return ToStringUrlParameters().Replace(Utils.ParamSeparator, Utils.ParamSeparatorJSON).Replace(Utils.AMP, Utils.FieldSeparatorJSON).Replace(Utils.ErpNull, Utils.ErpNullJSON);
        }

        public string ToStringJson(bool withParents = true)
        {
            // Passes withParents, true by default, into the serialization, so each present parent
            // is loaded through its navigation property, possibly one query per parent, and nested
            // recursively with its own parents; the brace padding and the rewrite of a quoted
            // Utils.ErpNull to null are applied to the whole nested text.
            return ToStringUrlParameters(withParents).Replace(Utils.ParamSeparator, Utils.ParamSeparatorJSON).Replace(Utils.AMP, Utils.FieldSeparatorJSON).Replace("{", "{ ").Replace("}", " }").Replace("\"" + Utils.ErpNull + "\"", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A required key below 1 or a null optional key omits the field entirely, while
            // EntryID and Quantity below 1 and a zero NominalValuePerShare are written as
            // Utils.ErpNull. For example, CacCompanyFK 7 without parents gives "CacCompanyFK=7"
            // followed by Utils.AMP, and CacCompanyFK 0 gives nothing. Every field, the last
            // included, ends with Utils.AMP before Utils.ParamSeparatorEnd, and dates use the
            // current culture's DateTime.ToString.
            return Utils.ParamSeparator + "EntryID=" + (EntryID < 1 ? Utils.ErpNull : EntryID.ToString()) + Utils.AMP
                + (CacCompanyFK < 1 ? "" : withParents ? "CacCompanyCacCompanyFK={ " + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "CacCompanyFK=" + CacCompanyFK.ToString() + Utils.AMP)
                + (CacShareholdersMeetingFK < 1 ? "" : withParents ? "CacShareholdersMeetingCacShareholdersMeetingFK={ " + CacShareholdersMeetingCacShareholdersMeetingFK.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "CacShareholdersMeetingFK=" + CacShareholdersMeetingFK.ToString() + Utils.AMP)
                + (!CacBodMeetingFK.HasValue ? "" : withParents ? "CacBodMeetingCacBodMeetingFK={ " + CacBodMeetingCacBodMeetingFK.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "CacBodMeetingFK=" + CacBodMeetingFK.ToString() + Utils.AMP)
                + "EffectiveDate=\"" + EffectiveDate.ToString() + "\"" + Utils.AMP
                + "Quantity=" + (Quantity < 1 ? Utils.ErpNull : Quantity.ToString()) + Utils.AMP
                + "IsReduction=" + IsReduction.ToString() + Utils.AMP
                + "FilingDate=\"" + FilingDate.ToString() + "\"" + Utils.AMP
                + (FiledBy < 1 ? "" : withParents ? "CustomerFiledBy={ " + CustomerFiledBy.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "FiledBy=" + FiledBy.ToString() + Utils.AMP)
                + "DateConfirmed=" + (!DateConfirmed.HasValue ? Utils.ErpNull : "\"" + DateConfirmed.ToString() + "\"") + Utils.AMP
                + (!ConfirmedBy.HasValue ? "" : withParents ? "NoncorporateConfirmedBy={ " + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "ConfirmedBy=" + ConfirmedBy.ToString() + Utils.AMP)
                + (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsBillDetailsFK={ " + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "BillDetailsFK=" + BillDetailsFK.ToString() + Utils.AMP)
                + (ShareTypeFK < 1 ? "" : withParents ? "ShareTypeShareTypeFK={ " + ShareTypeShareTypeFK.ToStringUrlParameters(withParents) + " }" + Utils.AMP : "ShareTypeFK=" + ShareTypeFK.ToString() + Utils.AMP)
                + "NominalValuePerShare=" + (NominalValuePerShare == 0M ? Utils.ErpNull : NominalValuePerShare.ToString()) + Utils.AMP
                + "CreatedBy=" + (!CreatedBy.HasValue ? Utils.ErpNull : CreatedBy.ToString()) + Utils.AMP
                + "CreatedOn=" + (!CreatedOn.HasValue ? Utils.ErpNull : "\"" + CreatedOn.ToString() + "\"") + Utils.AMP
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? Utils.ErpNull : UpdatedBy.ToString()) + Utils.AMP
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? Utils.ErpNull : "\"" + UpdatedOn.ToString() + "\"") + Utils.AMP
                + "IsDeleted=" + IsDeleted.ToString() + Utils.AMP
                + "SysRowVersion=" + SysRowVersion.ToString() + Utils.AMP
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? Utils.ErpNull : "\"" + SysRef + "\"") + Utils.AMP
                + "TotalIssuingExpensesAndCommission=" + (!TotalIssuingExpensesAndCommission.HasValue ? Utils.ErpNull : TotalIssuingExpensesAndCommission.ToString()) + Utils.AMP
                + Utils.ParamSeparatorEnd;
        }

        public string ToStringUrl()
        {
            // Removing Utils.AMP and both separators leaves the pairs run together with no
            // delimiter, so "EntryID=5" is followed directly by "CacCompanyFK=7".
            return ToStringUrlParameters().Replace(Utils.ParamSeparator, "").Replace(Utils.ParamSeparatorEnd, "").Replace(Utils.AMP, "");
        }
        #region relationships

        /// <summary>
        /// The Entity Framework attributes pair this property with the CacShareholdersMeetingFK
        /// column and the matching collection on the parent, while the getter itself loads the row
        /// through DTO.
        /// </summary>
        [InverseProperty("CacCapitalChangeCacShareholdersMeetingFKs")]
        [ForeignKey("CacShareholdersMeetingFK")]
        public virtual CacShareholdersMeeting CacShareholdersMeetingCacShareholdersMeetingFK
        {
            get
            {
                // A key below 1 means no parent is set, so the getter returns null without
                // querying.
                if (CacShareholdersMeetingFK < 1)
                {
                    return null;
                }
                else
                {
                    // If the query finds no row, FirstOrDefault gives null, the cache stays empty,
                    // and the query runs again on the next access.
                    if (_CacShareholdersMeetingCacShareholdersMeetingFK == null)
                    {
                        _CacShareholdersMeetingCacShareholdersMeetingFK = DTO.CacShareholdersMeeting_X("SELECT * FROM tbCacShareholdersMeeting WHERE EntryID=" + CacShareholdersMeetingFK.ToString()).FirstOrDefault();
                    }
                    return _CacShareholdersMeetingCacShareholdersMeetingFK;
                }      
            }
        }

        /// <summary>
        /// Same lazy load as the shareholders meeting, but the key is nullable, so only a null key
        /// skips the query; a value of 0 is still looked up.
        /// </summary>
        [InverseProperty("CacCapitalChangeCacBodMeetingFKs")]
        [ForeignKey("CacBodMeetingFK")]
        public virtual CacBodMeeting CacBodMeetingCacBodMeetingFK
        {
            get
            {
                if (!CacBodMeetingFK.HasValue)
                {
                    return null;
                }
                else
                {
                    if (_CacBodMeetingCacBodMeetingFK == null)
                    {
                        _CacBodMeetingCacBodMeetingFK = DTO.CacBodMeeting_X("SELECT * FROM tbCacBodMeeting WHERE EntryID=" + CacBodMeetingFK.ToString()).FirstOrDefault();
                    }
                    return _CacBodMeetingCacBodMeetingFK;
                }      
            }
        }

        /// <summary>
        /// Nothing is cached here: each call sends this record's EntryID and the optional filter to
        /// the API route and awaits a fresh collection. An unsaved record sends EntryID 0.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotmentCacCapitalChangeFKs(string sqlFilter = "")
        {
            SqlParam[] parameters =
            {
                new SqlParam("CacCapitalChangeFK", EntryID),
                new SqlParam("SQLFilter", sqlFilter),
            };
            return await APIRestClient.GeAsync<CacCapitalAllotment>("CacCapitalChange_tbCacCapitalAllotment", SqlParam.Arguments(parameters));
        }

        /// <summary>
        /// Works exactly like the allotment fetch, but against the discount route, with the same
        /// key and filter parameters.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalChangeDiscount>> CacCapitalChangeDiscountCacCapitalChangeFKs(string sqlFilter = "")
        {
            SqlParam[] parameters =
            {
                new SqlParam("CacCapitalChangeFK", EntryID),
                new SqlParam("SQLFilter", sqlFilter),
            };
            return await APIRestClient.GeAsync<CacCapitalChangeDiscount>("CacCapitalChange_tbCacCapitalChangeDiscount", SqlParam.Arguments(parameters));
        }

        /// <summary>
        /// The company key is required, so a value below 1 stands for no parent and yields null;
        /// otherwise the first matching tbCacCompany row is loaded once and cached.
        /// </summary>
        [InverseProperty("CacCapitalChangeCacCompanyFKs")]
        [ForeignKey("CacCompanyFK")]
        public virtual CacCompany CacCompanyCacCompanyFK
        {
            get
            {
                if (CacCompanyFK < 1)
                {
                    return null;
                }
                else
                {
                    if (_CacCompanyCacCompanyFK == null)
                    {
                        _CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID=" + CacCompanyFK.ToString()).FirstOrDefault();
                    }
                    return _CacCompanyCacCompanyFK;
                }      
            }
        }

        /// <summary>
        /// FiledBy is loaded as a Customer row, and the ToStringUrlParameters output names it
        /// CustomerFiledBy when parents are included.
        /// </summary>
        [InverseProperty("CacCapitalChangeFiledBys")]
        [ForeignKey("FiledBy")]
        public virtual Customer CustomerFiledBy
        {
            get
            {
                if (FiledBy < 1)
                {
                    return null;
                }
                else
                {
                    if (_CustomerFiledBy == null)
                    {
                        _CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FiledBy.ToString()).FirstOrDefault();
                    }
                    return _CustomerFiledBy;
                }      
            }
        }

        /// <summary>
        /// ConfirmedBy is optional and loaded from tbNoncorporate; it stays null until a confirmer
        /// is set, which also drops the field from the serialization.
        /// </summary>
        [InverseProperty("CacCapitalChangeConfirmedBys")]
        [ForeignKey("ConfirmedBy")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get
            {
                if (!ConfirmedBy.HasValue)
                {
                    return null;
                }
                else
                {
                    if (_NoncorporateConfirmedBy == null)
                    {
                        _NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ConfirmedBy.ToString()).FirstOrDefault();
                    }
                    return _NoncorporateConfirmedBy;
                }      
            }
        }

        /// <summary>
        /// The bill link is optional, so a record with no billing returns null without a query.
        /// </summary>
        [InverseProperty("CacCapitalChangeBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (!BillDetailsFK.HasValue)
                {
                    return null;
                }
                else
                {
                    if (_BillDetailsBillDetailsFK == null)
                    {
                        _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault();
                    }
                    return _BillDetailsBillDetailsFK;
                }      
            }
        }

        /// <summary>
        /// The share type key is required like the company key, so the same below-1 test decides
        /// whether a lookup happens.
        /// </summary>
        [InverseProperty("CacCapitalChangeShareTypeFKs")]
        [ForeignKey("ShareTypeFK")]
        public virtual ShareType ShareTypeShareTypeFK
        {
            get
            {
                if (ShareTypeFK < 1)
                {
                    return null;
                }
                else
                {
                    if (_ShareTypeShareTypeFK == null)
                    {
                        _ShareTypeShareTypeFK = DTO.ShareType_X("SELECT * FROM tbShareType WHERE EntryID=" + ShareTypeFK.ToString()).FirstOrDefault();
                    }
                    return _ShareTypeShareTypeFK;
                }      
            }
        }


        #endregion

        #region CRUD

        /// <summary>
        /// Constant model name, returned as a property so it can be read from any instance.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "CacCapitalChange";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCacCapitalChange";
            }
        }

        /// <summary>
        /// Lists the table columns explicitly in the same order as the fields; RevisionId has no
        /// column here and is not read from this query.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
       return "SELECT tbCacCapitalChange.EntryID\r\n, tbCacCapitalChange.CacCompanyFK\r\n, tbCacCapitalChange.CacShareholdersMeetingFK\r\n, tbCacCapitalChange.CacBodMeetingFK\r\n, tbCacCapitalChange.EffectiveDate\r\n, tbCacCapitalChange.Quantity\r\n, tbCacCapitalChange.IsReduction\r\n, tbCacCapitalChange.FilingDate\r\n, tbCacCapitalChange.FiledBy\r\n, tbCacCapitalChange.DateConfirmed\r\n, tbCacCapitalChange.ConfirmedBy\r\n, tbCacCapitalChange.BillDetailsFK\r\n, tbCacCapitalChange.ShareTypeFK\r\n, tbCacCapitalChange.NominalValuePerShare\r\n, tbCacCapitalChange.CreatedBy\r\n, tbCacCapitalChange.CreatedOn\r\n, tbCacCapitalChange.UpdatedBy\r\n, tbCacCapitalChange.UpdatedOn\r\n, tbCacCapitalChange.IsDeleted\r\n, tbCacCapitalChange.SysRowVersion\r\n, tbCacCapitalChange.SysRef\r\n, tbCacCapitalChange.TotalIssuingExpensesAndCommission \r\nFROM dbo.tbCacCapitalChange ";
            }
        }

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but only this
        /// class can read it back.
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

        /// <summary>
        /// Doubles each single quote so the value fits between the quotes of an exec string,
        /// turning "O'Brien" into "O''Brien"; null is returned as null, which concatenation then
        /// turns into an empty string.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the user id and session id from the session, with "-1" when either is missing. The
        /// page number is passed quoted and the page size bare, both formatted with the invariant
        /// culture so that 1000 never picks up a group separator.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @_FieldName='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @_SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @_SearchTerm='" + SqlLiteral(search) + "', @_PageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "', @_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_FieldName='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @_SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @_SearchTerm='" + SqlLiteral(search) + "', @_FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_FieldName='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @_SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @_SearchTerm='" + SqlLiteral(search) + "', @_LastID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_FieldName='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @_SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @_SearchTerm='" + SqlLiteral(search) + "', @_PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_FieldName='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @_SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @_SearchTerm='" + SqlLiteral(search) + "', @_NextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Plain property wrappers over the hidden fields with no checks, so any value, including 0
        /// or a negative key, is stored as given and only interpreted later by the navigation and
        /// serialization code.
        /// </summary>
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int? CacBodMeetingFK { get { return _CacBodMeetingFK; } set { _CacBodMeetingFK = value; } }
        public int CacCompanyFK { get { return _CacCompanyFK; } set { _CacCompanyFK = value; } }
        public int CacShareholdersMeetingFK { get { return _CacShareholdersMeetingFK; } set { _CacShareholdersMeetingFK = value; } }
        public int? ConfirmedBy { get { return _ConfirmedBy; } set { _ConfirmedBy = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public DateTime EffectiveDate { get { return _EffectiveDate; } set { _EffectiveDate = value; } }
        /// <summary>
        /// EntryID below 1 is treated as an unsaved record and written as Utils.ErpNull in the
        /// serialization.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FiledBy { get { return _FiledBy; } set { _FiledBy = value; } }
        public DateTime FilingDate { get { return _FilingDate; } set { _FilingDate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsReduction { get { return _IsReduction; } set { _IsReduction = value; } }
        public decimal NominalValuePerShare { get { return _NominalValuePerShare; } set { _NominalValuePerShare = value; } }
        public int Quantity { get { return _Quantity; } set { _Quantity = value; } }
        /// <summary>
        /// An auto-property with no backing field above, not read by _SelectSQL and not written by
        /// any of the string methods.
        /// </summary>
        public int RevisionId { get; set; }
        public int ShareTypeFK { get { return _ShareTypeFK; } set { _ShareTypeFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Written out as a plain number by ToStringUrlParameters, never replaced by Utils.ErpNull,
        /// so 0 appears as "SysRowVersion=0".
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public decimal? TotalIssuingExpensesAndCommission { get { return _TotalIssuingExpensesAndCommission; } set { _TotalIssuingExpensesAndCommission = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
