using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipCorporateBilling_Search
    {
        #if REPEAT // built in MembershipCorporateBilling_Search.cs
        public MembershipCorporateBilling_Search() { }
        #endif

        //Fields Properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MembershipCorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MembershipCorporateFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MembershipCorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MembershipCorporateFK")]
        public int? MembershipCorporateFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }

        //Search
        string sysDataSP = "[sys].pMembershipCorporateBilling_Search";

        #if REPEAT // built in MembershipCorporateBilling_Search.cs
        public string Search()
        {
            return  "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (MembershipCorporateFK_1 != null ? ", @MembershipCorporateFK_1 = " + Utils.valNull(MembershipCorporateFK_1.ToString(), true) : "") +
                    (MembershipCorporateFK_2 != null ? ", @MembershipCorporateFK_2 = " + Utils.valNull(MembershipCorporateFK_2.ToString(), true) : "") +
                    (AmountDue_1 != null ? ", @AmountDue_1 = " + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                    (AmountDue_2 != null ? ", @AmountDue_2 = " + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                    (DueDate_1 != null ? ", @DueDate_1 = " + Utils.valNull(Utils.ToDateString(DueDate_1)) : "") +
                    (DueDate_2 != null ? ", @DueDate_2 = " + Utils.valNull(Utils.ToDateString(DueDate_2)) : "") +
                    (CurrencyFK_1 != null ? ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
                    (CurrencyFK_2 != null ? ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
                    (BillDetailsFK_1 != null ? ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                    (BillDetailsFK_2 != null ? ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
                    "";
        }
        #endif

        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
    }
}
