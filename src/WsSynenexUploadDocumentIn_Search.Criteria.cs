using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexUploadDocumentIn_Search
    {
        #if REPEAT // built in WsSynenexUploadDocumentIn_Search.cs
        public WsSynenexUploadDocumentIn_Search() { }
        #endif
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsSynenexUploadDocumentHdrFK")]
		public int? WsSynenexUploadDocumentHdrFK_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "DocumentNumber")]
		public string DocumentNumber_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "URL")]
		public string URL_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Description")]
		public string Description_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Narration")]
		public string Narration_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "VendorName")]
		public string VendorName_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "InvoiceDate")]
		public DateTime? InvoiceDate_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "AmountPayable")]
		public decimal? AmountPayable_1 { get; set; }
		[MaxLength(3)]
		[Display(Name = "Status")]
		public string Status_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "ErrorReason")]
		public string ErrorReason_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "TransactionId")]
		public string TransactionId_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VendorFK")]
		public int? VendorFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsSynenexUploadDocumentHdrFK")]
		[GenericCompare(CompareToPropertyName="WsSynenexUploadDocumentHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsSynenexUploadDocumentHdrFK_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "DocumentNumber")]
		public string DocumentNumber_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "URL")]
		public string URL_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Description")]
		public string Description_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Narration")]
		public string Narration_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "VendorName")]
		public string VendorName_2 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "InvoiceDate")]
		[GenericCompare(CompareToPropertyName="InvoiceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? InvoiceDate_2 { get; set; }
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "AmountPayable")]
		[GenericCompare(CompareToPropertyName="AmountPayable_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? AmountPayable_2 { get; set; }
		[MaxLength(3)]
		[Display(Name = "Status")]
		public string Status_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "ErrorReason")]
		public string ErrorReason_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "TransactionId")]
		public string TransactionId_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VendorFK")]
		[GenericCompare(CompareToPropertyName="VendorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? VendorFK_2 { get; set; }
        private string _sysDataSP = "dboSPs.WsSynenexUploadDocumentInData";
        #if REPEAT // built in WsSynenexUploadDocumentIn_Search.cs
        public string SysDataSP { set { _sysDataSP = value; } private get { return _sysDataSP; } }
		public string Search() {
            return "EXEC " + SysDataSP + " @UserEntryID = " + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ", @SessionID = " + (Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (WsSynenexUploadDocumentHdrFK_1 == null ? "" : ", @WsSynenexUploadDocumentHdrFK_1 = " + Utils.valNull(WsSynenexUploadDocumentHdrFK_1.ToString(), true)) + (WsSynenexUploadDocumentHdrFK_2 == null ? "" : ", @WsSynenexUploadDocumentHdrFK_2 = " + Utils.valNull(WsSynenexUploadDocumentHdrFK_2.ToString(), true)) + (DocumentNumber_1 == null ? "" : ", @DocumentNumber_1 = " + Utils.valNull(DocumentNumber_1, false)) + (URL_1 == null ? "" : ", @URL_1 = " + Utils.valNull(URL_1, false)) + (Description_1 == null ? "" : ", @Description_1 = " + Utils.valNull(Description_1, false)) + (Narration_1 == null ? "" : ", @Narration_1 = " + Utils.valNull(Narration_1, false)) + (VendorName_1 == null ? "" : ", @VendorName_1 = " + Utils.valNull(VendorName_1, false)) + (InvoiceDate_1 == null ? "" : ", @InvoiceDate_1 = " + Utils.valNull(Utils.ToDateString(InvoiceDate_1))) + (InvoiceDate_2 == null ? "" : ", @InvoiceDate_2 = " + Utils.valNull(Utils.ToDateString(InvoiceDate_2))) + (AmountPayable_1 == null ? "" : ", @AmountPayable_1 = " + Utils.valNull(AmountPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (AmountPayable_2 == null ? "" : ", @AmountPayable_2 = " + Utils.valNull(AmountPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Status_1 == null ? "" : ", @Status_1 = " + Utils.valNull(Status_1, false)) + (ErrorReason_1 == null ? "" : ", @ErrorReason_1 = " + Utils.valNull(ErrorReason_1, false)) + (TransactionId_1 == null ? "" : ", @TransactionId_1 = " + Utils.valNull(TransactionId_1, false)) + (VendorFK_1 == null ? "" : ", @VendorFK_1 = " + Utils.valNull(VendorFK_1.ToString(), true)) + (VendorFK_2 == null ? "" : ", @VendorFK_2 = " + Utils.valNull(VendorFK_2.ToString(), true)) + "";
        }
        #endif
    }
}
