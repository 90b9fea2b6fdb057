/*
 * Maps a dbo.tbBuilding row to an object, renders it as text, and builds SQL command strings for
 * it. The plot parent is loaded on first read through DTO.Plot_X and cached. Attachment and unit
 * children are queried on every call by this row's EntryID. ToString, ToStringJson and ToStringUrl
 * all come from ToStringUrlParameters by string replacement. The static builders only return text:
 * an exec of dbo.sys_data that names SysDataSP and carries the session's user and session IDs,
 * plus search, paging or row-navigation arguments.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;



using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	//SQL TABLE ADI : tbBuilding
	[Table("tbBuilding",Schema = "dbo")]
	public class Building
	{
//TANIMLAMALAR BURADAN
		//TABLO ADI
		public string _ModelName { get { return "Building"; } }
		public string _TableName { get { return "tbBuilding"; } }
		/// <summary>
		/// No WHERE clause, so rows with IsDeleted set are returned too.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbBuilding"; } }
		//TABLO ADI

		public static string SysDataSP { get; set; } = "Buildings_X";
		
		/// <summary>
		/// Entry ID
		/// EntryID
		/// int, not null
		/// </summary>
		public int EntryID { get; set; }

		/// <summary>
		/// Building Name
		/// BuildingName
		/// nvarchar(100), null
		/// </summary>
		public string BuildingName { get; set; }

		/// <summary>
		/// Plot id 
		/// PlotFK
		/// int, not null
		/// </summary>
		public int PlotFK { get; set; }

		/// <summary>
		/// created by
		/// CreatedBy
		/// int, null
		/// </summary>
		public int? CreatedBy { get; set; }

		/// <summary>
		/// created on
		/// CreatedOn
		/// datetime, null
		/// </summary>
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		/// last updated by
		/// UpdatedBy
		/// int, null
		/// </summary>
		public int? UpdatedBy { get; set; }

		/// <summary>
		/// last updated on
		/// UpdatedOn
		/// datetime, null
		/// </summary>
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// deleted
		/// IsDeleted
		/// bit, not null
		/// </summary>
		public bool IsDeleted { get; set; }

		/// <summary>
		/// row version
		/// SysRowVersion
		/// bigint, not null
		/// </summary>
		public long SysRowVersion { get; set; }

		/// <summary>
		/// re 
		/// SysRef
		/// nvarchar(50), null
		/// </summary>
		public string SysRef { get; set; }

//FK ile tablodan gelenler
		/// <summary>
		/// Plot text
		/// </summary>
		[ForeignKey("PlotFK"),InverseProperty("BuildingPlotFKs")]
		public virtual Plot PlotPlotFK
		{ get { return (this.PlotFK >= 1 ? _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID=" + this.PlotFK.ToString()).FirstOrDefault()) : null); } }
		/// <summary>
		/// Cache for PlotPlotFK. It stays null when PlotFK is below 1 or no plot row matched, and
		/// in the second case every read queries again.
		/// </summary>
		private Plot _PlotPlotFK;

//TABLODA OLAN
		//ToString string
		public override string ToString()
		{
			// Strips the query decoration, so the fields run together: EntryID 5 with BuildingName
			// A gives ".EntryID=5.BuildingName=A.CreatedBy=...". The replacements also act inside
			// values, so a name containing "model" loses that text.
			return ToStringUrlParameters(false).Replace("model","").Replace("?","").Replace("&","");
		}
		//ToString string başlangıcı
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, which reads PlotPlotFK and embeds the plot's own
			// string. Every "EntryID=" becomes "id: ", nested ones included, so EntryID 5 starts
			// the result with ".id: 5".
			return ToStringUrlParameters(withParents).Replace("model","").Replace("?","").Replace("EntryID=","id: ").Replace("&","");
		}

		/// <summary>
		/// Builds "?model.Field=value&amp;..." over the table columns. EntryID below 1 is written
		/// as 0. An empty BuildingName or a PlotFK below 1 is left out entirely, while null audit
		/// fields and SysRef still appear with an empty value. With withParents, the PlotFK value
		/// is the plot's whole parameter string, leading "?" included. Dates use the current
		/// culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return  "?" +
				$"{( EntryID >= 1 ? "model.EntryID="+EntryID.ToString()+"&" : "model.EntryID=0&")}" +
				$"{(!string.IsNullOrEmpty(BuildingName) ? "model.BuildingName="+BuildingName+"&" : "")}" +
				$"{(PlotFK < 1 ? "" : !withParents ? "model.PlotFK="+PlotFK.ToString()+"&" : "model.PlotFK=" + PlotPlotFK.ToStringUrlParameters(withParents) +"&")}" +
				$"{(CreatedBy == null ? "model.CreatedBy=&" : "model.CreatedBy="+CreatedBy.ToString()+"&")}" +
				$"{(CreatedOn == null ? "model.CreatedOn=&" : "model.CreatedOn="+CreatedOn.ToString()+"&")}" +
				$"{(UpdatedBy == null ? "model.UpdatedBy=&" : "model.UpdatedBy="+UpdatedBy.ToString()+"&")}" +
				$"{(UpdatedOn == null ? "model.UpdatedOn=&" : "model.UpdatedOn="+UpdatedOn.ToString()+"&")}" +
				$"model.IsDeleted={IsDeleted.ToString()}&" +
				$"model.SysRowVersion={SysRowVersion.ToString()}&" +
				$"{(string.IsNullOrEmpty(SysRef) ? "model.SysRef=&" : "model.SysRef=" + SysRef +"&")}" +
				$"";
		}

		public string ToStringUrl()
		{
			// Gives the same result as ToString; the different order of the replacements does not
			// change the output.
			return ToStringUrlParameters(false)
				.Replace("model","").Replace("&","").Replace("?","");
		}


//FK başlangıç// alt tablo foreign key olarak bu tabloya sunulmuş bir dizin (koleksion)
		//BuildingAttachment icin Foreign Key
		public async virtual Task<ICollection<BuildingAttachment>> BuildingAttachmentBuildingFKs(string sqlFilter = "")
		{
			// Returns children whose BuildingFK equals this EntryID. sqlFilter is appended
			// straight after the number, so it needs its own leading space and operator, such as "
			// AND IsDeleted=0". The method is async with no await, so the query runs before the
			// task is returned.
			return DTO.BuildingAttachment_X("SELECT * FROM tbBuildingAttachment WHERE BuildingFK=" + EntryID.ToString() + sqlFilter);
		}
		//BuildingUnits icin Foreign Key
		public async virtual Task<ICollection<BuildingUnits>> BuildingUnitsBuildingFKs(string sqlFilter = "")
		{
			return DTO.BuildingUnits_X("SELECT * FROM tbBuildingUnits WHERE BuildingFK=" + EntryID.ToString() + sqlFilter);
		}


//FONKSIYONLAR
		public static string ALL(string search = "", int pageNo=1, int pageSize=25)
		{
			// Builds the paging command; pageNo 2 with pageSize 25 ends with ", @PageNo = 2,
			// @PageSize = 25". Invariant culture keeps the numbers free of culture formatting.
			// User and session values are read from the session on each call.
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + "" +
				$", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				$", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + "" +
				$", @First="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + "" +
				", @Last="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + "" +
				", @Previous="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return $@"{"exec dbo.sys_data "}@sys_sp= '{SysDataSP}', @sys_json = NULL, "+
				$"@UserEntryID='{ Utils.GetSessionValue(Sessions.UserEntryID) }'," +
				$"@SessionID='{ Utils.GetSessionValue(Sessions.SessionID) }' "+
				$", @SearchString=" + Utils.valNull(search) + "" +
				", @Next="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Columns from here down are not written by ToStringUrlParameters, so none of the string
		/// forms include them.
		/// </summary>
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string Address3 { get; set; }
		public string BuildingCode { get; set; }
		public string BuildingRef { get; set; }
		public int? CountryFK { get; set; }
		/// <summary>
		/// When this is null, CurrencyCurrencyFK returns null without a query. Otherwise each read
		/// runs a parameterised lookup by EntryID, blocks on its result and caches nothing.
		/// </summary>
		public int? CurrencyFK { get; set; }
		public string Notes { get; set; }
		public string Status { get; set; }
		public string StreetName { get; set; }
		public int? StreetNumber { get; set; }
		public int? SubAreaFK { get; set; }
		public string City { get; set; }
		public string Postcode { get; set; }
		public string PropertyType { get; set; }
		// Columns BusinessLogic.BilledPropertyItem-Building.cs reads on Building.
		public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.Currency(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new Currency()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", CurrencyFK)).GetAwaiter().GetResult()));
		public string GrossBuildingArea { get; set; }
		public string Measures { get; set; }
		public decimal? NumberUnits { get; set; }
	}
}
