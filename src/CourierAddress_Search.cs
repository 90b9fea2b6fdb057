using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models{
    public partial class CourierAddress_Search{
         	[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? EntryID_1 { get; set; } 	[Display(Name="CourierStreetFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? CourierStreetFK_1 { get; set; } 	[Display(Name="FlatApt")]
		[MaxLength(500)]
		public  string FlatApt_1 { get; set; } 	[Display(Name="NearbyLandmark")]
		[MaxLength(500)]
		public  string NearbyLandmark_1 { get; set; } 	[Display(Name="Lat")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public  Decimal? Lat_1 { get; set; } 	[Display(Name="Lng")]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public  Decimal? Lng_1 { get; set; }  [Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? EntryID_2 { get; set; } 	[Display(Name="CourierStreetFK")]
		[GenericCompare(CompareToPropertyName = "CourierStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? CourierStreetFK_2 { get; set; } 	[Display(Name="FlatApt")]
		[MaxLength(500)]
		public  string FlatApt_2 { get; set; } 	[Display(Name="NearbyLandmark")]
		[MaxLength(500)]
		public  string NearbyLandmark_2 { get; set; } 	[Display(Name="Lat")]
		[GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public  Decimal? Lat_2 { get; set; } 	[Display(Name="Lng")]
		[GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public  Decimal? Lng_2 { get; set; } 
        #if REPEAT // built in CourierAddress.cs
        public string SysDataSP { private get; set; } = "SystemDataSP_CONVERT";
        public string Search(){
            string q = @"EXEC " + SysDataSP + @" @userID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionID ="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));
                q+= (this.EntryID_1 == null ? "" : ", @EntryID_1 ="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))+(this.EntryID_2 == null ? "" : ", @EntryID_2 ="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (this.CourierStreetFK_1 == null ? "" : ", @CourierStreetFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(this.CourierStreetFK_1.ToString(), true)) + (this.CourierStreetFK_2 == null ? "" : ", @CourierStreetFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(this.CourierStreetFK_2.ToString(), true)) + (this.FlatApt_1 == null ? "" : ", @FlatApt_1 =" + ErpWeb.Services.MyCode.Utils.valNull(this.FlatApt_1, false)) + (this.NearbyLandmark_1 == null ? "" : ", @NearbyLandmark_1 =" + ErpWeb.Services.MyCode.Utils.valNull(this.NearbyLandmark_1, false)) + (this.Lat_1 == null ? "" : ", @Lat_1 =" + ErpWeb.Services.MyCode.Utils.valNull(this.Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.Lat_2 == null ? "" : ", @Lat_2 =" + ErpWeb.Services.MyCode.Utils.valNull(this.Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.Lng_1 == null ? "" : ", @Lng_1 =" + ErpWeb.Services.MyCode.Utils.valNull(this.Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.Lng_2 == null ? "" : ", @Lng_2 =" + ErpWeb.Services.MyCode.Utils.valNull(this.Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            return q;
        }
        #endif
    }
}
