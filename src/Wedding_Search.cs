using System;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class Wedding_Search
    {
        //START_MAIN_MODEL

        private string SysDataSP_field = "sp_MarriageEntries_slct"; public string SysDataSP { private get { return SysDataSP_field; } set { SysDataSP_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? EntryID_1_field; [Display(Name = "EntryID")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? EntryID_1 { get { return EntryID_1_field; } set { EntryID_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Registry_1_field; [Display(Name = "Registry")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? Registry_1 { get { return Registry_1_field; } set { Registry_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Bride_1_field; [Display(Name = "Bride")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? Bride_1 { get { return Bride_1_field; } set { Bride_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Groom_1_field; [Display(Name = "Groom")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? Groom_1 { get { return Groom_1_field; } set { Groom_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? WeddingDate_1_field; [Display(Name = "WeddingDate")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:" + "dd" + "-" + "MMM" + "-" + "yyyy" + "}", ApplyFormatInEditMode = true)] public DateTime? WeddingDate_1 { get { return WeddingDate_1_field; } set { WeddingDate_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Officiating_1_field; [Display(Name = "Officiating")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? Officiating_1 { get { return Officiating_1_field; } set { Officiating_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string Notes_1_field; [Display(Name = "Notes")] [MaxLength(250)] public string Notes_1 { get { return Notes_1_field; } set { Notes_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? BillDetailsFK_1_field; [Display(Name = "BillDetailsFK")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? BillDetailsFK_1 { get { return BillDetailsFK_1_field; } set { BillDetailsFK_1_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Applicant_1_field; [Display(Name = "Applicant")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] public int? Applicant_1 { get { return Applicant_1_field; } set { Applicant_1_field = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? EntryID_2_field; [Display(Name = "EntryID")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? EntryID_2 { get { return EntryID_2_field; } set { EntryID_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Registry_2_field; [Display(Name = "Registry")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "Registry_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Registry_2 { get { return Registry_2_field; } set { Registry_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Bride_2_field; [Display(Name = "Bride")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "Bride_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Bride_2 { get { return Bride_2_field; } set { Bride_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Groom_2_field; [Display(Name = "Groom")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "Groom_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Groom_2 { get { return Groom_2_field; } set { Groom_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? WeddingDate_2_field; [Display(Name = "WeddingDate")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:" + "dd" + "-" + "MMM" + "-" + "yyyy" + "}", ApplyFormatInEditMode = true)] [GenericCompare(CompareToPropertyName = "WeddingDate_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public DateTime? WeddingDate_2 { get { return WeddingDate_2_field; } set { WeddingDate_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Officiating_2_field; [Display(Name = "Officiating")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "Officiating_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Officiating_2 { get { return Officiating_2_field; } set { Officiating_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string Notes_2_field; [Display(Name = "Notes")] [MaxLength(250)] public string Notes_2 { get { return Notes_2_field; } set { Notes_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? BillDetailsFK_2_field; [Display(Name = "BillDetailsFK")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? BillDetailsFK_2 { get { return BillDetailsFK_2_field; } set { BillDetailsFK_2_field = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? Applicant_2_field; [Display(Name = "Applicant")] [RegularExpression(@"^\d+$", ErrorMessage = "Please" + " enter only numbers")] [GenericCompare(CompareToPropertyName = "Applicant_1", ErrorMessage = "End" + " value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Applicant_2 { get { return Applicant_2_field; } set { Applicant_2_field = value; } }

        //END_MAIN_MODEL




        //START_PARAM_WRAP
        #if REPEAT // built in Wedding.cs
        public string Search()
        {
            return ("exec dbo." + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, Common.Type_Decimal) + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Common.Type_Decimal) + (!(EntryID_1 == null) ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (!(EntryID_2 == null) ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (!(Registry_1 == null) ? ", @Registry_1 = " + Utils.valNull(Registry_1.ToString(), true) : "") + (!(Registry_2 == null) ? ", @Registry_2 = " + Utils.valNull(Registry_2.ToString(), true) : "") + (!(Bride_1 == null) ? ", @Bride_1 = " + Utils.valNull(Bride_1.ToString(), true) : "") + (!(Bride_2 == null) ? ", @Bride_2 = " + Utils.valNull(Bride_2.ToString(), true) : "") + (!(Groom_1 == null) ? ", @Groom_1 = " + Utils.valNull(Groom_1.ToString(), true) : "") + (!(Groom_2 == null) ? ", @Groom_2 = " + Utils.valNull(Groom_2.ToString(), true) : "") + (!(WeddingDate_1 == null) ? ", @WeddingDate_1 = " + Utils.valNull(Utils.ToDateString(WeddingDate_1)) : "") + (!(WeddingDate_2 == null) ? ", @WeddingDate_2 = " + Utils.valNull(Utils.ToDateString(WeddingDate_2)) : "") + (!(Officiating_1 == null) ? ", @Officiating_1 = " + Utils.valNull(Officiating_1.ToString(), true) : "") + (!(Officiating_2 == null) ? ", @Officiating_2 = " + Utils.valNull(Officiating_2.ToString(), true) : "") + (!(Notes_1 == null) ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "") + (!(BillDetailsFK_1 == null) ? ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") + (!(BillDetailsFK_2 == null) ? ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") + (!(Applicant_1 == null) ? ", @Applicant_1 = " + Utils.valNull(Applicant_1.ToString(), true) : "") + (!(Applicant_2 == null) ? ", @Applicant_2 = " + Utils.valNull(Applicant_2.ToString(), true) : ""));
        }
        #endif
        //END_PARAM_WRAP
    }
}
