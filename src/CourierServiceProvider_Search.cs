using ErpWeb.Services.MyCode;
using System;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class CourierServiceProvider_Search
    {
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }

        [DataAnnotations.Display(Name="CustomerFK")]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [DataAnnotations.Display(Name="CoverageTownFK")]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CoverageTownFK_1 { get; set; }

        [Display(Name="Url")]
        [DataAnnotations.MaxLength(150)]
        public string Url_1 { get; set; }

        #if REPEAT // built in CourierServiceProvider.cs
        public string SysDataSP { private get; set; } = "CourierServiceProvider_Search_1";
        #endif

        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="CourierCustomerFK")]
        public int? CourierCustomerFK_1 { get; set; }

        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name="CustomerFK")]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CustomerFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; }

        [Display(Name="CoverageTownFK")]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CoverageTownFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CoverageTownFK_2 { get; set; }

        [DataAnnotations.MaxLength(150)]
        [DataAnnotations.Display(Name="Url")]
        public string Url_2 { get; set; }

        [DataAnnotations.Display(Name="CourierCustomerFK")]
        [DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CourierCustomerFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CourierCustomerFK_2 { get; set; }

        #if REPEAT // built in CourierServiceProvider.cs
        public string Search()
        {
            return string.Concat(new string[] { "EXEC [SP_REPLACE_ME] ", this.SysDataSP, ", @LoginEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "Int32"), ", @SessionID=", Utils.GetSessionValue(Sessions.SessionID, "Int32"), this.EntryID_1.HasValue ? (", @EntryID1=" + Utils.valNull(this.EntryID_1.ToString(), true)) : "", this.EntryID_2.HasValue ? (", @EntryID2=" + Utils.valNull(this.EntryID_2.ToString(), true)) : "", this.CustomerFK_1.HasValue ? (", @CustomerFK1=" + Utils.valNull(this.CustomerFK_1.ToString(), true)) : "", this.CustomerFK_2.HasValue ? (", @CustomerFK2=" + Utils.valNull(this.CustomerFK_2.ToString(), true)) : "", this.CoverageTownFK_1.HasValue ? (", @CoverageTownFK1=" + Utils.valNull(this.CoverageTownFK_1.ToString(), true)) : "", this.CoverageTownFK_2.HasValue ? (", @CoverageTownFK2=" + Utils.valNull(this.CoverageTownFK_2.ToString(), true)) : "", (this.Url_1 == null) ? "" : (", @Url1=" + Utils.valNull(this.Url_1, false)), this.CourierCustomerFK_1.HasValue ? (", @CourierCustomerFK1=" + Utils.valNull(this.CourierCustomerFK_1.ToString(), true)) : "", this.CourierCustomerFK_2.HasValue ? (", @CourierCustomerFK2=" + Utils.valNull(this.CourierCustomerFK_2.ToString(), true)) : "" });
        }
        #endif
    }
}
