using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MeetingParticipant_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MeetingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeetingFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParticipantFK")]
        public int? ParticipantFK_1 { get; set; }

        [Display(Name = "EmployerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DesignationFK")]
        public int? DesignationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PriorConfirmationHours")]
        public byte? PriorConfirmationHours_1 { get; set; }

        [Display(Name = "Confirmation")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime? Confirmation_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceptionistFK")]
        public int? ReceptionistFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ArrivalTime")]
        public System.DateTime? ArrivalTime_1 { get; set; }

        [Display(Name = "TagId")]
        [MaxLength(20)]
        public string TagId_1 { get; set; }

        [Display(Name = "ExitTime")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? ExitTime_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MeetingFK")]
        public int? MeetingFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParticipantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParticipantFK")]
        public int? ParticipantFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EmployerFK")]
        public int? EmployerFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DesignationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DesignationFK")]
        public int? DesignationFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PriorConfirmationHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PriorConfirmationHours")]
        public byte? PriorConfirmationHours_2 { get; set; }

        [Display(Name = "Confirmation")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "Confirmation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? Confirmation_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceptionistFK")]
        [GenericCompare(CompareToPropertyName = "ReceptionistFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReceptionistFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ArrivalTime")]
        [GenericCompare(CompareToPropertyName = "ArrivalTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? ArrivalTime_2 { get; set; }

        [MaxLength(20)]
        [Display(Name = "TagId")]
        public string TagId_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExitTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExitTime")]
        public System.DateTime? ExitTime_2 { get; set; }

        string siteItemSP = "Spt_MeetingParticipant_Search";
        public string SysDataSP
        {
            private get { return siteItemSP; }
            set { siteItemSP = value; }
        }

        #if REPEAT // built in MeetingParticipant_Search.cs
        public string Search()
        {
            string s = " Exec " + SysDataSP + " @intUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "");
            s += " ,@intSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""));
            s += (EntryID_1.HasValue ? " ,@intEntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
           + (EntryID_2.HasValue ? " ,@intEntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "");
            s += (MeetingFK_1 != null ? " ,@intMeetingFK_1=" + MyCode.Utils.valNull(MeetingFK_1.ToString(), true) : "")
                + (MeetingFK_2.HasValue ? " ,@intMeetingFK_2=" + MyCode.Utils.valNull(MeetingFK_2.ToString(), true) : "");
            s += (ParticipantFK_1.HasValue ? " ,@intParticipantFK_1=" + MyCode.Utils.valNull(ParticipantFK_1.ToString(), true) : "")
                + (ParticipantFK_2.HasValue ? " ,@intParticipantFK_2=" + MyCode.Utils.valNull(ParticipantFK_2.ToString(), true) : "");
            s += (EmployerFK_1.HasValue ? " ,@intEmployerFK_1=" + MyCode.Utils.valNull(EmployerFK_1.ToString(), true) : "")
                + (EmployerFK_2.HasValue ? " ,@intEmployerFK_2=" + MyCode.Utils.valNull(EmployerFK_2.ToString(), true) : "");
            s += (DesignationFK_1.HasValue ? " ,@intDesignationFK_1=" + MyCode.Utils.valNull(DesignationFK_1.ToString(), true) : "")
                + (DesignationFK_2.HasValue ? " ,@intDesignationFK_2=" + MyCode.Utils.valNull(DesignationFK_2.ToString(), true) : "");
            s += (PriorConfirmationHours_1.HasValue ? " ,@tntPriorConfirmationHours_1=" + MyCode.Utils.valNull(PriorConfirmationHours_1.ToString(), true) : "")
                + (PriorConfirmationHours_2.HasValue ? " ,@tntPriorConfirmationHours_2=" + MyCode.Utils.valNull(PriorConfirmationHours_2.ToString(), true) : "");
            s += (Confirmation_1.HasValue ? " ,@dtmConfirmation_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Confirmation_1)) : "")
                + (Confirmation_2.HasValue ? " ,@dtmConfirmation_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Confirmation_2)) : "");
            s += (ReceptionistFK_1.HasValue ? " ,@intReceptionistFK_1=" + MyCode.Utils.valNull(ReceptionistFK_1.ToString(), true) : "")
                + (ReceptionistFK_2.HasValue ? " ,@intReceptionistFK_2=" + MyCode.Utils.valNull(ReceptionistFK_2.ToString(), true) : "");
            s += (ArrivalTime_1.HasValue ? " ,@dtmArrivalTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ArrivalTime_1)) : "")
                + (ArrivalTime_2.HasValue ? " ,@dtmArrivalTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ArrivalTime_2)) : "");
            s += TagId_1 != null ? " ,@strTagId_1=" + MyCode.Utils.valNull(TagId_1, false) : "";
            s += (ExitTime_1.HasValue ? " ,@dtmExitTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_1)) : "")
                + (ExitTime_2.HasValue ? " ,@dtmExitTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_2)) : "");
            return s;
        }
        #endif
    }
}
