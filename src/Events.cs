using System;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Events.Mapped.cs
    [Table("tbEvents", Schema = "dbo")]
    #endif
    public partial class Events
    {
        private int _EntryID;
        private string _EventName;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private static string _SysDataSP = "zSP_tbEvents";
        
        #if REPEAT // built in Events.Mapped.cs
        public string _ModelName => "Events";
        public string _TableName => "tbEvents";
        public string _SelectSQL => "select a.EntryID, a.EventName, a.CreatedBy, a.CreatedOn, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, a.SysRowVersion from dbo.tbEvents a";
        #endif
        
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(Utils.qm, Utils.qmAlt).Replace (Utils.search1,Utils.search1Ctrl).Replace("&", "");
        }

        #if REPEAT // built in Events.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Utils.qm, Utils.qmAlt).Replace (Utils.search1,Utils.search1Ctrl).Replace ("&", ", ").Replace ("=", ": ").Replace ("'", "@~@");
        }
        #endif

        #if REPEAT // built in Events.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            var s = "?";
        	s += "EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + "&";
        	s += (string.IsNullOrEmpty(this.EventName) ? "EventName=null" : "EventName=" + this.EventName) + "&";
        	s += (this.CreatedBy == null ? "CreatedBy=null" : "CreatedBy=" + this.CreatedBy.ToString()) + "&";
        	s += (this.CreatedOn == null ? "CreatedOn=null" : "CreatedOn=" + this.CreatedOn.ToString()) + "&";
        	s += (this.UpdatedBy == null ? "UpdatedBy=null" : "UpdatedBy=" + this.UpdatedBy.ToString()) + "&";
        	s += (this.UpdatedOn == null ? "UpdatedOn=null" : "UpdatedOn=" + this.UpdatedOn.ToString()) + "&";
        	s += "IsDeleted=" + this.IsDeleted.ToString() + "&";
        	s += "SysRowVersion=" + this.SysRowVersion.ToString() + "";
            
            return s;
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace ("?", "").Replace ("'", "").Replace ("&", "");
        }
		
        #if REPEAT // built in Events.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Events.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
			return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'first', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Events.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'last', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Events.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'previous', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Events.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'next', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public static string SqlPK { get; set; }
    }

    public partial class Events_Search
    {
        private int? _EntryID_1;
        private int? _EntryID_2;
        private string _EventName_1;
        private string _SysDataSP = "zSP_tbEvents";

        public Events_Search()
        {
        }

        public string Search()
        {
            var s = "execute zSP_ALL " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +  "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'";
        	s += this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(),true);
        	s += this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(),true);
        	s += this.EventName_1 == null ? "" : ", @EventName_1 = " + Utils.valNull(this.EventName_1,false);
            
            return s;
        }
    }
}
