using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VatPayment.Mapped.cs
	[Table("tbVatPayment", Schema = "dbo")]
	#endif
	public partial class VatPayment
	{
		private VatFiling vatFilingVatFilingFK;
		private static string sysDataSP = "VatPaymentData";

		#if REPEAT // built in VatPayment.Mapped.cs
		[StringLength(36)]
		public string EntryID { get; set; }
		#endif
		[Required]
		public int EntryUserFK { get; set; }
		[Required]
		public System.DateTime EntryByWeb { get; set; } = DateTime.Now;
		[Required]
		public System.DateTime EntryDate { get; set; } = DateTime.Now;
		#if REPEAT // built in VatPayment.Mapped.cs
		[StringLength(36)]
		[ForeignKey(nameof(VatFilingVatFilingFK))]
		[DisplayName("Vat Filing - FK")]
		public string VatFilingFK { get; set; }
		#endif
		#if REPEAT // built in VatPayment.Mapped.cs
		[DisplayName("Amount Paid")]
		[Required]
		public decimal AmountPaid { get; set; }
		[Required]
		[DisplayName("Payment Date")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime PaymentDate { get; set; }
		[StringLength(36)]
		[DisplayName("Payment Ref")]
		public string PaymentRef { get; set; }
		[StringLength(36)]
		[DisplayName("Receipt Ref")]
		public string ReceiptRef { get; set; }
		#endif
		public int? EditUserFK { get; set; }
		public System.DateTime? EditDate { get; set; }
		public bool EnvID { get; set; }

		[InverseProperty("VatPaymentVatFilingFKs")]
		[ForeignKey("VatFilingFK")]
		public virtual VatFiling VatFilingVatFilingFK
		{
			get
			{
				if (vatFilingVatFilingFK == null)
					vatFilingVatFilingFK = DTO.VatFiling("<vat-filing-filter>" + VatFilingFK.ToString()).Result.FirstOrDefault();
				return vatFilingVatFilingFK;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"<search-param>" + Utils.valNull(search) +
				"<page-no-param>" + pageNo.ToString(CultureInfo.InvariantCulture) +
				"<page-size-param>" + pageSize.ToString(CultureInfo.InvariantCulture);
			return Opt;
		}

		public static string RowFirst(int id, string search = "")
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"<search-param>" + Utils.valNull(search) +
				"<row-first-param>" + id.ToString(CultureInfo.InvariantCulture);
			return Opt;
		}

		public static string RowLast(int id, string search = "")
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"<search-param>" + Utils.valNull(search) +
				"<row-last-param>" + id.ToString(CultureInfo.InvariantCulture);
			return Opt;
		}

		public static string RowPrevious(int id, string search = "")
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"<search-param>" + Utils.valNull(search) +
				"<row-previous-param>" + id.ToString(CultureInfo.InvariantCulture);
			return Opt;
		}

		public static string RowNext(int id, string search = "")
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"<search-param>" + Utils.valNull(search) +
				"<row-next-param>" + id.ToString(CultureInfo.InvariantCulture);
			return Opt;
		}
	}

	public partial class VatPayment_Search
	{
		private string sysDataSP = "VatPaymentData";

		#if REPEAT // built in VatPayment.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif
		#if REPEAT // built in VatPayment.Mapped.cs
		public string VatFilingFK_1 { get; set; }
		public string VatFilingFK_2 { get; set; }
		#endif
		#if REPEAT // built in VatPayment.Mapped.cs
		public decimal? AmountPaid_1 { get; set; }
		public decimal? AmountPaid_2 { get; set; }
		public System.DateTime? PaymentDate_1 { get; set; }
		public System.DateTime? PaymentDate_2 { get; set; }
		public string PaymentRef_1 { get; set; }
		public string ReceiptRef_1 { get; set; }
		#endif
		public string Search()
		{
			var Opt =
				"EXECUTE [dbo]." + SysDataSP +
				" '" + Utils.GetSessionValue(Sessions.UserEntryID) +
				"','" + Utils.GetSessionValue(Sessions.SessionID) +
				"',@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) +
				",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) +
				",@VatFilingFK_1=" + Utils.valNull(VatFilingFK_1.ToString(), true) +
				",@VatFilingFK_2=" + Utils.valNull(VatFilingFK_2.ToString(), true) +
				",@AmountPaid_1=" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				",@AmountPaid_2=" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1)) +
				",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2)) +
				",@PaymentRef_1=" + Utils.valNull(PaymentRef_1, false) +
				",@ReceiptRef_1=" + Utils.valNull(ReceiptRef_1, false) +
				"";
			return Opt;
		}
	}

}
