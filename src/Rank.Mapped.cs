using System.Linq;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq.Expressions;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// This is the Database Entity Model for the Ranks table
	/// </summary>
	[Table("tbRank", Schema = "dbo")]
	public partial class Rank
	{	
		#region Fields 
		
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		
		[MaxLength(50)]
		[Required]
		[Display(Name = "Rank Name")]
		public string RankName { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		
		[Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
		[DataType(DataType.Date)]	
        public DateTime? CreatedOn { get; set; }		
		
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]	
        public DateTime? UpdatedOn { get; set; }		
		
		[Display(Name = "Deleted?")]
		[Required]		
        public bool IsDeleted { get; set; }		
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]		
        public long SysRowVersion { get; set; }
		
		[ForeignKey("CadreCadreFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Cadre")]
		public int? CadreFK { get; set; }
		
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
				
		[Display(Name = "Abbrev")]
		[MaxLength(25)]
		public string Abbrev { get; set; }
		
		[Display(Name = "Seniority")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Seniority { get; set; }
		#endregion
		
		#region POCO for DTO.Rank
		public string _ModelName {
			get {
				return "Rank";
			}
		}
		
		public string _TableName {
			get {
				return "tbRank";
			}
		}
		
		public string _SelectSQL {
            get {
				return "ALL";
            }
        }
		#endregion
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?",",").Replace("=", ":").Replace("&", "");
		}
		
		#if REPEAT // built in Rank.cs
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("?",",").Replace("=", ":").Replace(" ", "%20").Replace("\n", "%2f%2f").Replace("\t", "%2f%2ft");
		}
		#endif
				
		#if REPEAT // built in Rank.cs
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?" + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&") + (string.IsNullOrEmpty(RankName) ? "RankName=&" : "RankName=" + RankName + "&") + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" + (CadreFK == null ? "" : (withParents ? "CadreCadreFK=" + CadreCadreFK.ToStringUrlParameters(withParents) + "&" : "CadreFK=" + CadreFK + "&")) + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + (string.IsNullOrEmpty(Abbrev) ? "Abbrev=&" : "Abbrev=" + Abbrev + "&") + (Seniority == null ? "Seniority=&" : "Seniority=" + Seniority + "&");
			
		}		
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		#region Child Properties
		public virtual async Task<ICollection<AppointmentRequest>> AppointmentRequestRequestForRanks(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.AppointmentRequest("EXECUTE [dbo].[procAppointmentRequestsForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<AttendanceType>> AttendanceTypeRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.AttendanceType("EXECUTE [dbo].[procAttendanceTypesForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<CorporateStaffing>> CorporateStaffingRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.CorporateStaffing("EXECUTE [dbo].[procCorporateStaffingsForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteriaRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.DepartmentAppraisalCriteria("EXECUTE [dbo].[procDepartmentAppraisalCriteriasForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<Deployment>> DeploymentRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.Deployment("EXECUTE [dbo].[procDeploymentsForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<Employee>> EmployeeRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.Employee("EXECUTE [dbo].[procEmployeesForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsFromRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.EmployeePromotions("EXECUTE [dbo].[procEmployeePromotionsForNavProp_RankHeld] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsToRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.EmployeePromotions("EXECUTE [dbo].[procEmployeePromotionsForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		public virtual async Task<ICollection<PayGrade>> PayGradeRankFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(!string.IsNullOrWhiteSpace(sqlFilter) && !sqlFilter.Trim().ToLower().StartsWith("where")){
				sqlFilter = "WHERE " + sqlFilter;
			}
			
			return await DTO.PayGrade("EXECUTE [dbo].[procPayGradesForNavProp_Rank] " + this.EntryID + sqlFilter + ";");
        }
		#endregion
		#region Parent Properties
		
		private Cadre _CadreCadreFK;
		[InverseProperty("RankCadreFKs")]
		[ForeignKey("CadreFK")]
		public virtual Cadre CadreCadreFK 
		{
			get
			{
				if(this.CadreFK == null) { 
					return null;
				}
					
				if(this._CadreCadreFK == null) {
					this._CadreCadreFK = DTO.Cadre_X("EXEC procCadresSel @EntryID = " + this.CadreFK).FirstOrDefault();
				}
					
				return this._CadreCadreFK;
			}
		}
		#endregion	
		
		#region Stored Procedures
		private static string _SysDataSP = "procRanksAll";
		
		public static string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		
		#if REPEAT // built in Rank.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXECUTE [dbo].[" + SysDataSP + "] @This_EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @This_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in Rank.cs
		public static string RowFirst(int id, string search = "") {
			return "EXECUTE [dbo].[" + SysDataSP + "] @This_EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @This_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in Rank.cs
		public static string RowLast(int id, string search = "") {
			return "EXECUTE [dbo].[" + SysDataSP + "] @This_EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @This_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in Rank.cs
		public static string RowPrevious(int id, string search = "") {
			return "EXECUTE [dbo].[" + SysDataSP + "] @This_EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @This_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PrevEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in Rank.cs
		public static string RowNext(int id, string search = "") {
			return "EXECUTE [dbo].[" + SysDataSP + "] @This_EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @This_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		#endregion
	}
}
