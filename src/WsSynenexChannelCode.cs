namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    using System.Data.Common;
    using System.Globalization;
    using System.Security.Cryptography;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using Utils = ErpWeb.Services.MyCode.Utils;
    using static ErpWeb.Services.MyCode.Utils;
    
    [Table("tbWsSynenexChannelCode", Schema="dbo")]
    public partial class WsSynenexChannelCode {
        public WsSynenexChannelCode() {
        }
    	private static string _SysDataSP = "SelAll_WSNIBSSChannelCode";

    	[Display(Name = @"Id")]
    	[Key()]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    	public int EntryID {
    		get; set;
    	}
    	
    	[Display(Name = @"Channel Code Name")]
    	[Required()]
    	[MaxLength(150)]
    	public string ChannelCodeName {
    		get; set;
    	}
    	
    	[Display(Name = @"Channel Code Value")]
    	[Required()]
    	[MaxLength(10)]
    	public string ChannelCodeValue {
    		get; set;
    	}
    	
    	[Display(Name = @"Created By")]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	public Nullable<int> CreatedBy {
    		get; set;
    	}
    	
    	[Display(Name = @"Created On")]
    	[DataType(DataType.Date)]
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    	public Nullable<System.DateTime> CreatedOn {
    		get; set;
    	}
    	
    	[Display(Name = @"Updated By")]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	public Nullable<int> UpdatedBy {
    		get; set;
    	}
    	
    	[Display(Name = @"Updated On")]
    	[DataType(DataType.Date)]
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    	public Nullable<System.DateTime> UpdatedOn {
    		get; set;
    	}
    	
    	[Display(Name = @"Deleted?")]
    	[Required()]
    	public bool IsDeleted {
    		get; set;
    	}
    	
    	[Display(Name = @"Sys Row Version")]
    	[HiddenInput()]
    	public long SysRowVersion {
    		get; set;
    	}
    	
        public string _ModelName { get { return "WsSynenexChannelCode"; } }
        public string _TableName { get { return "tbWsSynenexChannelCode"; } }
        public string _SelectSQL { get { return "SelAll_WSNIBSSChannelCode"; } }

        #if REPEAT // built in tbWsSynenexChannelCode.cs
        public override string ToString() {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("EntryID=", "");
        }
        #endif

        public string ToStringJson(bool withParents = true) {
            return this.ToStringUrlParameters(withParents)
                .Replace("?", "").Replace("&", ",").Replace("=", ":")
                .Replace("ChannelCodeName", "\"ChannelCodeName\"")
                .Replace("This", "\"This\"");
        }
        #if REPEAT // built in tbWsSynenexChannelCode.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return  "?" +
                (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "") +
                (String.IsNullOrEmpty(this.ChannelCodeName) ? "" : "ChannelCodeName=" + this.ChannelCodeName + "&") +
                (String.IsNullOrEmpty(this.ChannelCodeValue) ? "" : "ChannelCodeValue=" + this.ChannelCodeValue + "&") +
                (!this.CreatedBy.HasValue ? "": "CreatedBy=" + this.CreatedBy + "&") +
                (!this.CreatedOn.HasValue ? "": "CreatedOn=" + this.CreatedOn + "&") +
                (!this.UpdatedBy.HasValue ? "": "UpdatedBy=" + this.UpdatedBy + "&") +
                (!this.UpdatedOn.HasValue ? "": "UpdatedOn=" + this.UpdatedOn + "&") +
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + this.SysRowVersion +
                "&This=WsSynenexChannelCode";
        }
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&This=WsSynenexChannelCode", "").Replace("&", ",");
        }
        #endif
        
        public virtual async Task<ICollection<WsSynenexAccountBalance>> WsSynenexAccountBalanceWsSynenexChannelCodeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                sqlFilter = "where " + sqlFilter;
            }
		    
            List<WsSynenexAccountBalance> rtn = await DTO.WsSynenexAccountBalance(
			    "dbo.SelAll_WSNIBSSAccountBalance " + this.EntryID + sqlFilter + ""
			);
			
			return rtn;

        }
        
        public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferWsSynenexChannelCodeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                sqlFilter = "where " + sqlFilter;
            }
		    
            List<WsSynenexFundTransfer> rtn = await DTO.WsSynenexFundTransfer(
			    "dbo.SelAll_WSNIBSSFundTransfer " + this.EntryID + sqlFilter + ""
			);
			
			return rtn;

        }
        
        public virtual async Task<ICollection<WsSynenexNameEnquiry>> WsSynenexNameEnquiryWsSynenexChannelCodeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                sqlFilter = "where " + sqlFilter;
            }
		    
            List<WsSynenexNameEnquiry> rtn = await DTO.WsSynenexNameEnquiry(
			    "dbo.SelAll_WSNIBSSNameEnquiry " + this.EntryID + sqlFilter + ""
			);
			
			return rtn;

        }
        
        public virtual async Task<ICollection<WsSynenexUserAccounts>> WsSynenexUserAccountsWsSynenexChannelCodeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                sqlFilter = "where " + sqlFilter;
            }
		    
            List<WsSynenexUserAccounts> rtn = await DTO.WsSynenexUserAccounts(
			    "dbo.SelAll_WSNIBSSUserAccounts " + this.EntryID + sqlFilter + ""
			);
			
			return rtn;

        }

        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "DECLARE	  @rtn INT " +
                "EXEC	  [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                "		, " + valNull(search) +
                "		, " + pageNo.ToString(CultureInfo.InvariantCulture) +
                "		, " + pageSize.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowFirst(int id, string search = "") {
            return "DECLARE   @rtn INT " +
                "EXEC     [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                "		, " + valNull(search) +
                "		, " + "1,1,3, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return "DECLARE	  @rtn INT " +
                "EXEC     [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                "		, " + valNull(search) +
                "		, " + "1,1,4, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return "DECLARE	  @rtn INT " +
                "EXEC	  [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                "		, " + valNull(search) +		
                "		, " + "1,1,1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "DECLARE	  @rtn INT " +
                "EXEC     [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                "		, " + valNull(search) +
                "		, " + "1,1,2, " + id.ToString(CultureInfo.InvariantCulture);
        }

    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexChannelCode_Search {
        public WsSynenexChannelCode_Search() { }
        private string _SysDataSP = "SelAll_WSNIBSSChannelCode";

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {
            get; set;
        }
        [Display(Name = "ChannelCodeName")]
        [MaxLength(150)]
        public string ChannelCodeName_1 {
            get; set;
        }
        [Display(Name = "ChannelCodeValue")]
        [MaxLength(10)]
        public string ChannelCodeValue_1 {
            get; set;
        }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {
            get; set;
        }
        [Display(Name = "ChannelCodeName")]
        [MaxLength(150)]
        public string ChannelCodeName_2 {
            get; set;
        }
        [Display(Name = "ChannelCodeValue")]
        [MaxLength(10)]
        public string ChannelCodeValue_2 {
            get; set;
        }

        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search() {
            return "DECLARE	  @rtn INT " +
                "EXEC	  [dbo]." + _SysDataSP + " " +
                "		  " + GetSessionValue(Sessions.UserEntryID) +
                "		, " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                (!this.EntryID_1.HasValue ? "" : ",  @EntryID_1=" + valNull(EntryID_1.ToString(), true)) +
                (!this.EntryID_2.HasValue ? "" : ",  @EntryID_2=" + valNull(EntryID_2.ToString(), true)) +
                ( this.ChannelCodeName_1 == null ? "" : ",  @ChannelCodeName_1=" + valNull(ChannelCodeName_1, false)) +
                ( this.ChannelCodeValue_1 == null ? "" : ",  @ChannelCodeValue_1=" + valNull(ChannelCodeValue_1, false)) +
                "";
        }
    }
}
