/*
 * Maps one row of tbMembershipCorporateBilling. Column values sit in private backing fields behind
 * plain properties. Three parent rows (corporate membership, currency, bill details) are loaded
 * lazily by id through DTO queries and cached on the instance. ToStringUrlParameters flattens the
 * row into slash-separated key=value text, which ToString, ToStringJson and ToStringUrl then
 * rewrite by text replacement. The static ALL and Row* methods run nothing: they build exec
 * command text for the procedure held in the shared static SysDataSP, which must be set first, and
 * each reads the user and session ids from Utils.GetSessionValue.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMembershipCorporateBilling", Schema="dbo")]
    public partial class MembershipCorporateBilling
    {
        /// <summary>
        /// These are computed on every read and hold no state; _SelectSQL asks SqlReader for its
        /// text each time.
        /// </summary>
        public string _ModelName { get { return "MembershipCorporateBilling"; } }
        public string _TableName { get { return "tbMembershipCorporateBilling"; } }
        public string _SelectSQL { get { return SqlReader.F_SP_MembershipCorporateBilling_ALL(); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MembershipCorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _AmountDue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// This is static, so one procedure name is shared by every instance and by all the static
        /// command builders; while it is empty they produce exec followed directly by [Action]=
        /// with no procedure name.
        /// </summary>
        private static string _SysDataSP = "";

        // FK_tbMembershipCorporateBilling_tbMembershipCorporate
        private MembershipCorporate _MembershipCorporateMembershipCorporateFK = null;
        [ForeignKey("MembershipCorporateFK")]
        [InverseProperty("MembershipCorporateBillingMembershipCorporateFKs")]
        public virtual MembershipCorporate MembershipCorporateMembershipCorporateFK
        {
            get
            {
                // An id of 0 or below means there is no parent, so null is returned without a
                // query. The first loaded row is kept in the backing field. If the query finds no
                // row, FirstOrDefault yields null, the field stays null and the next read queries
                // again. Setting MembershipCorporateFK later leaves the field as it is.
                if (MembershipCorporateFK >= 1)
                {
                    if (_MembershipCorporateMembershipCorporateFK == null)
					{
                        _MembershipCorporateMembershipCorporateFK = DTO.MembershipCorporate_X(sql : "SELECT * from tbMembershipCorporate WHERE EntryID=" + MembershipCorporateFK.ToString()).FirstOrDefault();
                    }
                    return _MembershipCorporateMembershipCorporateFK;
                }
                else
                    return null;
            }
        }

        // FK_tbMembershipCorporateBilling_tbCurrency
        private Currency _CurrencyCurrencyFK = null;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("MembershipCorporateBillingCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Any present id, including 0 or a negative one, is sent to the query; only a null
                // CurrencyFK skips it. Caching works as in the corporate lookup.
                if (CurrencyFK.HasValue)
                {
                    if (_CurrencyCurrencyFK == null)
					{
                        _CurrencyCurrencyFK = DTO.Currency_X(sql : "SELECT * from tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
                    }
                    return _CurrencyCurrencyFK;
                }
                else
                    return null;
            }
        }

        // FK_tbMembershipCorporateBilling_tbBillDetails
        private BillDetails _BillDetailsBillDetailsFK = null;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("MembershipCorporateBillingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // This follows the same pattern as the currency lookup, keyed on BillDetailsFK.
                if (BillDetailsFK.HasValue)
                {
                    if (_BillDetailsBillDetailsFK == null)
					{
                        _BillDetailsBillDetailsFK = DTO.BillDetails_X(sql : "SELECT * from tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault();
                    }
                    return _BillDetailsBillDetailsFK;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Uses the form without parents. The &amp; is escaped first, so the trailing &amp;gt;
        /// marker becomes &amp;amp;gt;. Then every slash is stripped, so fields run together:
        /// EntryID 5 with parent 7 gives EntryID=5MembershipCorporateFK=7AmountDue=...
        /// </summary>
        public override string ToString()
        {
            // table MembershipCorporateBilling
            return ToStringUrlParameters().Replace("&", "&amp;").Replace(">", "&gt;").Replace("/", "");;
        }

        /// <summary>
        /// Defaults to withParents true, so parent rows are loaded and nested. The &amp; is escaped
        /// first. EntryID= is rewritten before the general = rule, so the id key is quoted first,
        /// and every remaining = becomes a quote, colon, quote sequence.
        /// </summary>
        public string ToStringJson (bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace(">", "&gt;").Replace("EntryID=", "\"EntryID\":\"").Replace(";", "\",").Replace("=", "\":\"");
        }

        /// <summary>
        /// Writes each field as key=value followed by a slash, in column order, and ends with
        /// &amp;gt;. EntryID below 1 becomes a bare null with no slash. A zero AmountDue becomes
        /// &amp;gt;0/. A parent id below 1, or null, is left out. Null audit fields and an empty
        /// SysRef become key=null. Dates use the current culture's format. With withParents, a
        /// parent id is replaced by that parent's own ToStringUrlParameters(true) text, which
        /// triggers its lazy lookup.
        /// </summary>
        public string ToStringUrlParameters (bool withParents = false)
        {
            return "/" +
                // EntryID (int)
                (EntryID < 1 ? "null" : "EntryID=" + EntryID.ToString() + "/") +
                // MembershipCorporateFK (int)
                (MembershipCorporateFK < 1 ? "" : !withParents ? "MembershipCorporateFK=" + MembershipCorporateFK.ToString() + "/" : "MembershipCorporate_FK=" + MembershipCorporateMembershipCorporateFK.ToStringUrlParameters(withParents) + "/") +
                // AmountDue (decimal)
                (AmountDue == decimal.Zero ? "&gt;0/" : "AmountDue=" + AmountDue.ToString() + "/") +
                // DueDate (DateTime)
                // DueDate (System.DateTime)
                "DueDate=" + DueDate.ToString() + "/"
 +
                // CurrencyFK (int?) 
                (!CurrencyFK.HasValue ? "" : withParents ? "Currency_FK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "/" : "CurrencyFK=" + CurrencyFK.ToString() + "/") +
                // BillDetailsFK (int?) 
                (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetails_FK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "/" : "BillDetailsFK=" + BillDetailsFK.ToString() + "/") +
                // CreatedBy (int?) 
                (!CreatedBy.HasValue ? "CreatedBy=null/" : "CreatedBy=" + CreatedBy.ToString() + "/") +
                // CreatedOn (System.DateTime?) 
                (!CreatedOn.HasValue ? "CreatedOn=null/" : "CreatedOn=" + CreatedOn.ToString() + "/") +
                // UpdatedBy (int?) 
                (!UpdatedBy.HasValue ? "UpdatedBy=null/" : "UpdatedBy=" + UpdatedBy.ToString() + "/") +
                // UpdatedOn (System.DateTime?) 
                (!UpdatedOn.HasValue ? "UpdatedOn=null/" : "UpdatedOn=" + UpdatedOn.ToString() + "/") +
                // IsDeleted (bool)
                "IsDeleted=" + IsDeleted.ToString() + "/" +
                // SysRowVersion (long)
                "SysRowVersion=" + SysRowVersion.ToString() + "/" +
                // SysRef (string)
                (string.IsNullOrEmpty(SysRef) ? "SysRef=null/" : "SysRef=" + SysRef + "/") +
                "&gt;";
        }

        /// <summary>
        /// Removes slashes, every &amp;gt; and all semicolons from the text without parents, so a
        /// zero AmountDue leaves just 0 and the closing marker disappears.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("&gt;", "").Replace(";", "");
        }

        /// <summary>
        /// Only builds text. The session user id goes in unchanged, the session id goes through
        /// Utils.SingleQuotesExceptNull, and search goes through Utils.valNull. A missing session
        /// value becomes -1. Paging numbers use invariant culture, so defaults end with [PageNo]=1,
        /// [PageSize]=25.
        /// </summary>
        public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " [Action]=" +
				"'ALL'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", [Search]=" + Utils.valNull(search) +
				", [PageNo]=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", [PageSize]=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the ALL prefix but have no paging. They
        /// differ only in the action name and in the parameter that carries id, which here is
        /// First_ID.
        /// </summary>
        public static string RowFirst (int id, string search= "")
		{
			return "exec " + SysDataSP + " [Action]=" +
				"'RowFirst'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", [Search]=" + Utils.valNull(search) +
                ", [First_ID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowLast (int id, string search= "")
		{
			return "exec " + SysDataSP + " [Action]=" +
				"'RowLast'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", [Search]=" + Utils.valNull(search) +
                ", [Last_ID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowPrevious (int id, string search= "")
		{
			return "exec " + SysDataSP + " [Action]=" +
				"'RowPrevious'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", [Search]=" + Utils.valNull(search) +
                ", [Previous_ID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowNext (int id, string search= "")
		{
			return "exec " + SysDataSP + " [Action]=" +
				"'RowNext'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", [Search]=" + Utils.valNull(search) +
                ", [Next_ID]=" + id.ToString(CultureInfo.InvariantCulture);
		}
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public decimal AmountDue { get { return _AmountDue; } set { _AmountDue = value; } }
	    public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
	    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
	    public DateTime DueDate { get { return _DueDate; } set { _DueDate = value; } }
	    /// <summary>
	    /// Values below 1 count as no id in ToStringUrlParameters, which writes null in their
	    /// place.
	    /// </summary>
	    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    /// <summary>
	    /// Values below 1 turn off the parent lookup and drop the field from the URL text.
	    /// </summary>
	    public int MembershipCorporateFK { get { return _MembershipCorporateFK; } set { _MembershipCorporateFK = value; } }
	    /// <summary>
	    /// Because this is static, assigning it changes the procedure used by every later ALL and
	    /// Row* call.
	    /// </summary>
	    public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
