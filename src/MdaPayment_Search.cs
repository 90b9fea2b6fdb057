using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class MdaPayment_Search
    {

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MdaFK")]
        public int? MdaFK_1 { set; get; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MdaCustomerFK")]
        public int? MdaCustomerFK_1 { set; get; }


		[Display(Name = "DatePaid")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid_1 { set; get; }


		[Display(Name = "AmountPaid")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public decimal? AmountPaid_1 { set; get; }


		[MaxLength(50)]
		[Display(Name = "ReceiptNo")]
        public string ReceiptNo_1 { set; get; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { set; get; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DuplicateCount")]
        public int? DuplicateCount_1 { set; get; }


		[MaxLength(20)]
		[Display(Name = "AgencyCode")]
        public string AgencyCode_1 { set; get; }


		[MaxLength(20)]
		[Display(Name = "RevCode")]
        public string RevCode_1 { set; get; }


		[MaxLength(150)]
		[Display(Name = "Header")]
        public string Header_1 { set; get; }


		[MaxLength(150)]
		[Display(Name = "FileNo")]
        public string FileNo_1 { set; get; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MdaOfficerFK")]
        public int? MdaOfficerFK_1 { set; get; }



		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "MdaFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "MdaFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MdaFK_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "MdaCustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "MdaCustomerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MdaCustomerFK_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "DatePaid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DatePaid")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DatePaid_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AmountPaid")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? AmountPaid_2 { set; get; }


		[Display(Name = "ReceiptNo")]
		[MaxLength(50)]
		public string ReceiptNo_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "IcePaymentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "DuplicateCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DuplicateCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DuplicateCount_2 { set; get; }


		[MaxLength(20)]
		[Display(Name = "AgencyCode")]
		public string AgencyCode_2 { set; get; }


		[Display(Name = "RevCode")]
		[MaxLength(20)]
		public string RevCode_2 { set; get; }


		[MaxLength(150)]
		[Display(Name = "Header")]
		public string Header_2 { set; get; }


		[MaxLength(150)]
		[Display(Name = "FileNo")]
		public string FileNo_2 { set; get; }


		[GenericCompare(CompareToPropertyName = "MdaOfficerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MdaOfficerFK")]
		public int? MdaOfficerFK_2 { set; get; }


        #if REPEAT // built in MdaPayment.cs
        public string SysDataSP { private get; set; } = "";
        #endif
        public string Search()
        {

            string Where = "--Start of MdaPayment.MdaPayment_Search\r\n";
            Where += SysDataSP;
            Where += " Where\r\n ";

            Where += "(1=1) " + "--UserEntryFK: " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\r\n";
            Where += Environment.NewLine + "and " + "PrjMda.SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));


			Where += !EntryID_1.HasValue ? "" : ("\r\n And MdaPayment.EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true));
			Where += !EntryID_2.HasValue ? "" : ("\r\n And MdaPayment.EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true));
			Where += !MdaFK_1.HasValue ? "" : ("\r\n And MdaPayment.MdaFK >= " + MyCode.Utils.valNull(MdaFK_1.ToString(), true));
			Where += !MdaFK_2.HasValue ? "" : ("\r\n And MdaPayment.MdaFK <= " + MyCode.Utils.valNull(MdaFK_2.ToString(), true));
			Where += !MdaCustomerFK_1.HasValue ? "" : ("\r\n And MdaPayment.MdaCustomerFK >= " + MyCode.Utils.valNull(MdaCustomerFK_1.ToString(), true));
			Where += !MdaCustomerFK_2.HasValue ? "" : ("\r\n And MdaPayment.MdaCustomerFK <= " + MyCode.Utils.valNull(MdaCustomerFK_2.ToString(), true));
			Where += !DatePaid_1.HasValue ? "" : ("\r\n And MdaPayment.DatePaid >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_1)));
			Where += !DatePaid_2.HasValue ? "" : ("\r\n And MdaPayment.DatePaid <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_2)));
			Where += !AmountPaid_1.HasValue ? "" : ("\r\n And MdaPayment.AmountPaid >= " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			Where += !AmountPaid_2.HasValue ? "" : ("\r\n And MdaPayment.AmountPaid <= " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			Where += ReceiptNo_1 == null ? "" : ("\r\n And MdaPayment.ReceiptNo Like " + MyCode.Utils.valNull(ReceiptNo_1, false));
			Where += !IcePaymentFK_1.HasValue ? "" : ("\r\n And MdaPayment.IcePaymentFK >= " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true));
			Where += !IcePaymentFK_2.HasValue ? "" : ("\r\n And MdaPayment.IcePaymentFK <= " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true));
			Where += !DuplicateCount_1.HasValue ? "" : ("\r\n And MdaPayment.DuplicateCount >= " + MyCode.Utils.valNull(DuplicateCount_1.ToString(), true));
			Where += !DuplicateCount_2.HasValue ? "" : ("\r\n And MdaPayment.DuplicateCount <= " + MyCode.Utils.valNull(DuplicateCount_2.ToString(), true));
			Where += AgencyCode_1 == null ? "" : ("\r\n And MdaPayment.AgencyCode Like " + MyCode.Utils.valNull(AgencyCode_1, false));
			Where += RevCode_1 == null ? "" : ("\r\n And MdaPayment.RevCode Like " + MyCode.Utils.valNull(RevCode_1, false));
			Where += Header_1 == null ? "" : ("\r\n And MdaPayment.Header Like " + MyCode.Utils.valNull(Header_1, false));
			Where += FileNo_1 == null ? "" : ("\r\n And MdaPayment.FileNo Like " + MyCode.Utils.valNull(FileNo_1, false));
			Where += !MdaOfficerFK_1.HasValue ? "" : ("\r\n And MdaPayment.MdaOfficerFK >= " + MyCode.Utils.valNull(MdaOfficerFK_1.ToString(), true));
			Where += !MdaOfficerFK_2.HasValue ? "" : ("\r\n And MdaPayment.MdaOfficerFK <= " + MyCode.Utils.valNull(MdaOfficerFK_2.ToString(), true));

            return Where;
        }
        

    }

}
