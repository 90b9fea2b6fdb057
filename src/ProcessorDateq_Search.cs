/*
 * Builds the text of an exec command that runs a stored procedure's 'Search' action with optional
 * filter values. Callers set any of the eight nullable fields, may replace the procedure name
 * through SysDataSP (default dx_v10), then call Search to get the command string.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request data, so only code
    /// can change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProcessorDateq_Search
    {
        /// <summary>
        /// Each filter comes as a _1 and _2 pair; a null field is left out of the command entirely.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? ProcessorFK_1 { get; set; }
        public int? DateRequestqFK_1 { get; set; }
        public int? QueueLocationFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessorFK_2 { get; set; }
        public int? DateRequestqFK_2 { get; set; }
        public int? QueueLocationFK_2 { get; set; }

        public ProcessorDateq_Search() { }

        private string _SysDataSP = "dx_v10";
        public string SysDataSP
        {
            // The private getter lets only Search read the name, while outside code can still set
            // it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        public string Search() {
            return "exec " + SysDataSP + " 'Search',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
  /*EntryID_1       */(EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + 
  /*EntryID_2       */(EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
  /*ProcessorFK_1   */(ProcessorFK_1 != null ? ",@ProcessorFK_1=" + Utils.valNull(ProcessorFK_1.ToString(), true) : "") + 
  /*ProcessorFK_2   */(ProcessorFK_2 != null ? ",@ProcessorFK_2=" + Utils.valNull(ProcessorFK_2.ToString(), true) : "") + 
  /*DateRequestqFK_1*/(DateRequestqFK_1 != null ? ",@DateRequestqFK_1=" + Utils.valNull(DateRequestqFK_1.ToString(), true) : "") + 
  /*DateRequestqFK_2*/(DateRequestqFK_2 != null ? ",@DateRequestqFK_2=" + Utils.valNull(DateRequestqFK_2.ToString(), true) : "") + 
  /*QueueLocationFK_1*/(QueueLocationFK_1 != null ? ",@QueueLocationFK_1=" + Utils.valNull(QueueLocationFK_1.ToString(), true) : "") + 
  /*QueueLocationFK_2*/(QueueLocationFK_2 != null ? ",@QueueLocationFK_2=" + Utils.valNull(QueueLocationFK_2.ToString(), true) : "");
        }
    }
}
