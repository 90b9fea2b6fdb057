/*
 * Holds the range criteria for a noncorporate-membership search and turns them into one EXEC
 * statement string for a stored procedure. Each searchable column has a nullable pair of
 * properties: _1 is the start and _2 is the end. Data-annotation rules check that each end is not
 * below its start. Search reads the user and session identifiers from the session through Utils,
 * then appends all twelve criteria in a fixed positional order. The returned text is not run here.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipNoncorporate_Search
    {
        /// <summary>
        /// Default text for SysDataSP. Search places it right after its own fixed EXEC prefix and
        /// before the session arguments, so any replacement must read correctly in that position.
        /// </summary>
        string _SysDataSP = "EXEC sp_MembershipNoncorporateSearch_Get ";

        /// <summary>
        /// The _1 properties are the start of each range. The digits-only pattern rejects signs and
        /// decimals, so a negative start such as -3 fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MemberNoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MemberNoncorporateFK_1 { get; set; }
        [Display(Name = "AssociationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AssociationFK_1 { get; set; }
        /// <summary>
        /// Dates show and edit in the day-month-abbreviation-year pattern, because the format also
        /// applies in edit mode.
        /// </summary>
        [Display(Name = "DateJoined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateJoined_1 { get; set; }
        [Display(Name = "MembershipCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MembershipCategoryFK_1 { get; set; }
        [Display(Name = "DateLeft")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateLeft_1 { get; set; }

        /// <summary>
        /// The _2 properties are range ends. GenericCompare requires each one to be greater than or
        /// equal to its _1 partner; with EntryID_1 = 10, an EntryID_2 of 9 fails and 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "MemberNoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MemberNoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MemberNoncorporateFK_2 { get; set; }
        [Display(Name = "AssociationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssociationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AssociationFK_2 { get; set; }
        [Display(Name = "DateJoined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateJoined_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateJoined_2 { get; set; }
        [Display(Name = "MembershipCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MembershipCategoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MembershipCategoryFK_2 { get; set; }
        [Display(Name = "DateLeft")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateLeft_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateLeft_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can only assign this value and only Search reads
        /// it. The class-level Bind(Exclude) keeps MVC model binding from filling it from request
        /// data.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }

            set
            {
                _SysDataSP = value;
            }
        }

        public string Search ()
        {
            // The arguments are positional, so their order must match the procedure's parameter
            // list: user ID, quoted session ID, then start and end for EntryID,
            // MemberNoncorporateFK, AssociationFK, DateJoined, MembershipCategoryFK and DateLeft.
            // Every slot is written even when its property is null. Numbers go through
            // ?.ToString(), so null stays null, and dates go through Utils.ToDateString. For
            // example, EntryID_1 = 10 passes "10" to valNull with the numeric flag true.
            string sql = " EXEC sp_MembershipNoncorporateSearch_Get " + SysDataSP
                + " "
                + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                 + "," + Utils.valNull(EntryID_1?.ToString(), true)
                 + "," + Utils.valNull(EntryID_2?.ToString(), true)
                 + "," + Utils.valNull(MemberNoncorporateFK_1?.ToString(), true)
                 + "," + Utils.valNull(MemberNoncorporateFK_2?.ToString(), true)
                 + "," + Utils.valNull(AssociationFK_1?.ToString(), true)
                 + "," + Utils.valNull(AssociationFK_2?.ToString(), true)
                 + "," + Utils.valNull(Utils.ToDateString(DateJoined_1))
                 + "," + Utils.valNull(Utils.ToDateString(DateJoined_2))
                 + "," + Utils.valNull(MembershipCategoryFK_1?.ToString(), true)
                 + "," + Utils.valNull(MembershipCategoryFK_2?.ToString(), true)
                 + "," + Utils.valNull(Utils.ToDateString(DateLeft_1))
                 + "," + Utils.valNull(Utils.ToDateString(DateLeft_2));
            return sql;
        }
    }
}
