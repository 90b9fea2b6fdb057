/*
 * Probate_Search carries optional start and end bounds for Probate columns, filled by MVC model
 * binding from a search form and checked by the data-annotation attributes before use. Each column
 * has a start property ending in _1 and an end property ending in _2, and the GenericCompare
 * attribute on each end property declares that the end value must be greater than or equal to its
 * start. Search() reads these bounds together with SysDataSP and two session values, and joins
 * them into one condition string. SysDataSP is excluded from binding, so code must set it before
 * Search() is called.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Probate_Search
    {
        /// <summary>
        /// Backing field for SysDataSP, with no initial value, so it stays null until something
        /// assigns the property. When it is null, Search() still works: the null-conditional
        /// Replace gives null, and C# interpolation writes null as nothing, so the string starts
        /// with SysDataSP='' and no exception is thrown. A non-null value is stored exactly as
        /// given, and the quote doubling happens only when Search() reads it.
        /// </summary>
        private string _SysDataSP;
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeathsFK")]
        public int? DeathsFK_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ApplicationDate")]
        public DateTime? ApplicationDate_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "GrantDate")]
        public DateTime? GrantDate_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GrantedByJudge")]
        public int? GrantedByJudge_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Applicant")]
        public int? Applicant_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicationReviewedBy")]
        public int? ApplicationReviewedBy_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ApplicationReviewedOn")]
        public DateTime? ApplicationReviewedOn_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicationApprovedByRegistrar")]
        public int? ApplicationApprovedByRegistrar_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ApplicationApprovedOn")]
        public DateTime? ApplicationApprovedOn_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GrantByCommissionerOfOaths")]
        public int? GrantByCommissionerOfOaths_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistributionReviewedBy")]
        public int? DistributionReviewedBy_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DistributionReviewedOn")]
        public DateTime? DistributionReviewedOn_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistributionApprovedByJudge")]
        public int? DistributionApprovedByJudge_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DistributionApprovedOn")]
        public DateTime? DistributionApprovedOn_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DistributionCompletedOn")]
        public DateTime? DistributionCompletedOn_1 { get; set; }
        /// <summary>
        /// Start Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistributionConfirmedBy")]
        public int? DistributionConfirmedBy_1 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DeathsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DeathsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeathsFK_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApplicationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "ApplicationDate")]
        public DateTime? ApplicationDate_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [Display(Name = "GrantDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "GrantDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? GrantDate_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "GrantedByJudge_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GrantedByJudge")]
        public int? GrantedByJudge_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "Applicant_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Applicant")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Applicant_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [Display(Name = "ApplicationReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ApplicationReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationReviewedBy_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApplicationReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ApplicationReviewedOn")]
        [DataType(DataType.Date)]
        public DateTime? ApplicationReviewedOn_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicationApprovedByRegistrar_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ApplicationApprovedByRegistrar")]
        public int? ApplicationApprovedByRegistrar_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ApplicationApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ApplicationApprovedOn")]
        public DateTime? ApplicationApprovedOn_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "GrantByCommissionerOfOaths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "GrantByCommissionerOfOaths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GrantByCommissionerOfOaths_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistributionReviewedBy")]
        [GenericCompare(CompareToPropertyName = "DistributionReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DistributionReviewedBy_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DistributionReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DistributionReviewedOn")]
        public DateTime? DistributionReviewedOn_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DistributionApprovedByJudge_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DistributionApprovedByJudge")]
        public int? DistributionApprovedByJudge_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DistributionApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DistributionApprovedOn")]
        public DateTime? DistributionApprovedOn_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [Display(Name = "DistributionCompletedOn")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DistributionCompletedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DistributionCompletedOn_2 { get; set; }
        /// <summary>
        /// End Range Property 
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistributionConfirmedBy")]
        [GenericCompare(CompareToPropertyName = "DistributionConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DistributionConfirmedBy_2 { get; set; }
        /// <summary>
        /// Holds the procedure name that Search() writes into its first condition. The Bind(Exclude
        /// = "SysDataSP") attribute on the class stops the MVC model binder from filling it from
        /// request fields, so posted form data cannot change it. Because of that, a controller or
        /// other server code has to assign it after binding and before calling Search(). If it is
        /// never assigned, the output still starts with SysDataSP='', as traced at the backing
        /// field.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only code inside Probate_Search can read the value back,
            // and here that code is Search(). Outside code can assign the property but cannot read
            // it, and so it cannot confirm through this class which name is stored. If you make
            // the getter public, read the binding note above first. The exclusion only blocks the
            // model binder, and other serializers may act differently once the value becomes
            // readable.
            private get { return this._SysDataSP; }
            // The setter stores the value unchanged, with no trimming, validation or quote
            // handling. Escaping happens later, when Search() doubles each single quote as the
            // string is built. That means the field keeps the raw name and each read escapes it
            // again, so values are never escaped twice. Keep that order if you add other readers:
            // they must escape the raw value for themselves.
            set { this._SysDataSP = value; }
        }
        /// <summary>
        /// Builds the WHERE filter
        /// </summary>
        /// <returns>Returns the where condition</returns>
        public string Search()
        {
            // The first three conditions are always present: SysDataSP as a quoted literal, then
            // the user entry id and session id read from the session, with the session id passed
            // through SingleQuotesExceptNull. For example, a SysDataSP of O'Neil becomes
            // SysDataSP='O''Neil', because each single quote is doubled. After these, each bound
            // adds a clause only when it is set, so a null bound adds nothing. For example,
            // EntryID_1 = 5 with EntryID_2 unset gives " AND EntryID >= " plus valNull's text for
            // "5", and no upper clause. Integer bounds go to valNull with true, and date bounds
            // pass through ToDateString first. Notes_1 adds a LIKE clause when it is not null.
            string sql = $"SysDataSP='{SysDataSP?.Replace("'", "''")}'" +
                $" AND UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                $" AND UserSID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                $"{(EntryID_1.HasValue ? " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : string.Empty)}" +
                $"{(EntryID_2.HasValue ? " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : string.Empty)}" +
                $"{(DeathsFK_1.HasValue ? " AND DeathsFK >= " + Utils.valNull(DeathsFK_1.ToString(), true) : string.Empty)}" +
                $"{(DeathsFK_2.HasValue ? " AND DeathsFK <= " + Utils.valNull(DeathsFK_2.ToString(), true) : string.Empty)}" +
                $"{(ApplicationDate_1.HasValue ? " AND ApplicationDate >= " + Utils.valNull(Utils.ToDateString(ApplicationDate_1)) : string.Empty)}" +
                $"{(ApplicationDate_2.HasValue ? " AND ApplicationDate <= " + Utils.valNull(Utils.ToDateString(ApplicationDate_2)) : string.Empty)}" +
                $"{(GrantDate_1.HasValue ? " AND GrantDate >= " + Utils.valNull(Utils.ToDateString(GrantDate_1)) : string.Empty)}" +
                $"{(GrantDate_2.HasValue ? " AND GrantDate <= " + Utils.valNull(Utils.ToDateString(GrantDate_2)) : string.Empty)}" +
                $"{(GrantedByJudge_1.HasValue ? " AND GrantedByJudge >= " + Utils.valNull(GrantedByJudge_1.ToString(), true) : string.Empty)}" +
                $"{(GrantedByJudge_2.HasValue ? " AND GrantedByJudge <= " + Utils.valNull(GrantedByJudge_2.ToString(), true) : string.Empty)}" +
                $"{(Notes_1 != null ? " AND Notes LIKE " + Utils.valNull(Notes_1, false) : string.Empty)}" +
                $"{(BillDetailsFK_1.HasValue ? " AND BillDetailsFK >= " + Utils.valNull(BillDetailsFK_1.ToString(), true) : string.Empty)}" +
                $"{(BillDetailsFK_2.HasValue ? " AND BillDetailsFK <= " + Utils.valNull(BillDetailsFK_2.ToString(), true) : string.Empty)}" +
                $"{(Applicant_1.HasValue ? " AND Applicant >= " + Utils.valNull(Applicant_1.ToString(), true) : string.Empty)}" +
                $"{(Applicant_2.HasValue ? " AND Applicant <= " + Utils.valNull(Applicant_2.ToString(), true) : string.Empty)}" +
                $"{(ApplicationReviewedBy_1.HasValue ? " AND ApplicationReviewedBy >= " + Utils.valNull(ApplicationReviewedBy_1.ToString(), true) : string.Empty)}" +
                $"{(ApplicationReviewedBy_2.HasValue ? " AND ApplicationReviewedBy <= " + Utils.valNull(ApplicationReviewedBy_2.ToString(), true) : string.Empty)}" +
                $"{(ApplicationReviewedOn_1.HasValue ? " AND ApplicationReviewedOn >= " + Utils.valNull(Utils.ToDateString(ApplicationReviewedOn_1)) : string.Empty)}" +
                $"{(ApplicationReviewedOn_2.HasValue ? " AND ApplicationReviewedOn <= " + Utils.valNull(Utils.ToDateString(ApplicationReviewedOn_2)) : string.Empty)}" +
                $"{(ApplicationApprovedByRegistrar_1.HasValue ? " AND ApplicationApprovedByRegistrar >= " + Utils.valNull(ApplicationApprovedByRegistrar_1.ToString(), true) : string.Empty)}" +
                $"{(ApplicationApprovedByRegistrar_2.HasValue ? " AND ApplicationApprovedByRegistrar <= " + Utils.valNull(ApplicationApprovedByRegistrar_2.ToString(), true) : string.Empty)}" +
                $"{(ApplicationApprovedOn_1.HasValue ? " AND ApplicationApprovedOn >= " + Utils.valNull(Utils.ToDateString(ApplicationApprovedOn_1)) : string.Empty)}" +
                $"{(ApplicationApprovedOn_2.HasValue ? " AND ApplicationApprovedOn <= " + Utils.valNull(Utils.ToDateString(ApplicationApprovedOn_2)) : string.Empty)}" +
                $"{(GrantByCommissionerOfOaths_1.HasValue ? " AND GrantByCommissionerOfOaths >= " + Utils.valNull(GrantByCommissionerOfOaths_1.ToString(), true) : string.Empty)}" +
                $"{(GrantByCommissionerOfOaths_2.HasValue ? " AND GrantByCommissionerOfOaths <= " + Utils.valNull(GrantByCommissionerOfOaths_2.ToString(), true) : string.Empty)}" +
                $"{(DistributionReviewedBy_1.HasValue ? " AND DistributionReviewedBy >= " + Utils.valNull(DistributionReviewedBy_1.ToString(), true) : string.Empty)}" +
                $"{(DistributionReviewedBy_2.HasValue ? " AND DistributionReviewedBy <= " + Utils.valNull(DistributionReviewedBy_2.ToString(), true) : string.Empty)}" +
                $"{(DistributionReviewedOn_1.HasValue ? " AND DistributionReviewedOn >= " + Utils.valNull(Utils.ToDateString(DistributionReviewedOn_1)) : string.Empty)}" +
                $"{(DistributionReviewedOn_2.HasValue ? " AND DistributionReviewedOn <= " + Utils.valNull(Utils.ToDateString(DistributionReviewedOn_2)) : string.Empty)}" +
                $"{(DistributionApprovedByJudge_1.HasValue ? " AND DistributionApprovedByJudge >= " + Utils.valNull(DistributionApprovedByJudge_1.ToString(), true) : string.Empty)}" +
                $"{(DistributionApprovedByJudge_2.HasValue ? " AND DistributionApprovedByJudge <= " + Utils.valNull(DistributionApprovedByJudge_2.ToString(), true) : string.Empty)}" +
                $"{(DistributionApprovedOn_1.HasValue ? " AND DistributionApprovedOn >= " + Utils.valNull(Utils.ToDateString(DistributionApprovedOn_1)) : string.Empty)}" +
                $"{(DistributionApprovedOn_2.HasValue ? " AND DistributionApprovedOn <= " + Utils.valNull(Utils.ToDateString(DistributionApprovedOn_2)) : string.Empty)}" +
                $"{(DistributionCompletedOn_1.HasValue ? " AND DistributionCompletedOn >= " + Utils.valNull(Utils.ToDateString(DistributionCompletedOn_1)) : string.Empty)}" +
                $"{(DistributionCompletedOn_2.HasValue ? " AND DistributionCompletedOn <= " + Utils.valNull(Utils.ToDateString(DistributionCompletedOn_2)) : string.Empty)}" +
                $"{(DistributionConfirmedBy_1.HasValue ? " AND DistributionConfirmedBy >= " + Utils.valNull(DistributionConfirmedBy_1.ToString(), true) : string.Empty)}" +
                $"{(DistributionConfirmedBy_2.HasValue ? " AND DistributionConfirmedBy <= " + Utils.valNull(DistributionConfirmedBy_2.ToString(), true) : string.Empty)}";
            // The condition string is returned exactly as built, and nothing is run against a
            // database here. The caller decides where the text is placed and how it is executed.
            // The string always begins with the SysDataSP condition and each later clause begins
            // with " AND", so the caller can treat it as one chain of AND-joined predicates.
            // Clauses appear in a fixed order, start bound before end bound for each column. Keep
            // that order if you add a column, so the output stays predictable for the caller.
            return sql;
        }
    }
}
