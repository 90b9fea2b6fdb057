using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	[Table("tbUserDeviceApp", Schema = "dbo")]
	public partial class UserDeviceApp
	{
		static string _sysDataSP = "UI_Table_PR";
		#if REPEAT // built in UserDeviceApp.cs
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		#endif

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID
		{
			get;
			set;
		}
		[Required]
		[ForeignKey("UserDeviceUserDeviceFK")]
		[Display(Name = "User Device")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int UserDeviceFK
		{
			get;
			set;
		}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Mobile App")]
		[Required]
		public int MobileAppFK
		{
			get;
			set;
		}
		[Display(Name = "Installed App Version")]
		[MaxLength(50)]
		public string InstalledAppVersion
		{
			get;
			set;
		}
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> CreatedBy
		{
			get;
			set;
		}
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public System.Nullable<System.DateTime> CreatedOn
		{
			get;
			set;
		}
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> UpdatedBy
		{
			get;
			set;
		}
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public System.Nullable<System.DateTime> UpdatedOn
		{
			get;
			set;
		}
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get;
			set;
		}
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
		{
			get;
			set;
		}
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get;
			set;
		}

		public string _ModelName { get { return "UserDeviceApp"; } }
		public string _TableName { get { return "tbUserDeviceApp"; } }
		public string _SelectSQL { get { return "SELECT * from _BL_UserDeviceApp_V "; } }
		#if REPEAT // built in UserDeviceApp.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ":").Replace(",", ",\n").Replace("}", "}\n");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"?" +
				(EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
				(UserDeviceFK < 1 ? "" : withParents ? "UserDeviceFK=" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "," : "UserDeviceFK=" + UserDeviceFK + "&") +
				(MobileAppFK < 1 ? "" : withParents ? "MobileAppFK=" + MobileAppMobileAppFK.ToStringUrlParameters(withParents) + "," : "MobileAppFK=" + MobileAppFK + "&") +
				(string.IsNullOrEmpty(InstalledAppVersion) ? "" : "InstalledAppVersion=" + InstalledAppVersion + "&") +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"}";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("}", "").Replace("&", "");
		}
		#endif

		#if REPEAT // built in UserDeviceApp.cs
		[ForeignKey("UserDeviceFK")]
		[InverseProperty("UserDeviceAppUserDeviceFKs")]
		public virtual UserDevice UserDeviceUserDeviceFK
		{
			get { return UserDeviceFK < 1 ? null : _UserDeviceUserDeviceFK == null ? (_UserDeviceUserDeviceFK = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID=" + UserDeviceFK.ToString()).FirstOrDefault()) : _UserDeviceUserDeviceFK; }
		}
		#endif
		private UserDevice _UserDeviceUserDeviceFK;
		#if REPEAT // built in UserDeviceApp.cs
		[ForeignKey("MobileAppFK")]
		[InverseProperty("UserDeviceAppMobileAppFKs")]
		public virtual MobileApp MobileAppMobileAppFK
		{
			get { return MobileAppFK < 1 ? null : _MobileAppMobileAppFK == null ? (_MobileAppMobileAppFK = DTO.MobileApp_X("SELECT * FROM tbMobileApp WHERE EntryID=" + MobileAppFK.ToString()).FirstOrDefault()) : _MobileAppMobileAppFK; }
		}
		#endif
		private MobileApp _MobileAppMobileAppFK;

		#if REPEAT // built in UserDeviceApp.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ",'ALL'," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ",'FIRST'," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ",'LAST'," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ",'PREVIOUS'," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ",'NEXT'," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
