using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TopUpGloResponse_Search
    {

        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }


        private int? _TopupGloTransFK_1;
        [Display(Name = "TopupGloTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TopupGloTransFK_1
        {
            get { return this._TopupGloTransFK_1; }
            set { this._TopupGloTransFK_1 = value; }
        }


        private string _ErsReference_1;
        [Display(Name = "ErsReference")]
        [MaxLength(500)]
        public string ErsReference_1
        {
            get { return this._ErsReference_1; }
            set { this._ErsReference_1 = value; }
        }


        private string _ResultCode_1;
        [Display(Name = "ResultCode")]
        [MaxLength(50)]
        public string ResultCode_1
        {
            get { return this._ResultCode_1; }
            set { this._ResultCode_1 = value; }
        }


        private string _ResultDescription_1;
        [Display(Name = "ResultDescription")]
        [MaxLength(2000)]
        public string ResultDescription_1
        {
            get { return this._ResultDescription_1; }
            set { this._ResultDescription_1 = value; }
        }


        private decimal? _RequestedTopupAmount_1;
        [Display(Name = "RequestedTopupAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? RequestedTopupAmount_1
        {
            get { return this._RequestedTopupAmount_1; }
            set { this._RequestedTopupAmount_1 = value; }
        }


        private decimal? _SenderAccountBalance_1;
        [Display(Name = "SenderAccountBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? SenderAccountBalance_1
        {
            get { return this._SenderAccountBalance_1; }
            set { this._SenderAccountBalance_1 = value; }
        }


        private string _status_1;
        [Display(Name = "status")]
        [MaxLength(100)]
        public string status_1
        {
            get { return this._status_1; }
            set { this._status_1 = value; }
        }


        private string _Msisdn_1;
        [Display(Name = "Msisdn")]
        [MaxLength(100)]
        public string Msisdn_1
        {
            get { return this._Msisdn_1; }
            set { this._Msisdn_1 = value; }
        }


        private int? _PurchaseCount_1;
        [Display(Name = "PurchaseCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PurchaseCount_1
        {
            get { return this._PurchaseCount_1; }
            set { this._PurchaseCount_1 = value; }
        }


        private string _ProductDetailsSerialKey_1;
        [Display(Name = "ProductDetailsSerialKey")]
        [MaxLength(100)]
        public string ProductDetailsSerialKey_1
        {
            get { return this._ProductDetailsSerialKey_1; }
            set { this._ProductDetailsSerialKey_1 = value; }
        }


        private DateTime? _ProductDetailsExpiryDate_1;
        [Display(Name = "ProductDetailsExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? ProductDetailsExpiryDate_1
        {
            get { return this._ProductDetailsExpiryDate_1; }
            set { this._ProductDetailsExpiryDate_1 = value; }
        }


        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }


        private int? _TopupGloTransFK_2;
        [Display(Name = "TopupGloTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "TopupGloTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TopupGloTransFK_2
        {
            get { return this._TopupGloTransFK_2; }
            set { this._TopupGloTransFK_2 = value; }
        }


        private string _ErsReference_2;
        [Display(Name = "ErsReference")]
        [MaxLength(500)]
        public string ErsReference_2
        {
            get { return this._ErsReference_2; }
            set { this._ErsReference_2 = value; }
        }


        private string _ResultCode_2;
        [Display(Name = "ResultCode")]
        [MaxLength(50)]
        public string ResultCode_2
        {
            get { return this._ResultCode_2; }
            set { this._ResultCode_2 = value; }
        }


        private string _ResultDescription_2;
        [Display(Name = "ResultDescription")]
        [MaxLength(2000)]
        public string ResultDescription_2
        {
            get { return this._ResultDescription_2; }
            set { this._ResultDescription_2 = value; }
        }


        private decimal? _RequestedTopupAmount_2;
        [Display(Name = "RequestedTopupAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "RequestedTopupAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? RequestedTopupAmount_2
        {
            get { return this._RequestedTopupAmount_2; }
            set { this._RequestedTopupAmount_2 = value; }
        }


        private decimal? _SenderAccountBalance_2;
        [Display(Name = "SenderAccountBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "SenderAccountBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? SenderAccountBalance_2
        {
            get { return this._SenderAccountBalance_2; }
            set { this._SenderAccountBalance_2 = value; }
        }


        private string _status_2;
        [Display(Name = "status")]
        [MaxLength(100)]
        public string status_2
        {
            get { return this._status_2; }
            set { this._status_2 = value; }
        }


        private string _Msisdn_2;
        [Display(Name = "Msisdn")]
        [MaxLength(100)]
        public string Msisdn_2
        {
            get { return this._Msisdn_2; }
            set { this._Msisdn_2 = value; }
        }


        private int? _PurchaseCount_2;
        [Display(Name = "PurchaseCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PurchaseCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PurchaseCount_2
        {
            get { return this._PurchaseCount_2; }
            set { this._PurchaseCount_2 = value; }
        }


        private string _ProductDetailsSerialKey_2;
        [Display(Name = "ProductDetailsSerialKey")]
        [MaxLength(100)]
        public string ProductDetailsSerialKey_2
        {
            get { return this._ProductDetailsSerialKey_2; }
            set { this._ProductDetailsSerialKey_2 = value; }
        }


        private DateTime? _ProductDetailsExpiryDate_2;
        [Display(Name = "ProductDetailsExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "ProductDetailsExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ProductDetailsExpiryDate_2
        {
            get { return this._ProductDetailsExpiryDate_2; }
            set { this._ProductDetailsExpiryDate_2 = value; }
        }


        #if REPEAT // built in TopUpGloResponse.cs
        private string _SysDataSP = "sp_TopUpGloResponse_Search";
        #endif
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }


        public string Search()
        {
            return this.SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
(EntryID_1.HasValue ? Utils.valNull(EntryID_1.ToString(), true): "") +
(EntryID_2.HasValue ? Utils.valNull(EntryID_2.ToString(), true): "") +
(TopupGloTransFK_1.HasValue ? Utils.valNull(TopupGloTransFK_1.ToString(), true): "") +
(TopupGloTransFK_2.HasValue ? Utils.valNull(TopupGloTransFK_2.ToString(), true): "") +
(ErsReference_1 != null ? Utils.valNull(ErsReference_1, false): "")+
(ResultCode_1 != null ? Utils.valNull(ResultCode_1, false): "")+
(RequestedTopupAmount_1.HasValue ? Utils.valNull(RequestedTopupAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
(RequestedTopupAmount_2.HasValue ? Utils.valNull(RequestedTopupAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
(SenderAccountBalance_1.HasValue ? Utils.valNull(SenderAccountBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
(SenderAccountBalance_2.HasValue ? Utils.valNull(SenderAccountBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
(status_1 != null ? Utils.valNull(status_1, false): "")+
(Msisdn_1 != null ? Utils.valNull(Msisdn_1, false): "")+
(PurchaseCount_1.HasValue ? Utils.valNull(PurchaseCount_1.ToString(), true): "") +
(PurchaseCount_2.HasValue ? Utils.valNull(PurchaseCount_2.ToString(), true): "") +
(ProductDetailsSerialKey_1 != null ? Utils.valNull(ProductDetailsSerialKey_1, false): "")+
(ProductDetailsExpiryDate_1.HasValue ? Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_1)): "" ) +
(ProductDetailsExpiryDate_2.HasValue ? Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_2)): "" ) +
"";
        }
    }
}
