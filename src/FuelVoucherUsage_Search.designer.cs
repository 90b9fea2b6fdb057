using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.UI;
    using System.ComponentModel.DataAnnotations;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FuelVoucherUsage_Search
    {
        public FuelVoucherUsage_Search()
        {
        }
        private int? _EntryID_1;
        private int? _FuelSupplierOutlet_1;
        private int? _FuelVoucherAllocationFK_1;
        private DateTime? _UsageDate_1;
        private decimal? _AmountConsumed_1;
        private string _EncryptedCardPIN_1;
        private int? _EntryID_2;
        private int? _FuelSupplierOutlet_2;
        private int? _FuelVoucherAllocationFK_2;
        private DateTime? _UsageDate_2;
        private decimal? _AmountConsumed_2;
        private string _EncryptedCardPIN_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FuelSupplierOutlet")]
        public int? FuelSupplierOutlet_1
        {
            get { return this._FuelSupplierOutlet_1; }
            set { this._FuelSupplierOutlet_1 = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FuelVoucherAllocationFK")]
        public int? FuelVoucherAllocationFK_1
        {
            get { return this._FuelVoucherAllocationFK_1; }
            set { this._FuelVoucherAllocationFK_1 = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "UsageDate")]
        public DateTime? UsageDate_1
        {
            get { return this._UsageDate_1; }
            set { this._UsageDate_1 = value; }
        }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountConsumed")]
        public decimal? AmountConsumed_1
        {
            get { return this._AmountConsumed_1; }
            set { this._AmountConsumed_1 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "EncryptedCardPIN")]
        public string EncryptedCardPIN_1
        {
            get { return this._EncryptedCardPIN_1; }
            set { this._EncryptedCardPIN_1 = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FuelSupplierOutlet_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FuelSupplierOutlet")]
        public int? FuelSupplierOutlet_2
        {
            get { return this._FuelSupplierOutlet_2; }
            set { this._FuelSupplierOutlet_2 = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FuelVoucherAllocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FuelVoucherAllocationFK")]
        public int? FuelVoucherAllocationFK_2
        {
            get { return this._FuelVoucherAllocationFK_2; }
            set { this._FuelVoucherAllocationFK_2 = value; }
        }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "UsageDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "UsageDate")]
        public DateTime? UsageDate_2
        {
            get { return this._UsageDate_2; }
            set { this._UsageDate_2 = value; }
        }

        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountConsumed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountConsumed")]
        public decimal? AmountConsumed_2
        {
            get { return this._AmountConsumed_2; }
            set { this._AmountConsumed_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "EncryptedCardPIN")]
        public string EncryptedCardPIN_2
        {
            get { return this._EncryptedCardPIN_2; }
            set { this._EncryptedCardPIN_2 = value; }
        }
        #region Action Methods
        public string SysDataSP { private get; set; } = "pFuelVoucherUsage";
        #if REPEAT // built in FuelVoucherUsage_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (this.EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.FuelSupplierOutlet_1.HasValue ? "" : ", @FuelSupplierOutlet_1=" + MyCode.Utils.valNull(this.FuelSupplierOutlet_1.ToString(), true)) + (!this.FuelSupplierOutlet_2.HasValue ? "" : ", @FuelSupplierOutlet_2=" + MyCode.Utils.valNull(this.FuelSupplierOutlet_2.ToString(), true)) + (!this.FuelVoucherAllocationFK_1.HasValue ? "" : ", @FuelVoucherAllocationFK_1=" + MyCode.Utils.valNull(this.FuelVoucherAllocationFK_1.ToString(), true)) + (!this.FuelVoucherAllocationFK_2.HasValue ? "" : ", @FuelVoucherAllocationFK_2=" + MyCode.Utils.valNull(this.FuelVoucherAllocationFK_2.ToString(), true)) + (!this.UsageDate_1.HasValue ? "" : ", @UsageDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.UsageDate_1))) + (!this.UsageDate_2.HasValue ? "" : ", @UsageDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.UsageDate_2))) + (!this.AmountConsumed_1.HasValue ? "" : ", @AmountConsumed_1=" + MyCode.Utils.valNull(this.AmountConsumed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!this.AmountConsumed_2.HasValue ? "" : ", @AmountConsumed_2=" + MyCode.Utils.valNull(this.AmountConsumed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((object)this.EncryptedCardPIN_1 == null ? "" : ", @EncryptedCardPIN_1=" + MyCode.Utils.valNull(this.EncryptedCardPIN_1, false)) + "";
        }
        #endif
        #endregion
    }
}
