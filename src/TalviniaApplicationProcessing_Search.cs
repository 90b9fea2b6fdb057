/*
 * Collects range criteria from a search form for processing-action records and turns them into a
 * single comma-separated request string. Each criterion has a _1 start value and a _2 end value,
 * and every _2 except Notes_2 is checked against its _1 partner. MVC model binding fills the
 * properties first. Search then writes a fixed header that includes two session values, followed
 * by one segment for each start or end value that is filled in.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding ignores a posted field named SysDataSP, so the request prefix keeps its
	/// default value unless code sets it directly.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TalviniaApplicationProcessing_Search
	{
        #region * * *  Paramateres   * * *

        /// <summary>
        /// The _1 members are start values. Search writes them with the "&gt;=" operator, and a
        /// null start value adds nothing to the request.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Like the other numeric criteria, this null value is left out of the request rather than
        /// being sent as an empty segment.
        /// </summary>
        [Display(Name = "TalviniaApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TalviniaApplicationFK_1 { get; set; }

        [Display(Name = "TalviniaApplicationProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TalviniaApplicationProcessingActionFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited in dd-MMM-yyyy form, for example 05-Mar-2021. This format
        /// applies to display only and is separate from the form Search writes.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }

        /// <summary>
        /// This 150-character limit matches the 150 written into the Notes_1 segment of the
        /// request.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)] 
        public string Notes_1 { get; set; }

        #endregion
        #region * * *  Paramateres 2  * * *

        /// <summary>
        /// The _2 members are end values, which Search writes with the "&lt;=" operator.
        /// GenericCompare checks each one against its _1 partner with GreaterThanOrEqual and
        /// reports the error text on a failed check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The end value is compared with TalviniaApplicationFK_1, so a range such as 7 to 3 fails
        /// validation.
        /// </summary>
        [Display(Name = "TalviniaApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TalviniaApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TalviniaApplicationFK_2 { get; set; }

        [Display(Name = "TalviniaApplicationProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TalviniaApplicationProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TalviniaApplicationProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }

        /// <summary>
        /// This follows the same check as the numeric end values, applied here to dates.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { get; set; }

        /// <summary>
        /// Unlike the other end values, Notes_2 has no GenericCompare check.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)] 
        public string Notes_2 { get; set; }

        #endregion

        /// <summary>
        /// The getter is private, so only Search can read this value, and it always starts the
        /// request string.
        /// </summary>
        public string SysDataSP { private get; set; } = "sysdatasp_TalviniaApplicationProcessing";

        /// <summary>
        /// Builds the request by plain string concatenation. Every criterion segment has eight
        /// comma-separated parts: a field number, 156, a type, two sizes, a Y/N flag, an operator
        /// and a value. For example, EntryID_1 = 5 with everything else unset produces the header
        /// followed by ",5001200,156,int,8,10,Y,&gt;=," and then valNull("5").
        /// </summary>
        public string Search()
        {
            // The header parts are positional: the prefix, "SearchData", "ID", the user entry ID
            // from the session, "S", "t" and the session ID. Numbers are converted with ToString
            // and dates with Utils.ToDateString, and both then pass through valNull. Notes_1 is
            // tested for null rather than HasValue and uses the "list" operator.
            string result =
            SysDataSP +
            ",SearchData" +
            ",ID" +
            "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",S" +
            ",t" +
            "," + Utils.GetSessionValue(Sessions.SessionID) +

            (!EntryID_1.HasValue ? "" : 
            (",5001200,156,int,8,10,Y,>=," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString()))) +
            (!EntryID_2.HasValue ? "" : 
            (",5001200,156,int,8,10,Y,<=," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString()))) +
            (!TalviniaApplicationFK_1.HasValue ? "" : 
            (",5001201,156,int,8,10,N,>=," + ErpWeb.Services.MyCode.Utils.valNull(this.TalviniaApplicationFK_1.ToString()))) +
            (!TalviniaApplicationFK_2.HasValue ? "" : 
            (",5001201,156,int,8,10,N,<=," + ErpWeb.Services.MyCode.Utils.valNull(this.TalviniaApplicationFK_2.ToString()))) +
            (!TalviniaApplicationProcessingActionFK_1.HasValue ? "" : 
            (",5001245,156,int,8,10,N,>=," + ErpWeb.Services.MyCode.Utils.valNull(this.TalviniaApplicationProcessingActionFK_1.ToString()))) +
            (!TalviniaApplicationProcessingActionFK_2.HasValue ? "" : 
            (",5001245,156,int,8,10,N,<=," + ErpWeb.Services.MyCode.Utils.valNull(this.TalviniaApplicationProcessingActionFK_2.ToString()))) +
            (!ActionBy_1.HasValue ? "" : 
            (",5001246,156,int,8,10,N,>=," + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_1.ToString()))) +
            (!ActionBy_2.HasValue ? "" : 
            (",5001246,156,int,8,10,N,<=," + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_2.ToString()))) +
            (!DateStarted_1.HasValue ? "" : 
            (",5001247,156,datetime,19,10,N,>=," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1)))) +
            (!DateStarted_2.HasValue ? "" : 
            (",5001247,156,datetime,19,10,N,<=," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2)))) +
            (!DateCompleted_1.HasValue ? "" : 
            (",5001248,156,datetime,19,10,N,>=," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCompleted_1)))) +
            (!DateCompleted_2.HasValue ? "" : 
            (",5001248,156,datetime,19,10,N,<=," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCompleted_2)))) +
            ((Notes_1 == null) ? "" : 
            (",5001249,156,varchar,21,150,N,list," + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))) +
            ""
            ;

            // The result always holds at least the header, even when no criterion is set.
            return result;
        }
    }
}
