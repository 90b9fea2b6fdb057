using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateMaritalProfile_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaritalStatusFK")]
		public int? MaritalStatusFK_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EffectiveDate")]
		public DateTime? EffectiveDate_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
		public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SpouseFK")]
		public int? SpouseFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChangeOfNameFK")]
		public int? ChangeOfNameFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WeddingFK")]
		public int? WeddingFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DivorceFK")]
		public int? DivorceFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "MaritalStatusFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaritalStatusFK")]
		public int? MaritalStatusFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "EffectiveDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EffectiveDate")]
		public DateTime? EffectiveDate_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
		public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SpouseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SpouseFK")]
		public int? SpouseFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ChangeOfNameFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChangeOfNameFK")]
		public int? ChangeOfNameFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WeddingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WeddingFK")]
		public int? WeddingFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DivorceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DivorceFK")]
		public int? DivorceFK_2 { get; set; }

        private string sysDataSP = A.OTWB.B(511151);
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        #if REPEAT // built in NoncorporateMaritalProfile_Search.cs
        public string Search() => A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!NoncorporateFK_1.HasValue ? "" : A.OTWB.B(219484) + Utils.valNull(NoncorporateFK_1.ToString(), true)) + (!NoncorporateFK_2.HasValue ? "" : A.OTWB.B(219529) + Utils.valNull(NoncorporateFK_2.ToString(), true)) + (!MaritalStatusFK_1.HasValue ? "" : A.OTWB.B(490119) + Utils.valNull(MaritalStatusFK_1.ToString(), true)) + (!MaritalStatusFK_2.HasValue ? "" : A.OTWB.B(490166) + Utils.valNull(MaritalStatusFK_2.ToString(), true)) + (!EffectiveDate_1.HasValue ? "" : A.OTWB.B(256615) + Utils.valNull(Utils.ToDateString(EffectiveDate_1))) + (!EffectiveDate_2.HasValue ? "" : A.OTWB.B(256658) + Utils.valNull(Utils.ToDateString(EffectiveDate_2))) + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) + (!SpouseFK_1.HasValue ? "" : A.OTWB.B(511216) + Utils.valNull(SpouseFK_1.ToString(), true)) + (!SpouseFK_2.HasValue ? "" : A.OTWB.B(511249) + Utils.valNull(SpouseFK_2.ToString(), true)) + (!ChangeOfNameFK_1.HasValue ? "" : A.OTWB.B(326408) + Utils.valNull(ChangeOfNameFK_1.ToString(), true)) + (!ChangeOfNameFK_2.HasValue ? "" : A.OTWB.B(326453) + Utils.valNull(ChangeOfNameFK_2.ToString(), true)) + (!WeddingFK_1.HasValue ? "" : A.OTWB.B(380824) + Utils.valNull(WeddingFK_1.ToString(), true)) + (!WeddingFK_2.HasValue ? "" : A.OTWB.B(380859) + Utils.valNull(WeddingFK_2.ToString(), true)) + (!DivorceFK_1.HasValue ? "" : A.OTWB.B(381390) + Utils.valNull(DivorceFK_1.ToString(), true)) + (!DivorceFK_2.HasValue ? "" : A.OTWB.B(381425) + Utils.valNull(DivorceFK_2.ToString(), true));
        #endif
    }
}
