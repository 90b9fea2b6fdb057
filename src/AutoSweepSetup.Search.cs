using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AutoSweepSetup_Search
    {

        ///<summary> A default property for 'actual' EntryID item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        ///<summary> A default property for 'actual' CustomerFK item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }

        ///<summary> A default property for 'actual' DebitAccount item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DebitAccount")]
        public int? DebitAccount_1 { get; set; }

        ///<summary> A default property for 'actual' CreditAccount item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CreditAccount")]
        public int? CreditAccount_1 { get; set; }

        ///<summary> A default property for 'actual' StartDate item (where name has been translated)</summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }

        ///<summary> A default property for 'actual' EndDate item (where name has been translated)</summary>
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }

        ///<summary> A default property for 'actual' FrequencyFK item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }

        ///<summary> A default property for 'actual' SweepFixedAmount item (where name has been translated)</summary>
        [Display(Name = "SweepFixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = ("{0:0.00}"), ApplyFormatInEditMode = true)]
        public decimal? SweepFixedAmount_1 { get; set; }

        ///<summary> A default property for 'actual' SweepPercentBalance item (where name has been translated)</summary>
        [Display(Name = "SweepPercentBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = ("{0:0.0000}"), ApplyFormatInEditMode = true)]
        public decimal? SweepPercentBalance_1 { get; set; }

        ///<summary> A default property for 'actual' Narration item (where name has been translated)</summary>
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_1 { get; set; }

        ///<summary> A default property for 'actual' PaymentGatewayFK item (where name has been translated)</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaymentGatewayFK")]
        public int? PaymentGatewayFK_1 { get; set; }

        ///<summary> A default property for 'actual' LastProcessedDate item (where name has been translated)</summary>
        [Display(Name = "LastProcessedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? LastProcessedDate_1 { get; set; }

        ///<summary> A default property for 'actual' LastProcessedOk item (where name has been translated)</summary>
        [Display(Name = "LastProcessedOk")]
        public bool? LastProcessedOk_1 { get; set; }

        ///<summary> A default property for 'actual' Reference item (where name has been translated)</summary>
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? entryID2;

        ///<summary> An extended dataset property for 'actual' EntryID item (where name has been translated)</summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => entryID2; set => entryID2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? customerFK2;

        ///<summary> An extended dataset property for 'actual' CustomerFK item (where name has been translated)</summary>
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get => customerFK2; set => customerFK2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? debitAccount2;

        ///<summary> An extended dataset property for 'actual' DebitAccount item (where name has been translated)</summary>
        [Display(Name = "DebitAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DebitAccount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DebitAccount_2 { get => debitAccount2; set => debitAccount2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? creditAccount2;

        ///<summary> An extended dataset property for 'actual' CreditAccount item (where name has been translated)</summary>
        [Display(Name = "CreditAccount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CreditAccount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CreditAccount_2 { get => creditAccount2; set => creditAccount2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? startDate2;

        ///<summary> An extended dataset property for 'actual' StartDate item (where name has been translated)</summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get => startDate2; set => startDate2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? endDate2;

        ///<summary> An extended dataset property for 'actual' EndDate item (where name has been translated)</summary>
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get => endDate2; set => endDate2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? frequencyFK2;

        ///<summary> An extended dataset property for 'actual' FrequencyFK item (where name has been translated)</summary>
        [Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FrequencyFK_2 { get => frequencyFK2; set => frequencyFK2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? sweepFixedAmount2;

        ///<summary> An extended dataset property for 'actual' SweepFixedAmount item (where name has been translated)</summary>
        [Display(Name = "SweepFixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = ("{0:0.00}"), ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SweepFixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? SweepFixedAmount_2 { get => sweepFixedAmount2; set => sweepFixedAmount2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? sweepPercentBalance2;

        ///<summary> An extended dataset property for 'actual' SweepPercentBalance item (where name has been translated)</summary>
        [Display(Name = "SweepPercentBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = ("{0:0.0000}"), ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SweepPercentBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? SweepPercentBalance_2 { get => sweepPercentBalance2; set => sweepPercentBalance2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string narration2;

        ///<summary> An extended dataset property for 'actual' Narration item (where name has been translated)</summary>
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_2 { get => narration2; set => narration2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? paymentGatewayFK2;

        ///<summary> An extended dataset property for 'actual' PaymentGatewayFK item (where name has been translated)</summary>
        [Display(Name = "PaymentGatewayFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaymentGatewayFK_2 { get => paymentGatewayFK2; set => paymentGatewayFK2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? lastProcessedDate2;

        ///<summary> An extended dataset property for 'actual' LastProcessedDate item (where name has been translated)</summary>
        [Display(Name = "LastProcessedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastProcessedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LastProcessedDate_2 { get => lastProcessedDate2; set => lastProcessedDate2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? lastProcessedOk2;

        ///<summary> An extended dataset property for 'actual' LastProcessedOk item (where name has been translated)</summary>
        [Display(Name = "LastProcessedOk")]
        public bool? LastProcessedOk_2 { get => lastProcessedOk2; set => lastProcessedOk2 = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string reference2;

        ///<summary> An extended dataset property for 'actual' Reference item (where name has been translated)</summary>
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get => reference2; set => reference2 = value; }

        public string Search()
        {
            return ("exec " + SysDataSP + " @rtrn=0,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
            + (EntryID_1 != null ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
            + (EntryID_2 != null ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + (CustomerFK_1 != null ? (",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) : "")
            + (CustomerFK_2 != null ? (",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) : "")
            + (DebitAccount_1 != null ? (",@DebitAccount_1=" + Utils.valNull(DebitAccount_1.ToString(), true)) : "")
            + (DebitAccount_2 != null ? (",@DebitAccount_2=" + Utils.valNull(DebitAccount_2.ToString(), true)) : "")
            + (CreditAccount_1 != null ? (",@CreditAccount_1=" + Utils.valNull(CreditAccount_1.ToString(), true)) : "")
            + (CreditAccount_2 != null ? (",@CreditAccount_2=" + Utils.valNull(CreditAccount_2.ToString(), true)) : "")
            + (StartDate_1 != null ? (",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) : "")
            + (StartDate_2 != null ? (",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) : "")
            + (EndDate_1 != null ? (",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) : "")
            + (EndDate_2 != null ? (",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) : "")
            + (FrequencyFK_1 != null ? (",@FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) : "")
            + (FrequencyFK_2 != null ? (",@FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) : "")
            + (SweepFixedAmount_1 != null ? (",@SweepFixedAmount_1=" + Utils.valNull(SweepFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            + (SweepFixedAmount_2 != null ? (",@SweepFixedAmount_2=" + Utils.valNull(SweepFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            + (SweepPercentBalance_1 != null ? (",@SweepPercentBalance_1=" + Utils.valNull(SweepPercentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            + (SweepPercentBalance_2 != null ? (",@SweepPercentBalance_2=" + Utils.valNull(SweepPercentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            + (Narration_1 != null ? (",@Narration_1=" + Utils.valNull(Narration_1, false)) : "")
            + (PaymentGatewayFK_1 != null ? (",@PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true)) : "")
            + (PaymentGatewayFK_2 != null ? (",@PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true)) : "")
            + (LastProcessedDate_1 != null ? (",@LastProcessedDate_1=" + Utils.valNull(Utils.ToDateString(LastProcessedDate_1))) : "")
            + (LastProcessedDate_2 != null ? (",@LastProcessedDate_2=" + Utils.valNull(Utils.ToDateString(LastProcessedDate_2))) : "")
            + (LastProcessedOk_1 != null ? (",@LastProcessedOk_1=" + Utils.valNull(LastProcessedOk_1.ToString(), true)) : "")
            + (Reference_1 != null ? (",@Reference_1=" + Utils.valNull(Reference_1, false)) : "")
            );
        }
        private string sysDataSP = "PR_AUTOSWEEPS_FIND"; // to be included as part of the stored procedure in search query. 
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
    }
}
