#pragma warning disable 109




namespace  ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
      using System.Globalization;
      using ErpWeb.Services.MyCode;



	[Table("tbServiceMenu", Schema="dbo")]
	public partial class ServiceMenu
	{
		#region Primitive Properties
	
		[Key]
	
		public virtual int EntryID
		{
			get;
			set;
		}
	
	
		public virtual string ServiceMenuName
		{
			get;
			set;
		}

		public virtual int? CreatedBy
		{
			get;
			set;
		}
	
		public virtual DateTime? CreatedOn
		{
			get;
			set;
		}
	
		public virtual int? UpdatedBy
		{
			get;
			set;
		}
	
		public virtual DateTime? UpdatedOn
		{
			get;
			set;
		}
	
		public virtual bool IsDeleted
		{
			get;
			set;
		}
	
	[Timestamp]
		public virtual long SysRowVersion
		{
			get;
			set;
		}
	

		#endregion

        #region Model Info

        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        #endregion

        #region ToString and Url Parameters Methods

        #if REPEAT // built in ServiceMenu.cs
        public  override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "<br/>").Replace("?SmsLogID=", "  ").Replace("&", "");
        }
        #endif

        #if REPEAT // built in ServiceMenu.cs
        public  string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("?SmsLogID=", "  ").Replace("=", ": ").Replace("SmsLogID", "\"SmsLogID\"").Replace(", withParents: False", "");
        }
        #endif

        #if REPEAT // built in ServiceMenu.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?SmsLogID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&ServiceMenuName=" + (string.IsNullOrEmpty(ServiceMenuName) ? "null" : ServiceMenuName) + "&CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&withParents=False";
        }
        #endif

        #if REPEAT // built in ServiceMenu.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?SmsLogID=", "").Replace("SmsLogID=", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Parent Objects.

        #if REPEAT // built in ServiceMenu.cs
        public virtual async Task<ICollection<ClientServiceManager>> ClientServiceManagerServiceMenuFKs(string sqlFilter = "")
        {
            string sqlCommand = "";

            return await ClientServiceManager.LoadAsync(sqlCommand);
        }
        #endif

        #if REPEAT // built in ServiceMenu.cs
        public virtual async Task<ICollection<CustomerServiceFee>> CustomerServiceFeeServiceMenuFKs(string sqlFilter = "")
        {
            string sqlCommand = "";

            return await CustomerServiceFee.LoadAsync(sqlCommand);
        }
        #endif

        #endregion

        #region StoredProcedures

          public static string SysDataSP
            { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            static string _SysDataSP = "[SP_settings]";
           
      	   #if REPEAT // built in ServiceMenu.cs
      	   public static string ALL(string search="", int pageNo =1, int pageSize=25)
            {
                return "exec " + SysDataSP+ "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search)+", " + pageNo.ToString(CultureInfo.InvariantCulture)+", " + pageSize.ToString(CultureInfo.InvariantCulture);
            }
      	   #endif

            #if REPEAT // built in ServiceMenu.cs
            public static string RowFirst(int id, string search="")
            {
                return "exec " + SysDataSP+ "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0,"+ id.ToString(CultureInfo.InvariantCulture);
            }
            #endif

            #if REPEAT // built in ServiceMenu.cs
            public static string RowLast(int id, string search="")
            {
                return "exec " + SysDataSP+ "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }
            #endif

            #if REPEAT // built in ServiceMenu.cs
            public static string RowPrevious(int id, string search="")
            {
                return "exec " + SysDataSP+ "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0, null, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }
            #endif

            #if REPEAT // built in ServiceMenu.cs
            public static string RowNext(int id, string search="")
            {
                return "exec " + SysDataSP + "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search)+", 0, 0, null, null, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }
            #endif

        #endregion
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ServiceMenu_Search
	{
		#region Primitive Properties
	
		public int? EntryID_1
		{
			get;
			set;
		}
	
		public int? EntryID_2
		{
			get;
			set;
		}
	
		public string ServiceMenuName_1
		{
			get;
			set;
		}
	
		public string ServiceMenuName_2
		{
			get;
			set;
		}
	

		#endregion
		
    #region StoredProcedures

          public string SysDataSP
            { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            string _SysDataSP = "[SP_settings]";
             
        
            public string Search()
            {
                return "exec " + SysDataSP+ "ServiceMenuAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+ ", '', 0, 0, " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(ServiceMenuName_1, false);
            }





		#endregion
		
	}

	[Table("tbSmsLog", Schema="dbo")]
	public class SmsLog
	{
		#region Primitive Properties
	
		[Key]
	
		public virtual int EntryID
		{
			get;
			set;
		}
	
	
		public virtual decimal DestinationNumber
		{
			get;
			set;
		}
	
	
		public virtual int? MsgCount
		{
			get;
			set;
		}
	
	
		public virtual string SourceAdress
		{
			get;
			set;
		}
	
	
		public virtual string MsgContent
		{
			get;
			set;
		}
	
	
		public virtual string SvcAccount
		{
			get;
			set;
		}
	
	
		public virtual short? ResponseCode
		{
			get;
			set;
		}
	
	
		public virtual int? CreatedBy
		{
			get;
			set;
		}
	
		public virtual DateTime? CreatedOn
		{
			get;
			set;
		}
	
		public virtual int? UpdatedBy
		{
			get;
			set;
		}
	
		public virtual DateTime? UpdatedOn
		{
			get;
			set;
		}
	
		public virtual bool IsDeleted
		{
			get;
			set;
		}
	
	[Timestamp]
		public virtual long SysRowVersion
		{
			get;
			set;
		}
	

		#endregion

        #region Model Info

        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        #endregion

        #region ToString and Url Parameters Methods

        public  override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "<br/>").Replace("?SmsLogID=", "  ").Replace("&", "");
        }

        public  string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("?SmsLogID=", "  ").Replace("=", ": ").Replace("SmsLogID", "\"SmsLogID\"").Replace(", withParents: False", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?SmsLogID=" + (EntryID >= 1 ? EntryID.ToString() : "null") + "&DestinationNumber=" + (DestinationNumber < 1 ? "null" : DestinationNumber.ToString()) + "&MsgCount=" + (MsgCount == null ? "null" : MsgCount.ToString()) + "&SourceAdress=" + (string.IsNullOrEmpty(SourceAdress) ? "null" : SourceAdress) + "&MsgContent=" + (string.IsNullOrEmpty(MsgContent) ? "null" : MsgContent) + "&SvcAccount=" + (string.IsNullOrEmpty(SvcAccount) ? "null" : SvcAccount) + "&ResponseCode=" + (ResponseCode == null ? "null" : ResponseCode.ToString()) + "&CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&withParents=False";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?SmsLogID=", "").Replace("SmsLogID=", "").Replace("&", "");
        }

        #endregion

        #region StoredProcedures

          public static string SysDataSP
            { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            static string _SysDataSP = "[SP_settings]";
           
      	   public static string ALL(string search="", int pageNo =1, int pageSize=25)
            {
                return "exec " + SysDataSP+ "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search)+", " + pageNo.ToString(CultureInfo.InvariantCulture)+", " + pageSize.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowFirst(int id, string search="")
            {
                return "exec " + SysDataSP+ "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0,"+ id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowLast(int id, string search="")
            {
                return "exec " + SysDataSP+ "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowPrevious(int id, string search="")
            {
                return "exec " + SysDataSP+ "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search) +", 0, 0, null, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowNext(int id, string search="")
            {
                return "exec " + SysDataSP + "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+", " + Utils.valNull(search)+", 0, 0, null, null, null, "+ id.ToString(CultureInfo.InvariantCulture);
            }

        #endregion
		public string Message { get; set; }
	}
	
	public partial class SmsLog_Search
	{
		#region Primitive Properties
	
		public int? EntryID_1
		{
			get;
			set;
		}
	
		public int? EntryID_2
		{
			get;
			set;
		}
	
		public decimal? DestinationNumber_1
		{
			get;
			set;
		}
	
		public decimal? DestinationNumber_2
		{
			get;
			set;
		}
	
		public int? MsgCount_1
		{
			get;
			set;
		}
	
		public int? MsgCount_2
		{
			get;
			set;
		}
	
		public string SourceAdress_1
		{
			get;
			set;
		}
	
		public string SourceAdress_2
		{
			get;
			set;
		}
	
		public string MsgContent_1
		{
			get;
			set;
		}
	
		public string MsgContent_2
		{
			get;
			set;
		}
	
		public string SvcAccount_1
		{
			get;
			set;
		}
	
		public string SvcAccount_2
		{
			get;
			set;
		}
	
		public short? ResponseCode_1
		{
			get;
			set;
		}
	
		public short? ResponseCode_2
		{
			get;
			set;
		}
	

		#endregion
		
    #region StoredProcedures

          public string SysDataSP
            { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            string _SysDataSP = "[SP_settings]";
             
        
            #if REPEAT // built in SmsLog_Search.cs
            public string Search()
            {
                return "exec " + SysDataSP+ "SmsLogAll "+Utils.GetSessionValue(Sessions.UserEntryID, "")+", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+ (EntryID_1 != null ? ", '', 0, 0, " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "") + (DestinationNumber_1 != null ? ", " + Utils.valNull(DestinationNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (DestinationNumber_2 != null ? ", " + Utils.valNull(DestinationNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (MsgCount_1 != null ? ", " + Utils.valNull(MsgCount_1.ToString(), true) : "") + (MsgCount_2 != null ? ", " + Utils.valNull(MsgCount_2.ToString(), true) : "") + (SourceAdress_1 == null ? "" : ", " + Utils.valNull(SourceAdress_1, false)) + (MsgContent_1 == null ? "" : ", " + Utils.valNull(MsgContent_1, false)) + (SvcAccount_1 == null ? "" : ", " + Utils.valNull(SvcAccount_1, false)) + (ResponseCode_1 != null ? ", " + Utils.valNull(ResponseCode_1.ToString(), true) : "") + (ResponseCode_2 != null ? ", " + Utils.valNull(ResponseCode_2.ToString(), true) : "");
            }
            #endif





		#endregion
		
	}

}
