using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ServiceMenu-SmsLog.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbServiceMenu", Schema = "dbo")]
    #endif
    public partial class ServiceMenu
    {
        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Service Menu Name")]
        public string ServiceMenuName { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endif

		#if REPEAT // built in ServiceMenu-SmsLog.cs
		[System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
		#endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        public string _ModelName { get { return "ServiceMenu"; } }
        public string _TableName { get { return "tbServiceMenu"; } }
        public string _SelectSQL { get { return "spSelect_tbServiceMenu"; } }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters()
               .Replace("\"", @"""")
               .Replace("'", @"\'")
               .Replace("&", "")
               ;

        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
               .Replace("\"", @"""")
               .Replace("'", @"\'")
               .Replace("&", @"$")
               .Replace("?", "")
               .Replace("=", ":")
               ;

        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string _paramStr = "?" +
                (this.EntryID < 1 ? "EntryID=0&" : "EntryID=" + this.EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(this.ServiceMenuName) ? "ServiceMenuName=&" : "ServiceMenuName=" + this.ServiceMenuName + "&") +
                (this.CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (this.CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (this.UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (this.UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + 
                "IsDeleted=" + this.IsDeleted.ToString() + "&" + 
                "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + 
                "";

            return _paramStr;

        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
               .Replace("?", "")
               .Replace("=&", "&")
               .Replace("&", "");

        }

        #region Functions
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ClientServiceManager>> ClientServiceManagerServiceMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            var ret = (await DTO.ClientServiceManager(@"Select * From vClientServiceManager Where 
                                        (IsDeleted = 0 Or IsDeleted Is Null) And (ServiceMenuFK = " + this.EntryID.ToString() + ") " + sqlFilter + @"
                                        Order By EntryID"));
            return ret;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CustomerServiceFee>> CustomerServiceFeeServiceMenuFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            var ret = (await DTO.CustomerServiceFee(@"Select * From vCustomerServiceFee Where 
                                        (IsDeleted = 0 Or IsDeleted Is Null) And (ServiceMenuFK = " + this.EntryID.ToString() + ") " + sqlFilter + @"
                                        Order By EntryID"));
            return ret;
        }

        #endregion

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        public static string SysDataSP { private get; set; } = "wb_spBrowseServiceMenuTableData";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?Sys_dataSP=" + ServiceMenu.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "?Sys_dataSP=" + ServiceMenu.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&IdFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "?Sys_dataSP=" + ServiceMenu.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&IdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?Sys_dataSP=" + ServiceMenu.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&IdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "?Sys_dataSP=" + ServiceMenu.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&IdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

    }
}
