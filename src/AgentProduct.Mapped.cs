using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbAgentProduct", Schema="dbo")]
    public partial class AgentProduct
    {
        private static string _SysDataSP = "exec SysData " + Constants.ModelID + ",";

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Agent Product Name")]
        [MaxLength(150)]
        public string AgentProductName { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.0000}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Commission Due Percent")]
        public decimal? CommissionDuePercent { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "AgentProduct"; } }
        public string _TableName { get { return "AgentProduct"; } }

        public string _SelectSQL { get {
            return "SELECT * FROM [dbo].[vbAgentProduct] WITH (NOLOCK)"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("=", "~").Replace("[", "9ABC4185-85DD-475B-BF79-F473AFD3CBAB").Replace("]", "9ABCB8AD-19BE-4A2C-8E95-0B55E818CD1E");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() + "&" : "[null]&") +
                "AgentProductName=" + (!string.IsNullOrEmpty(this.AgentProductName) ? this.AgentProductName + "&" : "[null]&") +
                "CommissionDuePercent=" + (this.CommissionDuePercent.HasValue ? this.CommissionDuePercent.ToString() + "&" : "[null]&") +
                "CreatedBy=" + (this.CreatedBy.HasValue ? this.CreatedBy.ToString() + "&" : "[null]&") +
                "CreatedOn=" + (this.CreatedOn.HasValue ? this.CreatedOn.ToString() + "&" : "[null]&") +
                "UpdatedBy=" + (this.UpdatedBy.HasValue ? this.UpdatedBy.ToString() + "&" : "[null]&") +
                "UpdatedOn=" + (this.UpdatedOn.HasValue ? this.UpdatedOn.ToString() + "&" : "[null]&") +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() +
                "";
        }

        #if REPEAT // built in AgentProduct.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("null", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in AgentProduct.cs
        public async virtual Task<ICollection<AgentBanking>> AgentBankingAgentProductFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            List<AgentBanking> ret = new List<AgentBanking>();
            string _filter = "AgentProductFK=" + this.EntryID + (!string.IsNullOrEmpty(sqlFilter)? " AND " + sqlFilter : "");

            ret = await AgentBanking.SelectAsync("['AgentProduct:" + this.ToStringJson(false) + "']", _filter);

            return ret;
        }
        #endif

        public static string SysDataSP
        {
            private get { return AgentProduct._SysDataSP; }
            set { AgentProduct._SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +
            "@search=" + Utils.valNull(search) + "," +
            "@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
            "@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +
            "@search=" + Utils.valNull(search) + "," +
            "@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +
            "@search=" + Utils.valNull(search) + "," +
            "@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +
            "@search=" + Utils.valNull(search) + "," +
            "@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "" +
            "exec SysData " + SysDataSP +
            "'" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "'," +
            "'" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +
            "@search=" + Utils.valNull(search) + "," +
            "@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
