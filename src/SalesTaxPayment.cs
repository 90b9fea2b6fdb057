using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
namespace ErpWeb.Services.Models {
	// ░░░ ░░░░░░░░░░░░░ ░░░  SalesTaxPayment  ░░░ ░░░░░░░░░░░░░ ░░░
	#if REPEAT // built in SalesTaxPayment.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbSalesTaxPayment", Schema="dbo")]
	#endif
	public partial class SalesTaxPayment {			// SalesTaxPayment

		#if REPEAT // built in SalesTaxPayment.Mapped.cs
		public int EntryID			{get; set;}
		public int VatFilingFK			{get; set;}
		public decimal AmountPaid			{get; set;}
		public DateTime PaymentDate			{get; set;}
		public string PaymentRef			{get; set;}
		public string ReceiptRef			{get; set;}
		public int? CreatedBy			{get; set;}
		public DateTime? CreatedOn			{get; set;}
		public int? UpdatedBy			{get; set;}
		public DateTime? UpdatedOn			{get; set;}
		public bool IsDeleted			{get; set;}
		public long SysRowVersion			{get; set;}
		public string SysRef			{get; set;}
		#endif

/*
░░░ ░░░░░░░░░░░░░░░░░░░░░ Parent Table Relationship: ░░░░░░░░░░░░░░░░░░░░░ ░░░

░░░░░░░░░░░░░░ FK_SalesTaxPayment_VatFilingFK ░░░░░░░░░░░░░░░
Source Table: tbSalesTaxPayment, Source Column: VatFilingFK
Target Table: tbVatFiling, Target Column: VatFilingID

*/


		// VatFilingFK
		/////////////////////////////////////////////////////

		VatFiling vatFilingVatFilingFK;

		#if REPEAT // built in SalesTaxPayment.Mapped.cs
		[ForeignKey("VatFilingFK")]
		[InverseProperty("SalesTaxPaymentVatFilingFKs")]
		public virtual VatFiling VatFilingVatFilingFK {
			get {							// GET inner
				if (vatFilingVatFilingFK == null) {
					vatFilingVatFilingFK = DTO.VatFiling("WHERE VatFilingID = "+ VatFilingFK.ToString()).Result.FirstOrDefault();
				}
				return vatFilingVatFilingFK;
			}								// GET inner
		}
		#endif

		/////////////////////////////////////////////////////




		// STATIC
		/////////////////////////////////////////////////////
		
		static string Connection = Sessions.ConnectionString();

		#if REPEAT // built in SalesTaxPayment.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25) {
			return "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , "+ pageNo.ToString(CultureInfo.InvariantCulture) +", "+ pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

        #if REPEAT // built in SalesTaxPayment.Mapped.cs
        public static string RowFirst(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 0, "+ id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SalesTaxPayment.Mapped.cs
        public static string RowLast(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 2, "+ id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SalesTaxPayment.Mapped.cs
        public static string RowPrevious(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 3, "+ id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SalesTaxPayment.Mapped.cs
        public static string RowNext(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 4, "+ id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /////////////////////////////////////////////////////


	}													// SalesTaxPayment

	public partial class SalesTaxPayment_Search {				// SalesTaxPayment_Search

		string Connection = Sessions.ConnectionString();

		#if REPEAT // built in SalesTaxPayment_Search.cs
		public int? EntryID_1			{get; set;}
		public int? EntryID_2			{get; set;}
		public int? VatFilingFK_1			{get; set;}
		public int? VatFilingFK_2			{get; set;}
		public decimal? AmountPaid_1			{get; set;}
		public decimal? AmountPaid_2			{get; set;}
		public DateTime? PaymentDate_1			{get; set;}
		public DateTime? PaymentDate_2			{get; set;}
		public string PaymentRef_1			{get; set;}
		public string PaymentRef_2			{get; set;}
		public string ReceiptRef_1			{get; set;}
		public string ReceiptRef_2			{get; set;}
		#endif

		#if REPEAT // built in SalesTaxPayment_Search.cs
		public string Search() {
            return "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", @EntryID_1="+ Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2="+ Utils.valNull(EntryID_2.ToString(), true) + ", @VatFilingFK_1="+ Utils.valNull(VatFilingFK_1.ToString(), true) + ", @VatFilingFK_2="+ Utils.valNull(VatFilingFK_2.ToString(), true) + ", @AmountPaid_1="+ Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @AmountPaid_2="+ Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @PaymentDate_1="+ Utils.valNull(Utils.ToDateString(PaymentDate_1)) + ", @PaymentDate_2="+ Utils.valNull(Utils.ToDateString(PaymentDate_2)) + ", @PaymentRef_1="+ Utils.valNull(PaymentRef_1, false) + ", @ReceiptRef_1="+ Utils.valNull(ReceiptRef_1, false);
		}
		#endif

	}													// SalesTaxPayment_Search


}
