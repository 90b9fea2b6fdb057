using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Queue_Search
    {
        #if REPEAT // built in Queue.cs
        public int? EntryID_1 { get; set; }
        public string QueueName_1 { get; set; }
        public int? OwnerFK_1 { get; set; }
        public string SortOrder_1 { get; set; }
        public bool? IsInternal_1 { get; set; }
        public string QueueRequirements_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string QueueName_2 { get; set; }
        public int? OwnerFK_2 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsInternal_2 { get; set; }
        public string QueueRequirements_2 { get; set; }
        #endif

        public Queue_Search() { }

        private string _SysDataSP = "dx_v10";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        #if REPEAT // built in Queue.cs
        public string Search() {
            return "exec " + SysDataSP + " 'Search',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
  /*EntryID_1       */(EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + 
  /*EntryID_2       */(EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
  /*QueueName_1     */(QueueName_1 != null ? ",@QueueName_1=" + Utils.valNull(QueueName_1, false) : "") + 
  /*OwnerFK_1       */(OwnerFK_1 != null ? ",@OwnerFK_1=" + Utils.valNull(OwnerFK_1.ToString(), true) : "") + 
  /*OwnerFK_2       */(OwnerFK_2 != null ? ",@OwnerFK_2=" + Utils.valNull(OwnerFK_2.ToString(), true) : "") + 
  /*SortOrder_1     */(SortOrder_1 != null ? ",@SortOrder_1=" + Utils.valNull(SortOrder_1, false) : "") + 
  /*IsInternal_1    */(IsInternal_1 != null ? ",@IsInternal_1=" + Utils.valNull(IsInternal_1.ToString(), true) : "") + 
  /*QueueRequirements_1*/(QueueRequirements_1 != null ? ",@QueueRequirements_1=" + Utils.valNull(QueueRequirements_1, false) : "");
        }
        #endif
    }
}
