using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Todo_Search
	{
		#if REPEAT // built in Todo_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "SysData";
		#endif
		public string Search()
		{
			return "EXEC " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionUserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				(EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(ChatUserFK_1 == null ? "" : ", @ChatUserFK_1 = " + Utils.valNull(ChatUserFK_1.ToString(), true)) +
				(ChatUserFK_2 == null ? "" : ", @ChatUserFK_2 = " + Utils.valNull(ChatUserFK_2.ToString(), true)) +
				(TodoTask_1 == null ? "" : ", @TodoTask_1 = " + Utils.valNull(TodoTask_1.ToString())) +
				(DueDate_1 == null ? "" : ", @DueDate_1 = " + Utils.valNull(Utils.ToDateString(DueDate_1))) +
				(DueDate_2 == null ? "" : ", @DueDate_2 = " + Utils.valNull(Utils.ToDateString(DueDate_2))) +
				(DueTime_1 == null ? "" : ", @DueTime_1 = " + Utils.valNull(DueTime_1.ToString(), true)) +
				(DueTime_2 == null ? "" : ", @DueTime_2 = " + Utils.valNull(DueTime_2.ToString(), true)) +
				(IsCancelled_1 == null ? "" : ", @IsCancelled_1 = " + Utils.valNull(IsCancelled_1.ToString(), true)) +
				(DateCompleted_1 == null ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
				(DateCompleted_2 == null ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
			"";
		}
	}
}
