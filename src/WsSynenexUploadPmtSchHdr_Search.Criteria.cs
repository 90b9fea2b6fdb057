using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexUploadPmtSchHdr_Search
    {
        private string _SysDataSP = "spWsSynenexUploadPmtSchHdr_Search";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        public int? WsNibssppApiFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HashValue")]
        public string HashValue_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "FileName")]
        public string FileName_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_1 { get; set; }

        [MaxLength(3)]
        [Display(Name = "DebitSortCode")]
        public string DebitSortCode_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "DebitAccountNumber")]
        public string DebitAccountNumber_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ClientId")]
        public string ClientId_1 { get; set; }

        [MaxLength(3)]
        [Display(Name = "Status")]
        public string Status_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public string SenderId_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "ProcessingCharge")]
        public decimal? ProcessingCharge_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingBankAccountFK")]
        public int? ProcessingBankAccountFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AggregatorCharge")]
        public decimal? AggregatorCharge_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AggregatorBankAccountFK")]
        public int? AggregatorBankAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IceCheckFK")]
        public int? IceCheckFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        public int? Eid_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        public int? WsNibssppApiFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HashValue")]
        public string HashValue_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "FileName")]
        public string FileName_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_2 { get; set; }

        [MaxLength(3)]
        [Display(Name = "DebitSortCode")]
        public string DebitSortCode_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "DebitAccountNumber")]
        public string DebitAccountNumber_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ClientId")]
        public string ClientId_2 { get; set; }

        [MaxLength(3)]
        [Display(Name = "Status")]
        public string Status_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public string SenderId_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ProcessingCharge")]
        public decimal? ProcessingCharge_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ProcessingBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingBankAccountFK")]
        public int? ProcessingBankAccountFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AggregatorCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AggregatorCharge")]
        public decimal? AggregatorCharge_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AggregatorBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AggregatorBankAccountFK")]
        public int? AggregatorBankAccountFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IceCheckFK")]
        public int? IceCheckFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        public int? Eid_2 { get; set; }

        #if REPEAT // built in WsSynenexUploadPmtSchHdr_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            var d = SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                            + (EntryID_1 == null ? "" : ", " + valNull(EntryID_1.ToString(), true))
             + (EntryID_2 == null ? "" : ", " + valNull(EntryID_2.ToString(), true))
            + (WsNibssppApiFK_1 == null ? "" : ", " + valNull(WsNibssppApiFK_1.ToString(), true))
            + (WsNibssppApiFK_2 == null ? "" : ", " + valNull(WsNibssppApiFK_2.ToString(), true))
            + (HashValue_1 == null ? "" : ", " + valNull(HashValue_1.ToString(), false))
            + (FileName_1 == null ? "" : ", " + valNull(FileName_1.ToString(), false))
            + (ScheduleId_1 == null ? "" : ", " + valNull(ScheduleId_1.ToString(), false))
            + (DebitSortCode_1 == null ? "" : ", " + valNull(DebitSortCode_1.ToString(), false))
            + (DebitAccountNumber_1 == null ? "" : ", " + valNull(DebitAccountNumber_1.ToString(), false))
            + (ClientId_1 == null ? "" : ", " + valNull(ClientId_1.ToString(), false))
            + (Status_1 == null ? "" : ", " + valNull(Status_1.ToString(), false))
            + (SenderName_1 == null ? "" : ", " + valNull(SenderName_1.ToString(), false))
            + (SenderId_1 == null ? "" : ", " + valNull(SenderId_1.ToString(), false))
            + (SenderFK_1 == null ? "" : ", " + valNull(SenderFK_1.ToString(), true))
            + (SenderFK_2 == null ? "" : ", " + valNull(SenderFK_2.ToString(), true))
            + (DateConfirmed_1 == null ? "" : ", " + valNull(Utils.ToDateString(DateConfirmed_1)))
            + (DateConfirmed_2 == null ? "" : ", " + valNull(Utils.ToDateString(DateConfirmed_2)))
            + (CustomerMandateFK_1 == null ? "" : ", " + valNull(CustomerMandateFK_1.ToString(), true))
            + (CustomerMandateFK_2 == null ? "" : ", " + valNull(CustomerMandateFK_2.ToString(), true))
            + (ProcessingCharge_1 == null ? "" : ", " + valNull(ProcessingCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (ProcessingCharge_2 == null ? "" : ", " + valNull(ProcessingCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (ProcessingBankAccountFK_1 == null ? "" : ", " + valNull(ProcessingBankAccountFK_1.ToString(), true))
            + (ProcessingBankAccountFK_2 == null ? "" : ", " + valNull(ProcessingBankAccountFK_2.ToString(), true))
            + (AggregatorCharge_1 == null ? "" : ", " + valNull(AggregatorCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (AggregatorCharge_2 == null ? "" : ", " + valNull(AggregatorCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (AggregatorBankAccountFK_1 == null ? "" : ", " + valNull(AggregatorBankAccountFK_1.ToString(), true))
            + (AggregatorBankAccountFK_2 == null ? "" : ", " + valNull(AggregatorBankAccountFK_2.ToString(), true))
            + (IppFundingAccountFK_1 == null ? "" : ", " + valNull(IppFundingAccountFK_1.ToString(), true))
            + (IppFundingAccountFK_2 == null ? "" : ", " + valNull(IppFundingAccountFK_2.ToString(), true))
            + (IceCheckFK_1 == null ? "" : ", " + valNull(IceCheckFK_1.ToString(), true))
            + (IceCheckFK_2 == null ? "" : ", " + valNull(IceCheckFK_2.ToString(), true))
            + (IcePaymentFK_1 == null ? "" : ", " + valNull(IcePaymentFK_1.ToString(), true))
            + (IcePaymentFK_2 == null ? "" : ", " + valNull(IcePaymentFK_2.ToString(), true))
            + (ObjectsFK_1 == null ? "" : ", " + valNull(ObjectsFK_1.ToString(), true))
            + (ObjectsFK_2 == null ? "" : ", " + valNull(ObjectsFK_2.ToString(), true))
            + (Eid_1 == null ? "" : ", " + valNull(Eid_1.ToString(), true))
            + (Eid_2 == null ? "" : ", " + valNull(Eid_2.ToString(), true))
            ;
            return d;
        }
    }
}
