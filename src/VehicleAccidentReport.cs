/*
 * Maps one row of tbVehicleAccidentReport and builds SQL text around it. ToStringUrlParameters
 * turns the fields into "&Name=value" text, and ToString, ToStringJson and ToStringUrl only
 * reshape that text with Replace calls. Child rows that point back through their Report column are
 * fetched by filtering on EntryID. The AccidentLocation row is loaded on first read and then
 * cached. The static builders return EXEC strings for the paging and row-navigation procedure with
 * the session stamps included; callers must execute that text themselves.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

#pragma warning disable // Disable all warnings

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Vehicle accident report
	/// </summary>
	[Table("tbVehicleAccidentReport", Schema = "dbo")]
	public class VehicleAccidentReport
	{
		/// <summary>
		/// Procedure prefix shared by ALL, RowFirst, RowLast, RowPrevious and RowNext, so changing
		/// it retargets all five calls at once.
		/// </summary>
		static string SysDataSP = "con8";
		/// <summary>
		/// _TableName and _SelectSQL name the same table as the Table attribute and must be kept in
		/// step with it.
		/// </summary>
		public string _ModelName => "VehicleAccidentReport";
		public string _TableName => "tbVehicleAccidentReport";
		public string _SelectSQL =>
			"SELECT * " +
			"FROM   dbo.tbVehicleAccidentReport ";
	


			
		/// <summary>
		/// Values below 1 are treated as absent: ToStringUrlParameters leaves out the EntryID
		/// parameter, but the child-row queries still put the number straight into their filter.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// Key into tbAddressLocation.EntryID; a value below 1 makes the navigation return null and
		/// leaves the parameter out of the URL text.
		/// </summary>
		public int AccidentLocation { get; set; }
		public DateTime DateOfAccident { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Cache behind AddressLocationAccidentLocation. Nothing clears it, so changing
		/// AccidentLocation after a read still returns the previously loaded location.
		/// </summary>
		AddressLocation _AddressLocationAccidentLocation;


		/// <summary>
		/// To string.
		/// </summary>
		/// <returns>Url string</returns>
		public override string ToString()
		{
		// Replacing "&" with ", " and deleting "=" runs each name into its value, so
		// "&EntryID=5&IsDeleted=False" becomes ", EntryID5, IsDeletedFalse". The same replacements
		// also hit any such characters inside Notes or SysRef.
		return
		
			ToStringUrlParameters(false).Replace("?","").Replace("&", ", ").Replace("=", "")
		
		;
		}

		/// <summary>
		/// To JSON-like string.
		/// </summary>
		/// <returns>Url string</returns>
		public string ToStringJson(bool withParents = true)
		{
		// withParents defaults to true here, so a set AccidentLocation is expanded through the
		// navigation, which may query the database. The "EntryID" rename applies to every match,
		// nested parent text included; "&EntryID=5&AccidentLocation=3" becomes ", id:5,
		// accidentLocation:3".
		return
		
			ToStringUrlParameters(withParents).Replace("?","").Replace("&", ", ")
			.Replace("=", ":")
			.Replace("EntryID", "id")
			.Replace("AccidentLocation", "accidentLocation")
		
		;
		}





		
		/// <summary>
		/// To Url string parameters.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
		
		
		// EntryID and AccidentLocation are dropped when below 1, nullable fields when null and
		// strings when null or empty. DateOfAccident, IsDeleted and SysRowVersion are always
		// written, so the result always starts with "&". Values are inserted as their ToString
		// output in the current culture.
		return
		
				"" 				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID + "" )	
				+ (AccidentLocation < 1 ? "" : (withParents ? "&AccidentLocationAccidentLocation=" + AddressLocationAccidentLocation.ToStringUrlParameters(withParents) + "" : "&AccidentLocation=" + AccidentLocation + "" ))	
				
				+ "&DateOfAccident=" + DateOfAccident.ToString() + ""		
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "" )	
				
				+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "" )	
				+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "" )	
				+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "" )	
				+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "" )	
				
				+ "&IsDeleted=" + IsDeleted + ""		
				+ "&SysRowVersion=" + SysRowVersion + ""		
				
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )	
				

				+ ""
				;
		}
		
		/// <summary>
		/// Same text as ToStringUrlParameters(false) with the leading "&amp;" kept; it never loads
		/// the parent row.
		/// </summary>
		public string ToStringUrl()
		{
		return
		
			ToStringUrlParameters(false).Replace("?","")
		
		;
		}




	
	
/// <summary>
		/// Retrieve VehicleAccidentReportAttachmentVehicleAccidentReportFKs from tbVehicleAccidentReportAttachment by FK.
		/// </summary>
		/// <param name="sqlFilter">tbVehicleAccidentReportAttachment FK filter.</param>
		/// <returns> <br />
		///  * ICollection<VehicleAccidentReportAttachment>:<br />
		/// <br />  - Where: tbVehicleAccidentReportAttachment.Report = tbVehicleAccidentReport.EntryID<br />
		/// </returns>
		public virtual async Task<ICollection<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachmentVehicleAccidentReportFKs(string sqlFilter = "")
		{
			// "WHERE 1=1" lets the fixed Report condition be chained with AND. sqlFilter is
			// appended after a space exactly as given, so it must begin with its own connector,
			// for example "AND ...". The SQL runs through Utils.V, and the awaited result is
			// converted by DTO.VehicleAccidentReportAttachment.
			return DTO.VehicleAccidentReportAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbVehicleAccidentReportAttachment WHERE 1=1 AND tbVehicleAccidentReportAttachment.Report = " + EntryID + " " + (string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter)));
		}
	
	
	
/// <summary>
		/// Retrieve VehicleAccidentReportInvolvingVehicleAccidentReportFKs from tbVehicleAccidentReportInvolving by FK.
		/// </summary>
		/// <param name="sqlFilter">tbVehicleAccidentReportInvolving FK filter.</param>
		/// <returns> <br />
		///  * ICollection<VehicleAccidentReportInvolving>:<br />
		/// <br />  - Where: tbVehicleAccidentReportInvolving.Report = tbVehicleAccidentReport.EntryID<br />
		/// </returns>
		public virtual async Task<ICollection<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolvingVehicleAccidentReportFKs(string sqlFilter = "")
		{
			// Same filtering as the attachment query, but here the SQL text is handed directly to
			// the awaited DTO.VehicleAccidentReportInvolving call.
			return await DTO.VehicleAccidentReportInvolving("SELECT * FROM tbVehicleAccidentReportInvolving WHERE 1=1 AND tbVehicleAccidentReportInvolving.Report = " + EntryID + " " + (string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter));
		}
	
	
	
/// <summary>
		/// Retrieve VehicleAccidentReportVictimsVehicleAccidentReportFKs from tbVehicleAccidentReportVictims by FK.
		/// </summary>
		/// <param name="sqlFilter">tbVehicleAccidentReportVictims FK filter.</param>
		/// <returns> <br />
		///  * ICollection<VehicleAccidentReportVictims>:<br />
		/// <br />  - Where: tbVehicleAccidentReportVictims.Report = tbVehicleAccidentReport.EntryID<br />
		/// </returns>
		public virtual async Task<ICollection<VehicleAccidentReportVictims>> VehicleAccidentReportVictimsVehicleAccidentReportFKs(string sqlFilter = "")
		{
			// Same pattern for victim rows: Report = EntryID, plus any verbatim sqlFilter.
			return await DTO.VehicleAccidentReportVictims("SELECT * FROM tbVehicleAccidentReportVictims WHERE 1=1 AND tbVehicleAccidentReportVictims.Report = " + EntryID + " " + (string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter));
		}
	
	/// <summary>
		/// Navigation to related AddressLocationAccidentLocation in tbAddressLocation.
		/// Row to rows on related table: AccidentLocation = EntryID
		/// </summary>
		[ForeignKey("AccidentLocation")]
		[InverseProperty("VehicleAccidentReportAccidentLocations")]
		public virtual AddressLocation AddressLocationAccidentLocation
		{
			// AccidentLocation 0 returns null with no query; 3 runs "SELECT * FROM
			// tbAddressLocation WHERE EntryID = 3" and caches the first row. When no row is found,
			// null is stored, and "??" runs the query again on every later read.
			get => AccidentLocation < 1 ? null : _AddressLocationAccidentLocation ?? (_AddressLocationAccidentLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AccidentLocation).FirstOrDefault()) ;
		}
		
		/// <summary>
		/// Retrieve all.
		/// </summary>
		/// <returns>Result as string.</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
		// The session user and session IDs go in as quoted strings and search goes through
		// valNull. Page numbers use the invariant culture, so the defaults give "@pageNo = 1,
		// @pageSize = 25".
		return
		
		"EXEC " + SysDataSP + ".vehicleaccidentreportP " +
					  "@SessionUserStamp = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionDbStamp = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				  
				      ", @search = " + MyCode.Utils.valNull(search) +   
				      ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				      + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				  
		
		
		;
		}
		
		/// <summary>
		/// Retrieve first row data.
		/// </summary>
		/// <returns>Result as string.</returns>
		public static string RowFirst(int id, string search = "")
		{
		// Same call as ALL without paging; the procedure is switched to first-row mode by
		// "@rowFirst = 1" together with the id.
		return
		
		"EXEC " + SysDataSP + ".vehicleaccidentreportP " +
					  "@SessionUserStamp = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionDbStamp = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				  
				      ", @search = " + MyCode.Utils.valNull(search) +   
				      ", @rowFirst = 1, @rowFirstId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				  
		
		
		;
		}
		
		/// <summary>
		/// Retrieve last row data.
		/// </summary>
		/// <returns>Result as string.</returns>
		public static string RowLast(int id, string search = "")
		{
		// Identical to RowFirst except for the @rowLast flag and id pair.
		return
		
		"EXEC " + SysDataSP + ".vehicleaccidentreportP " +
					  "@SessionUserStamp = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionDbStamp = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				  
				      ", @search = " + MyCode.Utils.valNull(search) +   
				      ", @rowLast = 1, @rowLastId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				  
		
		
		;
		}
		
		/// <summary>
		/// Retrieve previous row data.
		/// </summary>
		/// <returns>Result as string.</returns>
		public static string RowPrevious(int id, string search = "")
		{
		// Identical to RowFirst except for the @rowPrevious flag and id pair.
		return
		
		"EXEC " + SysDataSP + ".vehicleaccidentreportP " +
					  "@SessionUserStamp = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionDbStamp = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				  
				      ", @search = " + MyCode.Utils.valNull(search) +   
				      ", @rowPrevious = 1, @rowPreviousId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				  
		
		
		;
		}
		
		/// <summary>
		/// Retrieve next row data.
		/// </summary>
		/// <returns>Result as string.</returns>
		public static string RowNext(int id, string search = "")
		{
		// Identical to RowFirst except for the @rowNext flag and id pair.
		return
		
		"EXEC " + SysDataSP + ".vehicleaccidentreportP " +
					  "@SessionUserStamp = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionDbStamp = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				  
				      ", @search = " + MyCode.Utils.valNull(search) +   
				      ", @rowNext = 1, @rowNextId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  
				  
		
		
		;
		}
		


	}
}
