/*
 * Holds the criteria of an expertise search form as pairs of start and end fields, validates them
 * with data annotations, and turns them into one stored-procedure call string. Model binding fills
 * the _1 and _2 properties. The validation attributes reject non-numeric input, overlong text and
 * end values below their start. Search then combines session values with the filled properties to
 * produce the command text. SysDataSP is kept out of binding and is read only inside Search, so
 * the procedure name comes from its initializer unless code sets it.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP means a posted form field of that name cannot replace the procedure name
    /// during MVC model binding.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Expertise_Search {

        /// <summary>
        /// Each _1 property is the start of a range, or the single value for a text field. The
        /// regex accepts digits only.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name = "ExpertiseAreaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpertiseAreaFK_1 { get; set; }

        /// <summary>
        /// Text criteria have no range rule. Only their length is capped: 150 characters here and
        /// 500 for Notes.
        /// </summary>
        [Display(Name = "ExpertiseType")]
        [MaxLength(150)]
        public string ExpertiseType_1 { get; set; }

        [Display(Name = "ExpertiseLevelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpertiseLevelFK_1 { get; set; }

        /// <summary>
        /// Because this pair is byte?, it can only hold 0 to 255.
        /// </summary>
        [Display(Name = "EquivalentYears")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? EquivalentYears_1 { get; set; }

        [Display(Name = "Certification")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Certification_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each numeric _2 property is the end of a range. GenericCompare ties it to its _1 partner
        /// with GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 3 reports the shown error
        /// message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "ExpertiseAreaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpertiseAreaFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpertiseAreaFK_2 { get; set; }

        [Display(Name = "ExpertiseType")]
        [MaxLength(150)]
        public string ExpertiseType_2 { get; set; }

        [Display(Name = "ExpertiseLevelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpertiseLevelFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpertiseLevelFK_2 { get; set; }

        [Display(Name = "EquivalentYears")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EquivalentYears_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? EquivalentYears_2 { get; set; }

        [Display(Name = "Certification")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Certification_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Certification_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The setter is public but the getter is private, so only Search can read the name.
        /// </summary>
        public string SysDataSP { private get; set; } = "SystemEntry.prcSearchPro_Expertise";

        /// <summary>
        /// Returns T-SQL text and runs nothing itself.
        /// </summary>
        public string Search() {
            // The user and session ids always come first, with "null" passed to GetSessionValue as
            // the fallback value. Each criterion is appended as ", @Name = value" only when it is
            // set, so an unset field sends no parameter at all. Numbers go through valNull with
            // true and text with false. A text field holding an empty string rather than null
            // still adds its parameter. For example, with EntryID_1 = 5 and nothing else set, the
            // string ends with ", @EntryID1 = " followed by the result of valNull("5", true).
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + " , @LicEntryID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1.HasValue ? (", @EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (!EntryID_2.HasValue ? "" : (", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)))
                + (!NoncorporateFK_1.HasValue ? "" : (", @NoncorporateFK1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)))
                + (!NoncorporateFK_2.HasValue ? "" : (", @NoncorporateFK2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)))
                + (!ExpertiseAreaFK_1.HasValue ? "" : (", @ExpertiseAreaFK1 = " + Utils.valNull(ExpertiseAreaFK_1.ToString(), true)))
                + (!ExpertiseAreaFK_2.HasValue ? "" : (", @ExpertiseAreaFK2 = " + Utils.valNull(ExpertiseAreaFK_2.ToString(), true)))
                + (ExpertiseType_1 == null ? "" : (", @ExpertiseType1 = " + Utils.valNull(ExpertiseType_1, false)))
                + (!ExpertiseLevelFK_1.HasValue ? "" : (", @ExpertiseLevelFK1 = " + Utils.valNull(ExpertiseLevelFK_1.ToString(), true)))
                + (!ExpertiseLevelFK_2.HasValue ? "" : (", @ExpertiseLevelFK2 = " + Utils.valNull(ExpertiseLevelFK_2.ToString(), true)))
                + (!EquivalentYears_1.HasValue ? "" : (", @EquivalentYears1 = " + Utils.valNull(EquivalentYears_1.ToString(), true)))
                + (!EquivalentYears_2.HasValue ? "" : (", @EquivalentYears2 = " + Utils.valNull(EquivalentYears_2.ToString(), true)))
                + (!Certification_1.HasValue ? "" : (", @Certification1 = " + Utils.valNull(Certification_1.ToString(), true)))
                + (!Certification_2.HasValue ? "" : (", @Certification2 = " + Utils.valNull(Certification_2.ToString(), true)))
                + (Notes_1 == null ? "" : (", @Notes1 = " + Utils.valNull(Notes_1, false)))
            ;
        }
    }
}
