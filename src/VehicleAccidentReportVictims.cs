/*
 * Models one row of tbVehicleAccidentReportVictims, which links an accident report to a
 * Noncorporate record, and turns that row into text. ToStringUrlParameters builds an '&'-separated
 * list of name=value pairs, and ToString, ToStringJson and ToStringUrl reshape that list. The two
 * parent properties query DTO once and cache the row in a private field, and the serializer nests
 * them when withParents is true. The static methods return EXEC text for the procedure in the
 * static SysDataSP, shared by all instances, and never run it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleAccidentReportVictims", Schema = "dbo")]
    public partial class VehicleAccidentReportVictims
    {

        public string _ModelName { get { return "eRAMSwebServices.Models.VehicleAccidentReportVictims"; } }
        public string _TableName { get { return "tbVehicleAccidentReportVictims"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVehicleAccidentReportVictims"; } }

        public override string ToString()
        {
            // The GUID swap must precede the generic prefix strip, because otherwise the full name
            // no longer exists to be matched. Dropping '&' leaves pairs back to back, e.g.
            // "EntryID=4NoncorporateFK=9Notes=null...EOF".
            return ToStringUrlParameters(false).Replace("eRAMSwebServices.Models.VehicleAccidentReportVictims", "{9285B598-F13C-437D-AD7F-30DF01DAA886}")
				.Replace("eRAMSwebServices.Models.", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Loads and nests both parents by default, and cuts their prefixes to the class name.
            // Separators become "; " and double quotes become apostrophes. CRLF in Notes becomes a
            // space.
            return ToStringUrlParameters(withParents).Replace("eRAMSwebServices.Models.VehicleAccidentReportVictims", "{9285B598-F13C-437D-AD7F-30DF01DAA886}")
                .Replace("eRAMSwebServices.Models.", "").Replace("&", "; ").Replace("\"", "'").Replace("\r\n", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Both keys are plain ints, so values below 1 omit the field. Audit and text fields
            // always appear, as "=null" when empty. With EntryID 4, VehicleAccidentReportFK 0,
            // NoncorporateFK 9 and withParents false, the result is
            // "...Victims&EntryID=4&NoncorporateFK=9&Notes=null&...&EOF&".
            return "eRAMSwebServices.Models.VehicleAccidentReportVictims&"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") 
                + (VehicleAccidentReportFK < 1 ? "" : (withParents ? "VehicleAccidentReportVehicleAccidentReportFK=" 
                    + VehicleAccidentReportVehicleAccidentReportFK.ToStringUrlParameters(withParents) + "&" : "VehicleAccidentReportFK=" + VehicleAccidentReportFK + "&")) 
                + (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK=" 
                    + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK + "&")) 
                + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&") 
                + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&") 
                + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&") 
                + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&") 
                + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&") 
                + "IsDeleted=" + IsDeleted + "&" 
                + "SysRowVersion=" + SysRowVersion + "&" 
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
                + "EOF&";
        }

        public string ToStringUrl()
        {
            // Removes the header, the EOF marker and all other '&', keeping only name=value text.
            return ToStringUrlParameters(false).Replace("eRAMSwebServices.Models.VehicleAccidentReportVictims&", "")
                .Replace("EOF&", "").Replace("&", "");
        }


        
        private VehicleAccidentReport _vehicleAccidentReport;
        
        [ForeignKey("VehicleAccidentReportFK")]
        [InverseProperty("VehicleAccidentReportVictimsVehicleAccidentReportFKs")]
        public virtual VehicleAccidentReport VehicleAccidentReportVehicleAccidentReportFK
		{
			get
			{
	            // This read returns null without querying when the key is below 1. A lookup that
	            // finds nothing leaves the cache null, so each later read tries again.
	            return VehicleAccidentReportFK < 1 ? null
	                : _vehicleAccidentReport ?? (_vehicleAccidentReport = DTO.VehicleAccidentReport_X("SELECT * FROM tbVehicleAccidentReport WHERE EntryID=" + VehicleAccidentReportFK).FirstOrDefault());
			} 
		}

        private Noncorporate _noncorporate;
        
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("VehicleAccidentReportVictimsNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get
			{
	            // NoncorporateFK 0 means no linked record and skips the query. A found row stays
	            // in _noncorporate for all later reads.
	            return NoncorporateFK < 1 ? null
	                : _noncorporate ?? (_noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault());
			} 
		}

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Mode='ALL', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
        public static string RowFirst(int id, string search = "")
        {
            // The Row* methods share this shape and change only @Mode. Each sends id as an
            // invariant-culture integer with the search text.
            return "EXEC " + SysDataSP + " @Mode='FIRST', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='LAST', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
        public static string RowPrevious(int id, string search = "")
        {
           return "EXEC " + SysDataSP + " @Mode='PREVIOUS', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search)
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
 
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='NEXT', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" 
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) 
                + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Zero or negative means unsaved, and the serializer then drops EntryID.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VehicleAccidentReportFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
