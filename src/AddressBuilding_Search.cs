using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressBuilding_Search 
    {
        [Display(Name = "EntryID") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "AddressStreetFK") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1 { get; set; }
        [Display(Name = "StreetNumber") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StreetNumber_1 { get; set; }
        [Display(Name = "LocationName") ]
        [MaxLength(550)]
        public string LocationName_1 { get; set; }
        [Display(Name = "GoogleStreetName") ]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }
        [Display(Name = "Lat") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode=true)]
        public decimal? Lat_1 { get; set; }
        [Display(Name = "Lng") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode=true)]
        public decimal? Lng_1 { get; set; }
        [Display(Name = "BuildingNameOrNumber") ]
        [MaxLength(150)]
        public string BuildingNameOrNumber_1 { get; set; }
        [Display(Name = "BuildingFootPrintSquareMeter") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode=true)]
        public decimal? BuildingFootPrintSquareMeter_1 { get; set; }
        [Display(Name = "FloorCount") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FloorCount_1 { get; set; }
        [Display(Name = "PlotFK") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotFK_1 { get; set; }

        [Display(Name = "EntryID") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "AddressStreetFK") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressStreetFK_2 { get; set; }
        [Display(Name = "StreetNumber") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StreetNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StreetNumber_2 { get; set; }
        [Display(Name = "LocationName") ]
        [MaxLength(550)]
        public string LocationName_2 { get; set; }
        [Display(Name = "GoogleStreetName") ]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }
        [Display(Name = "Lat") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Lat_2 { get; set; }
        [Display(Name = "Lng") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Lng_2 { get; set; }
        [Display(Name = "BuildingNameOrNumber") ]
        [MaxLength(150)]
        public string BuildingNameOrNumber_2 { get; set; }
        [Display(Name = "BuildingFootPrintSquareMeter") ]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "BuildingFootPrintSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? BuildingFootPrintSquareMeter_2 { get; set; }
        [Display(Name = "FloorCount") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FloorCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FloorCount_2 { get; set; }
        [Display(Name = "PlotFK") ]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlotFK_2 { get; set; }

        private string _SysDataSP = "SEL_CalAddressBuilding";
        public  string  SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in Services.Models.Partials.cs
        public string Search()
        {
            return "EXEC " 
            + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
            + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + (EntryID_1  == null?"":(", @EntryID_1="  + Utils.valNull(EntryID_1.ToString(), true) )) 
            + (EntryID_2  == null?"":(", @EntryID_2="  + Utils.valNull(EntryID_2.ToString(), true) )) 
            + (AddressStreetFK_1  == null?"":(", @AddressStreetFK_1="  + Utils.valNull(AddressStreetFK_1.ToString(), true) )) 
            + (AddressStreetFK_2  == null?"":(", @AddressStreetFK_2="  + Utils.valNull(AddressStreetFK_2.ToString(), true) )) 
            + (StreetNumber_1  == null?"":(", @StreetNumber_1="  + Utils.valNull(StreetNumber_1.ToString(), true) )) 
            + (StreetNumber_2  == null?"":(", @StreetNumber_2="  + Utils.valNull(StreetNumber_2.ToString(), true) )) 
            + (LocationName_1  == null?"":(", @LocationName_1=" + Utils.valNull(LocationName_1, false) )) 
            + (GoogleStreetName_1  == null?"":(", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false) )) 
            + (Lat_1  == null?"":(", @Lat_1="  + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (Lat_2  == null?"":(", @Lat_2="  + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (Lng_1  == null?"":(", @Lng_1="  + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (Lng_2  == null?"":(", @Lng_2="  + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (BuildingNameOrNumber_1  == null?"":(", @BuildingNameOrNumber_1=" + Utils.valNull(BuildingNameOrNumber_1, false) )) 
            + (BuildingFootPrintSquareMeter_1  == null?"":(", @BuildingFootPrintSquareMeter_1="  + Utils.valNull(BuildingFootPrintSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (BuildingFootPrintSquareMeter_2  == null?"":(", @BuildingFootPrintSquareMeter_2="  + Utils.valNull(BuildingFootPrintSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )) 
            + (FloorCount_1  == null?"":(", @FloorCount_1="  + Utils.valNull(FloorCount_1.ToString(), true) )) 
            + (FloorCount_2  == null?"":(", @FloorCount_2="  + Utils.valNull(FloorCount_2.ToString(), true) )) 
            + (PlotFK_1  == null?"":(", @PlotFK_1="  + Utils.valNull(PlotFK_1.ToString(), true) )) 
            + (PlotFK_2  == null?"":(", @PlotFK_2="  + Utils.valNull(PlotFK_2.ToString(), true) )) 
            ;
        }
        #endif
    }
}
