using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
[Table("tbCsvTaxTrans", Schema = "dbo")]
public partial class CsvTaxTrans {
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Id")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[Key]
	public int EntryID { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Cbn Code")]
	[Required]
	public int CbnCode { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Download Date")]
	[Required]
	public DateTime DownloadDate { get; set; }

	[MaxLength(50)]
	[Display(Name="Unique System ID")]
	[Required]
	public string UniqueSystemID { get; set; }

	[MaxLength(50)]
	[Display(Name="Payer Nuban")]
	[Required]
	public string PayerNuban { get; set; }

	[MaxLength(50)]
	[Display(Name="Payee Nuban")]
	[Required]
	public string PayeeNuban { get; set; }

	[MaxLength(50)]
	[Display(Name="Currency Name")]
	public string CurrencyName { get; set; }

	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[Display(Name="Transaction Amount")]
	[Required]
	public decimal TransactionAmount { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Transaction Date")]
	[Required]
	public DateTime TransactionDate { get; set; }

	[MaxLength(250)]
	[DataType(DataType.MultilineText)]
	[Display(Name="Transaction Notes")]
	public string TransactionNotes { get; set; }

	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[Display(Name="Income Amount")]
	public decimal? IncomeAmount { get; set; }

	[MaxLength(50)]
	[Display(Name="Tax Trans Ref")]
	public string TaxTransRef { get; set; }

	[MaxLength(150)]
	[Display(Name="Tax Type Name")]
	public string TaxTypeName { get; set; }

	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[Display(Name="Tax Amount")]
	public decimal? TaxAmount { get; set; }

	[MaxLength(250)]
	[DataType(DataType.MultilineText)]
	[Display(Name="Notes")]
	public string Notes { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Created By")]
	public int? CreatedBy { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Created On")]
	public DateTime? CreatedOn { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name="Updated By")]
	public int? UpdatedBy { get; set; }

	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name="Updated On")]
	public DateTime? UpdatedOn { get; set; }

	[Display(Name="Deleted?")]
	[Required]
	public bool IsDeleted { get; set; }

	[HiddenInput]
	[Display(Name="Sys Row Version")]
	public long SysRowVersion { get; set; }

	public string _ModelName => "CsvTaxTrans";
	public string _TableName => "tbCsvTaxTrans";
	public string _SelectSQL => "select * from tbCsvTaxTrans";

	public override string ToString() {
		return ToStringUrlParameters().Replace("?", "{").Replace("&", "; ").Replace("=", "");
	}

	public string ToStringJson(bool withParents = true) {
		return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ":").Replace(")", "\"").Replace("(", "\"");
	}

	#if REPEAT // built in CsvTaxTrans.cs
	public string ToStringUrlParameters(bool withParents = false) {
		var res = "";
		res +=  "?" + (EntryID < 1 ? "" : "id" + "=" + EntryID.ToString() + "&");
		res +=  (CbnCode < 1 ? "" : "cbnCode" + "=" + CbnCode.ToString() + "&");
		res +=  "downloadDate" + "=" + DownloadDate.ToString() + "&";
		res +=  (string.IsNullOrEmpty(UniqueSystemID) ? "" : "uniqueSystemID" + "=" + UniqueSystemID + "&");
		res +=  (string.IsNullOrEmpty(PayerNuban) ? "" : "payerNuban" + "=" + PayerNuban + "&");
		res +=  (string.IsNullOrEmpty(PayeeNuban) ? "" : "payeeNuban" + "=" + PayeeNuban + "&");
		res +=  (string.IsNullOrEmpty(CurrencyName) ? "" : "currencyName" + "=" + CurrencyName + "&");
		res +=  (TransactionAmount == 0 ? "" : "transactionAmount" + "=" + TransactionAmount.ToString() + "&");
		res +=  "transactionDate" + "=" + TransactionDate.ToString() + "&";
		res +=  (string.IsNullOrEmpty(TransactionNotes) ? "" : "transactionNotes" + "=" + TransactionNotes + "&");
		res +=  (!IncomeAmount.HasValue ? "" : "incomeAmount" + "=" + IncomeAmount.ToString() + "&");
		res +=  (string.IsNullOrEmpty(TaxTransRef) ? "" : "taxTransRef" + "=" + TaxTransRef + "&");
		res +=  (string.IsNullOrEmpty(TaxTypeName) ? "" : "taxTypeName" + "=" + TaxTypeName + "&");
		res +=  (!TaxAmount.HasValue ? "" : "taxAmount" + "=" + TaxAmount.ToString() + "&");
		res +=  (string.IsNullOrEmpty(Notes) ? "" : "notes" + "=" + Notes + "&");
		res +=  (!CreatedBy.HasValue ? "" : "createdBy" + "=" + CreatedBy.ToString() + "&");
		res +=  (!CreatedOn.HasValue ? "" : "createdOn" + "=" + CreatedOn.ToString() + "&");
		res +=  (!UpdatedBy.HasValue ? "" : "updatedBy" + "=" + UpdatedBy.ToString() + "&");
		res +=  (!UpdatedOn.HasValue ? "" : "updatedOn" + "=" + UpdatedOn.ToString() + "&");
		res +=  "isDeleted" + "=" + IsDeleted.ToString() + "&";
		res +=  "sysRowVersion" + "=" + SysRowVersion.ToString() + "&";
		return res;
	}
	#endif

	public string ToStringUrl() {
		return ToStringUrlParameters().Replace("?", "").Replace("&", "");
	}

	private static string sysDataSP = "[dbo].[sp_tbCsvTaxTrans]";

	public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

	private static string SqlText(string value) {
		return value?.Replace("'", "''");
	}

	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		var entryIDSession = MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1");
		var sessionIDSession = MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");
		return "exec " + SysDataSP + " '" + SqlText(entryIDSession) + "','" + SqlText(sessionIDSession) + "', N'" + SqlText(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowFirst(int id, string search = "") {
		var entryIDSession = MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1");
		var sessionIDSession = MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");
		return "exec " + SysDataSP + " '" + SqlText(entryIDSession) + "','" + SqlText(sessionIDSession) + "', N'" + SqlText(search) + "', " + "-1" + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowLast(int id, string search = "") {
		var entryIDSession = MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1");
		var sessionIDSession = MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");
		return "exec " + SysDataSP + " '" + SqlText(entryIDSession) + "','" + SqlText(sessionIDSession) + "', N'" + SqlText(search) + "', " + "-2" + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowPrevious(int id, string search = "") {
		var entryIDSession = MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1");
		var sessionIDSession = MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");
		return "exec " + SysDataSP + " '" + SqlText(entryIDSession) + "','" + SqlText(sessionIDSession) + "', N'" + SqlText(search) + "', " + "-3" + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowNext(int id, string search = "") {
		var entryIDSession = MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1");
		var sessionIDSession = MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");
		return "exec " + SysDataSP + " '" + SqlText(entryIDSession) + "','" + SqlText(sessionIDSession) + "', N'" + SqlText(search) + "', " + "-4" + ", " + id.ToString(CultureInfo.InvariantCulture);
	}
}
}
