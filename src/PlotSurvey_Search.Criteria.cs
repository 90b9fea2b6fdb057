using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotSurvey_Search
    {

        public PlotSurvey_Search()
		{

		}


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?	EntryID_1 {get; set;}
        #endif


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="PlotFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?	PlotFK_1 {get; set;}
        #endif


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="SurveyDate")]
        [DataType(DataType.Date)]        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?	SurveyDate_1 {get; set;}
        #endif


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="LandSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?	LandSize_1 {get; set;}
        #endif


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="LandSizeUnitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?	LandSizeUnitFK_1 {get; set;}
        #endif


        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="IsGPSComplete")]
        public bool?	IsGPSComplete_1 {get; set;}
        #endif

        #if REPEAT // built in PlotSurvey_Search.cs
        [GenericCompare(CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?	EntryID_2 {get; set;}
        #endif

        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="PlotFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "PlotFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?	PlotFK_2 {get; set;}
        #endif

        [Display(Name="SurveyDate")]
        [DataType(DataType.Date)]        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "SurveyDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime?	SurveyDate_2 {get; set;}

        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="LandSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "LandSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?	LandSize_2 {get; set;}
        #endif

        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="LandSizeUnitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "LandSizeUnitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?	LandSizeUnitFK_2 {get; set;}
        #endif

        #if REPEAT // built in PlotSurvey_Search.cs
        [Display(Name="IsGPSComplete")]
        public bool?	IsGPSComplete_2 {get; set;}
        #endif



        private string	_sysDataSP = "Service_Common.Service_PlotSurvey_D";

        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }



        #if REPEAT // built in PlotSurvey_Search.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @Action='SEARCH'" + 
                    ",@UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ",@UserSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
                    (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                    (!PlotFK_1.HasValue ? "" : ",@PlotFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_1.ToString(), true)) + 
                    (!PlotFK_2.HasValue ? "" : ",@PlotFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_2.ToString(), true)) + 
                    (!SurveyDate_1.HasValue ? "" : ",@SurveyDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SurveyDate_1))) + 
                    (!SurveyDate_2.HasValue ? "" : ",@SurveyDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SurveyDate_2))) + 
                    (!LandSize_1.HasValue ? "" : ",@LandSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(LandSize_1.ToString(), true)) + 
                    (!LandSize_2.HasValue ? "" : ",@LandSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(LandSize_2.ToString(), true)) + 
                    (!LandSizeUnitFK_1.HasValue ? "" : ",@LandSizeUnitFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LandSizeUnitFK_1.ToString(), true)) + 
                    (!LandSizeUnitFK_2.HasValue ? "" : ",@LandSizeUnitFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LandSizeUnitFK_2.ToString(), true)) + 
                    (!IsGPSComplete_1.HasValue ? "" : ",@IsGPSComplete_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsGPSComplete_1.ToString(), true));
        }
        #endif




    }


}
