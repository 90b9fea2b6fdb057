/*
 * Holds the search filters for degree classes that MVC model binding fills from a request, and
 * turns them into the text of a stored procedure call. Each filter comes as a pair of properties:
 * _1 holds the start of a range and _2 holds the end. The validation attributes take effect only
 * when model validation runs, because Search does no checks of its own. Search reads the procedure
 * name from SysDataSP and adds one named argument for each filter that is not null.
 */
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    	/// <summary>
    	/// Excluding SysDataSP from binding means form or query values cannot set the procedure
    	/// name, so it comes only from the default or from code.
    	/// </summary>
    	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    	public class DegreeClass_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get;set;}
		[Display(Name = "SchoolDegreeFK")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? SchoolDegreeFK_1 {get;set;}
		[Display(Name = "DegreeClassName")]
		[MaxLength(250)]
		public string DegreeClassName_1 {get;set;}
		[Display(Name = "CgpaFrom")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? CgpaFrom_1 {get;set;}
		[Display(Name = "CgpaTo")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? CgpaTo_1 {get;set;}
		/// <summary>
		/// GenericCompare links this end value to EntryID_1 with the GreaterThanOrEqual operator,
		/// and the other _2 fields are set up the same way.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", 
		ErrorMessage = "End value must be greater than or equal to start value", 
		OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {get;set;}
		[Display(Name = "SchoolDegreeFK")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SchoolDegreeFK_1", 
		ErrorMessage = "End value must be greater than or equal to start value", 
		OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? SchoolDegreeFK_2 {get;set;}
		[Display(Name = "DegreeClassName")]
		[MaxLength(250)]
		public string DegreeClassName_2 {get;set;}
		[Display(Name = "CgpaFrom")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CgpaFrom_1", 
		ErrorMessage = "End value must be greater than or equal to start value", 
		OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? CgpaFrom_2 {get;set;}
		[Display(Name = "CgpaTo")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CgpaTo_1", 
		ErrorMessage = "End value must be greater than or equal to start value", 
		OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? CgpaTo_2 {get;set;}


        /// <summary>
        /// This default procedure name is what Search uses unless code assigns another one.
        /// </summary>
        private string _SysDataSP = "uspDegreeClass";

        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure name but cannot read it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Search only builds and returns the command text and does not run it.
        /// </summary>
        public string Search()
        {
			// The session ID goes through SingleQuotesExceptNull and the user ID is appended as
			// is. Each null filter adds nothing, so if only CgpaFrom_1 = 2 is set, the text ends
			// with ",@CgpaFrom1=" followed by what valNull returns for "2". DegreeClassName_1 is
			// passed with false, while every numeric filter is passed with true.
			return "exec " + SysDataSP + " @pSysAction='R-DS-SEARCH', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
+ (EntryID_1 == null ? "" :  ",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" :  ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true))
+ (SchoolDegreeFK_1 == null ? "" :  ",@SchoolDegreeFK1=" + Utils.valNull(SchoolDegreeFK_1.ToString(), true))
+ (SchoolDegreeFK_2 == null ? "" :  ",@SchoolDegreeFK2=" + Utils.valNull(SchoolDegreeFK_2.ToString(), true))
+ (DegreeClassName_1 == null ? "" :  ",@DegreeClassName1=" + Utils.valNull(DegreeClassName_1, false))
+ (CgpaFrom_1 == null ? "" :  ",@CgpaFrom1=" + Utils.valNull(CgpaFrom_1.ToString(), true))
+ (CgpaFrom_2 == null ? "" :  ",@CgpaFrom2=" + Utils.valNull(CgpaFrom_2.ToString(), true))
+ (CgpaTo_1 == null ? "" :  ",@CgpaTo1=" + Utils.valNull(CgpaTo_1.ToString(), true))
+ (CgpaTo_2 == null ? "" :  ",@CgpaTo2=" + Utils.valNull(CgpaTo_2.ToString(), true));
}
	}  
}
