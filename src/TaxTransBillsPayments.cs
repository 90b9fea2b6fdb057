/*
 * Maps rows of dbo.tbTaxTransBillsPayments, each tied to a parent TaxTransBills record by
 * TaxTransBillsFK. ToStringUrlParameters writes out every column, and ToString, ToStringJson and
 * ToStringUrl are built from it by fixed string replacements. The static ALL and Row* methods
 * build command text from the shared SysDataSP, the current session's user and session IDs, a
 * search value and paging or an id. The parent record is loaded on first access and then cached on
 * the instance.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[Table("tbTaxTransBillsPayments", Schema = "dbo")]
public partial class TaxTransBillsPayments
{
	/// <summary>
	/// Filled on the first read of TaxTransBillsTaxTransBillsFK and never cleared, so changing
	/// TaxTransBillsFK later still returns the earlier parent.
	/// </summary>
	private TaxTransBills _taxTransBills;

	/// <summary>
	/// Static, so one value is shared by every instance and by all the static builders in the
	/// process.
	/// </summary>
	private static string _sysDataSP;

	public string _ModelName => OTWB.B(951711);

	public string _TableName => OTWB.B(951754);

	public string _SelectSQL => OTWB.B(951801);

	/// <summary>
	/// Anyone can set this but only this class can read it, so setting it redirects every later ALL
	/// and Row* call.
	/// </summary>
	public static string SysDataSP
	{
		private get
		{
			return _sysDataSP;
		}
		set
		{
			_sysDataSP = value;
		}
	}

	public TaxTransBillsPayments()
	{
	}

	/// <summary>
	/// Runs before the type is first used, so SysDataSP has a value before any builder reads it.
	/// </summary>
	static TaxTransBillsPayments()
	{
		_sysDataSP = OTWB.B(952121);
	}

	public override string ToString()
	{
		// The last replacement removes a fragment entirely rather than swapping it.
		return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
			.Replace(OTWB.B(6461), "");
	}

	/// <summary>
	/// withParents defaults to true here, unlike in ToStringUrlParameters, so the parent record is
	/// nested unless the caller turns it off.
	/// </summary>
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
			.Replace(OTWB.B(3788), OTWB.B(11900))
			.Replace(OTWB.B(15067), OTWB.B(3604))
			.Replace(OTWB.B(15074), OTWB.B(15079));
	}

	public string ToStringUrlParameters(bool withParents = false)
	{
		// An EntryID below 1 and each null column get their own fixed fragment. A TaxTransBillsFK
		// below 1 adds nothing. With withParents, the parent is loaded and its own text is nested,
		// with withParents passed on. IsDeleted and SysRowVersion are always written.
		return OTWB.B(8419) + ((EntryID < 1) ? OTWB.B(15109) : (OTWB.B(15084) + EntryID + OTWB.B(6461))) + ((TaxTransBillsFK >= 1) ? (withParents ? (OTWB.B(951927) + TaxTransBillsTaxTransBillsFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(951886) + TaxTransBillsFK + OTWB.B(6461))) : "") + (PayerNuban.HasValue ? (OTWB.B(944542) + PayerNuban + OTWB.B(6461)) : OTWB.B(944573)) + (PayeeNuban.HasValue ? (OTWB.B(944606) + PayeeNuban + OTWB.B(6461)) : OTWB.B(944637)) + (AmountPaid.HasValue ? (OTWB.B(282806) + AmountPaid + OTWB.B(6461)) : OTWB.B(282837)) + (DatePaid.HasValue ? (OTWB.B(449505) + DatePaid + OTWB.B(6461)) : OTWB.B(449532)) + (string.IsNullOrEmpty(PmtRef) ? OTWB.B(951991) : (OTWB.B(951968) + PmtRef + OTWB.B(6461))) + (CreatedBy.HasValue ? (OTWB.B(15868) + CreatedBy + OTWB.B(6461)) : OTWB.B(15897)) + (CreatedOn.HasValue ? (OTWB.B(15928) + CreatedOn + OTWB.B(6461)) : OTWB.B(15957)) + (UpdatedBy.HasValue ? (OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) : OTWB.B(16017)) + (UpdatedOn.HasValue ? (OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) : OTWB.B(16077)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : (OTWB.B(16176) + SysRef + OTWB.B(6461))) + OTWB.B(16224);
	}

	public string ToStringUrl()
	{
		// Strips the opening and closing fragments and the separator that the other forms keep.
		return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "")
			.Replace(OTWB.B(6461), "");
	}

	[ForeignKey("TaxTransBillsFK")]
	[InverseProperty("TaxTransBillsPaymentsTaxTransBillsFKs")]
	public virtual TaxTransBills TaxTransBillsTaxTransBillsFK
	{
		get
		{
			// A key of zero or less means no parent, and null is returned without a lookup. For
			// example, a key of 42 is appended to a fixed prefix for DTO.TaxTransBills_X, and the
			// first result is cached.
			if (TaxTransBillsFK >= 1)
			{
				return _taxTransBills ?? (_taxTransBills = DTO.TaxTransBills_X(OTWB.B(952016) + TaxTransBillsFK).FirstOrDefault());
			}
			return null;
		}
	}

	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		// The session values are read at call time. pageNo and pageSize use the invariant culture,
		// so 1000 is written as 1000 whatever the thread culture is.
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowFirst(int id, string search = "")
	{
		// RowFirst, RowLast, RowPrevious and RowNext differ only in the fragment placed before id.
		// id is the row the navigation starts from.
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowLast(int id, string search = "")
	{
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowPrevious(int id, string search = "")
	{
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowNext(int id, string search = "")
	{
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
	}
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	public int EntryID { get; set; }
	public bool IsDeleted { get; set; }
	public string SysRef { get; set; }
	public long SysRowVersion { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public decimal? AmountPaid { get; set; }
	public DateTime? DatePaid { get; set; }
	public decimal? PayeeNuban { get; set; }
	public decimal? PayerNuban { get; set; }
	public string PmtRef { get; set; }
	public int TaxTransBillsFK { get; set; }
    // The singular name of the record that BusinessLogic.TaxTransBillsPayments-MergeRequestEmployee.cs heads its mails with: a hidden string of the program,
    // declared only so that its callers compile; it throws when read (as A.OTWB does).
    public static string _SingularName { get { throw global::A.OTWB.Hidden(); } }
}
}
