namespace ErpWeb.Services.Models
{
    using static Common;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleParkingPayments_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? vehicleParkingFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? transDate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? valueDate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? bankAccountFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? amount1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string paymentRef1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string receiptRef1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? currencyFk1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? paidBy1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? vehicleParkingFk2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? transDate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? valueDate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? bankAccountFk2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? amount2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string paymentRef2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string receiptRef2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? currencyFk2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? paidBy2;

        private string sysDataSp = global::A.OTWB.B(676879);
        public VehicleParkingPayments_Search()
        {
        }
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="EntryID")]
        public int? EntryID_1
        {
            get => 
                this.entryId1;
            set => 
                this.entryId1 = value;
        }

        [Display(Name="VehicleParkingFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? VehicleParkingFK_1
        {
            get => 
                this.vehicleParkingFk1;
            set => 
                this.vehicleParkingFk1 = value;
        }

        [Display(Name="TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? TransDate_1
        {
            get => 
                this.transDate1;
            set => 
                this.transDate1 = value;
        }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ValueDate")]
        public DateTime? ValueDate_1
        {
            get => 
                this.valueDate1;
            set => 
                this.valueDate1 = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="BankAccountFK")]
        public int? BankAccountFK_1
        {
            get => 
                this.bankAccountFk1;
            set => 
                this.bankAccountFk1 = value;
        }

        [DataType(DataType.Currency), Display(Name="Amount")]
        public decimal? Amount_1
        {
            get => 
                this.amount1;
            set => 
                this.amount1 = value;
        }

        [MaxLength(50), Display(Name="PaymentRef")]
        public string PaymentRef_1
        {
            get => 
                this.paymentRef1;
            set => 
                this.paymentRef1 = value;
        }

        [Display(Name="ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_1
        {
            get => 
                this.receiptRef1;
            set => 
                this.receiptRef1 = value;
        }

        [Display(Name="CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get => 
                this.currencyFk1;
            set => 
                this.currencyFk1 = value;
        }

        [Display(Name="PaidBy"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PaidBy_1
        {
            get => 
                this.paidBy1;
            set => 
                this.paidBy1 = value;
        }

        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2
        {
            get => 
                this.entryId2;
            set => 
                this.entryId2 = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="VehicleParkingFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="VehicleParkingFK")]
        public int? VehicleParkingFK_2
        {
            get => 
                this.vehicleParkingFk2;
            set => 
                this.vehicleParkingFk2 = value;
        }

        [DataType(DataType.Date), GenericCompare(CompareToPropertyName="TransDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="TransDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? TransDate_2
        {
            get => 
                this.transDate2;
            set => 
                this.transDate2 = value;
        }

        [GenericCompare(CompareToPropertyName="ValueDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="ValueDate")]
        public DateTime? ValueDate_2
        {
            get => 
                this.valueDate2;
            set => 
                this.valueDate2 = value;
        }

        [GenericCompare(CompareToPropertyName="BankAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="BankAccountFK")]
        public int? BankAccountFK_2
        {
            get => 
                this.bankAccountFk2;
            set => 
                this.bankAccountFk2 = value;
        }

        [GenericCompare(CompareToPropertyName="Amount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="Amount"), DataType(DataType.Currency)]
        public decimal? Amount_2
        {
            get => 
                this.amount2;
            set => 
                this.amount2 = value;
        }

        [Display(Name="PaymentRef"), MaxLength(50)]
        public string PaymentRef_2
        {
            get => 
                this.paymentRef2;
            set => 
                this.paymentRef2 = value;
        }

        [MaxLength(50), Display(Name="ReceiptRef")]
        public string ReceiptRef_2
        {
            get => 
                this.receiptRef2;
            set => 
                this.receiptRef2 = value;
        }

        [Display(Name="CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2
        {
            get => 
                this.currencyFk2;
            set => 
                this.currencyFk2 = value;
        }

        [Display(Name="PaidBy"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="PaidBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2
        {
            get => 
                this.paidBy2;
            set => 
                this.paidBy2 = value;
        }

        public string SysDataSP
        {
            private get
            {
                return this.sysDataSp;
            }
            set
            {
                this.sysDataSp = value;
            }
        }

        #if REPEAT // built in VehicleParkingPayments_Search.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + this.SysDataSP
                + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true)
                + global::A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true)
                + global::A.OTWB.B(676106) + Utils.valNull(this.VehicleParkingFK_1.ToString(), true)
                + global::A.OTWB.B(676155) + Utils.valNull(this.VehicleParkingFK_2.ToString(), true)
                + global::A.OTWB.B(184220) + Utils.valNull(Utils.ToDateString(this.TransDate_1))
                + global::A.OTWB.B(184255) + Utils.valNull(Utils.ToDateString(this.TransDate_2))
                + global::A.OTWB.B(228187) + Utils.valNull(Utils.ToDateString(this.ValueDate_1))
                + global::A.OTWB.B(228222) + Utils.valNull(Utils.ToDateString(this.ValueDate_2))
                + global::A.OTWB.B(29000) + Utils.valNull(this.BankAccountFK_1.ToString(), true)
                + global::A.OTWB.B(29043) + Utils.valNull(this.BankAccountFK_2.ToString(), true)
                + global::A.OTWB.B(26928) + Utils.valNull(this.Amount_1.ToString(), true)
                + global::A.OTWB.B(26957) + Utils.valNull(this.Amount_2.ToString(), true)
                + global::A.OTWB.B(26891) + Utils.valNull(this.PaymentRef_1, false)
                + global::A.OTWB.B(281426) + Utils.valNull(this.ReceiptRef_1, false)
                + global::A.OTWB.B(190519) + Utils.valNull(this.CurrencyFK_1.ToString(), true)
                + global::A.OTWB.B(190556) + Utils.valNull(this.CurrencyFK_2.ToString(), true)
                + global::A.OTWB.B(290645) + Utils.valNull(this.PaidBy_1.ToString(), true)
                + global::A.OTWB.B(290674) + Utils.valNull(this.PaidBy_2.ToString(), true);
        }
        #endif
    }
}
