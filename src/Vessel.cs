using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Vessel.Mapped.cs
    [Table("tbVessel", Schema = "dbo")]
    #endif
    public partial class Vessel
    {
		public Vessel()
		{
			 
		  
		}
		#if REPEAT // built in Vessel.Mapped.cs
		public static string SysDataSP { private get; set; } = Resources.Chambers.SysDataSP ;
		#endif
		#region Properties

		#if REPEAT // built in Vessel.Mapped.cs
		public string _ModelName { get { return "Vessel"; } }
		public string _TableName { get { return "tbVessel"; } }
		public string _SelectSQL { get { return @"SELECT [Vessel].* FROM [dbo].[tbVessel] AS Vessel"; } }
		#endif
		#endregion
		#region ToString

		public override string ToString()
		{
			return ToStringUrlParameters()
					.Replace("ID", "EntryID")
					.Replace("FK@", "Vessel")
					.Replace(",", "")
					;
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
					.Replace("ID", "EntryID")
					.Replace("FK@", "Vessel")
					.Replace("{[", ":[")
					.Replace("}",",")
					.Replace("true,", "true}")
					;
		}
		#if REPEAT // built in Vessel.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"Vessel{(EntryID<1 ? "" : $"ID{EntryID},")}" + 
					(VesselTypeFK>=1 ? withParents ? $"VesselTypeVesselTypeFK={VesselTypeVesselTypeFK.ToStringUrlParameters(withParents)}," : $"VesselTypeFK{VesselTypeFK}," : "") +
					(String.IsNullOrEmpty(OriginalName) ? "" : $"OriginalName={OriginalName},") +
					(DeckCount==null ? "" : $"DeckCount{DeckCount},") +
					(MastCount==null ? "" : $"MastCount{MastCount},") +
					(TonnageGross==null ? "" : $"TonnageGross{TonnageGross},") +
					(TonnageNet==null ? "" : $"TonnageNet{TonnageNet},") +
					(TonnageRegistered==null ? "" : $"TonnageRegistered{TonnageRegistered},") +
					(YearBuilt < 1 ? "" : $"YearBuilt{YearBuilt},") +
					(BuiltBy < 1 ? "" : withParents ? $"CorporateBuiltBy={CorporateBuiltBy.ToStringUrlParameters(withParents)}," : $"BuiltBy{BuiltBy},") +
					(Length==null ? "" : $"Length{Length},") +
					(Breadth==null ? "" : $"Breadth{Breadth},") +
					(MouldedDepth==null ? "" : $"MouldedDepth{MouldedDepth},") +
					(VesselMaterialFK==null ? "" : withParents ? $"VesselMaterialVesselMaterialFK={VesselMaterialVesselMaterialFK.ToStringUrlParameters(withParents)}," : $"VesselMaterialFK{VesselMaterialFK},") +
					(String.IsNullOrEmpty(VesselId) ? "" : $"VesselId={VesselId},") +
					(CreatedBy==null ? "" : $"CreatedBy{CreatedBy},") +
					(CreatedOn==null ? "" : $"CreatedOn{CreatedOn},") +
					(UpdatedBy==null ? "" : $"UpdatedBy{UpdatedBy},") +
					(UpdatedOn==null ? "" : $"UpdatedOn{UpdatedOn},") +
					$"IsDeleted{IsDeleted}," +
					$"SysRowVersion{SysRowVersion},"+
					(String.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef},") +
"Vessel,";
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
					.Replace("Vessel", "")
					.Replace("Vessel,", "")
					.Replace(",", "")
					;
		}
		#endregion

		#region Virtuals
		/// <summary>Get collection of VesselAttachment (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselAttachmentVesselFKs("myVesselAttachmentFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselAttachment>> VesselAttachmentVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselAttachment_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselClassification (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselClassificationVesselFKs("myVesselClassificationFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselClassification>> VesselClassificationVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselClassification_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselCrew (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselCrewVesselFKs("myVesselCrewFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselCrew>> VesselCrewVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselCrew_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselEngine (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselEngineVesselFKs("myVesselEngineFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselEngine>> VesselEngineVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselEngine_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselFlag (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselFlagVesselFKs("myVesselFlagFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselFlag>> VesselFlagVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselFlag_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselInsurance (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselInsuranceVesselFKs("myVesselInsuranceFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselInsurance_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselName (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselNameVesselFKs("myVesselNameFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselName>> VesselNameVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselName_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselNameAppn (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselNameAppnVesselFKs("myVesselNameAppnFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselNameAppn>> VesselNameAppnVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselNameAppn_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselOperation (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselOperationVesselFKs("myVesselOperationFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselOperation>> VesselOperationVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselOperation_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselRegister (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselRegisterVesselFKs("myVesselRegisterFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselRegister>> VesselRegisterVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselRegister_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		/// <summary>Get collection of VesselRegisterAppn (FK sql-)Filtered(WHERE) & Sorted(ORDER BY) & Paginated(LIMIT&OFFSET)
		/// <example>
		/// db.VesselRegisterAppnVesselFKs("myVesselRegisterAppnFilter")
		/// </example>
		/// <summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public virtual async Task<ICollection<VesselRegisterAppn>> VesselRegisterAppnVesselFKs(string sqlFilter = "")
		{
			return await DTO.VesselRegisterAppn_X($"({sqlFilter})&VesselFK{EntryID}");
		}
		#endif
		private VesselType _vesselType { get; set; } = null;
		#if REPEAT // built in Vessel.Mapped.cs
		[ForeignKey("VesselTypeFK")]
		[InverseProperty("VesselVesselTypeFKs")]
		public virtual VesselType VesselTypeVesselTypeFK
		{
			get
			{
				if (VesselTypeFK < 1) return null; return _vesselType ?? (_vesselType = DTO.VesselType_X("SELECT * FROM tbVesselType WHERE EntryID = " + VesselTypeFK).FirstOrDefault());
			}
		}
		#endif
		private Corporate _corporateBuiltBy { get; set; } = null;
		#if REPEAT // built in Vessel.Mapped.cs
		[ForeignKey("BuiltBy")]
		[InverseProperty("VesselBuiltBys")]
		public virtual Corporate CorporateBuiltBy
		{
			get
			{
				if (BuiltBy < 1) return null; return _corporateBuiltBy ?? (_corporateBuiltBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + BuiltBy).FirstOrDefault());
			}
		}
		#endif
		private VesselMaterial _vesselMaterial { get; set; } = null;
		#if REPEAT // built in Vessel.Mapped.cs
		[ForeignKey("VesselMaterialFK")]
		[InverseProperty("VesselVesselMaterialFKs")]
		public virtual VesselMaterial VesselMaterialVesselMaterialFK
		{
			get
			{
				if (VesselMaterialFK==null) return null; return _vesselMaterial ?? (_vesselMaterial = DTO.VesselMaterial_X("SELECT * FROM tbVesselMaterial WHERE EntryID = " + VesselMaterialFK).FirstOrDefault());
			}
		}
		#endif
		#endregion
		#region SQL.SPs_(Store Procedures)
		private static string SqlSearch(string search)
		{
			return (search ?? "").Replace("'", "''");
		}
		/// <summary>
		/// SELECT * FROM search list
		/// </summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} 'View.Vessel' , {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} ,{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, '" + SqlSearch(search) + $"' ,{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		/// <summary>
		/// for [-] skip button in [search-form]
		/// </summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'View.Vessel' , {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} ,{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, '" + SqlSearch(search) + $"' ,1,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		/// <summary>
		/// for [+] skip button in [search-form]
		/// </summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'View.Vessel' , {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} ,{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, '" + SqlSearch(search) + $"' ,-1,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		/// <summary>
		/// for [<] skip button in [search-form]
		/// </summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'View.Vessel' , {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} ,{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, '" + SqlSearch(search) + $"' ,-2,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		/// <summary>
		/// for [>] skip button in [search-form]
		/// </summary>
		#if REPEAT // built in Vessel.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'View.Vessel' , {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} ,{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, '" + SqlSearch(search) + $"' ,2,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		#endregion
	}
}
