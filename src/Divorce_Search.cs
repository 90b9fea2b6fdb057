/*
 * Holds optional lower and upper bounds for the columns of a divorce record and turns them into a
 * text string through Search. Properties ending in _1 are lower bounds, and the matching _2
 * properties are upper bounds. Each _2 bound is declared with GenericCompare against its _1
 * partner using GreaterThanOrEqual. Search joins a prefix, the session's user and session ids, and
 * one " and t.Column" clause for each bound that has a value. Bounds left null add nothing, so an
 * empty form yields only the prefix and ids.
 */
using System;
using System.ComponentModel.DataAnnotations;



using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;



namespace ErpWeb.Services.Models

{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Divorce_Search
    {
        /// <summary>
        /// Lower bound for t.EntryID. The digits-only pattern is checked against the number's text,
        /// so a negative value fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Lower bound for t.Wife, which Search compares with &gt;=.
        /// </summary>
        [Display(Name = "Wife")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Wife_1 { get; set; }

        /// <summary>
        /// Lower bound for t.Husband.
        /// </summary>
        [Display(Name = "Husband")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Husband_1 { get; set; }

        /// <summary>
        /// Lower bound for t.WeddingFK.
        /// </summary>
        [Display(Name = "WeddingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WeddingFK_1 { get; set; }

        /// <summary>
        /// Lower bound for t.LegalProceedingFK.
        /// </summary>
        [Display(Name = "LegalProceedingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LegalProceedingFK_1 { get; set; }

        /// <summary>
        /// Lower bound for t.DivorceDate. With ApplyFormatInEditMode, edit fields also show the
        /// dd-MMM-yyyy form.
        /// </summary>
        [Display(Name = "DivorceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DivorceDate_1 { get; set; }

        /// <summary>
        /// Only text bound, and only a lower one: Search emits " and t.Notes &gt;=" with this
        /// value, so the comparison is on strings. An empty string is not null, so it still adds
        /// the clause.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Lower bound for t.BillDetailsFK.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Lower bound for t.Applicant.
        /// </summary>
        [Display(Name = "Applicant")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Applicant_1 { get; set; }

        //--------------------------------

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Upper bound for t.Wife, declared to compare greater than or equal to Wife_1.
        /// </summary>
        [Display(Name = "Wife")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="Wife_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? Wife_2 { get; set; }

        /// <summary>
        /// Upper bound for t.Husband, declared to compare greater than or equal to Husband_1.
        /// </summary>
        [Display(Name = "Husband")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="Husband_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? Husband_2 { get; set; }

        /// <summary>
        /// Upper bound for t.WeddingFK, paired with WeddingFK_1.
        /// </summary>
        [Display(Name = "WeddingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="WeddingFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? WeddingFK_2 { get; set; }

        /// <summary>
        /// Upper bound for t.LegalProceedingFK, paired with LegalProceedingFK_1.
        /// </summary>
        [Display(Name = "LegalProceedingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="LegalProceedingFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? LegalProceedingFK_2 { get; set; }

        /// <summary>
        /// Upper bound for t.DivorceDate. Search sends it through Utils.ToDateString before
        /// Utils.valNull, as it does the lower bound.
        /// </summary>
        [Display(Name = "DivorceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="DivorceDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DivorceDate_2 { get; set; }

        /// <summary>
        /// Search never reads this value. Only Notes_1 produces a clause.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Upper bound for t.BillDetailsFK, paired with BillDetailsFK_1.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="BillDetailsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// Upper bound for t.Applicant, paired with Applicant_1.
        /// </summary>
        [Display(Name = "Applicant")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="Applicant_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? Applicant_2 { get; set; }

        /// <summary>
        /// The class-level Bind attribute excludes this property from MVC model binding, so request
        /// data cannot set it. The getter is private, so only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "RunQueryRet_";

        /// <summary>
        /// Both bounds are inclusive: &gt;= for _1 and &lt;= for _2. Clauses are appended in
        /// property order.
        /// </summary>
        public string Search()
        {
            // Trace with the default prefix, user id "7" and EntryID_1 = 5. The result starts with
            // "RunQueryRet__7_", with a doubled underscore because the prefix ends in "_". After
            // the session id comes " and t.EntryID >= " followed by what Utils.valNull returns for
            // "5" and true.
            return SysDataSP + "_" +
                  Utils.GetSessionValue(Sessions.UserEntryID, "0") + "_" + Utils.GetSessionValue(Sessions.SessionID, "0")
                  + (!EntryID_1.HasValue ? "" : " and t.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                  + (!EntryID_2.HasValue ? "" : " and t.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                  + (!Wife_1.HasValue ? "" : " and t.Wife >= " + Utils.valNull(Wife_1.ToString(), true))
                  + (!Wife_2.HasValue ? "" : " and t.Wife <= " + Utils.valNull(Wife_2.ToString(), true))
                  + (!Husband_1.HasValue ? "" : " and t.Husband >= " + Utils.valNull(Husband_1.ToString(), true))
                  + (!Husband_2.HasValue ? "" : " and t.Husband <= " + Utils.valNull(Husband_2.ToString(), true))
                  + (!WeddingFK_1.HasValue ? "" : " and t.WeddingFK >= " + Utils.valNull(WeddingFK_1.ToString(), true))
                  + (!WeddingFK_2.HasValue ? "" : " and t.WeddingFK <= " + Utils.valNull(WeddingFK_2.ToString(), true))
                  + (!LegalProceedingFK_1.HasValue ? "" : " and t.LegalProceedingFK >= " + Utils.valNull(LegalProceedingFK_1.ToString(), true))
                  + (!LegalProceedingFK_2.HasValue ? "" : " and t.LegalProceedingFK <= " + Utils.valNull(LegalProceedingFK_2.ToString(), true))
                  + (!DivorceDate_1.HasValue ? "" : " and t.DivorceDate >= " + Utils.valNull(Utils.ToDateString(DivorceDate_1)))
                  + (!DivorceDate_2.HasValue ? "" : " and t.DivorceDate <= " + Utils.valNull(Utils.ToDateString(DivorceDate_2)))
                  + (Notes_1 == null ? "" : " and t.Notes >= " + Utils.valNull(Notes_1, false))
                  + (!BillDetailsFK_1.HasValue ? "" : " and t.BillDetailsFK >= " + Utils.valNull(BillDetailsFK_1.ToString(), true))
                  + (!BillDetailsFK_2.HasValue ? "" : " and t.BillDetailsFK <= " + Utils.valNull(BillDetailsFK_2.ToString(), true))
                  + (!Applicant_1.HasValue ? "" : " and t.Applicant >= " + Utils.valNull(Applicant_1.ToString(), true))
                  + (!Applicant_2.HasValue ? "" : " and t.Applicant <= " + Utils.valNull(Applicant_2.ToString(), true))
                  ;
        }
    }
}
