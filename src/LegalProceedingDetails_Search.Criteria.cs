using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LegalProceedingDetails_Search
    {
        public string SysDataSP { private get; set; } = "spCasesLegalProceedingDetails_All";

        #if REPEAT // built in LegalProceedingDetails_Search.cs
        public string Search()
        {
            return $"execute {SysDataSP} '{Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'" +
            $"{(!EntryID_1.HasValue ? "" : ",EntryID=" + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))}" +
            $"{(!EntryID_2.HasValue ? "" : ",EntryID>=" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))}" +
            $"{(!LegalProceedingFK_1.HasValue ? "" : ",LegalProceedingFK=" + Services.MyCode.Utils.valNull(LegalProceedingFK_1.ToString(), true))}" +
            $"{(!LegalProceedingFK_2.HasValue ? "" : ",LegalProceedingFK>=" + Services.MyCode.Utils.valNull(LegalProceedingFK_2.ToString(), true))}" +
            $"{(!HearingDate_1.HasValue ? "" : ",HearingDate>=" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(HearingDate_1)))}" +
            $"{(!HearingDate_2.HasValue ? "" : ",HearingDate<=" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(HearingDate_2)))}" +
            $"{(!NextAdjournedDate_1.HasValue ? "" : ",NextAdjournedDate>=" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(NextAdjournedDate_1)))}" +
            $"{(!NextAdjournedDate_2.HasValue ? "" : ",NextAdjournedDate<=" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(NextAdjournedDate_2)))}" +
            $"{(!IsConcluded_1.HasValue ? "" : ",IsConcluded=" + Services.MyCode.Utils.valNull(IsConcluded_1.ToString(), true))}" +
            ""
            ;
        }
        #endif

        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        #endif

        /// <summary>
        /// LegalProceedingFK
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LegalProceedingFK")]
        public int? LegalProceedingFK_1 { get; set; }
        #endif

        /// <summary>
        /// HearingDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "HearingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HearingDate_1 { get; set; }
        #endif

        /// <summary>
        /// NextAdjournedDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "NextAdjournedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextAdjournedDate_1 { get; set; }
        #endif

        /// <summary>
        /// IsConcluded
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "IsConcluded")]
        public bool? IsConcluded_1 { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }
        #endif

        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        #endif

        /// <summary>
        /// LegalProceedingFK
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LegalProceedingFK")]
        [GenericCompare(CompareToPropertyName = "LegalProceedingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? LegalProceedingFK_2 { get; set; }
        #endif

        /// <summary>
        /// HearingDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [GenericCompare(CompareToPropertyName = "HearingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "HearingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HearingDate_2 { get; set; }
        #endif

        /// <summary>
        /// NextAdjournedDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [GenericCompare(CompareToPropertyName = "NextAdjournedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NextAdjournedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextAdjournedDate_2 { get; set; }
        #endif

        /// <summary>
        /// IsConcluded
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "IsConcluded")]
        public bool? IsConcluded_2 { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }
        #endif
    }
}
