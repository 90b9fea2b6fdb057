using ErpWeb.Services.Models;
using System;
using System.Dynamic;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tbipList", Schema = "dbo")]
    public partial class IpList
    {
        public string _ModelName
        {
            get { return "ipList"; }
        }

        public string _TableName
        {
            get { return "tbipList"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbipList"; }
        }

        /// <summary>
        /// Derived from ToStringUrlParameters by turning single quotes into '|', then double quotes
        /// into single quotes, then removing every comma, so field separators disappear in this
        /// form.
        /// </summary>
        #if REPEAT // built in IpList.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("'", "|").Replace("\"", "'").Replace(",", "");
        }
        #endif

        #if REPEAT // built in IpList.cs
        public string ToStringJson(bool withParents = true)
        {
            // Rewrites the parameter string toward a JSON-like object: '=' becomes ':', and a date
            // written as "<value" then ">" becomes " new Date(value) ". Any '<', '>' or '=' inside
            // Email or ipAddress is rewritten the same way.
            return this.ToStringUrlParameters(withParents).Replace("'", "|").Replace("\"", "'").Replace(">", ") ").Replace("=", ":").Replace("<", " new Date(");
        }
        #endif

        #if REPEAT // built in IpList.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name, marker and value, ending in ',' when it has a value
            // and '|' when it is null, empty or, for EntryID, below 1. The markers are '>' for
            // EntryID, '<' for dates and '=' for the rest. For example, EntryID 7 with an empty
            // Email begins "'EntryID>7,Email=null|". The four bool fields are always written and
            // the last one has no separator.
            return ""
            + "'"
            + ((this.EntryID < 1) ? "EntryID<0|" : "EntryID>" + this.EntryID.ToString() + ",")
            + (string.IsNullOrEmpty(this.Email) ? "Email=null|" : "Email='" + this.Email + "',")
            + (string.IsNullOrEmpty(this.ipAddress) ? "ipAddress=null|" : "ipAddress='" + this.ipAddress + "',")
            + ((this.AccessDate == null) ? "AccessDate=null|" : "AccessDate<" + this.AccessDate.ToString() + ",")
            + ((this.AccessCount == null) ? "AccessCount=null|" : "AccessCount=" + this.AccessCount.ToString() + ",")
            + ((this.CreatedBy == null) ? "CreatedBy=null|" : "CreatedBy=" + this.CreatedBy.ToString() + ",")
            + ((this.CreatedOn == null) ? "CreatedOn=null|" : "CreatedOn<" + this.CreatedOn.ToString() + ",")
            + ((this.UpdatedBy == null) ? "UpdatedBy=null|" : "UpdatedBy=" + this.UpdatedBy.ToString() + ",")
            + ((this.UpdatedOn == null) ? "UpdatedOn=null|" : "UpdatedOn<" + this.UpdatedOn.ToString() + ",")
            + ("IsDeleted=" + this.IsDeleted + ",")
            + ("SysRowVersion=" + this.SysRowVersion + ",")
            + ("IsBlocked=" + this.IsBlocked + ",")
            + ("IsPrivacyAccepted=" + this.IsPrivacyAccepted)
            + "'";
        }
        #endif

        public string ToStringUrl()
        {
            // Drops the quotes and commas and removes the text "EntryID<", which appears only when
            // EntryID is below 1, where it shows as "EntryID<0|".
            return this.ToStringUrlParameters().Replace("'", "").Replace("EntryID<", "").Replace(",", "");
        }

        /// <summary>
        /// Same request layout as the invoice settlement version; the session values are read on
        /// every call, not cached.
        /// </summary>
        #if REPEAT // built in IpList.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",pageNo : " + pageNo.ToString(CultureInfo.InvariantCulture) + ",pageSize : " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in IpList.cs
        public static string RowFirst(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowFirst : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in IpList.cs
        public static string RowLast(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowLast : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in IpList.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowPrevious : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in IpList.cs
        public static string RowNext(int id, string search = "")
        {
            return "{ rawSelect : " + SysDataSP + ",entryID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",sessionID : " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",search : " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",rowNext : " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
