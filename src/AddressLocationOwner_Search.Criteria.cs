/*
 * Holds a ranged search form for ownership records and turns it into one stored-procedure call
 * string. Each criterion comes as a _1 start and _2 end pair. MVC validation attributes check the
 * posted values, and most _2 members carry GenericCompare pointing back at their _1 partner.
 * Search reads the session user and session id, puts the procedure held in SysDataSP in front, and
 * appends one named parameter for each criterion that is not null. The Bind attribute excludes
 * SysDataSP, so the procedure name can't arrive from posted form data; only code can replace it,
 * and only Search reads it.
 */
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///   This will hold the ranged values search details
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressLocationOwner_Search
    {
     #region Properties
        /// <summary>
        /// Search uses this procedure until code assigns SysDataSP, and each new instance starts
        /// with this value.
        /// </summary>
        private string _dataSP = "dbo.AddressLocationOwnership_GetIndex5";
   
   	/// <summary>
   	/// RegularExpressionAttribute tests the value's string form, so null passes while a negative
   	/// number such as -3 fails because of its minus sign; the same holds for every numeric field
   	/// below.
   	/// </summary>
   	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")] 
	public int? EntryID_1 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "AddressLocationFK")] 
	public int? AddressLocationFK_1 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "CustomerFK")] 
	public int? CustomerFK_1 { get; set; } 

	/// <summary>
	/// Dates show as day, abbreviated month and four-digit year, in edit fields as well;
	/// DataType.Date marks the field as a date without a time part for the editor templates.
	/// </summary>
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[Display(Name = "StartDate")] 
	public DateTime? StartDate_1 { get; set; } 

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[Display(Name = "EndDate")] 
	public DateTime? EndDate_1 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "OwnershipTitleTypeFK")] 
	public int? OwnershipTitleTypeFK_1 { get; set; } 

    /// <summary>
    /// MaxLength caps the text at 150 characters during validation, and unlike the numeric fields
    /// there is no pattern check.
    /// </summary>
    [MaxLength(150)]
	[Display(Name = "TitleDocReference")] 
	public string TitleDocReference_1 { get; set; } 

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[Display(Name = "TitleDocLastValidated")] 
	public DateTime? TitleDocLastValidated_1 { get; set; } 


	/// <summary>
	/// GenericCompare names EntryID_1 as the partner and GreaterThanOrEqual as the operator, so the
	/// end of the range is checked against its start; the _2 members below repeat this with their
	/// own _1 partner.
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[Display(Name = "EntryID")] 
	public int? EntryID_2 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName="AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[Display(Name = "AddressLocationFK")] 
	public int? AddressLocationFK_2 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName="CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[Display(Name = "CustomerFK")] 
	public int? CustomerFK_2 { get; set; } 

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName="StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[DataType(DataType.Date)]
	[Display(Name = "StartDate")] 
	public DateTime? StartDate_2 { get; set; } 

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[DataType(DataType.Date)]
	[Display(Name = "EndDate")] 
	public DateTime? EndDate_2 { get; set; } 

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName="OwnershipTitleTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[Display(Name = "OwnershipTitleTypeFK")] 
	public int? OwnershipTitleTypeFK_2 { get; set; } 

    /// <summary>
    /// This end value has only the length limit, with no comparison against TitleDocReference_1.
    /// </summary>
    [MaxLength(150)]
	[Display(Name = "TitleDocReference")] 
	public string TitleDocReference_2 { get; set; } 

	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName="TitleDocLastValidated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)] 
	[DataType(DataType.Date)]
	[Display(Name = "TitleDocLastValidated")] 
	public DateTime? TitleDocLastValidated_2 { get; set; } 

        /// <summary>
        ///  This SP will be user to load the index page
        /// </summary>
        public string SysDataSP { private get { return _dataSP; } set { _dataSP = value; } }
        #endregion

        #region Methods
        /// <summary>
        ///   This will used to Search the data from database according to the range values
        /// </summary>
        /// <returns>string</returns>
        public string Search()
        {
            // The call starts with the procedure name and the two session values. "0" goes to
            // GetSessionValue as its second argument for both, and the session id passes through
            // SingleQuotesExceptNull before it is written.
            string sqlParameter = @"EXEC " + SysDataSP
                                    + "  @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                    + ", @SQLSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));

   	// Each criterion is appended as " , @Name=value" only when it has a value, so a blank field
   	// leaves its parameter out of the call. Because every argument is named, the order of these
   	// lines does not change which procedure parameter receives a value; with only EntryID_2 = 9
   	// set, the tail is " , @EntryID_2=" followed by what valNull returns for "9".
   	sqlParameter += (EntryID_1 == null ? "" : " , @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
	sqlParameter += (EntryID_2 == null ? "" : " , @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));
	sqlParameter += (AddressLocationFK_1 == null ? "" : " , @AddressLocationFK_1=" + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true));
	sqlParameter += (AddressLocationFK_2 == null ? "" : " , @AddressLocationFK_2=" + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true));
	sqlParameter += (CustomerFK_1 == null ? "" : " , @CustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true));
	sqlParameter += (CustomerFK_2 == null ? "" : " , @CustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true));
	// Dates go through ToDateString before valNull, and this valNull call takes no second
	// argument, unlike the integer lines.
	sqlParameter += (StartDate_1 == null ? "" : " , @StartDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)));
	sqlParameter += (StartDate_2 == null ? "" : " , @StartDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)));
	sqlParameter += (EndDate_1 == null ? "" : " , @EndDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1)));
	sqlParameter += (EndDate_2 == null ? "" : " , @EndDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)));
	sqlParameter += (OwnershipTitleTypeFK_1 == null ? "" : " , @OwnershipTitleTypeFK_1=" + MyCode.Utils.valNull(OwnershipTitleTypeFK_1.ToString(), true));
	sqlParameter += (OwnershipTitleTypeFK_2 == null ? "" : " , @OwnershipTitleTypeFK_2=" + MyCode.Utils.valNull(OwnershipTitleTypeFK_2.ToString(), true));
	// The text goes to valNull with false, where the integer lines pass true.
	sqlParameter += (TitleDocReference_1 == null ? "" : " , @TitleDocReference_1=" + MyCode.Utils.valNull(TitleDocReference_1, false));
	sqlParameter += (TitleDocLastValidated_1 == null ? "" : " , @TitleDocLastValidated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TitleDocLastValidated_1)));
	sqlParameter += (TitleDocLastValidated_2 == null ? "" : " , @TitleDocLastValidated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TitleDocLastValidated_2)));

            // Search only builds the string; it does not run it.
            return sqlParameter;
        }


        #endregion
    }
}
