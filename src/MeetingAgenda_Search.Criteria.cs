using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class MeetingAgenda_Search()
{
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "MeetingFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? MeetingFK_1 { get; set; }

    [Display(Name = "Agenda")]
    [MaxLength(250)]
    public string Agenda_1 { get; set; }

    [Display(Name = "FollowUpBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FollowUpBy_1 { get; set; }

    [Display(Name = "FollowUpActionRequired")]
    [MaxLength(800)]
    public string FollowUpActionRequired_1 { get; set; }

    [Display(Name = "FollowUpDeadline")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? FollowUpDeadline_1 { get; set; }

    [Display(Name = "FollowUpResult")]
    [MaxLength(800)]
    public string FollowUpResult_1 { get; set; }



    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "MeetingFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(MeetingFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
    public int? MeetingFK_2 { get; set; }

    [Display(Name = "Agenda")]
    [MaxLength(250)]
    public string Agenda_2 { get; set; }

    [Display(Name = "FollowUpBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(FollowUpBy_1), ErrorMessage = "End value must be greater than or equal to start value")]
    public int? FollowUpBy_2 { get; set; }

    [Display(Name = "FollowUpActionRequired")]
    [MaxLength(800)]
    public string FollowUpActionRequired_2 { get; set; }

    [Display(Name = "FollowUpDeadline")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(FollowUpDeadline_1), ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? FollowUpDeadline_2 { get; set; }

    [Display(Name = "FollowUpResult")]
    [MaxLength(800)]
    public string FollowUpResult_2 { get; set; }

    private string SPName = "spM_MeetingAgenda";
    public string SysDataSP
    {
        private get => SPName;
        set => SPName = value;
    }

    #if REPEAT // built in MeetingAgenda_Search.cs
    public string Search()
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}'" +

                $"{(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(!MeetingFK_1.HasValue ? "" : ", @MeetingFK_1 = " + Utils.valNull(MeetingFK_1.ToString(), true))}" +
                $"{(!MeetingFK_2.HasValue ? "" : ", @MeetingFK_2 = " + Utils.valNull(MeetingFK_2.ToString(), true))}" +
                $"{(Agenda_1 == null ? "" : ", @Agenda_1 = " + Utils.valNull(Agenda_1, false))}" +
                $"{(!FollowUpBy_1.HasValue ? "" : ", @FollowUpBy_1 = " + Utils.valNull(FollowUpBy_1.ToString(), true))}" +
                $"{(!FollowUpBy_2.HasValue ? "" : ", @FollowUpBy_2 = " + Utils.valNull(FollowUpBy_2.ToString(), true))}" +
                $"{(FollowUpActionRequired_1 == null ? "" : ", @FollowUpActionRequired_1 = " + Utils.valNull(FollowUpActionRequired_1, false))}" +
                $"{(!FollowUpDeadline_1.HasValue ? "" : ", @FollowUpDeadline_1 = " + Utils.valNull(Utils.ToDateString(FollowUpDeadline_1)))}" +
                $"{(!FollowUpDeadline_2.HasValue ? "" : ", @FollowUpDeadline_2 = " + Utils.valNull(Utils.ToDateString(FollowUpDeadline_2)))}" +
                $"{(FollowUpResult_1 == null ? "" : ", @FollowUpResult_1 = " + Utils.valNull(FollowUpResult_1, false))}" +
                "";
    }
    #endif
}
