/*
 * Maps one row of the vehicle inspection table and builds text and SQL from it.
 * ToStringUrlParameters turns the columns into an ampersand-joined key=value string, and ToString,
 * ToStringJson and ToStringUrl each rewrite that string with character replacements. Each parent
 * property loads its referenced row on first read. It runs a DTO query made from the parent's
 * _SelectSQL plus an EntryID filter and keeps the row in a private field. The static builders
 * return EXECUTE statements for the procedure named by SysDataSP, with the session user, the
 * session ID, a search value, and paging or row-navigation arguments.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;



namespace ErpWeb.Services.Models
{
    [Table("tbVehicleInspection", Schema = "dbo")]
    public partial class VehicleInspection
	{
    #region Primitive properties
	
		/// <summary>
		/// This field is static, so assigning SysDataSP changes the procedure for every caller of
		/// ALL and the Row builders.
		/// </summary>
		private static string _sysDataSP = "[dbo].[VehicleInspection_SYS_DATA]";
	
		public string _ModelName => "VehicleInspection";
	
		public string _TableName => "tbVehicleInspection";
	
		/// <summary>
		/// The string ends right after the table name, so callers can append a WHERE clause
		/// directly, as the lookups below do with their parents' _SelectSQL.
		/// </summary>
		public string _SelectSQL => "SELECT [EntryID], [VehicleFK], [VehicleInspectionTypeFK], [InspectionDate], [InspectionGarage], [BillDetailsFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbVehicleInspection]";
	

public override string ToString()
{
	// The parameter string is built without parents, quotes are doubled, and every ampersand is
	// removed, so "&_EntryID=5&_VehicleFK=2" becomes "_EntryID=5_VehicleFK=2".
	return ToStringUrlParameters().Replace("\"", @"""""").Replace("'", "''").Replace("&", "");
} 


public string ToStringJson(bool withParents = true)
{
	// withParents defaults to true here, so each set parent's full parameter string is nested in
	// place of its ID. Ampersands are kept, plus signs become %2b, and extra escaped characters
	// are added after each %3c and %3e.
	return ToStringUrlParameters( withParents ).Replace("\"", @"""""").Replace("'", "''").Replace("+", "%2b").Replace("%3c","%3c%21").Replace("%3e", "%3e%21%3c");
}


	public string ToStringUrlParameters(bool withParents = false)
	{
		// Key fields below 1, or a null BillDetailsFK, are left out entirely, while null audit
		// fields still emit an empty key. For example, EntryID 0 and VehicleFK 3 without parents
		// give "&_VehicleFK=3&_VehicleInspectionTypeFK=..." with no _EntryID. With parents, the
		// nested call reads the parent property and so triggers its lazy load.
		return "" +
			$"{(EntryID < 1 ? "" : $"&_EntryID={EntryID}" )}" + 
			$"{(VehicleFK < 1 ? "" :withParents ? $"&_Vehicle={ VehicleVehicleFK.ToStringUrlParameters( withParents ) }" : $"&_VehicleFK={VehicleFK}" )}" + 
			$"{(VehicleInspectionTypeFK < 1 ? "" :withParents ? $"&_VehicleInspectionType={ VehicleInspectionTypeVehicleInspectionTypeFK.ToStringUrlParameters( withParents ) }" : $"&_VehicleInspectionTypeFK={VehicleInspectionTypeFK}" )}" + 
			$"&_InspectionDate={InspectionDate}" + 
			$"{(InspectionGarage < 1 ? "" :withParents ? $"&_LicensedCustomer={ LicensedCustomerInspectionGarage.ToStringUrlParameters( withParents ) }" : $"&_InspectionGarage={InspectionGarage}" )}" + 
			$"{(BillDetailsFK == null ? "" :withParents ? $"&_BillDetails={ BillDetailsBillDetailsFK.ToStringUrlParameters( withParents ) }" : $"&_BillDetailsFK={BillDetailsFK}" )}" + 
			$"{(CreatedBy == null ? "&_CreatedBy=" : $"&_CreatedBy={CreatedBy}")}" +
			$"{(CreatedOn == null ? "&_CreatedOn=" : $"&_CreatedOn={CreatedOn}")}" +
			$"{(UpdatedBy == null ? "&_UpdatedBy=" : $"&_UpdatedBy={UpdatedBy}")}" +
			$"{(UpdatedOn == null ? "&_UpdatedOn=" : $"&_UpdatedOn={UpdatedOn}")}" +
			$"&_IsDeleted={IsDeleted}" + 
			$"&_SysRowVersion={SysRowVersion}" + 
			$"{(string.IsNullOrEmpty(SysRef) ? "&_SysRef=" : $"&_SysRef={SysRef}")}" + 
			"";
	}


	public string ToStringUrl()
	{
		// Removes only the ampersands; quotes are left unchanged, unlike in ToString.
		return ToStringUrlParameters().Replace("&", "");
	}
	


		/// <summary> Inverse Property :  VehicleInspectionFK </summary>
		public virtual async Task<ICollection<VehicleInspectionAttachment>> VehicleInspectionAttachmentVehicleInspectionFKs( string sqlFilter = "" )
		{	
		   // sqlFilter is appended after the WHERE condition, so it must begin with something like
		   // AND or ORDER BY. A row with EntryID 0 queries for attachments whose
		   // VehicleInspectionFK is 0.
		   return (await DTO.VehicleInspectionAttachment($"{new VehicleInspectionAttachment()._SelectSQL}  WHERE [VehicleInspectionFK] = {EntryID} {sqlFilter}" ));
		}
		/// <summary> Parent/lookup Property: VehicleFK </summary>
		[ForeignKey("VehicleFK")]
		[InverseProperty("VehicleInspectionVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
			    // The ?? caches only a found row, so a missing parent is queried again on every
			    // read. Once a parent is cached, it is returned even if VehicleFK is changed
			    // later.
			    if (VehicleFK >= 1) // ID was set
				    return _FK_VehicleFK ??  ( _FK_VehicleFK = DTO.Vehicle_X($"{new Vehicle()._SelectSQL} WHERE [EntryID] = {VehicleFK}" ).FirstOrDefault()) ;
				else 
				    return null;
			}
		}
		
		Vehicle _FK_VehicleFK;

		
		/// <summary> Parent/lookup Property: VehicleInspectionTypeFK </summary>
		[ForeignKey("VehicleInspectionTypeFK")]
		[InverseProperty("VehicleInspectionVehicleInspectionTypeFKs")]
		public virtual VehicleInspectionType VehicleInspectionTypeVehicleInspectionTypeFK
		{
			get
			{
			    if (VehicleInspectionTypeFK >= 1) // ID was set
				    return _FK_VehicleInspectionTypeFK ??  ( _FK_VehicleInspectionTypeFK = DTO.VehicleInspectionType_X($"{new VehicleInspectionType()._SelectSQL} WHERE [EntryID] = {VehicleInspectionTypeFK}" ).FirstOrDefault()) ;
				else 
				    return null;
			}
		}
		
		VehicleInspectionType _FK_VehicleInspectionTypeFK;

		
		/// <summary> Parent/lookup Property: InspectionGarage </summary>
		[ForeignKey("InspectionGarage")]
		[InverseProperty("VehicleInspectionInspectionGarages")]
		public virtual LicensedCustomer LicensedCustomerInspectionGarage
		{
			get
			{
			    // DTO.LicensedCustomer returns a task here, so the getter reads .Result and waits
			    // for the query to finish.
			    if (InspectionGarage >= 1) // ID was set
				    return _FK_InspectionGarage ??  ( _FK_InspectionGarage = DTO.LicensedCustomer($"{new LicensedCustomer()._SelectSQL} WHERE [EntryID] = {InspectionGarage}" ).Result.FirstOrDefault()) ;
				else 
				    return null;
			}
		}
		
		LicensedCustomer _FK_InspectionGarage;


		/// <summary> Parent/lookup Property: BillDetailsFK </summary>
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("VehicleInspectionBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
			    // This key is nullable, so HasValue decides instead of a >= 1 check, and a stored
			    // 0 still runs a query.
			    if (BillDetailsFK.HasValue) // ID was set
				    return _FK_BillDetailsFK ??  ( _FK_BillDetailsFK = DTO.BillDetails_X($"{new BillDetails()._SelectSQL} WHERE [EntryID] = {BillDetailsFK}" ).FirstOrDefault()) ;
				else 
				    return null;
			}
		}
		
		BillDetails _FK_BillDetailsFK;
    #endregion




    #region Sql statements

		/// <summary>
		/// pageNo and pageSize are written into the statement as given, so the defaults request
		/// page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }, @Search={Utils.valNull(search)}, @PageNo={pageNo}, @PageSize={pageSize}" ;
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share the session and search arguments and
		/// differ only in which parameter name carries id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
 			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }, @Search={Utils.valNull(search)}, @GetFirstEntryID={id}" ;
		}

		public static string RowLast(int id, string search = "")
		{
 			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }, @Search={Utils.valNull(search)}, @GetLastEntryID={id}";
		}

		public static string RowPrevious(int id, string search = "")
		{
 			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }, @Search={Utils.valNull(search)}, @GetPrevEntryID={id}";
		}

		public static string RowNext(int id, string search = "")
		{
 			return $"EXECUTE {SysDataSP} @UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) }, @SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) }, @Search={Utils.valNull(search)}, @GetNextEntryID={id}";
		}
    #endregion

  	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
  	public int? BillDetailsFK { get; set; }
  	public int? CreatedBy { get; set; }
  	public DateTime? CreatedOn { get; set; }
  	public int EntryID { get; set; }
  	public DateTime InspectionDate { get; set; }
  	/// <summary>
  	/// Holds the EntryID of a LicensedCustomer, as the ForeignKey attribute on
  	/// LicensedCustomerInspectionGarage declares.
  	/// </summary>
  	public int InspectionGarage { get; set; }
  	public bool IsDeleted { get; set; }
  	public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
  	public string SysRef { get; set; }
  	public long SysRowVersion { get; set; }
  	public int? UpdatedBy { get; set; }
  	public DateTime? UpdatedOn { get; set; }
  	public int VehicleFK { get; set; }
  	public int VehicleInspectionTypeFK { get; set; }
  }
}
