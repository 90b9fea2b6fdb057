using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class ExpectedDuration_Search
    {
        /// <summary>
        /// Each filter is added only when it has a value, and unset fields send nothing. Zero is
        /// still sent for the duration parts. The name is filtered only when non-empty.
        /// </summary>
        #if REPEAT // built in ExpectedDuration_Search.Query.cs
        public string Search()
        {
            return
            DTO._api_request + SysDataSP + "/SEARCH" + "?UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) +
        	(string.IsNullOrEmpty(ExpectedDurationName) ? "" : "&ExpectedDurationName=" + Utils.valNull(ExpectedDurationName))+
		    (ExpectedMinutes == null ? "" : "&ExpectedMinutes=" + Utils.valNull(ExpectedMinutes.ToString(), true))+
		    (ExpectedHours == null ? "" : "&ExpectedHours=" + Utils.valNull(ExpectedHours.ToString(), true))+
		    (ExpectedDays == null ? "" : "&ExpectedDays=" + Utils.valNull(ExpectedDays.ToString(), true))+
		    (ExpectedWeeks == null ? "" : "&ExpectedWeeks=" + Utils.valNull(ExpectedWeeks.ToString(), true))+
		    (ExpectedMonths == null ? "" : "&ExpectedMonths=" + Utils.valNull(ExpectedMonths.ToString(), true));
        }
        #endif
        /// <summary>
        /// This can be set only inside the class, and Search does not read it.
        /// </summary>
        public string _ModelUrlParameters { get; private set; }
        public string DataSource { get; set; }
        public string ExpectedDurationName { get; set; }
        public int? ExpectedMinutes { get; set; }
        public int? ExpectedHours { get; set; }
        public int? ExpectedDays { get; set; }
        public int? ExpectedWeeks { get; set; }
        public int? ExpectedMonths { get; set; }
		
    }
}
