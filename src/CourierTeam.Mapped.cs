using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Principal;
using Newtonsoft.Json.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCourierTeam", Schema="dbo")]
    public partial class CourierTeam //Team details
    {
        private Corporate _CorporateCorporateFK;

        public CourierTeam()
        {
        }
        #region Primitive Properties

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get; set; }

        [MaxLength(550)]
        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name="Team Name")]
        public string TeamName { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Corporate")]
        [ForeignKey("CorporateCorporateFK")]
        public int? CorporateFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        #endregion
        #region Navigation Properties

        #if REPEAT // built in CourierTeam.cs
        [ForeignKey("CorporateFK")]
        [InverseProperty("CourierTeamCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return CorporateFK == null ? null :
                    _CorporateCorporateFK != null ? _CorporateCorporateFK : _CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault();
            }
        }
        #endif

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CourierTeamMembers>> CourierTeamMembersCourierTeamFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" & !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            return await DTO.CourierTeamMembers("SELECT * FROM tbCourierTeamMembers WHERE CourierTeamFK = " + EntryID + sqlFilter + "");
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PickupRequest>> PickupRequestCourierTeamFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" & !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            return await DTO.PickupRequest("SELECT * FROM tbPickupRequest WHERE CourierTeamFK = " + EntryID + sqlFilter + "");
        }

        #endregion

        private static string _SysDataSP = "spCourierTeam_DALC";
        #if REPEAT // built in CourierTeam.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region Generated methods

        public string _ModelName { get { return "CourierTeam"; } }
        public string _TableName { get { return "tbCourierTeam"; } }
        public string _SelectSQL { get { return "SELECT *, '" + this._ModelName + "' TableName, " +
            "'tbCourierTeam' _TableName FROM tbCourierTeam WHERE 0=0 " + "";}}
        public override string ToString()
        {
		    return ToStringUrlParameters().Replace("&", ",").Replace("?", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
		    return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "").Replace("=",":").Replace("'","&#39;")
                .Replace("\"","&quot;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + 
            (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
            (String.IsNullOrEmpty(TeamName) ? "TeamName=&" : "TeamName=" + TeamName + "&") +
            (CorporateFK == null ? "" : withParents ? "CorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "&" : "CorporateFK=" + CorporateFK.ToString() + "&") +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + "" +
            "";

        }
        public string ToStringUrl()
        {
		    return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', " + Utils.valNull(search) + ", 'First', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', " + Utils.valNull(search) + ", 'Last', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', " + Utils.valNull(search) + ", 'Previous', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'U', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', 0, '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                "', " + Utils.valNull(search) + ", 'Next', " + id.ToString(CultureInfo.InvariantCulture);
        }
 		#endregion
    }
}
