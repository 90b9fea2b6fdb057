/*
 * Holds the criteria for a DetainedSuspectAttachmentType search and turns them into the text of a
 * stored-procedure exec statement. Fields ending in _1 are range starts and fields ending in _2
 * are range ends. Search adds the current session user and session ID, then a parameter for each
 * included criterion that has a value.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so request data cannot choose which procedure runs.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DetainedSuspectAttachmentType_Search
    {
        public DetainedSuspectAttachmentType_Search()
        {
        }
        private static string SqlMySysDataSP = "dbo.[rptMyGetData]";
		
	
		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<Int32> EntryID_1 { get; set; }

		[Display(Name="DetainedSuspectAttachmentTypeName")]
		[MaxLength(150)]
		public String  DetainedSuspectAttachmentTypeName_1 { get; set; }

		[Display(Name="IsRequired")]
		public Nullable<Boolean> IsRequired_1 { get; set; }

	
		/// <summary>
		/// Checks that the end of the range is not below EntryID_1, so a search from 5 to 3 fails
		/// validation.
		/// </summary>
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1"  , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual  , ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<Int32> EntryID_2 { get; set; }

		[Display(Name="DetainedSuspectAttachmentTypeName")]
		[MaxLength(150)]
		public String  DetainedSuspectAttachmentTypeName_2 { get; set; }

		[Display(Name="IsRequired")]
		public Nullable<Boolean> IsRequired_2 { get; set; }

	    private string _sysDataSP = SqlMySysDataSP;

	    public string SysDataSP
	    {
	        // Only Search reads the procedure name; callers can replace it through the setter.
	        private get { return _sysDataSP; }
	        set { _sysDataSP = value; }
	    }


		public string Search()
        {
            // A null criterion adds nothing, so the procedure gets only the parameters that were
            // filled in.
            return "exec " + SysDataSP + " @ModelName=N'DetainedSuspectAttachmentType'"
            	+ ",@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            	+ ",@pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
				+ (DetainedSuspectAttachmentTypeName_1 == null ? "" : ",@DetainedSuspectAttachmentTypeName_1=" + Utils.valNull(DetainedSuspectAttachmentTypeName_1,false))
				+ (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(),true));
		}
		
	}
}
