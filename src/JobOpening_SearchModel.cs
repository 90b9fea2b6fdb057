/*
 * Builds an exec call for the job opening listing procedure. It starts with the session user and
 * session id, then adds a named parameter for each non-null criterion.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	//Search criteria for table [dbo].[tbJobOpening]
	public partial class JobOpening_Search
	{
		#region Navigation Properties
		#endregion
		#region Table Properties
		public string _ModelName => "JobOpening";
		public string _TableName => "[dbo].[vwJobOpeningAllNotSys]";
		#endregion Table Properties.

		#region Search function
		public string Search()
		{
			// The first two arguments are positional and every later one is named, so the criteria
			// can be left out in any combination.
			string qParameter = @"exec " + SysDataSP + @"_JobOpening_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));

			// The id criteria pass true to valNull and the text criteria pass false.
			qParameter = qParameter + (EntryID_1 == null ? "" : @", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
			qParameter = qParameter + (EntryID_2 == null ? "" : @", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));
			// A null text criterion is skipped, while an empty string is still sent as a
			// parameter.
			qParameter = qParameter + (JobName_1 == null ? "" : @", @JobName_1=" + MyCode.Utils.valNull(JobName_1, false));
			qParameter = qParameter + (Summary_1 == null ? "" : @", @Summary_1=" + MyCode.Utils.valNull(Summary_1, false));
			qParameter = qParameter + (Description_1 == null ? "" : @", @Description_1=" + MyCode.Utils.valNull(Description_1, false));
			qParameter = qParameter + (Location_1 == null ? "" : @", @Location_1=" + MyCode.Utils.valNull(Location_1, false));
			return qParameter;
		}
		#endregion
	}
}
