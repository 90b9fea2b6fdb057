/*
 * Represents one row of dbo.tbCacCapitalAllotment and connects it to related tables and a stored
 * procedure. The integer key fields drive lazily cached lookups of the related CacCapitalChange,
 * Customer, Noncorporate and BillDetails rows through DTO queries. ToStringUrlParameters builds
 * one '&'-separated string from the fields, and ToString, ToStringJson and ToStringUrl each trim
 * it differently. The static methods only build EXEC text for the procedure held in the static
 * _SysDataSP, for paging and row navigation. Because that field is static, changing it affects
 * every later call from any instance.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCacCapitalAllotment", Schema = "dbo")]
    public partial class CacCapitalAllotment
    {
		/// <summary>
		/// The backing fields are hidden from the debugger so only the public properties show.
		/// These fields hold the values that ToStringUrlParameters serialises.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _EntryID;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _CacCapitalChangeFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _ShareholderFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _QuantityAlloted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime _DateAlloted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime _FilingDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _FiledBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _DateConfirmed;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _ConfirmedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _BillDetailsFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _CreatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _UpdatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		bool _IsDeleted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		long _SysRowVersion;
		
        /// <summary>
        /// A null or empty SysRef or Notes is left out of the serialised string entirely, not
        /// written as an empty pair.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysRef = null;
		
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes = null;
		
		
		/// <summary>
		/// Caches for the related rows. A cache is filled on first read and kept after that, so
		/// changing the key from 5 to 7 still returns the row loaded for 5. Setting the key below 1
		/// makes the getter return null.
		/// </summary>
		private CacCapitalChange _CacCapitalChangeCacCapitalChangeFK;
		
		private Customer _CustomerShareholderFK;
		
		private Customer _CustomerFiledBy;
		
		private Noncorporate _NoncorporateConfirmedBy;
		
		private BillDetails _BillDetailsBillDetailsFK;
		
		/// <summary>
		/// A new instance has every integer key at 0, so each key-guarded navigation property
		/// returns null until its key is set.
		/// </summary>
		public CacCapitalAllotment()
		{
		}
		
		/// <summary>
		/// This default procedure name is shared by every instance through the static SysDataSP
		/// property.
		/// </summary>
		private static string _SysDataSP = "rvsCacCapitalAllotment";
		
        #region Objects:
		
		[ForeignKey("CacCapitalChangeFK")]
		[InverseProperty("CacCapitalAllotmentCacCapitalChangeFKs")]
        public virtual CacCapitalChange CacCapitalChangeCacCapitalChangeFK
		{
			get
			{		
				// A key below 1 means there is no parent. Otherwise the cached row is returned, or
				// the first row matching EntryID is fetched and stored. A lookup that finds
				// nothing stores null, so the next read queries again.
				return (CacCapitalChangeFK < 1) ? null : _CacCapitalChangeCacCapitalChangeFK ??
					(_CacCapitalChangeCacCapitalChangeFK = DTO.CacCapitalChange_X("SELECT * FROM tbCacCapitalChange WHERE EntryID = " + CacCapitalChangeFK).FirstOrDefault());
			}
		}
		
		[ForeignKey("ShareholderFK")]
		[InverseProperty("CacCapitalAllotmentShareholderFKs")]
        public virtual Customer CustomerShareholderFK
		{
			get
			{		
				return (ShareholderFK < 1) ? null : _CustomerShareholderFK ??
					(_CustomerShareholderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ShareholderFK).FirstOrDefault());
			}
		}
		
		[InverseProperty("CacCapitalAllotmentFiledBys")]
		[ForeignKey("FiledBy")]
        public virtual Customer CustomerFiledBy
		{
			get
			{		
				return (FiledBy < 1) ? null : _CustomerFiledBy ??
					(_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + FiledBy).FirstOrDefault());
			}
		}
		
		[ForeignKey("ConfirmedBy")]
		[InverseProperty("CacCapitalAllotmentConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
		{
			get
			{		
				// The nullable keys are checked only with HasValue. A ConfirmedBy of 0 therefore
				// still runs a query, where the int keys above would stop at the below-1 check.
				return !ConfirmedBy.HasValue ? null : _NoncorporateConfirmedBy ??
					(_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ConfirmedBy).FirstOrDefault());
			}
		}
		
		[InverseProperty("CacCapitalAllotmentBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{		
				return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ??
					(_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
			}
		}
        #endregion

        /// <summary>
        /// These fixed names identify the model and table to generic code. A _SelectSQL of "*" asks
        /// for every column.
        /// </summary>
        public string _ModelName { get { return "CacCapitalAllotment"; } }
        public string _TableName { get { return "tbCacCapitalAllotment"; } }
        public string _SelectSQL { get { return "*"; } }
        
		/// <summary>
		/// Removes the "&amp;EntryID=" marker, the prefix and every '&amp;'. For example, EntryID
		/// 12 with CacCapitalChangeFK 3 becomes "12CacCapitalChangeFK=3QuantityAlloted=...".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters(false).Replace("&EntryID=","").Replace("CacCapitalAllotment?", "").Replace("&", ""); }
        /// <summary>
        /// Keeps the '&amp;' separators but drops the EntryID marker and the prefix. It also
        /// removes the three literal "=undefined" pairs wherever they appear. withParents defaults
        /// to true here, so each set parent key is replaced by that parent's own parameter string.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&EntryID=", "").Replace("CacCapitalAllotment?", "").Replace("&CreatedOn=undefined", "").Replace("&UpdatedOn=undefined", "").Replace("&SysRowVersion=undefined", ""); }
        /// <summary>
        /// Fields are written in a fixed order. An int below 1 adds the name with nothing after it,
        /// because the null concatenates as empty. A key below 1 or without a value is left out
        /// entirely. With withParents, a key is written under a different name, such as
        /// "&amp;Shareholder=" instead of "&amp;ShareholderFK=", and reading it triggers the lazy
        /// lookup.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
				"CacCapitalAllotment?" +
				"&EntryID=" + (EntryID < 1 ? null : EntryID.ToString()) + "" + 
                ((CacCapitalChangeFK < 1) ? "" : (!withParents ? "&CacCapitalChangeFK=" + CacCapitalChangeFK.ToString() + "" 
				 : "&CacCapitalChange=" + CacCapitalChangeCacCapitalChangeFK.ToStringUrlParameters(withParents))) +
                ((ShareholderFK < 1) ? "" : (withParents ? "&Shareholder=" + CustomerShareholderFK.ToStringUrlParameters(withParents)  
				 : "&ShareholderFK=" + ShareholderFK.ToString() + "")) +
				"&QuantityAlloted=" + (QuantityAlloted < 1 ? null : QuantityAlloted.ToString()) + 
                "&DateAlloted=" + DateAlloted + "" +
                "&FilingDate=" + FilingDate + "" +
                ((FiledBy < 1) ? "" : (withParents ? "&FiledBy=" + CustomerFiledBy.ToStringUrlParameters(withParents)  
				 : "&FiledBy=" + FiledBy.ToString() + "")) +
				 "&DateConfirmed=" + (!DateConfirmed.HasValue ? "" : DateConfirmed.ToString()) + "" + 
                ((!ConfirmedBy.HasValue) ? "" : (withParents ? "&ConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) 
				   : "&ConfirmedBy=" + ConfirmedBy.ToString() + "")) +
                ((!BillDetailsFK.HasValue) ? "" : (withParents ? "&BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) 
				   : "&BillDetailsFK=" + BillDetailsFK.ToString() + "")) +
				 "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "" + 
				 "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "" + 
				 "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "" + 
				 "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "" + 
                "&IsDeleted=" + IsDeleted + "" +
				"&SysRowVersion=" + SysRowVersion.ToString() + "" + 
                (string.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + "")) +
                (string.IsNullOrEmpty(Notes) ? "" : ("&Notes=" + Notes + "")) +
                "";
        }
        /// <summary>
        /// Drops the prefix and every '&amp;' but keeps the "EntryID=" text. For example, EntryID
        /// 12 gives "EntryID=12CacCapitalChangeFK=3...".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("CacCapitalAllotment?", "").Replace("&", ""); }
        
		
		public virtual async Task<ICollection<CacCapitalAllotmentCallUp>> CacCapitalAllotmentCallUpCacCapitalAllotmentFKs(string sqlFilter = "")
		{
			return null;
		}
		
		public virtual async Task<ICollection<CacCapitalAllotmentPayment>> CacCapitalAllotmentPaymentCacCapitalAllotmentFKs(string sqlFilter = "")
		{
			return null;
		}
		
        /// <summary>
        /// The getter is private and the setter public, so callers can redirect every generated
        /// statement but only this class reads the name.
        /// </summary>
        public static string SysDataSP { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; } }
       
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search = " + Utils.valNull(search) + @", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix. Each passes id under a
        /// differently named parameter, so which row comes back is decided by the procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search = " + Utils.valNull(search) + @", @FirstNotCurrentTargetRow = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search = " + Utils.valNull(search) + @", @LastNotCurrentTargetRow = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search = " + Utils.valNull(search) + @", @PreviousNotCurrentTargetRow = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search = " + Utils.valNull(search) + @", @NextNotCurrentTargetRow = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        /// <summary>
        /// The auto-properties like this one have no backing field and are never written by
        /// ToStringUrlParameters. As a result, they never appear in the ToString, ToStringJson or
        /// ToStringUrl output.
        /// </summary>
        public DateTime? BoardApprovalDate { get; set; }
        public string BoardApprovalRef { get; set; }
        public int CacCapitalChangeFK { get { return _CacCapitalChangeFK; } set { _CacCapitalChangeFK = value; } }
        public int? ConfirmedBy { get { return _ConfirmedBy; } set { _ConfirmedBy = value; } }
        public string ConsiderationName { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateAlloted { get { return _DateAlloted; } set { _DateAlloted = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        /// <summary>
        /// An EntryID below 1 is serialised as an empty value.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string UnexploredSharesReservedFor { get; set; }
        public decimal NominalValuePerShare { get; set; }
        public decimal PricePerShare { get; set; }
        public int FiledBy { get { return _FiledBy; } set { _FiledBy = value; } }
        public DateTime FilingDate { get { return _FilingDate; } set { _FilingDate = value; } }
        public bool HasBoardApproved { get; set; }
        public bool IsCapitalExtinguished { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsFullPaidUp { get; set; }
        public bool IsIssuedAsCash { get; set; }
        public DateTime IssueDate { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// A quantity below 1 serialises as "QuantityAlloted=" with no number.
        /// </summary>
        public int QuantityAlloted { get { return _QuantityAlloted; } set { _QuantityAlloted = value; } }
        public int ShareholderFK { get { return _ShareholderFK; } set { _ShareholderFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// SysRowVersion is always written, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public decimal? TotalAmount { get; set; }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string OtherRemarks { get; set; }
        public decimal? TotalAmountPaid { get; set; }
        public decimal? TotalNominalValue { get; set; }
        /// <summary>
        /// NoOfSharesAlloted is a string kept apart from the integer QuantityAlloted. Neither
        /// property updates the other.
        /// </summary>
        public string NoOfSharesAlloted { get; set; }
    }
}
