using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class UserDeviceNotice_Search
    {
        #region Model
        public UserDeviceNotice_Search() { }

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sp_data";
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Entry ID")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Entry ID")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "User Device Token")]
        public int? UserDeviceTokenFK_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "User Device Token")]
        public int? UserDeviceTokenFK_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Message To Device")]
        public string MessageToDevice_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Scheduled Delivery Date")]
        public DateTime? ScheduledDeliveryDate_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Scheduled Delivery Date")]
        public DateTime? ScheduledDeliveryDate_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Actual Delivery Date")]
        public DateTime? ActualDeliveryDate_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Actual Delivery Date")]
        public DateTime? ActualDeliveryDate_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Response Date")]
        public DateTime? ResponseDate_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Response Date")]
        public DateTime? ResponseDate_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Response From Device")]
        public string ResponseFromDevice_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Response Count")]
        public int? ResponseCount_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Response Count")]
        public int? ResponseCount_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Mobile App")]
        public int? MobileAppFK_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Mobile App")]
        public int? MobileAppFK_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Sender Device")]
        public int? SenderDeviceFK_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Sender Device")]
        public int? SenderDeviceFK_2 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Sender Notes")]
        public string SenderNotes_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Sender Processed Date")]
        public DateTime? SenderProcessedDate_1 { get; set; }
        #endif

        #if REPEAT // built in UserDeviceNotice_Search.Criteria.cs
        [Display(Name = "Sender Processed Date")]
        public DateTime? SenderProcessedDate_2 { get; set; }
        #endif

        #endregion Model

        //Stored procedure sp_data;

        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + //int
            
                (!UserDeviceTokenFK_1.HasValue ? "" : ", @UserDeviceTokenFK_1 = " + MyCode.Utils.valNull(UserDeviceTokenFK_1.ToString(), true)) + (!UserDeviceTokenFK_2.HasValue ? "" : ", @UserDeviceTokenFK_2 = " + MyCode.Utils.valNull(UserDeviceTokenFK_2.ToString(), true)) + //int
            
                (MessageToDevice_1 == null ? "" : ", @MessageToDevice_1 = " + MyCode.Utils.valNull(MessageToDevice_1, false)) + //string
            
                (!ScheduledDeliveryDate_1.HasValue ? "" : ", @ScheduledDeliveryDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ScheduledDeliveryDate_1))) + (!ScheduledDeliveryDate_2.HasValue ? "" : ", @ScheduledDeliveryDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ScheduledDeliveryDate_2))) + //datetime
            
                (!ActualDeliveryDate_1.HasValue ? "" : ", @ActualDeliveryDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ActualDeliveryDate_1))) + (!ActualDeliveryDate_2.HasValue ? "" : ", @ActualDeliveryDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ActualDeliveryDate_2))) + //datetime
            
                (!ResponseDate_1.HasValue ? "" : ", @ResponseDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ResponseDate_1))) + (!ResponseDate_2.HasValue ? "" : ", @ResponseDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)ResponseDate_2))) + //datetime
            
                (ResponseFromDevice_1 == null ? "" : ", @ResponseFromDevice_1 = " + MyCode.Utils.valNull(ResponseFromDevice_1, false)) + //string
            
                (!ResponseCount_1.HasValue ? "" : ", @ResponseCount_1 = " + MyCode.Utils.valNull(ResponseCount_1.ToString(), true)) + (!ResponseCount_2.HasValue ? "" : ", @ResponseCount_2 = " + MyCode.Utils.valNull(ResponseCount_2.ToString(), true)) + //int
            
                (!MobileAppFK_1.HasValue ? "" : ", @MobileAppFK_1 = " + MyCode.Utils.valNull(MobileAppFK_1.ToString(), true)) + (!MobileAppFK_2.HasValue ? "" : ", @MobileAppFK_2 = " + MyCode.Utils.valNull(MobileAppFK_2.ToString(), true)) + //int
            
                (!SenderDeviceFK_1.HasValue ? "" : ", @SenderDeviceFK_1 = " + MyCode.Utils.valNull(SenderDeviceFK_1.ToString(), true)) + (!SenderDeviceFK_2.HasValue ? "" : ", @SenderDeviceFK_2 = " + MyCode.Utils.valNull(SenderDeviceFK_2.ToString(), true)) + //int
            
                (SenderNotes_1 == null ? "" : ", @SenderNotes_1 = " + MyCode.Utils.valNull(SenderNotes_1, false)) + //string
            
                (!SenderProcessedDate_1.HasValue ? "" : ", @SenderProcessedDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)SenderProcessedDate_1))) + (!SenderProcessedDate_2.HasValue ? "" : ", @SenderProcessedDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString((DateTime)SenderProcessedDate_2))); //datetime
        }
        
    }
}
