using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  // SEARCH ENTITY
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class VesselFlag_Search
  {
    public VesselFlag_Search() {}

    [Display(Name="EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [Display(Name="EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    [Display(Name="VesselFK")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? VesselFK_1 { get; set; }
    [GenericCompare(CompareToPropertyName="VesselFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [Display(Name="VesselFK")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? VesselFK_2 { get; set; }

    [Display(Name="FlagFK")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? FlagFK_1 { get; set; }
    [GenericCompare(CompareToPropertyName="FlagFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [Display(Name="FlagFK")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? FlagFK_2 { get; set; }

    [Display(Name="DateStarted")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_1 { get; set; }
    [GenericCompare(CompareToPropertyName="DateStarted_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [Display(Name="DateStarted")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_2 { get; set; }

    [Display(Name="DateStopped")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStopped_1 { get; set; }
    [GenericCompare(CompareToPropertyName="DateStopped_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    [Display(Name="DateStopped")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStopped_2 { get; set; }


    #if REPEAT // built in VesselFlag.cs
    string _SysDataSP = @"spVesselFlag_SysData";
    #endif
    public string SysDataSP
    {
      set
      {
        _SysDataSP = value;
      }
      private get
      {
        return _SysDataSP;
      }
    }

    // FUNCTIONS

    #if REPEAT // built in VesselFlag.cs
    public string Search() {
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
        ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
        (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
        (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
        (!VesselFK_1.HasValue ? "" : ", @VesselFK_1 = " + Utils.valNull(VesselFK_1.ToString(), true)) +
        (!VesselFK_2.HasValue ? "" : ", @VesselFK_2 = " + Utils.valNull(VesselFK_2.ToString(), true)) +
        (!FlagFK_1.HasValue ? "" : ", @FlagFK_1 = " + Utils.valNull(FlagFK_1.ToString(), true)) +
        (!FlagFK_2.HasValue ? "" : ", @FlagFK_2 = " + Utils.valNull(FlagFK_2.ToString(), true)) +
        (!DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
        (!DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
        (!DateStopped_1.HasValue ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
        (!DateStopped_2.HasValue ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
        "";
    }
    #endif
  } //EOF 
} //MyNamspace
