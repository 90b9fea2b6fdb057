using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Notification.cs
    [Table("tbNotification", Schema = "dbo")]
    #endif
    public partial class Notification
    {
        #if REPEAT // built in Notification.cs
        public string _ModelName { get { return "Notification"; } }
        #endif

        #if REPEAT // built in Notification.cs
        public string _TableName { get { return "tbNotification"; } }
        #endif

        #if REPEAT // built in Notification.cs
        public string _SelectSQL { get { return $@"{{# select scripts #}}"; } }
        #endif

        #if REPEAT // built in Notification.cs
        private UserData _UserDataUserDataFK;
        #endif

        #if REPEAT // built in Notification.cs
        private static string _SysDataSP = $@"{{# data sp #}}";
        #endif

        #region PARENTS PARAMETER
        #if REPEAT // built in Notification.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&", ", ").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&", ", ").Replace("\"","\\\"").Replace("'","\\'").Replace("true","1");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                        + (this.EntryID >= 1 ?  $"entryID={EntryID}&" : $"entryID=&")
                + (this.UserDataFK < 1 ? "" : withParents ? "userDataFK="+UserDataUserDataFK.ToStringUrlParameters(withParents)+"&": $"userDataFK={UserDataFK}&")
                + (string.IsNullOrEmpty(this.Notice) ? $"notice=&" : $"notice={Notice}&")
                + (!this.DateRead.HasValue ? $"dateRead=&" : $"dateRead={DateRead}&")
                + (!this.DateIssued.HasValue ? $"dateIssued=&" : $"dateIssued={DateIssued}&")
                + (!this.CreatedBy.HasValue ? $"createdBy=&" : $"createdBy={CreatedBy}&")
                + (!this.CreatedOn.HasValue ? $"createdOn=&" : $"createdOn={CreatedOn}&")
                + (!this.UpdatedBy.HasValue ? $"updatedBy=&" : $"updatedBy={UpdatedBy}&")
                + (!this.UpdatedOn.HasValue ? $"updatedOn=&" : $"updatedOn={UpdatedOn}&")
                + "isDeleted=" + IsDeleted + "&"
                  + "sysRowVersion=" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(this.SysRef) ? "sysRef=&" : $"sysRef={SysRef}&")
                  + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&", "");
        }
        #endif
        #endregion

        [ForeignKey("UserDataFK")]
        [InverseProperty("NotificationUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if (this.UserDataFK >= 1)
                {
                    return this._UserDataUserDataFK ?? (this._UserDataUserDataFK = DTO.UserData_X($@"{{# where scripts #}}" + this.UserDataFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }
        #if REPEAT // built in Notification.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'ALL', {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'FIRST', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'LAST', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'PREVIOUS', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }, {MyCode.Utils.valNull(search)}, N'NEXT', {id.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif
    }
}
