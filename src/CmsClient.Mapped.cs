using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCmsClient", Schema = "dbo")]
    public partial class CmsClient
    {
        private static string sysDataSP = "spCmsClient_sys";
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [DataType(DataType.MultilineText)]
        [Display(Name = "Client Name")]
        [Required]
        [MaxLength(250)]
        public string ClientName { get; set; }
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in CmsClient.cs
        public string _ModelName { get { return "CmsClient"; } }
        public string _TableName { get { return "tbCmsClient"; } }
        public string _SelectSQL { get { return "dbo.fnCmsClient_Row(EntryID)"; } }
        #endif
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("~ CmsClient _A = new", "").Replace("~ var _product = new", "").Replace(";", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("~ CmsClient _A = new", "").Replace("~ var _product = new", "").Replace(";", "").Replace("Customer:","").Replace("null,","");
        }
        #if REPEAT // built in CmsClient.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "~ CmsClient _A = new CmsClient(){" +
            (EntryID < 1 ? "EntryID=1;" : "EntryID=" + EntryID.ToString() + ";") +
            (string.IsNullOrEmpty(ClientName) ? "ClientName=" : "ClientName=\"" + ClientName + "\";") +
            (!CustomerFK.HasValue ? "" : withParents ? "CustomerFK=CustomerCustomerFK:" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ",\r\n" : "CustomerFK=\"" + CustomerFK.ToString() + "\";") +
            (!CreatedBy.HasValue ? "CreatedBy=null;" : "CreatedBy=\"" + CreatedBy.ToString() + "\";") +
            (!CreatedOn.HasValue ? "CreatedOn=null;" : "CreatedOn=\"" + CreatedOn.ToString() + "\";") +
            (!UpdatedBy.HasValue ? "UpdatedBy=null;" : "UpdatedBy=\"" + UpdatedBy.ToString() + "\";") +
            (!UpdatedOn.HasValue ? "UpdatedOn=null;" : "UpdatedOn=\"" + UpdatedOn.ToString() + "\";") +
            "IsDeleted=" + IsDeleted.ToString() + ";" +
            "SysRowVersion=" + SysRowVersion.ToString() + ";" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=null;" : "SysRef=\"" + SysRef + "\";") +
            "};";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("~ CmsClient _A = new CmsClient(){", "").Replace("};", "").Replace(";", "");
        }
        public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsClientFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.CmsHtml("~ select * from dbo.fnCmsHtml_Embed_ALL(" + this.EntryID + sqlFilter + ")");
        }
        public virtual async Task<ICollection<CmsSite>> CmsSiteCmsClientFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.CmsSite("~ select * from dbo.fnCmsSite_Embed_ALL(" + this.EntryID + sqlFilter + ")");
        }
        public virtual async Task<ICollection<CmsValue>> CmsValueCmsClientFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.CmsValue("~ select * from dbo.fnCmsValue_Embed_ALL(" + this.EntryID + sqlFilter + ")");
        }
        private Customer customerCustomerFK;
        [InverseProperty("CmsClientCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return this.CustomerFK != null ? this.customerCustomerFK ?? (this.customerCustomerFK = DTO.Customer_X("~ select * from [dbo].[fnCustomer_Row](" + CustomerFK.ToString() + ")").FirstOrDefault()) : null;
            }
        }
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in CmsClient.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo." + SysDataSP + " 'LIST', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'FIRST', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'LAST', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'PREV', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'NEXT', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }
}
