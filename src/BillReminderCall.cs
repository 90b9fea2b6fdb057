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
    [Table(name: "tbBillReminderCall", Schema = "dbo")]
    public class BillReminderCall
    {
        public BillReminderCall() { }

        public int EntryID { get; set; }
        public int BillTracker { get; set; }
        public int ReminderPhoneFK { get; set; }
        public Nullable<int> ReminderCount { get; set; }
        public System.DateTime ReminderDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        private ReminderPhone reminderPhone;
        private static string sysDataSP = "" + A.OTWB.B(1308102);
        public string _ModelName { get { return "" + A.OTWB.B(1307591); } }
        public string _TableName { get { return "" + A.OTWB.B(1307624); } }
        public string _SelectSQL { get { return "" + A.OTWB.B(1307661); } }
        public override string ToString() { return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("" + A.OTWB.B(8419) + ((EntryID < 1) ? A.OTWB.B(15109) : ("" + A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))) + ((BillTracker < 1) ? A.OTWB.B(1307769) : ("" + A.OTWB.B(1307736) + BillTracker.ToString() + A.OTWB.B(6461))) + ((ReminderPhoneFK < 1) ? "" : ((withParents) ? ("" + A.OTWB.B(1307845) + ReminderPhoneReminderPhoneFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : ("" + A.OTWB.B(1307804) + ReminderPhoneFK.ToString() + A.OTWB.B(6461)))) + ((!ReminderCount.HasValue) ? A.OTWB.B(1307923) : ("" + A.OTWB.B(1307886) + ReminderCount.ToString() + A.OTWB.B(6461))) + A.OTWB.B(1307962) + ReminderDate.ToString() + A.OTWB.B(6461) + ((!CreatedBy.HasValue) ? A.OTWB.B(15897) : ("" + A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + ((!CreatedOn.HasValue) ? A.OTWB.B(15957) : ("" + A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? A.OTWB.B(16017) : ("" + A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? A.OTWB.B(16077) : ("" + A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef)) ? A.OTWB.B(16199) : ("" + A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224));
        }
        public string ToStringUrl() { return ("" + ToStringUrlParameters()).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        // Parent Table --> Table(ReminderPhone)[R]
        [ForeignKey(name: "ReminderPhoneFK")]
        [InverseProperty("BillReminderCallReminderPhoneFKs")]
        public virtual ReminderPhone ReminderPhoneReminderPhoneFK { get { if (ReminderPhoneFK < 1) return null; if (reminderPhone == null) reminderPhone = DTO.ReminderPhone_X("" + A.OTWB.B(1307997) + ReminderPhoneFK.ToString()).FirstOrDefault(); return reminderPhone; } }
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
    }

    public partial class BillReminderCall_Search
    {
        public BillReminderCall_Search() { }
        #if REPEAT // built in Services_Classes.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> BillTracker_1 { get; set; }
        public Nullable<int> ReminderPhoneFK_1 { get; set; }
        public Nullable<int> ReminderCount_1 { get; set; }
        public Nullable<System.DateTime> ReminderDate_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> BillTracker_2 { get; set; }
        public Nullable<int> ReminderPhoneFK_2 { get; set; }
        public Nullable<int> ReminderCount_2 { get; set; }
        public Nullable<System.DateTime> ReminderDate_2 { get; set; }
        #endif

        private string sysDataSP = "" + A.OTWB.B(1308102);
        #if REPEAT // built in Services_Classes.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ((EntryID_1 != null) ? (A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) : "") + ((EntryID_2 == null) ? "" : (A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((BillTracker_1 == null) ? "" : (A.OTWB.B(1308147) + Utils.valNull(BillTracker_1.ToString(), true))) + ((BillTracker_2 == null) ? "" : (A.OTWB.B(1308186) + Utils.valNull(BillTracker_2.ToString(), true))) + ((ReminderPhoneFK_1 == null) ? "" : (A.OTWB.B(1308225) + Utils.valNull(ReminderPhoneFK_1.ToString(), true))) + ((ReminderPhoneFK_2 == null) ? "" : (A.OTWB.B(1308272) + Utils.valNull(ReminderPhoneFK_2.ToString(), true))) + ((ReminderCount_1 == null) ? "" : (A.OTWB.B(1308319) + Utils.valNull(ReminderCount_1.ToString(), true))) + ((ReminderCount_2 == null) ? "" : (A.OTWB.B(1308362) + Utils.valNull(ReminderCount_2.ToString(), true))) + ((ReminderDate_1 == null) ? "" : (A.OTWB.B(1308405) + Utils.valNull(Utils.ToDateString(ReminderDate_1)))) + ((ReminderDate_2 == null) ? "" : (A.OTWB.B(1308446) + Utils.valNull(Utils.ToDateString(ReminderDate_2))));
        }
        #endif
    }
}
