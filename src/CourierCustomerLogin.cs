#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
	#if REPEAT // built in CourierCustomerLogin.Mapped.cs
	[Table(@"tbCourierCustomerLogin", Schema = "dbo")]
	#endif
	public partial class CourierCustomerLogin
	{
		#if REPEAT // built in CourierCustomerLogin.Mapped.cs
		public string _ModelName => "CourierCustomerLogin";
		public string _TableName => "tbCourierCustomerLogin";
		public string _SelectSQL => "select * from dbo.tbCourierCustomerLogin";
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\r\n", " ")
				.Replace("{\"", "{")
				.Replace("\"", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\r\n", " ")
				.Replace("{\"", "{")
				.Replace("\": ", ": ")
				.Replace("\", \"", ", ").Replace("\"", "'");
		}

		#if REPEAT // built in CourierCustomerLogin.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				"\"EntryID\": " + (EntryID >= 1 ? "" + EntryID + "" : "null") + ", " +
				(CourierCustomerFK >= 1 ? ("\"CourierCustomerFK\": " + (withParents ? CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) : ("" + CourierCustomerFK + "")) + ", ") : "") +
				"\"Password\": " + (String.IsNullOrEmpty(Password) ? "null" : "\"******\"") + ", " +
				"\"CreatedBy\": " + (!CreatedBy.HasValue ? "null" : "" + CreatedBy + "") + ", " +
				"\"CreatedOn\": " + (!CreatedOn.HasValue ? "null" : "" + CreatedOn + "") + ", " +
				"\"UpdatedBy\": " + (!UpdatedBy.HasValue ? "null" : "" + UpdatedBy + "") + ", " +
				"\"UpdatedOn\": " + (!UpdatedOn.HasValue ? "null" : "" + UpdatedOn + "") + ", " +
				"\"IsDeleted\": " + IsDeleted.ToString().ToLower() + ", " +
				"\"SysRowVersion\": " + SysRowVersion + ", " +
				"\"SysRef\": " + (String.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") +
			"}";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "")
				.Replace("\"", "");
		}


		[ForeignKey("CourierCustomerFK")]
		[InverseProperty("CourierCustomerLoginCourierCustomerFKs")]
		public virtual CourierCustomer CourierCustomerCourierCustomerFK
		{
			get
			{
				if(CourierCustomerFK >= 1)
				{
					return _CourierCustomerFK 
						?? (_CourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + CourierCustomerFK).FirstOrDefault());
				}
					
				return null;
			}
		}
		CourierCustomer _CourierCustomerFK;
		
		
		#if REPEAT // built in CourierCustomerLogin.Mapped.cs
		static string SysDataSP = "mc_DataSP";
		#endif
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerLogin" + 
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
				
				", @page_no = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @page_size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerLogin" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerLogin" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 2, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerLogin" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 0, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerLogin" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 1, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierCustomerLogin_Search
	{
        #if REPEAT // built in CourierCustomerLogin_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourierCustomerFK_1 { get; set; }
        public int? CourierCustomerFK_2 { get; set; }
        public string Password_1 { get; set; }
        public string Password_2 { get; set; }
        #endif


		string _SysDataSP = "mc_DataSP";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		private static string ExecProc(string name)
		{
			return "declare @sp nvarchar(776) = N'" + (name ?? "").Replace("'", "''") + "'; exec @sp";
		}

		public string Search()
		{
			return ExecProc(SysDataSP) + " @tablename = 'tbCourierCustomerLogin" + 
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_1.ToString(), true)) +
				(CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_2.ToString(), true)) +
				(Password_1 == null ? "" : ", @Password_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) +
			"";
		}
	}
}

#pragma warning restore 1591
