using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections; // For IEnumerable.
using System.Data;
using System.ComponentModel.DataAnnotations; // For [Required].
using System.ComponentModel.DataAnnotations.Schema; // For [Table], [Column]
using System.Web.WebPages;
using System.Data.SqlClient; // For SqlParameter, SqlDbType.
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BillReminderSms.Mapped.cs
	[Table("tbBillReminderSms", Schema = "dbo")]
	#endif
	public partial class BillReminderSms
    {
        #if REPEAT // built in BillReminderSms.Mapped.cs
        public int EntryID { get; set; }
        public int BillTracker { get; set; }
        public int ReminderPhoneFK { get; set; }
        public int? ReminderCount { get; set; }
        public DateTime ReminderDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in BillReminderSms.Mapped.cs
        private ReminderPhone _ReminderPhoneReminderPhoneFK;
        #endif

        //  Non-Mapped Property:

        #if REPEAT // built in BillReminderSms.Mapped.cs
        public string _ModelName { get { return OTWB.B(1308966); } }
        public string _TableName { get { return OTWB.B(1308997); } }
        public string _SelectSQL { get { return OTWB.B(1309032); } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters(false).
                Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604))
                .Replace(OTWB.B(15074), OTWB.B(15079))
                ; 
        }       
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419)
			  + (this.EntryID >= 1 ? OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109))
			  + (this.BillTracker < 1 ? OTWB.B(1307769) : OTWB.B(1307736) + this.BillTracker.ToString() + OTWB.B(6461))
			  + (this.ReminderPhoneFK < 1 ? "" : withParents ? OTWB.B(1307845) + this.ReminderPhoneReminderPhoneFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1307804) + this.ReminderPhoneFK.ToString() + OTWB.B(6461))
			  + (!this.ReminderCount.HasValue ? OTWB.B(1307923) : OTWB.B(1307886) + this.ReminderCount.ToString() + OTWB.B(6461))
			  + OTWB.B(1307962)
			  + this.ReminderDate.ToString()
			  + OTWB.B(6461)
			  + (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461))
			  + (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461))
			  + (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461))
			  + (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461))
			  + OTWB.B(16108)
			  + this.IsDeleted
			  + OTWB.B(16137)
			  + this.SysRowVersion
			  + OTWB.B(6461)
			  + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461))
			  + OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace(OTWB.B(8419), "")
                .Replace(OTWB.B(16224), "")
                .Replace(OTWB.B(6461), "");
        }

		#if REPEAT // built in BillReminderSms.Mapped.cs
		[ForeignKey("ReminderPhoneFK")]
		[InverseProperty("BillReminderSmsReminderPhoneFKs")]
		public virtual ReminderPhone ReminderPhoneReminderPhoneFK { get { return this.ReminderPhoneFK >= 1 ? (this._ReminderPhoneReminderPhoneFK ?? (this._ReminderPhoneReminderPhoneFK = DTO.ReminderPhone_X(OTWB.B(1307997) + this.ReminderPhoneFK.ToString()).FirstOrDefault())) : null; } }
		#endif

		#if REPEAT // built in BillReminderSms.Mapped.cs
		private static string _SysDataSP = OTWB.B(1309105);
		#endif
		public static string SysDataSP
		{
			private get { return BillReminderSms._SysDataSP; }
			set { BillReminderSms._SysDataSP = value; }
		}
		#if REPEAT // built in BillReminderSms.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + BillReminderSms.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + BillReminderSms.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + BillReminderSms.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + BillReminderSms.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + BillReminderSms.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillReminderSms_Search
	{
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? BillTracker_1 { get; set; }
		public int? BillTracker_2 { get; set; }
		public int? ReminderPhoneFK_1 { get; set; }
		public int? ReminderPhoneFK_2 { get; set; }
		public int? ReminderCount_1 { get; set; }
		public int? ReminderCount_2 { get; set; }
		public DateTime? ReminderDate_1 { get; set; }
		public DateTime? ReminderDate_2 { get; set; }
		

		// Instance methods:
		string _SysDataSP = OTWB.B(1309105);
		public string SysDataSP
		{
			private get { return this._SysDataSP; }
			set { this._SysDataSP = value; }
		}
		public string Search()
		{
			return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
						+ (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
						+ (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
						+ (!BillTracker_1.HasValue ? "" : OTWB.B(1308147) + Utils.valNull(BillTracker_1.ToString(), true))
						+ (!BillTracker_2.HasValue ? "" : OTWB.B(1308186) + Utils.valNull(BillTracker_2.ToString(), true))
						+ (!ReminderPhoneFK_1.HasValue ? "" : OTWB.B(1308225) + Utils.valNull(ReminderPhoneFK_1.ToString(), true))
						+ (!ReminderPhoneFK_2.HasValue ? "" : OTWB.B(1308272) + Utils.valNull(ReminderPhoneFK_2.ToString(), true))
						+ (!ReminderCount_1.HasValue ? "" : OTWB.B(1308319) + Utils.valNull(ReminderCount_1.ToString(), true))
						+ (!ReminderCount_2.HasValue ? "" : OTWB.B(1308362) + Utils.valNull(ReminderCount_2.ToString(), true))
						+ (!ReminderDate_1.HasValue ? "" : OTWB.B(1308405) + Utils.valNull(Utils.ToDateString(ReminderDate_1)))
						+ (!ReminderDate_2.HasValue ? "" : OTWB.B(1308446) + Utils.valNull(Utils.ToDateString(ReminderDate_2)))
						;
		}
	}
}
