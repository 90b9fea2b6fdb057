using System;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbErrorLogging", Schema = "dbo")]
    public partial class ErrorLogging
    {
        private int _EntryID;
        private int _UserDataFK;
        private DateTime _Errordate;
        private string _MenuName;
        private string _ErrorMessage;
        private DateTime? _DateResolved;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _SysDataSP = "zSP_tbErrorLogging";
        
        public string _ModelName => "ErrorLogging";
        public string _TableName => "tbErrorLogging";
        public string _SelectSQL => "select a.EntryID, a.UserDataFK, a.Errordate, a.MenuName, a.ErrorMessage, a.DateResolved, a.CreatedBy, a.CreatedOn, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, a.SysRowVersion, a.SysRef from dbo.tbErrorLogging a";
        
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(Utils.qm, Utils.qmAlt).Replace (Utils.search1,Utils.search1Ctrl).Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Utils.qm, Utils.qmAlt).Replace (Utils.search1,Utils.search1Ctrl).Replace ("&", ", ").Replace ("=", ": ").Replace ("'", "@~@");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            var s = "?";
        	s += "EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + "&";
        	s += (this.UserDataFK < 1 ? "UserDataFK=null" : "UserDataFK=" + this.UserDataFK.ToString()) + "&";
        	s += "Errordate=" + this.Errordate.ToString() + "&";
        	s += (string.IsNullOrEmpty(this.MenuName) ? "MenuName=null" : "MenuName=" + this.MenuName) + "&";
        	s += (string.IsNullOrEmpty(this.ErrorMessage) ? "ErrorMessage=null" : "ErrorMessage=" + this.ErrorMessage) + "&";
        	s += (this.DateResolved == null ? "DateResolved=null" : "DateResolved=" + this.DateResolved.ToString()) + "&";
        	s += (this.CreatedBy == null ? "CreatedBy=null" : "CreatedBy=" + this.CreatedBy.ToString()) + "&";
        	s += (this.CreatedOn == null ? "CreatedOn=null" : "CreatedOn=" + this.CreatedOn.ToString()) + "&";
        	s += (this.UpdatedBy == null ? "UpdatedBy=null" : "UpdatedBy=" + this.UpdatedBy.ToString()) + "&";
        	s += (this.UpdatedOn == null ? "UpdatedOn=null" : "UpdatedOn=" + this.UpdatedOn.ToString()) + "&";
        	s += "IsDeleted=" + this.IsDeleted.ToString() + "&";
        	s += "SysRowVersion=" + this.SysRowVersion.ToString() + "&";
        	s += (string.IsNullOrEmpty(this.SysRef) ? "SysRef=null" : "SysRef=" + this.SysRef) + "&";
        	s += "'";
            
            return s;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace ("?", "").Replace ("'", "").Replace ("&", "");
        }
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
			return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'first', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'last', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'previous', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "execute zSP_ALL " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'next', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateResolved { get { return _DateResolved; } set { _DateResolved = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string ErrorMessage { get { return _ErrorMessage; } set { _ErrorMessage = value; } }
        public DateTime Errordate { get { return _Errordate; } set { _Errordate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string MenuName { get { return _MenuName; } set { _MenuName = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int UserDataFK { get { return _UserDataFK; } set { _UserDataFK = value; } }
    }

    public partial class ErrorLogging_Search
    {
        private int? _EntryID_1;
        private int? _EntryID_2;
        private int? _UserDataFK_1;
        private int? _UserDataFK_2;
        private DateTime? _Errordate_1;
        private DateTime? _Errordate_2;
        private string _MenuName_1;
        private string _ErrorMessage_1;
        private DateTime? _DateResolved_1;
        private DateTime? _DateResolved_2;
        private string _SysDataSP = "zSP_tbErrorLogging";

        public ErrorLogging_Search()
        {
        }

        #if REPEAT // built in ErrorLogging_Search.cs
        public string Search()
        {
            var s = "execute zSP_ALL " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +  "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'";
        	s += this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(),true);
        	s += this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(),true);
        	s += this.UserDataFK_1 == null ? "" : ", @UserDataFK_1 = " + Utils.valNull(this.UserDataFK_1.ToString(),true);
        	s += this.UserDataFK_2 == null ? "" : ", @UserDataFK_2 = " + Utils.valNull(this.UserDataFK_2.ToString(),true);
        	s += this.Errordate_1 == null ? "" : ", @Errordate_1 = " + Utils.valNull(Utils.ToDateString(this.Errordate_1));
        	s += this.Errordate_2 == null ? "" : ", @Errordate_2 = " + Utils.valNull(Utils.ToDateString(this.Errordate_2));
        	s += this.MenuName_1 == null ? "" : ", @MenuName_1 = " + Utils.valNull(this.MenuName_1,false);
        	s += this.DateResolved_1 == null ? "" : ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(this.DateResolved_1));
        	s += this.DateResolved_2 == null ? "" : ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(this.DateResolved_2));
            
            return s;
        }
        #endif
    }
}
