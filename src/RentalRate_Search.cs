/*
 * Holds rental-rate search criteria bound from a form and turns them into the text of an EXEC
 * statement. The stored procedure name is excluded from binding. Search starts with that procedure
 * and adds the session's user and session ID. It then appends a named parameter only for each
 * criterion that has a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class RentalRate_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "RentalRateName")]
		[MaxLength(150)]
		public string RentalRateName_1 { get; set; }

		/// <summary>
		/// The end ID must be at least EntryID_1, so 5 to 10 passes and 10 to 5 fails.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "RentalRateName")]
		[MaxLength(150)]
		public string RentalRateName_2 { get; set; }

		/// <summary>
		/// This is the default procedure. The Bind exclusion keeps posted form data from replacing
		/// it, but code can still set it.
		/// </summary>
		private string sysDataSP = "spSelect_RentalRate";
		public string SysDataSP
		{
			// The getter is private, so only Search reads the procedure name.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		public string Search()
		{
			return
						 " EXEC "
				 /**/  + SysDataSP
				 /**/  + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				 /**/  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				 /**/  + (EntryID_1				== null	? "" : ", @EntryID_1			= "	+ MyCode.Utils.valNull(EntryID_1.ToString(), true))
				 /**/  + (EntryID_2				== null	? "" : ", @EntryID_2			= "	+ MyCode.Utils.valNull(EntryID_2.ToString(), true))
				 /**/  + (RentalRateName_1		== null	? "" : ", @RentalRateName_1		= "	+ MyCode.Utils.valNull(RentalRateName_1				))
			;
		}
	}
}
