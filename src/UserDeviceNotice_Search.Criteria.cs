#region Using Directives

using ErpWeb.Services.MyCode;


using System.Diagnostics.CodeAnalysis;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;

#endregion

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UserDeviceNotice_Search 
    {
	
	#region Properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "UserDeviceTokenFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
        public int? UserDeviceTokenFK_1 { get; set; }

        [Display(Name = "MessageToDevice")]
        [MaxLength(500)]
        public string MessageToDevice_1 { get; set; } 

        [Display(Name = "ScheduledDeliveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? ScheduledDeliveryDate_1 { get; set; } 

        [Display(Name = "ActualDeliveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? ActualDeliveryDate_1 { get; set; } 

        [Display(Name = "ResponseDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? ResponseDate_1 { get; set; } 

        [Display(Name = "ResponseFromDevice")]
        [MaxLength(500)]
        public string ResponseFromDevice_1 { get; set; } 

        [Display(Name = "ResponseCount")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
        public int? ResponseCount_1 { get; set; }

        [Display(Name = "MobileAppFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
        public int? MobileAppFK_1 { get; set; }

        [Display(Name = "SenderDeviceFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
        public int? SenderDeviceFK_1 { get; set; }

        [Display(Name = "SenderNotes")]
        [MaxLength(250)]
        public string SenderNotes_1 { get; set; } 

        [Display(Name = "SenderProcessedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? SenderProcessedDate_1 { get; set; } 

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "UserDeviceTokenFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "UserDeviceTokenFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UserDeviceTokenFK_2 { get; set; }

        [Display(Name = "MessageToDevice")]
        [MaxLength(500)]
        public string MessageToDevice_2 { get; set; } 

        [Display(Name = "ScheduledDeliveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "ScheduledDeliveryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ScheduledDeliveryDate_2 { get; set; } 

        [Display(Name = "ActualDeliveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "ActualDeliveryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualDeliveryDate_2 { get; set; } 

        [Display(Name = "ResponseDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "ResponseDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ResponseDate_2 { get; set; } 

        [Display(Name = "ResponseFromDevice")]
        [MaxLength(500)]
        public string ResponseFromDevice_2 { get; set; } 

        [Display(Name = "ResponseCount")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ResponseCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ResponseCount_2 { get; set; }

        [Display(Name = "MobileAppFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "MobileAppFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MobileAppFK_2 { get; set; }

        [Display(Name = "SenderDeviceFK")]
        [RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "SenderDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderDeviceFK_2 { get; set; }

        [Display(Name = "SenderNotes")]
        [MaxLength(250)]
        public string SenderNotes_2 { get; set; } 

        [Display(Name = "SenderProcessedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "SenderProcessedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? SenderProcessedDate_2 { get; set; } 
	
	#endregion

        public String SysDataSP { private get; set; } = ConfigurationManager.AppSettings["ADO.SystemDataSource"].ToString();

        #if REPEAT // built in UserDeviceNotice_Search.cs
        public string Search()
        {

            return " select distinct top (" + SysDataSP + ") * from " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ".UserDeviceNotice where 1 = 1 " + MyCode.Utils.GetSessionValue(Sessions.SessionID) +                (EntryID_1.HasValue ? " and EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") +                (EntryID_2.HasValue ? " and EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") +                (UserDeviceTokenFK_1.HasValue ? " and UserDeviceTokenFK >= " + MyCode.Utils.valNull(UserDeviceTokenFK_1.ToString(),true) : "") +                (UserDeviceTokenFK_2.HasValue ? " and UserDeviceTokenFK <= " + MyCode.Utils.valNull(UserDeviceTokenFK_2.ToString(),true) : "") +                (MessageToDevice_1 != null ? " and MessageToDevice like " + MyCode.Utils.valNull(MessageToDevice_1,false) : "") +                (ScheduledDeliveryDate_1.HasValue ? " and ScheduledDeliveryDate >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ScheduledDeliveryDate_1)) : "") +                (ScheduledDeliveryDate_2.HasValue ? " and ScheduledDeliveryDate <= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(ScheduledDeliveryDate_2)) : "") +                (ActualDeliveryDate_1.HasValue ? " and ActualDeliveryDate >= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDeliveryDate_1)) : "") +                (ActualDeliveryDate_2.HasValue ? " and ActualDeliveryDate <= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualDeliveryDate_2)) : "") +                (ResponseDate_1.HasValue ? " and ResponseDate >= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_1)) : "") +                (ResponseDate_2.HasValue ? " and ResponseDate <= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_2)) : "") +                (ResponseFromDevice_1 != null ? " and ResponseFromDevice like " + MyCode.Utils.valNull(ResponseFromDevice_1,false) : "") +                (ResponseCount_1.HasValue ? " and ResponseCount >= " + MyCode.Utils.valNull(ResponseCount_1.ToString(),true) : "") +                (ResponseCount_2.HasValue ? " and ResponseCount <= " + MyCode.Utils.valNull(ResponseCount_2.ToString(),true) : "") +                (MobileAppFK_1.HasValue ? " and MobileAppFK >= " + MyCode.Utils.valNull(MobileAppFK_1.ToString(),true) : "") +                (MobileAppFK_2.HasValue ? " and MobileAppFK <= " + MyCode.Utils.valNull(MobileAppFK_2.ToString(),true) : "") +                (SenderDeviceFK_1.HasValue ? " and SenderDeviceFK >= " + MyCode.Utils.valNull(SenderDeviceFK_1.ToString(),true) : "") +                (SenderDeviceFK_2.HasValue ? " and SenderDeviceFK <= " + MyCode.Utils.valNull(SenderDeviceFK_2.ToString(),true) : "") +                (SenderNotes_1 != null ? " and SenderNotes like " + MyCode.Utils.valNull(SenderNotes_1,false) : "") +                (SenderProcessedDate_1.HasValue ? " and SenderProcessedDate >= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(SenderProcessedDate_1)) : "") +                (SenderProcessedDate_2.HasValue ? " and SenderProcessedDate <= "+ MyCode.Utils.valNull(MyCode.Utils.ToDateString(SenderProcessedDate_2)) : "") 
                ;

        }
        #endif
    }
}
