using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class AddressStreet_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AddressTownFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTownFK_1 { get; set; }

        [Display(Name = "StreetAreaName")]
        [MaxLength(850)]
        public string StreetAreaName_1 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }

        [Display(Name = "ZipCode")]
        [MaxLength(10)]
        public string ZipCode_1 { get; set; }

        [Display(Name = "AdjoiningStreet1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdjoiningStreet1_1 { get; set; }

        [Display(Name = "AdjoiningStreet2")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdjoiningStreet2_1 { get; set; }

        [Display(Name = "PreviousStreetNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PreviousStreetNameFK_1 { get; set; }

        [Display(Name = "AdjoiningCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? AdjoiningCount_1 { get; set; }

        [Display(Name = "AddressStreetAdjoinFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetAdjoinFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AddressTownFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressTownFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressTownFK_2 { get; set; }

        [Display(Name = "StreetAreaName")]
        [MaxLength(850)]
        public string StreetAreaName_2 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }

        [Display(Name = "ZipCode")]
        [MaxLength(10)]
        public string ZipCode_2 { get; set; }

        [Display(Name = "AdjoiningStreet1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AdjoiningStreet1_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AdjoiningStreet1_2 { get; set; }

        [Display(Name = "AdjoiningStreet2")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AdjoiningStreet2_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AdjoiningStreet2_2 { get; set; }

        [Display(Name = "PreviousStreetNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PreviousStreetNameFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PreviousStreetNameFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AdjoiningCount")]
        [GenericCompare(CompareToPropertyName = "AdjoiningCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? AdjoiningCount_2 { get; set; }

        [Display(Name = "AddressStreetAdjoinFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetAdjoinFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressStreetAdjoinFK_2 { get; set; }
        #if REPEAT // built in AddressStreet_Search.cs
        public string SysDataSP { private get; set; } = "SysData.AddressStreet_Search";
        #endif
        public string Search()
        {
            return "Exec " + SysDataSP + " @user=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")

                + (AddressTownFK_1.HasValue ? ", @AddressTownFK_1=" + Utils.valNull(AddressTownFK_1.ToString(), true) : "")
                + (AddressTownFK_2.HasValue ? ", @AddressTownFK_2=" + Utils.valNull(AddressTownFK_2.ToString(), true) : "")

                + (StreetAreaName_1 != null ? ", @StreetAreaName_1=" + Utils.valNull(StreetAreaName_1, false) : "")
                + (GoogleStreetName_1 != null ? ", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false) : "")
                + (ZipCode_1 != null ? ", @ZipCode_1=" + Utils.valNull(ZipCode_1, false) : "")

                + (AdjoiningStreet1_1.HasValue ? ", @AdjoiningStreet1_1=" + Utils.valNull(AdjoiningStreet1_1.ToString(), true) : "")
                + (AdjoiningStreet1_2.HasValue ? ", @AdjoiningStreet1_2=" + Utils.valNull(AdjoiningStreet1_2.ToString(), true) : "")

                + (AdjoiningStreet2_1.HasValue ? ", @AdjoiningStreet2_1=" + Utils.valNull(AdjoiningStreet2_1.ToString(), true) : "")
                + (AdjoiningStreet2_2.HasValue ? ", @AdjoiningStreet2_2=" + Utils.valNull(AdjoiningStreet2_2.ToString(), true) : "")

                + (PreviousStreetNameFK_1.HasValue ? ", @PreviousStreetNameFK_1=" + Utils.valNull(PreviousStreetNameFK_1.ToString(), true) : "")
                + (PreviousStreetNameFK_2.HasValue ? ", @PreviousStreetNameFK_2=" + Utils.valNull(PreviousStreetNameFK_2.ToString(), true) : "")

                + (AdjoiningCount_1.HasValue ? ", @AdjoiningCount_1=" + Utils.valNull(AdjoiningCount_1.ToString(), true) : "")
                + (AdjoiningCount_2.HasValue ? ", @AdjoiningCount_2=" + Utils.valNull(AdjoiningCount_2.ToString(), true) : "")

                + (AddressStreetAdjoinFK_1.HasValue ? ", @AddressStreetAdjoinFK_1=" + Utils.valNull(AddressStreetAdjoinFK_1.ToString(), true) : "")
                + (AddressStreetAdjoinFK_2.HasValue ? ", @AddressStreetAdjoinFK_2=" + Utils.valNull(AddressStreetAdjoinFK_2.ToString(), true) : "");
        }
        #endregion
    }
}
