/*
 * Maps one parking reservation row in dbo.tbParkingReservation and adds helpers for reading it
 * back out as text and for building SQL command strings. The three foreign keys load their parent
 * rows lazily through DTO lookup calls and keep the result in private fields.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its output. The static methods do not run anything; they return EXECUTE strings for the
 * stored procedure held in the shared SysDataSP field, with the user and session values read from
 * the current session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbParkingReservation", Schema = "dbo")]
    public  class ParkingReservation
    {
        /// <summary>
        /// Identity key set by the database, so a new unsaved object has 0 here and the serializers
        /// leave it out.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Its ForeignKey attribute names the ParkingLocationParkingLocationFK navigation property
        /// below, which pairs this key with that object.
        /// </summary>
        [Required]
        [ForeignKey("ParkingLocationParkingLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parking Location")]
        public int ParkingLocationFK { get; set; }
        
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Vehicle")]
        public int VehicleFK { get; set; }
        
        [Required]
        [Display(Name = "Date Granted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateGranted { get; set; }

        [Display(Name = "Date Revoked")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRevoked { get; set; }
        
        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered as a hidden field, so the value goes back with a form post without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string _ModelName
        {
            get { return "ModelParkingReservation"; }
        }
        
        public string _TableName
        {
            get { return "tbParkingReservation"; }
        }
        
        /// <summary>
        /// The text ends with "EntryID = ", so a caller must append a numeric id to make a complete
        /// query.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbParkingReservation WHERE EntryID = "; }
        }

        /// <summary>
        /// Rewrites the URL form: the leading "?" becomes "{", every "=" becomes "?" and every
        /// "&amp;" is removed, so "?EntryID=5&amp;IsDeleted=False&amp;" turns into
        /// "{EntryID?5IsDeleted?False".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "{").Replace("=", "?").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true, so each parent's nested text is built inside brackets and
        /// then goes through the same replacements; "%20" becomes a space and single quotes get a
        /// backslash in front.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("=", "?").Replace("%20", " ").Replace("'", @"\'").Replace("''", @"\'\'");
        }

        /// <summary>
        /// The key fields appear only when they are 1 or more, the nullable fields only when they
        /// have a value, and SysRef only when it is not empty. DateGranted, IsDeleted and
        /// SysRowVersion always appear, so the result always ends with "&amp;". With withParents
        /// set, a key is written as Name[...] holding the parent's own string, and that reads the
        /// navigation property, which can run a lookup query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
             + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "")
             + (this.ParkingLocationFK >= 1 ? (withParents ? "ParkingLocationFK[" + this.ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + "]&" : "ParkingLocationFK=" + this.ParkingLocationFK.ToString() + "&") : "")
             + (this.VehicleFK >= 1 ? (withParents ? "VehicleFK[" + this.VehicleVehicleFK.ToStringUrlParameters(withParents) + "]&" : "VehicleFK=" + this.VehicleFK.ToString() + "&") : "")
             + "DateGranted=" + this.DateGranted.ToString() + "&"
             + (!this.DateRevoked.HasValue ? "" : "DateRevoked=" + this.DateRevoked.ToString() + "&")
             + (!this.BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsFK[" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "]&" : "BillDetailsFK=" + this.BillDetailsFK.ToString() + "&"))
             + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
             + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
             + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
             + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
             + "IsDeleted=" + this.IsDeleted.ToString() + "&"
             + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
             + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
             + "";
        }

        /// <summary>
        /// Removes "?" and "&amp;" but keeps "=", so the pairs run together, as in
        /// "EntryID=5IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Loads the parent on first read when the key is 1 or more and keeps it in
        /// PParkingLocation. A null result is not kept, so the lookup runs again on the next read,
        /// and a kept object stays in place even if ParkingLocationFK is changed later.
        /// </summary>
        [InverseProperty("ParkingReservationParkingLocationFKs")]
        [ForeignKey("ParkingLocationFK")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK {
            get { return (this.ParkingLocationFK >= 1 ? this.PParkingLocation ?? (this.PParkingLocation = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID=" + this.ParkingLocationFK.ToString()).FirstOrDefault()) : null); }
        }
        private ParkingLocation PParkingLocation;

        /// <summary>
        /// Uses the same lazy load and cache as the parking location, with PVehicle as the cache
        /// field.
        /// </summary>
        [InverseProperty("ParkingReservationVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK {
            get { return (this.VehicleFK >= 1 ? this.PVehicle ?? (this.PVehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + this.VehicleFK.ToString()).FirstOrDefault()) : null); }
        }
        private Vehicle PVehicle;

        /// <summary>
        /// Here the check is HasValue rather than &gt;= 1, so a BillDetailsFK of 0 still runs a
        /// lookup.
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("ParkingReservationBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK {
            get { return (this.BillDetailsFK.HasValue ? this.PBillDetails ?? (this.PBillDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault()) : null); }
        }
        private BillDetails PBillDetails;
        
        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure name for every instance
        /// and every later call in the process.
        /// </summary>
        private static String PSysDataSP = "ParkingReservation_SysData";
        public static String SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it.
            private get { return PSysDataSP; }
            set { PSysDataSP = value; }
        }

        /// <summary>
        /// Convert.ToString turns a null search into an empty string. Doubling the quotes keeps the
        /// value inside the '...' literal, so "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string SearchLiteral(string search)
        {
            string value = Convert.ToString((object)search);
            return value.Replace("'", "''");
        }

        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search='" + SearchLiteral(search) +
        "', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
        ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static String RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search='" + SearchLiteral(search) +
                "', @GetRow='First" +
                "', @Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static String RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search='" + SearchLiteral(search) +
                "', @GetRow='Last" +
                "', @Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static String RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search='" + SearchLiteral(search) +
                "', @GetRow='Previous" +
                "', @Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static String RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search='" + SearchLiteral(search) +
                "', @GetRow='Next" +
                "', @Row=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
