using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBillReminderEmail", Schema = "dbo")]
    public partial class BillReminderEmail
    {
        public BillReminderEmail() { }

        #if REPEAT // built in Services_Classes.cs
        public int EntryID { get; set; }
        public int BillTracker { get; set; }
        public int ReminderEmailFK { get; set; }
        public Nullable<int> ReminderCount { get; set; }
        public System.DateTime ReminderDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        private ReminderEmail reminderEmail;
        private static string sysDataSP = "" + A.OTWB.B(1308825);
        #if REPEAT // built in Services_Classes.cs
        public string _ModelName { get { return "" + A.OTWB.B(1308487); } }
        public string _TableName { get { return "" + A.OTWB.B(1308522); } }
        public string _SelectSQL { get { return "" + A.OTWB.B(1308561); } }
        public override string ToString() { return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("" + A.OTWB.B(8419) + ((EntryID < 1) ? A.OTWB.B(15109) : ("" + A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))) + ((BillTracker < 1) ? A.OTWB.B(1307769) : ("" + A.OTWB.B(1307736) + BillTracker.ToString() + A.OTWB.B(6461))) + ((ReminderEmailFK < 1) ? "" : ((withParents) ? ("" + A.OTWB.B(1308679) + ReminderEmailReminderEmailFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : ("" + A.OTWB.B(1308638) + ReminderEmailFK.ToString() + A.OTWB.B(6461)))) + ((!ReminderCount.HasValue) ? A.OTWB.B(1307923) : ("" + A.OTWB.B(1307886) + ReminderCount.ToString() + A.OTWB.B(6461))) + A.OTWB.B(1307962) + ReminderDate.ToString() + A.OTWB.B(6461) + ((!CreatedBy.HasValue) ? A.OTWB.B(15897) : ("" + A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + ((!CreatedOn.HasValue) ? A.OTWB.B(15957) : ("" + A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? A.OTWB.B(16017) : ("" + A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? A.OTWB.B(16077) : ("" + A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef)) ? A.OTWB.B(16199) : ("" + A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224));
        }
        public string ToStringUrl() { return ("" + ToStringUrlParameters()).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        #endif
        // Parent Table --> Table(ReminderEmail)[R]
        #if REPEAT // built in Services_Classes.cs
        [ForeignKey(name: "ReminderEmailFK")]
        [InverseProperty("BillReminderEmailReminderEmailFKs")]
        public virtual ReminderEmail ReminderEmailReminderEmailFK { get { if (ReminderEmailFK < 1) return null; if (reminderEmail == null) reminderEmail = DTO.ReminderEmail_X("" + A.OTWB.B(1308720) + ReminderEmailFK.ToString()).FirstOrDefault(); return reminderEmail; } }
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString((IFormatProvider)CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString((IFormatProvider)CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString((IFormatProvider)CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString((IFormatProvider)CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString((IFormatProvider)CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString((IFormatProvider)CultureInfo.InvariantCulture); }
        #endif
    }


}
