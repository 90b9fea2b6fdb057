/*
 * Holds the filter inputs of a case-invitation search form and turns them into the text of a
 * stored-procedure call. Each searchable column has a start field ending in _1 and an end field
 * ending in _2, and each end field is set up to be compared with its start field during
 * validation. Search quotes the procedure name held in SysDataSP and puts the current user's entry
 * ID and session ID first. It then appends a named argument only for each filter that has a value,
 * and returns the finished SQL text without running it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from request data, so a posted form does not choose the
    /// procedure name; only code that assigns the property does.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseInvitation_Search
    {
        /// <summary>
        /// Start of the EntryID range. The pattern accepts only digit strings, so once the value is
        /// turned into text a negative number such as -5 fails validation while 0 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get; set; }
        [Display(Name = "InvitedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvitedFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, and DataType.Date keeps the editor to the date part.
        /// </summary>
        [Display(Name = "ExpectedAppearanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedAppearanceDate_1 { get; set; }
        [Display(Name = "InvitedTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvitedTo_1 { get; set; }
        [Display(Name = "InvitedAs")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvitedAs_1 { get; set; }
        [Display(Name = "ActualAppearnceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualAppearnceDate_1 { get; set; }
        [Display(Name = "InvitedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvitedBy_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare is configured against EntryID_1 with
        /// GreaterThanOrEqual and carries the error for an end below the start; each later _2 field
        /// pairs with its own _1 field the same way.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "JudicialCaseFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JudicialCaseFK")]
        public int? JudicialCaseFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "InvitedFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "InvitedFK")]
        public int? InvitedFK_2 { get; set; }
        /// <summary>
        /// Date ranges pair the same way, but they carry no digit pattern because the value is a
        /// date.
        /// </summary>
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ExpectedAppearanceDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpectedAppearanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedAppearanceDate_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "InvitedTo_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "InvitedTo")]
        public int? InvitedTo_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "InvitedAs_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "InvitedAs")]
        public int? InvitedAs_2 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ActualAppearnceDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActualAppearnceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualAppearnceDate_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "InvitedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "InvitedBy")]
        public int? InvitedBy_2 { get; set; }
        /// <summary>
        /// Default procedure name that Search uses when nothing assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "CaseInvitation_SearchPr";
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only this class
        /// can read it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Quotes each dot-separated part of a procedure name as an identifier. With
        /// SqlCommandBuilder's default brackets, "dbo.CaseInvitation_SearchPr" becomes
        /// "[dbo].[CaseInvitation_SearchPr]", and a right bracket inside a part is doubled.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // Null or empty names come back unchanged, because splitting a null name would throw.
            if (string.IsNullOrEmpty(name))
                return name;
            // The builder serves only QuoteIdentifier and is disposed when the block ends.
            using (var builder = new SqlCommandBuilder())
            {
                // Parts are quoted one at a time and rejoined with dots in their original order.
                return string.Join(".", Array.ConvertAll(name.Split('.'), builder.QuoteIdentifier));
            }
        }
        public string Search()
        {
            // The two session arguments always come first, and each filter adds a ",@Name =value"
            // piece only when it HasValue. With only EntryID_1 = 5 set, the result is the quoted
            // name, @UserEntryID, @UserSessionid and then ",@EntryID_1 =" followed by what
            // Utils.valNull makes of "5". Date filters pass through Utils.ToDateString before
            // valNull.
            string strSearch_Sql = "Exec " + QuoteProcedureName(SysDataSP)
                + " "
                + "@UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@UserSessionid =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1 =" +  Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
                + (!JudicialCaseFK_1.HasValue ? "" : ",@JudicialCaseFK_1 =" + Utils.valNull(JudicialCaseFK_1.ToString(), true))
                + (!JudicialCaseFK_2.HasValue ? "" : ",@JudicialCaseFK_2 =" + Utils.valNull(JudicialCaseFK_2.ToString(), true))
                + (!InvitedFK_1.HasValue ? "" : ",@InvitedFK_1 =" + Utils.valNull(InvitedFK_1.ToString(), true))
                + (!InvitedFK_2.HasValue ? "" : ",@InvitedFK_2 =" + Utils.valNull(InvitedFK_2.ToString(), true))
                + (!ExpectedAppearanceDate_1.HasValue ? "" : ",@ExpectedAppearanceDate_1 =" + Utils.valNull(Utils.ToDateString(ExpectedAppearanceDate_1)))
                + (!ExpectedAppearanceDate_2.HasValue ? "" : ",@ExpectedAppearanceDate_2 =" + Utils.valNull(Utils.ToDateString(ExpectedAppearanceDate_2)))
                + (!InvitedTo_1.HasValue ? "" : ",@InvitedTo_1 =" + Utils.valNull(InvitedTo_1.ToString(), true))
                + (!InvitedTo_2.HasValue ? "" : ",@InvitedTo_2 =" + Utils.valNull(InvitedTo_2.ToString(), true))
                + (!InvitedAs_1.HasValue ? "" : ",@InvitedAs_1 =" + Utils.valNull(InvitedAs_1.ToString(), true))
                + (!InvitedAs_2.HasValue ? "" : ",@InvitedAs_2 =" + Utils.valNull(InvitedAs_2.ToString(), true))
                + (!ActualAppearnceDate_1.HasValue ? "" : ",@ActualAppearnceDate_1 =" + Utils.valNull(Utils.ToDateString(ActualAppearnceDate_1)))
                + (!ActualAppearnceDate_2.HasValue ? "" : ",@ActualAppearnceDate_2 =" + Utils.valNull(Utils.ToDateString(ActualAppearnceDate_2)))
                + (!InvitedBy_1.HasValue ? "" : ",@InvitedBy_1 =" + Utils.valNull(InvitedBy_1.ToString(), true))
                + (!InvitedBy_2.HasValue ? "" : ",@InvitedBy_2 =" + Utils.valNull(InvitedBy_2.ToString(), true))
                ;


            // Only the command text is returned, and running it is left to the caller.
            return strSearch_Sql;
        }
    }
}
