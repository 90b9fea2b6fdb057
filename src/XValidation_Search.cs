/*
 * Holds search criteria for validation-rule entries and turns them into a T-SQL execute statement
 * for a stored procedure. Paired _1 and _2 properties act as start and end bounds, and data
 * annotations check them when a form is bound. Search builds the command from whichever criteria
 * are set, plus the current session's user and session IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class XValidation_Search
    {
        /// <summary>
        /// The getter is private and the Bind attribute excludes this property, so model binding
        /// cannot set the procedure name. Only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "psysData_xValidation";

        /// <summary>
        /// The pattern accepts digits only, so a negative ID fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {get; set; }

        [Display(Name = "TableName")]
		[MaxLength(150)]
        public string TableName_1 {get; set; }

        [Display(Name = "ChkSQL")]
		[MaxLength(2000)]
        public string ChkSQL_1 {get; set; }

        [Display(Name = "ErrorMsg")]
		[MaxLength(500)]
        public string ErrorMsg_1 {get; set; }

        [Display(Name = "IsDelete")]
        public bool? IsDelete_1 {get; set; }

        [Display(Name = "IsInsert")]
        public bool? IsInsert_1 {get; set; }

        [Display(Name = "IsUpdate")]
        public bool? IsUpdate_1 {get; set; }

        [Display(Name = "ShouldExist")]
        public bool? ShouldExist_1 {get; set; }

        /// <summary>
        /// This is the upper bound of the EntryID range, and GenericCompare checks it against
        /// EntryID_1; for example, 3 to 5 passes but 5 to 3 fails.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 {get; set; }

        [Display(Name = "TableName")]
		[MaxLength(150)]
        public string TableName_2 {get; set; }

        [Display(Name = "ChkSQL")]
		[MaxLength(2000)]
        public string ChkSQL_2 {get; set; }

        [Display(Name = "ErrorMsg")]
		[MaxLength(500)]
        public string ErrorMsg_2 {get; set; }

        [Display(Name = "IsDelete")]
        public bool? IsDelete_2 {get; set; }

        [Display(Name = "IsInsert")]
        public bool? IsInsert_2 {get; set; }

        [Display(Name = "IsUpdate")]
        public bool? IsUpdate_2 {get; set; }

        [Display(Name = "ShouldExist")]
        public bool? ShouldExist_2 {get; set; }


        public string Search()
        {
		    // The user ID is written unquoted, while the session ID goes through
		    // SingleQuotesExceptNull.
		    return  @"execute [dbo]." + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1.HasValue ? @", @EntryID_1="+ Utils.valNull(EntryID_1.ToString(),true) : "") + 
				(EntryID_2.HasValue ? @", @EntryID_2="+ Utils.valNull(EntryID_2.ToString(),true) : "") + 
				(TableName_1 != null ? @", @TableName_1="+ Utils.valNull(TableName_1)  : "") + 
				(ErrorMsg_1 != null ? @", @ErrorMsg_1="+ Utils.valNull(ErrorMsg_1)  : "") + 
				(IsDelete_1.HasValue ? @", @IsDelete_1="+ Utils.valNull(IsDelete_1.ToString(),true) : "") + 
				(IsInsert_1.HasValue ? @", @IsInsert_1="+ Utils.valNull(IsInsert_1.ToString(),true) : "") + 
				(IsUpdate_1.HasValue ? @", @IsUpdate_1="+ Utils.valNull(IsUpdate_1.ToString(),true) : "") + 
				(ShouldExist_1.HasValue ? @", @ShouldExist_1="+ Utils.valNull(ShouldExist_1.ToString(),true) : "");
        }


    }
}
