#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
	[Table(@"tbCourierCustomerFeedback", Schema = "dbo")]
	public partial class CourierCustomerFeedback
	{
		public string _ModelName => "CourierCustomerFeedback";
		public string _TableName => "tbCourierCustomerFeedback";
		public string _SelectSQL => "select * from dbo.tbCourierCustomerFeedback";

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

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				"\"EntryID\": " + (EntryID >= 1 ? "" + EntryID + "" : "null") + ", " +
				(CourierCustomerFK >= 1 ? ("\"CourierCustomerFK\": " + (withParents ? CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) : ("" + CourierCustomerFK + "")) + ", ") : "") +
				(PickupDetailsFK >= 1 ? ("\"PickupDetailsFK\": " + (withParents ? PickupDetailsPickupDetailsFK.ToStringUrlParameters(withParents) : ("" + PickupDetailsFK + "")) + ", ") : "") +
				(CourierFeedbackItemFK >= 1 ? ("\"CourierFeedbackItemFK\": " + (withParents ? CourierFeedbackItemCourierFeedbackItemFK.ToStringUrlParameters(withParents) : ("" + CourierFeedbackItemFK + "")) + ", ") : "") +
				"\"Rating\": " + (Rating >= 1 ? "" + Rating + "" : "null") + ", " +
				"\"Notes\": " + (String.IsNullOrEmpty(Notes) ? "null" : "\"" + Notes + "\"") + ", " +
				"\"CreatedBy\": " + (!CreatedBy.HasValue ? "null" : "" + CreatedBy + "") + ", " +
				"\"CreatedOn\": " + (!CreatedOn.HasValue ? "null" : "" + CreatedOn + "") + ", " +
				"\"UpdatedBy\": " + (!UpdatedBy.HasValue ? "null" : "" + UpdatedBy + "") + ", " +
				"\"UpdatedOn\": " + (!UpdatedOn.HasValue ? "null" : "" + UpdatedOn + "") + ", " +
				"\"IsDeleted\": " + IsDeleted.ToString().ToLower() + ", " +
				"\"SysRowVersion\": " + SysRowVersion + ", " +
				"\"SysRef\": " + (String.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") +
			"}";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "")
				.Replace("\"", "");
		}


		[InverseProperty("CourierCustomerFeedbackCourierCustomerFKs")]
		[ForeignKey("CourierCustomerFK")]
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
		
		[ForeignKey("PickupDetailsFK")]
		[InverseProperty("CourierCustomerFeedbackPickupDetailsFKs")]
		public virtual PickupDetails PickupDetailsPickupDetailsFK
		{
			get
			{
				if(PickupDetailsFK >= 1)
				{
					return _PickupDetailsFK 
						?? (_PickupDetailsFK = DTO.PickupDetails_X("SELECT * FROM tbPickupDetails WHERE EntryID = " + PickupDetailsFK).FirstOrDefault());
				}
					
				return null;
			}
		}
		PickupDetails _PickupDetailsFK;
		
		[ForeignKey("CourierFeedbackItemFK")]
		[InverseProperty("CourierCustomerFeedbackCourierFeedbackItemFKs")]
		public virtual CourierFeedbackItem CourierFeedbackItemCourierFeedbackItemFK
		{
			get
			{
				if(CourierFeedbackItemFK >= 1)
				{
					return _CourierFeedbackItemFK 
						?? (_CourierFeedbackItemFK = DTO.CourierFeedbackItem_X("SELECT * FROM tbCourierFeedbackItem WHERE EntryID = " + CourierFeedbackItemFK).FirstOrDefault());
				}
					
				return null;
			}
		}
		CourierFeedbackItem _CourierFeedbackItemFK;
		
		
		static string SysDataSP = "mc_DataSP";
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerFeedback" + 
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
				
				", @page_no = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @page_size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerFeedback" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerFeedback" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 2, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerFeedback" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 0, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @tablename = 'tbCourierCustomerFeedback" +
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @IsNext = 1, " +

				"@fromid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		public int CourierCustomerFK { get; set; }
		public int CourierFeedbackItemFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int PickupDetailsFK { get; set; }
		public int Rating { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	public partial class CourierCustomerFeedback_Search
	{
        #if REPEAT // built in CourierCustomerFeedback_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourierCustomerFK_1 { get; set; }
        public int? CourierCustomerFK_2 { get; set; }
        public int? PickupDetailsFK_1 { get; set; }
        public int? PickupDetailsFK_2 { get; set; }
        public int? CourierFeedbackItemFK_1 { get; set; }
        public int? CourierFeedbackItemFK_2 { get; set; }
        public byte? Rating_1 { get; set; }
        public byte? Rating_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif


		string _SysDataSP = "mc_DataSP";

		#if REPEAT // built in CourierCustomerFeedback_Search.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		private static string ExecProc(string name)
		{
			return "declare @sp nvarchar(776) = N'" + (name ?? "").Replace("'", "''") + "'; exec @sp";
		}

		public string Search()
		{
			return ExecProc(SysDataSP) + " @tablename = '" + 
				"', @userid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_1.ToString(), true)) +
				(CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_2.ToString(), true)) +
				(PickupDetailsFK_1 == null ? "" : ", @PickupDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PickupDetailsFK_1.ToString(), true)) +
				(PickupDetailsFK_2 == null ? "" : ", @PickupDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PickupDetailsFK_2.ToString(), true)) +
				(CourierFeedbackItemFK_1 == null ? "" : ", @CourierFeedbackItemFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierFeedbackItemFK_1.ToString(), true)) +
				(CourierFeedbackItemFK_2 == null ? "" : ", @CourierFeedbackItemFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CourierFeedbackItemFK_2.ToString(), true)) +
				(Rating_1 == null ? "" : ", @Rating_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Rating_1.ToString(), true)) +
				(Rating_2 == null ? "" : ", @Rating_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Rating_2.ToString(), true)) +
				(Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
			"";
		}
	}
}

#pragma warning restore 1591
