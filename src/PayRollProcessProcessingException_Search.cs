using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class PayRollProcessProcessingException_Search
	{
		
		public PayRollProcessProcessingException_Search()
		{
		}
		
		#if REPEAT // built in PayRollProcessProcessingException_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "";
		#endif

		public string Search()
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true))
				+ (PayRollProcessFK_1 == null ? "" : ", @PayRollProcessFK_1=" + MyCode.Utils.valNull(PayRollProcessFK_1.ToString(), isNumeric: true))
				+ (PayRollProcessFK_2 == null ? "" : ", @PayRollProcessFK_2=" + MyCode.Utils.valNull(PayRollProcessFK_2.ToString(), isNumeric: true))
				+ (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1=" + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), isNumeric: true))
				+ (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2=" + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), isNumeric: true))
				+ (DateRaised_1 == null ? "" : ", @DateRaised_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1)))
				+ (DateRaised_2 == null ? "" : ", @DateRaised_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2)))
				+ (DateResolved_1 == null ? "" : ", @DateResolved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1)))
				+ (DateResolved_2 == null ? "" : ", @DateResolved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2)))
				+ (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1=" + MyCode.Utils.valNull(ExceptionNotes_1, false))
				+ (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1=" + MyCode.Utils.valNull(ResolutionNotes_1, false))
			);
		}
	}
}
