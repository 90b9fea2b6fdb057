using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Poll.Mapped.cs
	[Table("tbPoll", Schema="dbo")]
	#endif
    public partial class Poll
    {
        #if REPEAT // built in Poll.Mapped.cs
        public string _ModelName => "Poll";
        public string _TableName => "tbPoll";
        public string _SelectSQL => "SELECT * FROM [dbo].tbPoll";
        #endif

        #if REPEAT // built in Poll.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace(@" ", "%20").Replace(@"#", "%23").Replace(@"&", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(@" ", "%20").Replace(@"#", "%23").Replace(@"%20?", "?").Replace(@"%20&", "&").Replace(@"null", @"");
        public string ToStringUrlParameters(bool withParents = false) => "#" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "") + (string.IsNullOrEmpty(PollName) ? "" : "&PollName=" + PollName + "&") + "&StartDate=" + StartDate.ToString() + "&" + (!EndDate.HasValue ? "" : "&EndDate=" + EndDate.ToString() + "&") + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString();
        public string ToStringUrl() => ToStringUrlParameters().Replace(@"#", "").Replace(@"&", "").Replace(@"&", "");
        #endif

		public virtual async Task<ICollection<PollQuestion>> PollQuestionPollFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			ErpDb context=new ErpDb();
			using(context)
			{
                await context.PollQuestions.Where(q => q.IsDeleted != true && q.PollFK == EntryID)
                    .OrderBy(l => l.EntryID).LoadAsync();
                if (!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("and"))
                    sqlFilter = " AND " + sqlFilter;
				return context.PollQuestions.SqlQuery(" SELECT * FROM tbPollQuestion WHERE IsDeleted<>1 AND PollFK = " + EntryID +" "+ sqlFilter + " ORDER BY EntryID", new object[0]).ToList();
			}
		}
		#if REPEAT // built in Poll.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		#endif
	}


    /// <summary>
    /// Model search parameters.
    /// </summary>
    public partial class Poll_Search
    {
        #if REPEAT // built in Poll.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PollName_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        #endif
        public string SearchString { get; set; }

        public Poll_Search() { }
        #if REPEAT // built in Poll.Mapped.cs
        public string Search()
        {
            string returnString = "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "'";
            returnString = returnString + (!EntryID_1.HasValue ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true));
            returnString = returnString + (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true));
            returnString = returnString + (PollName_1 == null ? "" : ", " + Utils.valNull(PollName_1));
            returnString = returnString + (!StartDate_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(StartDate_1)));
            returnString = returnString + (!StartDate_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(StartDate_2)));
            returnString = returnString + (!EndDate_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(EndDate_1)));
            returnString = returnString + (!EndDate_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(EndDate_2)));

            return returnString;
        }
        #endif
    }
}
