/*
 * Holds the license application search criteria as pairs of nullable bounds and turns them into
 * the text of an EXEC statement. Each _1 property is the lower or only value, and the matching _2
 * property is the upper value. Data annotations check posted values first: digit-only patterns on
 * IDs, a 250-character cap on notes, and a greater-or-equal rule for each _2 against its _1.
 * Search then starts from the stored procedure name in SysDataSP plus the login and session
 * values, and appends a named parameter for each criterion that is not null. Search itself only
 * returns the text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseApplication_Search
    {
        /// <summary>
        /// The pattern is matched against the number's text form, so 42 passes while -42 fails with
        /// "Please enter only numbers". A null value is not checked, and leaving it null drops the
        /// criterion from the search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "LicensedCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedCustomerFK_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year joined by hyphens. DataType.Date asks the editor for a date without a
        /// time part.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "LicenseStartDate")]
        public DateTime? LicenseStartDate_1 { get; set; }

        [Display(Name = "LicenseEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LicenseEndDate_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualStartDate")]
        [DataType(DataType.Date)]
        public DateTime? ActualStartDate_1 { get; set; }

        /// <summary>
        /// A null IsApproved_1 means approval is not filtered. A set value reaches the statement
        /// through bool.ToString, so true is written as the text True.
        /// </summary>
        [Display(Name = "IsApproved")]
        public bool? IsApproved_1 { get; set; }

        [Display(Name = "DateApproved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateApproved_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        public int? ApprovedBy_1 { get; set; }

        [Display(Name = "IsListed")]
        public bool? IsListed_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProfessionalMembershipCorporateFK")]
        public int? ProfessionalMembershipCorporateFK_1 { get; set; }

        [Display(Name = "ProfessionalMembershipNoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProfessionalMembershipNoncorporateFK_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Input longer than 250 characters fails validation before Search builds any text from it.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicantFK")]
        public int? ApplicantFK_1 { get; set; }

        /// <summary>
        /// This attribute declares that the upper bound must be greater than or equal to EntryID_1.
        /// With EntryID_1 = 10 and EntryID_2 = 7 the rule fails and reports the end-before-start
        /// message. The pairs 7 and 10, or 7 and 7, meet it.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedCustomerFK")]
        public int? LicensedCustomerFK_2 { get; set; }

        /// <summary>
        /// Date bounds carry the same greater-or-equal rule, so an end earlier than
        /// LicenseStartDate_1 breaks it. Both ends may fall on the same day.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "LicenseStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LicenseStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? LicenseStartDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LicenseEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LicenseEndDate")]
        [DataType(DataType.Date)]
        public DateTime? LicenseEndDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualStartDate")]
        [GenericCompare(CompareToPropertyName = "ActualStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualStartDate_2 { get; set; }

        [Display(Name = "IsApproved")]
        public bool? IsApproved_2 { get; set; }

        [Display(Name = "DateApproved")]
        [GenericCompare(CompareToPropertyName = "DateApproved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateApproved_2 { get; set; }

        /// <summary>
        /// ApprovedBy_2 is checked three ways: it must be digits only, it is displayed with the
        /// ApprovedBy label, and it must not be below ApprovedBy_1.
        /// </summary>
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }

        [Display(Name = "IsListed")]
        public bool? IsListed_2 { get; set; }

        /// <summary>
        /// The foreign-key bounds follow the same pair rule. A single key can be searched by
        /// setting both ends to one value, or by setting only the _1 property.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ProfessionalMembershipCorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProfessionalMembershipCorporateFK")]
        public int? ProfessionalMembershipCorporateFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProfessionalMembershipNoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "ProfessionalMembershipNoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProfessionalMembershipNoncorporateFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApplicantFK_2 { get; set; }

        /// <summary>
        /// The class-level Bind excludes this property from model binding, so posted form data
        /// cannot set the procedure name. It keeps this default unless code assigns it. The getter
        /// is private, so only members of the class read it, as Search does.
        /// </summary>
        public string SysDataSP { private get; set; } = "System_LicenseApplication_Search";

        /// <summary>
        /// Search builds its result by string concatenation alone. It reads the login and session
        /// values through Utils.GetSessionValue and formats each criterion through Utils.valNull,
        /// placing that output into the text as is.
        /// </summary>
        public string Search()
        {
            // The two fixed parameters come first, and each optional parameter brings its own
            // leading comma because @SessionID has no trailing one. With only EntryID_1 = 5 set,
            // the text is EXEC System_LicenseApplication_Search @LoginBy = ..., @SessionID =
            // ...,@EntryID_1 = followed by valNull's output for "5". Integers and booleans pass
            // true as valNull's second argument. Dates go through Utils.ToDateString and valNull's
            // default. Notes_1 passes false and has an N written right before it, the T-SQL prefix
            // for a Unicode string literal.
            return (
                $"EXEC {this.SysDataSP} " +
                $"@LoginBy = {Utils.GetSessionValue(Sessions.UserEntryID, "false")}, " +
                $"@SessionID = {Utils.GetSessionValue(Sessions.SessionID, "false")}" +
                $"{(this.EntryID_1 == null ? "" : $",@EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}")}" +
                $"{(this.EntryID_2 == null ? "" : $",@EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}")}" +
                $"{(this.LicensedCustomerFK_1 == null ? "" : $",@LicensedCustomerFK_1 = {Utils.valNull(LicensedCustomerFK_1.ToString(), true)}")}" +
                $"{(this.LicensedCustomerFK_2 == null ? "" : $",@LicensedCustomerFK_2 = {Utils.valNull(LicensedCustomerFK_2.ToString(), true)}")}" +
                $"{(this.LicenseStartDate_1 == null ? "" : $",@LicenseStartDate_1 = {Utils.valNull(Utils.ToDateString(LicenseStartDate_1))}")}" +
                $"{(this.LicenseStartDate_2 == null ? "" : $",@LicenseStartDate_2 = {Utils.valNull(Utils.ToDateString(LicenseStartDate_2))}")}" +
                $"{(this.LicenseEndDate_1 == null ? "" : $",@LicenseEndDate_1 = {Utils.valNull(Utils.ToDateString(LicenseEndDate_1))}")}" +
                $"{(this.LicenseEndDate_2 == null ? "" : $",@LicenseEndDate_2 = {Utils.valNull(Utils.ToDateString(LicenseEndDate_2))}")}" +
                $"{(this.ActualStartDate_1 == null ? "" : $",@ActualStartDate_1 = {Utils.valNull(Utils.ToDateString(ActualStartDate_1))}")}" +
                $"{(this.ActualStartDate_2 == null ? "" : $",@ActualStartDate_2 = {Utils.valNull(Utils.ToDateString(ActualStartDate_2))}")}" +
                $"{(this.IsApproved_1 == null ? "" : $",@IsApproved_1 = {Utils.valNull(IsApproved_1.ToString(), true)}")}" +
                $"{(this.DateApproved_1 == null ? "" : $",@DateApproved_1 = {Utils.valNull(Utils.ToDateString(DateApproved_1))}")}" +
                $"{(this.DateApproved_2 == null ? "" : $",@DateApproved_2 = {Utils.valNull(Utils.ToDateString(DateApproved_2))}")}" +
                $"{(this.ApprovedBy_1 == null ? "" : $",@ApprovedBy_1 = {Utils.valNull(ApprovedBy_1.ToString(), true)}")}" +
                $"{(this.ApprovedBy_2 == null ? "" : $",@ApprovedBy_2 = {Utils.valNull(ApprovedBy_2.ToString(), true)}")}" +
                $"{(this.IsListed_1 == null ? "" : $",@IsListed_1 = {Utils.valNull(IsListed_1.ToString(), true)}")}" +
                $"{(this.ProfessionalMembershipCorporateFK_1 == null ? "" : $",@ProfessionalMembershipCorporateFK_1 = {Utils.valNull(ProfessionalMembershipCorporateFK_1.ToString(), true)}")}" +
                $"{(this.ProfessionalMembershipCorporateFK_2 == null ? "" : $",@ProfessionalMembershipCorporateFK_2 = {Utils.valNull(ProfessionalMembershipCorporateFK_2.ToString(), true)}")}" +
                $"{(this.ProfessionalMembershipNoncorporateFK_1 == null ? "" : $",@ProfessionalMembershipNoncorporateFK_1 = {Utils.valNull(ProfessionalMembershipNoncorporateFK_1.ToString(), true)}")}" +
                $"{(this.ProfessionalMembershipNoncorporateFK_2 == null ? "" : $",@ProfessionalMembershipNoncorporateFK_2 = {Utils.valNull(ProfessionalMembershipNoncorporateFK_2.ToString(), true)}")}" +
                $"{(this.BillDetailsFK_1 == null ? "" : $",@BillDetailsFK_1 = {Utils.valNull(BillDetailsFK_1.ToString(), true)}")}" +
                $"{(this.BillDetailsFK_2 == null ? "" : $",@BillDetailsFK_2 = {Utils.valNull(BillDetailsFK_2.ToString(), true)}")}" +
                $"{(this.Notes_1 == null ? "" : $",@Notes_1 = N{Utils.valNull(Notes_1, false)}")}" +
                $"{(this.ApplicantFK_1 == null ? "" : $",@ApplicantFK_1 = {Utils.valNull(ApplicantFK_1.ToString(), true)}")}" +
                $"{(this.ApplicantFK_2 == null ? "" : $",@ApplicantFK_2 = {Utils.valNull(ApplicantFK_2.ToString(), true)}")}"
            );
        }
    }
}
