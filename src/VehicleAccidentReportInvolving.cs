/*
 * Models one row of tbVehicleAccidentReportInvolving, which links an accident report to a vehicle
 * and optionally to a driving licence record, and turns that row into text. ToStringUrlParameters
 * is the only serializer, and ToString, ToStringJson and ToStringUrl each call it and rewrite its
 * '&'-separated output. The three parent properties fetch their row through DTO on first read and
 * keep it in a private field. When withParents is true, the serializer reads those properties. The
 * static methods only return EXEC text for the procedure named in the shared static SysDataSP, and
 * callers run it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleAccidentReportInvolving", Schema = "dbo")]
    public partial class VehicleAccidentReportInvolving
    {

        public string _ModelName { get { return "eRAMSwebServices.Models.VehicleAccidentReportInvolving"; } }
        public string _TableName { get { return "tbVehicleAccidentReportInvolving"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVehicleAccidentReportInvolving"; } }

        public override string ToString()
        {
            // The full model name is swapped for a fixed GUID token before the generic prefix is
            // stripped. In the other order the name would already be shortened and the GUID
            // replace would never match. Removing every '&' runs the pairs together, e.g.
            // "EntryID=7VehicleAccidentReportFK=2Notes=null...EOF".
            return ToStringUrlParameters(false).Replace("eRAMSwebServices.Models.VehicleAccidentReportInvolving", "{57EBE5CF-F1DA-44BD-AF1C-2F727FE5BB8D}")
				.Replace("eRAMSwebServices.Models.", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parents are loaded and nested, and their
            // prefixes shrink to the bare class name. Quotes become apostrophes and CRLF becomes a
            // space, which keeps multi-line Notes on one line.
            return ToStringUrlParameters(withParents).Replace("eRAMSwebServices.Models.VehicleAccidentReportInvolving", "{57EBE5CF-F1DA-44BD-AF1C-2F727FE5BB8D}")
                .Replace("eRAMSwebServices.Models.", "").Replace("&", "; ").Replace("\"", "'").Replace("\r\n", " ");
        }

        /// <summary>
        /// Keys below 1, or a null DriverFK, are left out, while empty audit and text fields are
        /// written as "=null" so they always appear. With EntryID 7, VehicleAccidentReportFK 2,
        /// VehicleFK 0 and withParents false, the result is
        /// "...Involving&amp;EntryID=7&amp;VehicleAccidentReportFK=2&amp;Notes=null&amp;...&amp;EOF&amp;".
        /// With withParents true, each present key becomes the parent's full serialization.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "eRAMSwebServices.Models.VehicleAccidentReportInvolving&"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") 
                + (VehicleAccidentReportFK < 1 ? "" : (withParents ? "VehicleAccidentReportVehicleAccidentReportFK=" 
                    + VehicleAccidentReportVehicleAccidentReportFK.ToStringUrlParameters(withParents) + "&" : "VehicleAccidentReportFK=" + VehicleAccidentReportFK + "&")) 
                + (VehicleFK < 1 ? "" : (withParents ? "VehicleVehicleFK=" 
                    + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "VehicleFK=" + VehicleFK + "&")) 
                + (!DriverFK.HasValue ? "" : (withParents ? "DrivingLicenseDriverFK=" 
                    + DrivingLicenseDriverFK.ToStringUrlParameters(withParents) + "&" : "DriverFK=" + DriverFK + "&")) 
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
            // Strips the header and the EOF marker, then every remaining '&', leaving only the
            // name=value text.
            return ToStringUrlParameters(false).Replace("eRAMSwebServices.Models.VehicleAccidentReportInvolving&", "")
                .Replace("EOF&", "").Replace("&", "");
        }


        
        private VehicleAccidentReport _vehicleAccidentReport;
        
        [ForeignKey("VehicleAccidentReportFK")]
        [InverseProperty("VehicleAccidentReportInvolvingVehicleAccidentReportFKs")]
        public virtual VehicleAccidentReport VehicleAccidentReportVehicleAccidentReportFK
		{
			get
			{
	            // A key below 1 returns null without a query. If DTO finds no row, the field stays
	            // null, so the next read queries again.
	            return VehicleAccidentReportFK < 1 ? null
	                : _vehicleAccidentReport ?? (_vehicleAccidentReport = DTO.VehicleAccidentReport_X("SELECT * FROM tbVehicleAccidentReport WHERE EntryID=" + VehicleAccidentReportFK).FirstOrDefault());
			} 
		}

        private Vehicle _vehicle;
        
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleAccidentReportInvolvingVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
		{
			get
			{
	            return VehicleFK < 1 ? null
	                : _vehicle ?? (_vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK).FirstOrDefault());
			} 
		}

        private DrivingLicense _drivingLicense;
        
        [ForeignKey("DriverFK")]
        [InverseProperty("VehicleAccidentReportInvolvingDriverFKs")]
        public virtual DrivingLicense DrivingLicenseDriverFK
		{
			get
			{
	            // DriverFK is nullable, so absence is tested with HasValue instead of "< 1", which
	            // means a DriverFK of 0 is still looked up.
	            return !DriverFK.HasValue ? null
	                : _drivingLicense ?? (_drivingLicense = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID=" + DriverFK).FirstOrDefault());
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
            // The four Row* methods differ only in @Mode. Each passes the caller's row id with the
            // same search text that ALL uses.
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
        public int? DriverFK { get; set; }
        /// <summary>
        /// A value of zero or below counts as no saved row, and the serializer then omits EntryID.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VehicleAccidentReportFK { get; set; }
        public int VehicleFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
