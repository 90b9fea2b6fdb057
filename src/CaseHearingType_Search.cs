/*
 * Holds search criteria for case hearing types, with start and end bounds for an ID and a name,
 * and turns them into a T-SQL EXEC string. Search builds that string, naming the stored procedure
 * given by SysDataSP and taking the user and session IDs from the session.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;

#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// There are no comments for CaseHearingType_Search.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseHearingType_Search
	{
		public CaseHearingType_Search()
		{
		}

		/// <summary>
		/// Defaults to MyCode.Consts.SysDataSP, and only the SysDataSP setter changes it.
		/// </summary>
		private string CaseHearingType_Search_SP = MyCode.Consts.SysDataSP;
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		[MaxLength(250)]
		[Display(Name = "HearingTypeName")]
		public string HearingTypeName_1 { get; set; }
		

		/// <summary>
		/// An end value below EntryID_1 fails validation, so a start of 5 with an end of 3 is
		/// rejected.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
		[MaxLength(250)]
		[Display(Name = "HearingTypeName")]
		public string HearingTypeName_2 { get; set; }
		

		public string SysDataSP
		{
			// Model binding skips this property, and only this class can read it.
			private get { return CaseHearingType_Search_SP; }
			set { CaseHearingType_Search_SP = value; }
		}
		
		public string Search()
		{
			// Null criteria are left out, so an empty search sends only @Action, @UserID and
			// @SessionID.
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_Search'"
			  	+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  	+ (EntryID_1 == null ? "" : ",@CaseHearingTypeID_1= " + Utils.valNull(EntryID_1.ToString(), true))
			  	+ (EntryID_2 == null ? "" : ",@CaseHearingTypeID_2= " + Utils.valNull(EntryID_2.ToString(), true))
			  	+ (HearingTypeName_1 == null ? "" : ",@CaseHearingTypeName_1= N" + Utils.valNull(HearingTypeName_1, false))
			  ;
		}
		
	}

}
#pragma warning restore 1591
