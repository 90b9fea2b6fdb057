using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Configuration; // System.Configuration.dll
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCauseOfDeath", Schema = "dbo")]
    public partial class CauseOfDeath
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [MaxLength(150)]
        [Display(Name = "Cause Of Death Name")]
        [Required]
        public string CauseOfDeathName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        public string _ModelName { get { return "CauseOfDeath"; } }
        public string _TableName { get { return "tbCauseOfDeath"; } }
        public string _SelectSQL { get { return "SELECT CauseOfDeath.EntryID, CauseOfDeath.CauseOfDeathName, CauseOfDeath.CreatedBy, CauseOfDeath.CreatedOn, CauseOfDeath.UpdatedBy, CauseOfDeath.UpdatedOn, CauseOfDeath.IsDeleted, CauseOfDeath.SysRowVersion FROM tbCauseOfDeath AS CauseOfDeath"; } }
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("SET ", "").Replace(", ", "&").Replace("'", "");
        }

        public string ToStringJson(bool withParents=true)
        {
            return this.ToStringUrlParameters(withParents).Replace("SET ", "").Replace(", ", "&").Replace("=", ":").Replace("&", ", ").Replace("_", ".");
        }
        
        #if REPEAT // built in CausesOfDeath.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "SET" +
                    (EntryID >= 1 ? ", EntryID='" + EntryID.ToString() + "'" : ", EntryID=null") +
                    (String.IsNullOrEmpty(CauseOfDeathName) ? ", CauseOfDeathName=null" : ", CauseOfDeathName='" + CauseOfDeathName + "'") +
                    (CreatedBy == null ? ", CreatedBy=null" : ", CreatedBy='" + CreatedBy.ToString() + "'") +
                    (CreatedOn == null ? ", CreatedOn=null" : ", CreatedOn='" + CreatedOn + "'") +
                    (UpdatedBy == null ? ", UpdatedBy=null" : ", UpdatedBy='" + UpdatedBy.ToString() + "'") +
                    (UpdatedOn == null ? ", UpdatedOn=null" : ", UpdatedOn='" + UpdatedOn + "'") +
                    ", IsDeleted=" + IsDeleted.ToString() +
                    ", SysRowVersion=" + SysRowVersion.ToString() +
                    "";
        }
        #endif
        
        #if REPEAT // built in CausesOfDeath.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("SET ", "").Replace(", ", "&").Replace("'", "");
        }
        #endif
        
        private static string _SysDataSP = "CauseOfDeath";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        #if REPEAT // built in CausesOfDeath.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "sp_" + SysDataSP + "_All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @filteredWhere=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RowspPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search="")
        {
            return "sp_" + SysDataSP + "_First " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @filteredWhere=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CauseOfDeath_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search="")
        {
            return "sp_" + SysDataSP + "_Last " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @filteredWhere=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CauseOfDeath_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="")
        {
            return "sp_" + SysDataSP + "_Previous " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @filteredWhere=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CauseOfDeath_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search="")
        {
            return "sp_" + SysDataSP + "_Next " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @filteredWhere=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CauseOfDeath_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public virtual async Task<ICollection<Deaths>> DeathsCauseOfDeathFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Deaths("SELECT * FROM tbDeaths AS Deaths WHERE Deaths.CauseOfDeathFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY Deaths.EntryID"));
        }
    }
}
