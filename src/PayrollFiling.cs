using System.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbPayrollFiling", Schema="dbo")]
	public partial class PayrollFiling 
	{

		public PayrollFiling() { }

		public int EntryID { set; get; }

		public int CustomerTaxAuthorityFK { set; get; }

		public DateTime PeriodCoveredStart { set; get; }

		public DateTime PeriodCoveredEnd { set; get; }

		public DateTime? PayrollDate { set; get; }

		public int? CurrencyFK { set; get; }

		public decimal? GrossPayroll { set; get; }

		public decimal PayeDue { set; get; }

		public int? BillDetailsFK { set; get; }

		public int? CreatedBy { set; get; }

		public DateTime? CreatedOn { set; get; }

		public int? UpdatedBy { set; get; }

		public DateTime? UpdatedOn { set; get; }

		public bool IsDeleted { set; get; }

		public long SysRowVersion { get; set; }

		[JsonIgnore]
		public string SysRef { set; get; }

		// Methods
		public string _ModelName { get { return "PayrollFiling"; } }
		public string _TableName { get { return "tbPayrollFiling"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbPayrollFiling"; } }

		override public string ToString() { return ToStringUrlParameters().Replace("{","").Replace("}","").Replace(",",""); }
		public string ToStringJson(Boolean withParents = true) { return ToStringUrlParameters(withParents).Replace("{","").Replace("}",""); }
		public string ToStringUrlParameters(Boolean withParents = false) {

			return string.Concat(
				"{",

				EntryID < 1 ? "" :
					"\"EntryID\":" + EntryID.ToString() + ",",

				CustomerTaxAuthorityFK < 1 ? "" :
					withParents ?
					"\"CustomerTaxAuthority\":" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "," :
					"\"CustomerTaxAuthorityFK\":" + CustomerTaxAuthorityFK.ToString() + ",",

				"\"PeriodCoveredStart\":\"" + PeriodCoveredStart.ToString() + "\",",

				"\"PeriodCoveredEnd\":\"" + PeriodCoveredEnd.ToString() + "\",",

				!PayrollDate.HasValue ? "\"PayrollDate\":null," :
					"\"PayrollDate\":\"" + PayrollDate.ToString() + "\",",

				!CurrencyFK.HasValue ? "" :
					withParents ?
					"\"Currency\":" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," :
					"\"CurrencyFK\":" + CurrencyFK.ToString() + ",",

				!GrossPayroll.HasValue ? "\"GrossPayroll\":null," :
					"\"GrossPayroll\":" + GrossPayroll.ToString() + ",",

				PayeDue == 0 ? "\"PayeDue\":null," : "\"PayeDue\":" + PayeDue.ToString() + ",",

				!BillDetailsFK.HasValue ? "" :
					withParents ?
					"\"BillDetails\":" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "," :
					"\"BillDetailsFK\":" + BillDetailsFK.ToString() + ",",

				!CreatedBy.HasValue ? "\"CreatedBy\":null," : "\"CreatedBy\":" + CreatedBy.ToString() + ",",
				!CreatedOn.HasValue ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",",
				!UpdatedBy.HasValue ? "\"UpdatedBy\":null," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",",
				!UpdatedOn.HasValue ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",",

				"\"IsDeleted\":",
				IsDeleted.ToString(),
				",",

				"\"SysRowVersion\":" + SysRowVersion.ToString() + ",",

				string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null" :
					"\"SysRef\":\"" + SysRef + "\"",

				"}" // End Fields and Parents

			  );
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{","").Replace("}","").Replace(",","");
		}

		private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;

		[InverseProperty("PayrollFilingCustomerTaxAuthorityFKs")][ForeignKey("CustomerTaxAuthorityFK")]
		virtual public CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
		{ 
			get { return CustomerTaxAuthorityFK < 1 ? null : _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault()); }
		}

		private Currency _CurrencyCurrencyFK;

		[InverseProperty("PayrollFilingCurrencyFKs")][ForeignKey("CurrencyFK")]
		virtual public Currency CurrencyCurrencyFK
		{ 
			get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()); }
		}

		private BillDetails _BillDetailsBillDetailsFK;

		[InverseProperty("PayrollFilingBillDetailsFKs")][ForeignKey("BillDetailsFK")]
		virtual public BillDetails BillDetailsBillDetailsFK
		{ 
			get { return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault()); }
		}

		public virtual async Task<ICollection<PayrollFilingAttachment>> PayrollFilingAttachmentPayrollFilingFKs(string sqlFilter = "") {
			return DTO.PayrollFilingAttachment_X(sqlFilter + " AND x.PayrollFilingFK=" + EntryID.ToString());
		}

		public virtual async Task<ICollection<PayrollFilingDetail>> PayrollFilingDetailPayrollFilingFKs(string sqlFilter = "") {
			return DTO.PayrollFilingDetail_X(sqlFilter + " AND x.PayrollFilingFK=" + EntryID.ToString());
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return("exec dbo." + SysDataSP + " " +
			"@Action='search'," +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			"@Parameters=" + Utils.valNull(search) + ", " +
			"@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
			"@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
			);
		}

		public static string RowFirst(int id, string search = "") {
			return("exec dbo." + SysDataSP + " " +
			"@Action='rowfirst', " +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			"@Parameters=" + Utils.valNull(search) + "," +
			"@RowID=" + id.ToString(CultureInfo.InvariantCulture)
			);
		}

		public static string RowLast(int id, string search = "") {
			return("exec dbo." + SysDataSP + " " +
			"@Action='rowlast', " +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			"@Parameters=" + Utils.valNull(search) + "," +
			"@RowID=" + id.ToString(CultureInfo.InvariantCulture)
			);
		}

		public static string RowPrevious(int id, string search = "") {
			return("exec dbo." + SysDataSP + " " +
			"@Action='rowprevious', " +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			"@Parameters=" + Utils.valNull(search) + "," +
			"@RowID=" + id.ToString(CultureInfo.InvariantCulture)
			);
		}

		public static string RowNext(int id, string search = "") {
			return("exec dbo." + SysDataSP + " " +
			"@Action='rownext', " +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
			"@Parameters=" + Utils.valNull(search) + "," +
			"@RowID=" + id.ToString(CultureInfo.InvariantCulture)
			);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	public partial class PayrollFiling_Search {

		#if REPEAT // built in PayrollFiling_Search.cs
		public PayrollFiling_Search() { }
		#endif

		// Query user fields

		#if REPEAT // built in PayrollFiling_Search.cs
		public int? EntryID_1 { set; get; }
		public int? EntryID_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public int? CustomerTaxAuthorityFK_1 { set; get; }
		public int? CustomerTaxAuthorityFK_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public DateTime? PeriodCoveredStart_1 { set; get; }
		public DateTime? PeriodCoveredStart_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public DateTime? PeriodCoveredEnd_1 { set; get; }
		public DateTime? PeriodCoveredEnd_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public DateTime? PayrollDate_1 { set; get; }
		public DateTime? PayrollDate_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public int? CurrencyFK_1 { set; get; }
		public int? CurrencyFK_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public decimal? GrossPayroll_1 { set; get; }
		public decimal? GrossPayroll_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public decimal? PayeDue_1 { set; get; }
		public decimal? PayeDue_2 { set; get; }
		#endif

		#if REPEAT // built in PayrollFiling_Search.cs
		public int? BillDetailsFK_1 { set; get; }
		public int? BillDetailsFK_2 { set; get; }
		#endif

	    #if REPEAT // built in PayrollFiling_Search.cs
	    public string Search() {
			return("exec dbo." + SysDataSP + " @Action='search', " +
			"@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
			"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
			(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
			(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +

			(CustomerTaxAuthorityFK_1.HasValue ? ",@CustomerTaxAuthorityFK_1=" + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) : "") +
			(CustomerTaxAuthorityFK_2.HasValue ? ",@CustomerTaxAuthorityFK_2=" + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) : "") +

			(PeriodCoveredStart_1.HasValue ? ",@PeriodCoveredStart_1=" + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_1)) : "") +
			(PeriodCoveredStart_2.HasValue ? ",@PeriodCoveredStart_2=" + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_2)) : "") +

			(PeriodCoveredEnd_1.HasValue ? ",@PeriodCoveredEnd_1=" + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_1)) : "") +
			(PeriodCoveredEnd_2.HasValue ? ",@PeriodCoveredEnd_2=" + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_2)) : "") +

			(PayrollDate_1.HasValue ? ",@PayrollDate_1=" + Utils.valNull(Utils.ToDateString(PayrollDate_1)) : "") +
			(PayrollDate_2.HasValue ? ",@PayrollDate_2=" + Utils.valNull(Utils.ToDateString(PayrollDate_2)) : "") +

			(CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
			(CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +

			(GrossPayroll_1.HasValue ? ",@GrossPayroll_1=" + Utils.valNull(GrossPayroll_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
			(GrossPayroll_2.HasValue ? ",@GrossPayroll_2=" + Utils.valNull(GrossPayroll_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +

			(PayeDue_1.HasValue ? ",@PayeDue_1=" + Utils.valNull(PayeDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
			(PayeDue_2.HasValue ? ",@PayeDue_2=" + Utils.valNull(PayeDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +

			(BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
			(BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
			);
		}
	    #endif
	}
}
