using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CourierEmail.Mapped.cs
	[Table("tbCourierEmail", Schema="dbo")]
	#endif
    public partial class CourierEmail {

		#region props

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _emailAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _customerFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _updatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;


		#endregion

		#region references

		#if REPEAT // built in CourierEmail.Mapped.cs
		Customer _CustomerCustomerFK;
		#endif

		#endregion

		private static string _SysDataSP = "CourierEmail_DataSource";

        #if REPEAT // built in CourierEmail.Mapped.cs
        public string _ModelName =>  typeof(CourierEmail).FullName ;
        public string _TableName => typeof(CourierEmail).GetCustomAttributes(typeof(TableAttribute), false).Length > 0 ? ((TableAttribute)typeof(CourierEmail).GetCustomAttributes(typeof(TableAttribute), false)[0]).Name : typeof(CourierEmail).FullName;
        #endif
        public string _SelectSQL => @"SELECT [tbCourierEmailEntryID]
		,[tbCourierEmailCustomerFK]
      ,CreatedByFriendly = mySysUser1.SysFriendlyName
      ,CreatedOnFriendly = mySysCal1.WeekDayLongName + ' ' + convert(varchar,ms.tbCourierEmailCreatedOn,106)
      ,UpdatedByFriendly = mySysUser2.SysFriendlyName
      ,UpdatedOnFriendly = mySysCal2.WeekDayLongName + ' ' + convert(varchar,ms.tbCourierEmailUpdatedOn,106)
      ,IsDeleted = convert(bit,case when ms.tbCourierEmailIsDeleted = 1 then 1 else 0 end)
      ,SysRow = ms.tbCourierEmailSysRowVersion
        ,[tbCourierEmailEmailAddress]

		,[tbCourierEmailCreatedBy]
      ,[tbCourierEmailCreatedOn]
      ,[tbCourierEmailUpdatedBy]
      ,[tbCourierEmailUpdatedOn]
      ,[tbCourierEmailIsDeleted]
      ,[tbCourierEmailSysRowVersion]

		FROM [dbo].[tbCourierEmail] ms
WITH (NOLOCK)
LEFT JOIN [dbo].[vwSysUser] mySysUser1 ON ms.tbCourierEmailCreatedBy = mySysUser1.SysUserEntryID
LEFT JOIN [dbo].[vwSysCalendar] mySysCal1 ON ms.tbCourierEmailCreatedOn = mySysCal1.SysDate
LEFT JOIN [dbo].[vwSysUser] mySysUser2 ON ms.tbCourierEmailUpdatedBy = mySysUser2.SysUserEntryID
LEFT JOIN [dbo].[vwSysCalendar] mySysCal2 ON ms.tbCourierEmailUpdatedOn = mySysCal2.SysDate
";


		#if REPEAT // built in CourierEmail.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("{","(").Replace("}",")").Replace("&", "");
		}
		#endif

		#if REPEAT // built in CourierEmail.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{","(").Replace("}",")").Replace("CreatedOn=", "OTWTBP").Replace("UpdatedOn=", "OTWTEB").Replace("OTWTBPOTWTEB", "OTWTEBOTWTBP");
		}
		#endif

		#if REPEAT // built in CourierEmail.Mapped.cs
		public string ToStringUrlParameters(bool withParents=false)
		{
			return typeof(CourierEmail).FullName +"&EntryID=" + (EntryID>=1? EntryID.ToString() + "&": "EntryID&") +
		"EmailAddress=" + (string.IsNullOrEmpty(EmailAddress)? "EmailAddress&": EmailAddress + "&") +
		(CustomerFK==null? "" : (withParents? "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&": "CustomerFK=" + CustomerFK.ToString() + "&")) +
		"CreatedBy=" + (CreatedBy==null? "CreatedBy&" : CreatedBy.ToString() + "&") +
		"CreatedOn=" + (CreatedOn==null? "CreatedOn&" : CreatedOn.ToString() + "&") +
		"UpdatedBy=" + (UpdatedBy==null? "UpdatedBy&" : UpdatedBy.ToString() + "&") +
		"UpdatedOn=" + (UpdatedOn==null? "UpdatedOn&" : UpdatedOn.ToString() + "&") +
		"IsDeleted=" + IsDeleted + "&" +
		"SysRowVersion=" + SysRowVersion + "&" +
		"SysRef=" + (string.IsNullOrEmpty(SysRef)? "SysRef&" : SysRef + "&" ) + 
		" ";
		}
		#endif

		#if REPEAT // built in CourierEmail.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(typeof(CourierEmail).FullName ,"").Replace(" ", "").Replace("&", "");
		}
		#endif


		#region children references

		#if REPEAT // built in CourierEmail.Mapped.cs
		public virtual async Task<ICollection<CourierCustomer>> CourierCustomerCourierEmailFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.CourierCustomer_X(" tbCourierCustomerCourierEmailFK = " + this.EntryID + "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " And " + sqlFilter));
		}
		#endif

		#endregion

		#region parent references

    	#if REPEAT // built in CourierEmail.Mapped.cs
    	[ForeignKey("CustomerFK")]
        [InverseProperty("CourierEmailCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get { return CustomerFK == null ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault()); }
		}
    	#endif

		#endregion

        #region crud

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_1'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
				, @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowFirst(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_2'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowLast(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_3'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowPrevious(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_4'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowNext(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_5'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion

	}

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierEmail_Search {

		#region props

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailAddress;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailAddress_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;


		#endregion

        string _SysDataSP = "CourierEmail_DataSource";

        public CourierEmail_Search() {}

		public string SysDataSP  { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search() {
            return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_1'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1 == null? "": (@"
				, @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + 
				(EntryID_2 == null? "": (@"
				, @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) + 
				(EmailAddress_1 == null? "": (@"
				, @EmailAddress_1 = " + Utils.valNull(EmailAddress_1, false))) + 
				(CustomerFK_1 == null? "": (@"
				, @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true))) + 
				(CustomerFK_2 == null? "": (@"
				, @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)));
		}


    }

}
