using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class CsvCacCompany_Search 
    {
        public CsvCacCompany_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(350)]
        [Display(Name = "CompanyName")]
        public string CompanyName_1 { get; set; }

        [Display(Name = "RcNo")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? RcNo_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RegistrationDate")]
        public DateTime? RegistrationDate_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "AddressLocation")]
        public string AddressLocation_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AddressCity")]
        public string AddressCity_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "AddressState")]
        public string AddressState_1 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(350)]
        [Display(Name = "CompanyName")]
        public string CompanyName_2 { get; set; }

        [Display(Name = "RcNo")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(RcNo_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? RcNo_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(RegistrationDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RegistrationDate")]
        public DateTime? RegistrationDate_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "AddressLocation")]
        public string AddressLocation_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AddressCity")]
        public string AddressCity_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "AddressState")]
        public string AddressState_2 { get; set; }

        #if REPEAT // built in CsvCacCompany.cs
        public string SysDataSP { private get; set; } = "CsvCacCompany__search";
        public string Search()
        {
            return $" EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, 0 {(EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))} {(EntryID_2==null ? "":", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))} {(CompanyName_1==null ? "": ", @CompanyName = " + Utils.valNull(CompanyName_1, false))} {(RcNo_1==null ? "": ", @RcNo = " + Utils.valNull(RcNo_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))} {(RcNo_2==null ? "": ", @RcNo_2 = " + Utils.valNull(RcNo_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))} {(RegistrationDate_1==null ? "": ", @RegistrationDate = " + Utils.valNull(Utils.ToDateString(RegistrationDate_1)))} {(RegistrationDate_2==null? "":", @RegistrationDate_2 = " +Utils.valNull(Utils.ToDateString(RegistrationDate_2)))} {(AddressLocation_1==null ? "": ", @AddressLocation = " + Utils.valNull(AddressLocation_1, false))} {(AddressCity_1==null ? "": ", @AddressCity = " + Utils.valNull(AddressCity_1, false))} {(AddressState_1==null ? "":", @AddressState = " +Utils.valNull(AddressState_1,false))}";
        }
        #endif
    }
}
