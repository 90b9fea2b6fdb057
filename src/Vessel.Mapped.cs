using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbVessel", Schema = "dbo")]
	public partial class Vessel
	{
		
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }


		[Required]

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("VesselTypeVesselTypeFK")]
		[Display(Name = "Vessel Type")]
		public int VesselTypeFK { get; set; }

				
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Original Name")]
		public string OriginalName { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Deck Count")]
		public byte? DeckCount { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Mast Count")]
		public byte? MastCount { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tonnage Gross")]
		public int? TonnageGross { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tonnage Net")]
		public int? TonnageNet { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tonnage Registered")]
		public int? TonnageRegistered { get; set; }


		[Required]

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Year Built")]
		public short YearBuilt { get; set; }


		[Required]

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Built By")]
		public int BuiltBy { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Length")]
		public int? Length { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Breadth")]
		public int? Breadth { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Moulded Depth")]
		public int? MouldedDepth { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vessel Material")]
		public int? VesselMaterialFK { get; set; }

		
		[MaxLength(50)]
		[Display(Name = "Vessel Id")]
		public string VesselId { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

				
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName { get { return "vessel"; } }
		public string _TableName { get { return "tbVessel"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVessel WHERE IsDeleted = 0"; } }
		
		#if REPEAT // built in Vessel.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(" ", "%20").Replace(":", "%3A").Replace("&", "");
		}
				public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace(":", "%3A").Replace("{", "%7b").Replace("}", "%7d").Replace("%26_jsv%22%3a%bool%3atrue", "");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
			"&" + "EntryID=" + (EntryID < 1 ? "-1" : EntryID.ToString() + "") +
			(VesselTypeFK < 1 ? "" : (withParents ? "&" + "VesselTypeFK=" + VesselTypeVesselTypeFK.ToStringUrlParameters(withParents) + "&" : "&" + "VesselTypeFK=" + VesselTypeFK.ToString() + "" )) +
			(string.IsNullOrEmpty(OriginalName) ? "&" + "OriginalName=" : "&" + "OriginalName=" + OriginalName + "") +
			(!DeckCount.HasValue ? "&" + "DeckCount=" : "&" + "DeckCount=" + DeckCount.ToString() + "") +
			(!MastCount.HasValue ? "&" + "MastCount=" : "&" + "MastCount=" + MastCount.ToString() + "") +
			(!TonnageGross.HasValue ? "&" + "TonnageGross=" : "&" + "TonnageGross=" + TonnageGross.ToString() + "") +
			(!TonnageNet.HasValue ? "&" + "TonnageNet=" : "&" + "TonnageNet=" + TonnageNet.ToString() + "") +
			(!TonnageRegistered.HasValue ? "&" + "TonnageRegistered=" : "&" + "TonnageRegistered=" + TonnageRegistered.ToString() + "") +
			(YearBuilt < 1 ? "&" + "YearBuilt=" : "&" + "YearBuilt=" + YearBuilt.ToString() + "") +
			(BuiltBy < 1 ? "" : (withParents ? "&" + "CorporateBuiltBy=" + CorporateBuiltBy.ToStringUrlParameters(withParents) + "&" : "&" + "BuiltBy=" + BuiltBy.ToString() + "" )) +
			(!Length.HasValue ? "&" + "Length=" : "&" + "Length=" + Length.ToString() + "") +
			(!Breadth.HasValue ? "&" + "Breadth=" : "&" + "Breadth=" + Breadth.ToString() + "") +
			(!MouldedDepth.HasValue ? "&" + "MouldedDepth=" : "&" + "MouldedDepth=" + MouldedDepth.ToString() + "") +
			(!VesselMaterialFK.HasValue ? "" : (withParents ? "&" + "VesselMaterialVesselMaterialFK=" + VesselMaterialVesselMaterialFK.ToStringUrlParameters(withParents) + "&" : "&" + "VesselMaterialFK=" + VesselMaterialFK.ToString() + "" )) +
			(string.IsNullOrEmpty(VesselId) ? "&" + "VesselId=" : "&" + "VesselId=" + VesselId + "") +
			(!CreatedBy.HasValue ? "&" + "CreatedBy=" : "&" + "CreatedBy=" + CreatedBy.ToString() + "") +
			(!CreatedOn.HasValue ? "&" + "CreatedOn=" : "&" + "CreatedOn=" + CreatedOn.ToString() + "") +
			(!UpdatedBy.HasValue ? "&" + "UpdatedBy=" : "&" + "UpdatedBy=" + UpdatedBy.ToString() + "") +
			(!UpdatedOn.HasValue ? "&" + "UpdatedOn=" : "&" + "UpdatedOn=" + UpdatedOn.ToString() + "") +
			"&" + "IsDeleted=" + IsDeleted.ToString() + "" +
			"&" + "SysRowVersion=" + SysRowVersion.ToString() + "" +
			(string.IsNullOrEmpty(SysRef) ? "&" + "SysRef=" : "&" + "SysRef=" + SysRef + "") +
			"";
		}
				#if REPEAT // built in Vessel.cs
				public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "");
		}
				#endif

		public virtual async Task<ICollection<VesselAttachment>> VesselAttachmentVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselAttachment("SELECT * FROM tbVesselAttachment WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselClassification>> VesselClassificationVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselClassification("SELECT * FROM tbVesselClassification WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselCrew>> VesselCrewVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselCrew("SELECT * FROM tbVesselCrew WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselEngine>> VesselEngineVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselEngine("SELECT * FROM tbVesselEngine WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselFlag>> VesselFlagVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselFlag("SELECT * FROM tbVesselFlag WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselInsurance("SELECT * FROM tbVesselInsurance WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselName>> VesselNameVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselName("SELECT * FROM tbVesselName WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselNameAppn>> VesselNameAppnVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselNameAppn("SELECT * FROM tbVesselNameAppn WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselOperation>> VesselOperationVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselOperation("SELECT * FROM tbVesselOperation WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselRegister>> VesselRegisterVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselRegister("SELECT * FROM tbVesselRegister WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

		public virtual async Task<ICollection<VesselRegisterAppn>> VesselRegisterAppnVesselFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = "and " + sqlFilter;

			var temp = await DTO.VesselRegisterAppn("SELECT * FROM tbVesselRegisterAppn WHERE IsDeleted = 0  and VesselFK = " + EntryID.ToString() + sqlFilter +"");
			return temp;
		}

						[ForeignKey("VesselTypeFK")]
		[InverseProperty("VesselVesselTypeFKs")]
		public virtual VesselType VesselTypeVesselTypeFK
		{
			get
			{
				return VesselTypeFK < 1 ? null : (_VesselTypeVesselTypeFK ?? (_VesselTypeVesselTypeFK = DTO.VesselType_X("SELECT * FROM dbo.tbVesselType WHERE IsDeleted = 0 and EntryID=" + VesselTypeFK.ToString()).FirstOrDefault()));
			}
		}
		
						[ForeignKey("BuiltBy")]
		[InverseProperty("VesselBuiltBys")]
		public virtual Corporate CorporateBuiltBy
		{
			get
			{
				return BuiltBy < 1 ? null : (_CorporateBuiltBy ?? (_CorporateBuiltBy = DTO.Corporate_X("SELECT * FROM dbo.tbCorporate WHERE IsDeleted = 0 and EntryID=" + BuiltBy.ToString()).FirstOrDefault()));
			}
		}
		
						[ForeignKey("VesselMaterialFK")]
		[InverseProperty("VesselVesselMaterialFKs")]
		public virtual VesselMaterial VesselMaterialVesselMaterialFK
		{
			get
			{
				return VesselMaterialFK == null ? null : (_VesselMaterialVesselMaterialFK ?? (_VesselMaterialVesselMaterialFK = DTO.VesselMaterial_X("SELECT * FROM dbo.tbVesselMaterial WHERE IsDeleted = 0 and EntryID=" + VesselMaterialFK.ToString()).FirstOrDefault()));
			}
		}
		
		private VesselType _VesselTypeVesselTypeFK;
		private Corporate _CorporateBuiltBy;
		private VesselMaterial _VesselMaterialVesselMaterialFK;
		
		public static string SysDataSP { set { sysDataSP = value;  } private get { return sysDataSP; }  } private static string sysDataSP = "spVessel";
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @Option='ALL' " + ", @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Keywords= " + Utils.valNull(search) + ", @Page_CurrentIndex=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @Page_RecsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @Option='RowFirst' " + ", @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Keywords= " + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @Option='RowLast' " + ", @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Keywords= " + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @Option='RowPrevious' " + ", @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Keywords= " + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @Option='RowNext' " + ", @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Keywords= " + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
	}
}
