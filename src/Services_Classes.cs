using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Dynamic;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillReminderCall_Search
    {
		//EntryID
		private int? _EntryID_1;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		//BillTracker
		private int? _BillTracker_1;
		[Display(Name = "BillTracker")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillTracker_1
		{
			get { return _BillTracker_1; }
			set { _BillTracker_1 = value; }
		}

		//ReminderPhoneFK
		private int? _ReminderPhoneFK_1;
		[Display(Name = "ReminderPhoneFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReminderPhoneFK_1
		{
			get { return _ReminderPhoneFK_1; }
			set { _ReminderPhoneFK_1 = value; }
		}

		//ReminderCount
		private int? _ReminderCount_1;
		[Display(Name = "ReminderCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReminderCount_1
		{
			get { return _ReminderCount_1; }
			set { _ReminderCount_1 = value; }
		}

		//ReminderDate
		private DateTime? _ReminderDate_1;
		[Display(Name = "ReminderDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ReminderDate_1
		{
			get { return _ReminderDate_1; }
			set { _ReminderDate_1 = value; }
		}

		//EntryID
		private int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		//BillTracker
		private int? _BillTracker_2;
		[Display(Name = "BillTracker")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillTracker_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillTracker_2
		{
			get { return _BillTracker_2; }
			set { _BillTracker_2 = value; }
		}

		//ReminderPhoneFK
		private int? _ReminderPhoneFK_2;
		[Display(Name = "ReminderPhoneFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReminderPhoneFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ReminderPhoneFK_2
		{
			get { return _ReminderPhoneFK_2; }
			set { _ReminderPhoneFK_2 = value; }
		}

		//ReminderCount
		private int? _ReminderCount_2;
		[Display(Name = "ReminderCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReminderCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ReminderCount_2
		{
			get { return _ReminderCount_2; }
			set { _ReminderCount_2 = value; }
		}

		//ReminderDate
		private DateTime? _ReminderDate_2;
		[Display(Name = "ReminderDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ReminderDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ReminderDate_2
		{
			get { return _ReminderDate_2; }
			set { _ReminderDate_2 = value; }
		}

		private string _SysDataSP = "tbBillReminderCall";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		private static string QuoteText(object value)
		{
			string text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			return text == null ? "" : text.Replace("'", "''");
		}

        public string Search()
        {
			return @"EXEC dbo.sp_ReadTableRecords @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"'" +
			(EntryID_1==null?"" : @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2==null?"" : @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(BillTracker_1==null?"" : @", @BillTracker_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillTracker_1.ToString(), true)) +
			(BillTracker_2==null?"" : @", @BillTracker_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillTracker_2.ToString(), true)) +
			(ReminderPhoneFK_1==null?"" : @", @ReminderPhoneFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReminderPhoneFK_1.ToString(), true)) +
			(ReminderPhoneFK_2==null?"" : @", @ReminderPhoneFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReminderPhoneFK_2.ToString(), true)) +
			(ReminderCount_1==null?"" : @", @ReminderCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReminderCount_1.ToString(), true)) +
			(ReminderCount_2==null?"" : @", @ReminderCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReminderCount_2.ToString(), true)) +
			(ReminderDate_1==null?"" : @", @ReminderDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReminderDate_1))) +
			(ReminderDate_2==null?"" : @", @ReminderDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReminderDate_2)));
		}

    }

	/// <summary>
    /// tbBillReminderEmail class is used for Linq.
    /// </summary>
    #if REPEAT // built in BillReminderEmail.cs
    [Table("tbBillReminderEmail", Schema = "dbo")]
    #endif
    public partial class BillReminderEmail
	{
		#region Column(s)

		private int _EntryID;
		//EntryID
		///<summary>
		/// EntryID(Primary key)
		///</summary>
		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}

		private int _BillTracker;
		//BillTracker
		///<summary>
		/// BillTracker
		///</summary>
		[Display(Name = "Bill Tracker")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int BillTracker
		{
			get { return _BillTracker; }
			set { _BillTracker = value; }
		}

		private int _ReminderEmailFK;
		//ReminderEmailFK
		///<summary>
		/// ReminderEmailFK(Foreign key)
		///</summary>
		[ForeignKey("ReminderEmailReminderEmailFK")]
		[Required]
		[Display(Name = "Reminder Email")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ReminderEmailFK
		{
			get { return _ReminderEmailFK; }
			set { _ReminderEmailFK = value; }
		}

		private int? _ReminderCount;
		//ReminderCount
		///<summary>
		/// ReminderCount
		///</summary>
		[Display(Name = "Reminder Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReminderCount
		{
			get { return _ReminderCount; }
			set { _ReminderCount = value; }
		}

		private DateTime _ReminderDate;
		//ReminderDate
		///<summary>
		/// ReminderDate
		///</summary>
		[Display(Name = "Reminder Date")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		public DateTime ReminderDate
		{
			get { return _ReminderDate; }
			set { _ReminderDate = value; }
		}

		private int? _CreatedBy;
		//CreatedBy
		///<summary>
		/// CreatedBy
		///</summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}

		private DateTime? _CreatedOn;
		//CreatedOn
		///<summary>
		/// CreatedOn
		///</summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}

		private int? _UpdatedBy;
		//UpdatedBy
		///<summary>
		/// UpdatedBy
		///</summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		private DateTime? _UpdatedOn;
		//UpdatedOn
		///<summary>
		/// UpdatedOn
		///</summary>
		[Display(Name = "Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		private bool _IsDeleted;
		//IsDeleted
		///<summary>
		/// IsDeleted
		///</summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		private Int64 _SysRowVersion;
		//SysRowVersion
		///<summary>
		/// SysRowVersion
		///</summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}

		private string _SysRef;
		//SysRef
		///<summary>
		/// SysRef
		///</summary>
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value; }
		}
		#endregion
		public System.String _ModelName
		{
			get
			{
				return "BillReminderEmail";
			}
		}

		public System.String _TableName
		{
			get { return "tbBillReminderEmail"; }
		}

		public string _SelectSQL
		{
			get { return @"select * from tbBillReminderEmail Where EntryID ="; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "{").Replace("=", ":").Replace("&", ",");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", ":").Replace("{", "\r\n{").Replace("}", "\r\n}").Replace(",", ",\r\n");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return ("?") + "EntryID=" + (EntryID < 1 ? @"""""" : EntryID.ToString()) + "&" +
			"BillTracker=" + (BillTracker < 1 ? @"""""" : BillTracker.ToString()) + "&" +
			(ReminderEmailFK < 1 ? "" : "ReminderEmailFK=" + (withParents ? ReminderEmailReminderEmailFK.ToStringUrlParameters(withParents) : ReminderEmailFK.ToString()) + "&") +
			"ReminderCount=" + (ReminderCount==null ? @"""""" : ReminderCount.ToString()) + "&" +
			"ReminderDate=" + ReminderDate.ToString() + "&" +
			"CreatedBy=" + (CreatedBy==null? @"""""" : CreatedBy.ToString()) + "&" +
			"CreatedOn=" + (CreatedOn==null? @"""""" : CreatedOn.ToString()) + "&" +
			"UpdatedBy=" + (UpdatedBy==null? @"""""" : UpdatedBy.ToString()) + "&" +
			"UpdatedOn=" + (UpdatedOn==null? @"""""" : UpdatedOn.ToString()) + "&" +
			"IsDeleted=" + IsDeleted.ToString() + "&" +
			"SysRowVersion=" + SysRowVersion.ToString() + "&" +
			"SysRef=" + (string.IsNullOrEmpty(SysRef) ? @"""""" : SysRef) + "";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		#region Parent Child Relations

		private ReminderEmail _reminderEmailReminderEmailFK;

		[InverseProperty("BillReminderEmailReminderEmailFKs")]
		[ForeignKey("ReminderEmailFK")]
		public virtual ReminderEmail ReminderEmailReminderEmailFK //parent
		{
			// lazy loading
			get
			{
				if (ReminderEmailFK < 1) { return null; }
				return _reminderEmailReminderEmailFK ?? (_reminderEmailReminderEmailFK = DTO.ReminderEmail_X("SELECT * FROM tbReminderEmail WHERE EntryID=" + ReminderEmailFK.ToString()).FirstOrDefault());
			}
		}
		#endregion
		#region Additional Methods and Properties

		private static string _SysDataSP = "tbBillReminderEmail";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		private static string QuoteText(object value)
		{
			string text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			return text == null ? "" : text.Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC dbo.sp_ReadTableRecords @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC dbo.sp_ReadTableFirstRecord @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @BaseEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return @"EXEC dbo.sp_ReadTableLastRecord @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @BaseEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC dbo.sp_ReadTablePreviousRecords @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @BaseEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return @"EXEC dbo.sp_ReadTableNextRecords @TableName='" + QuoteText(SysDataSP) + @"', @LoginEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @LoginSessionID='" + QuoteText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @BaseEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
