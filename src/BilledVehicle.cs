/*
 * Represents one billed-vehicle row and builds the SQL text and query strings that go with it.
 * Static methods build EXEC calls to a search stored procedure, using the current user's and
 * session's IDs. Instance getters load the parent Vehicle, BilledVehicleClass and BillGroup
 * through DTO on first use and cache them. Child-collection methods query tables that point back
 * here through BilledVehicleFK. ToStringUrlParameters builds the query string that ToString,
 * ToStringJson and ToStringUrl all reshape.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBilledVehicle", Schema = "dbo")]
    public class BilledVehicle
    {
        public BilledVehicle() { }

        /// <summary>
        /// Prefix of the stored procedure name. The search methods append "_Search" to it, so the
        /// default calls pdaBilledVehicle_Search.
        /// </summary>
        static string _sysDataSP = "pdaBilledVehicle";
        #region Entity
        /// <summary>
        /// A value below 1 is treated as not yet saved, so ToStringUrlParameters leaves the EntryID
        /// pair out.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means no vehicle: VehicleVehicleFK returns null without querying, and
        /// the URL string leaves the key out.
        /// </summary>
        [Required]
        [Display(Name = "Vehicle")]
        [ForeignKey("VehicleVehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleFK { get; set; }

        /// <summary>
        /// Only HasValue decides whether the class is loaded or written out, so a stored 0 still
        /// counts as present.
        /// </summary>
        [Display(Name = "Billed Vehicle Class")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledVehicleClassFK { get; set; }

        [Required]
        [Display(Name = "Bill Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BillGroupFK { get; set; }
        /// <summary>
        /// DateStarted is not nullable and is always written to the URL string, even when it holds
        /// DateTime's default.
        /// </summary>
        [Required]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written to the URL string, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion


        public string _ModelName { get { return "BilledVehicle"; } }
        public string _TableName { get { return "tbBilledVehicle"; } }
        /// <summary>
        /// Lists the same columns as the Entity region and has no WHERE clause, so callers append
        /// their own filter after the table name.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"
            SELECT 
                EntryID, 
                VehicleFK, 
                BilledVehicleClassFK, 
                BillGroupFK, 
                DateStarted, 
                DateStopped, 
                Notes, 
                CreatedBy, 
                CreatedOn, 
                UpdatedBy, 
                UpdatedOn, 
                IsDeleted, 
                SysRowVersion, 
                SysRef
                FROM " + _TableName + "";
            }
        }

        /// <summary>
        /// Uses the parameters without parents and writes quotes as \x27 and \x22 hex escapes; for
        /// example Notes O'Neil becomes Notes=O\x27Neil. Every "?" is removed, including any inside
        /// Notes.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\'", "\\x27").Replace("\"", "\\x22").Replace("?", "");
        }
        /// <summary>
        /// By default includes parents. Trace: "?&amp;EntryID=5&amp;IsDeleted=False" loses
        /// "?&amp;", "=" becomes '":"' and "&amp;" becomes '","', giving
        /// {"EntryID":"5","IsDeleted":"False"}. Quotes are escaped before the JSON quotes are
        /// added, so only the value quotes turn into \x22.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return "{\"" + ToStringUrlParameters(withParents).Replace("?&", "").Replace("?", "").Replace("\'", "\\x27").Replace("\"", "\\x22").Replace("=", "\":\"").Replace("&", "\",\"") + "\"}";
        }
        /// <summary>
        /// The result always starts with "?&amp;" because every pair, present or not, begins with
        /// "&amp;", e.g.
        /// "?&amp;EntryID=7&amp;VehicleFK=3&amp;BillGroupFK=2&amp;DateStarted=...&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// Dates and booleans use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // With withParents, each foreign key is replaced by "&" plus the parent's own
            // parameter string. Reading the parent property can run its lazy query, and the
            // parent's leading "?" stays embedded until a caller strips it.
            return "?"
            + ( EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
            + ( VehicleFK < 1 ? "" : withParents ? "&" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "": "&VehicleFK=" + VehicleFK.ToString() + "")
            + ( !BilledVehicleClassFK.HasValue ? "" : withParents ? "&" + BilledVehicleClassBilledVehicleClassFK.ToStringUrlParameters(withParents) + "": "&BilledVehicleClassFK=" + BilledVehicleClassFK.ToString() + "")
            + ( BillGroupFK < 1 ? "" : withParents ? "&" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "": "&BillGroupFK=" + BillGroupFK.ToString() + "")
            + "&DateStarted=" + DateStarted.ToString() + ""
            + ( !DateStopped.HasValue ? "" : "&DateStopped=" + DateStopped.ToString() + "")
            + ( string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
            + ( !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + ( !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + ( !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + ( !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" + IsDeleted.ToString() + ""
            + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            + ( string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
            + "";
        }

        /// <summary>
        /// Removing "?" leaves a string that starts with "&amp;", ready to append to a URL that
        /// already has parameters.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("?", "");
        }
        /// <summary>
        /// Child rows are matched on BilledVehicleFK = EntryID. sqlFilter is appended after a
        /// space, so it must be a continuation such as "AND ..." or "ORDER BY ...". There is no
        /// await, so the DTO call runs to completion before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<BillComplaints>> BillComplaintsBilledVehicleFKs(String sqlFilter = "")
        {
            return DTO.BillComplaints_X("SELECT * FROM tbBillComplaints WHERE BilledVehicleFK = " + this.EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Same pattern as BillComplaintsBilledVehicleFKs, against tbBilledVehicleAttachment.
        /// </summary>
        public virtual async Task<ICollection<BilledVehicleAttachment>> BilledVehicleAttachmentBilledVehicleFKs(String sqlFilter = "")
        {
            return DTO.BilledVehicleAttachment_X("SELECT * FROM tbBilledVehicleAttachment WHERE BilledVehicleFK = " + this.EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Same pattern, against tbBilledVehicleCustomer.
        /// </summary>
        public virtual async Task<ICollection<BilledVehicleCustomer>> BilledVehicleCustomerBilledVehicleFKs(String sqlFilter = "")
        {
            return DTO.BilledVehicleCustomer_X("SELECT * FROM tbBilledVehicleCustomer WHERE BilledVehicleFK = " + this.EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Same pattern, against tbBilledVehicleItemSchedule.
        /// </summary>
        public virtual async Task<ICollection<BilledVehicleItemSchedule>> BilledVehicleItemScheduleBilledVehicleFKs(String sqlFilter = "")
        {
            return DTO.BilledVehicleItemSchedule_X("SELECT * FROM tbBilledVehicleItemSchedule WHERE BilledVehicleFK = " + this.EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Same pattern, against tbBillHeader.
        /// </summary>
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledVehicleFKs(String sqlFilter = "")
        {
            return DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE BilledVehicleFK = " + this.EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Cache for the loaded parent. It is filled once per instance and never cleared, so
        /// changing VehicleFK after the first read still returns the old vehicle.
        /// </summary>
        private Vehicle _vehicleVehicleFK;
        private BilledVehicleClass _billedVehicleClassBilledVehicleClassFK;
        private BillGroup _billGroupBillGroupFK;

        /// <summary>
        /// Returns null for a key below 1 and otherwise the first row matching the key. If no row
        /// matches, FirstOrDefault gives null, and because null is not cached the query runs again
        /// on the next read.
        /// </summary>
        [InverseProperty("BilledVehicleVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK < 1) return null;
                if (_vehicleVehicleFK == null) _vehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault();
                return _vehicleVehicleFK;
            }
        }
        
        /// <summary>
        /// Same lazy load, guarded by HasValue instead of a lower bound.
        /// </summary>
        [InverseProperty("BilledVehicleBilledVehicleClassFKs")]
        [ForeignKey("BilledVehicleClassFK")]
        public virtual BilledVehicleClass BilledVehicleClassBilledVehicleClassFK
        {
            get
            {
                if (!BilledVehicleClassFK.HasValue) return null;
                if (_billedVehicleClassBilledVehicleClassFK == null) _billedVehicleClassBilledVehicleClassFK = DTO.BilledVehicleClass_X("SELECT * FROM tbBilledVehicleClass WHERE EntryID = " + BilledVehicleClassFK.ToString()).FirstOrDefault();
                return _billedVehicleClassBilledVehicleClassFK;
            }
        }
        
        /// <summary>
        /// Same lazy load for the bill group. A key below 1 returns null without a query.
        /// </summary>
        [InverseProperty("BilledVehicleBillGroupFKs")]
        [ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                if (BillGroupFK < 1) return null;
                if (_billGroupBillGroupFK == null) _billGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK.ToString()).FirstOrDefault();
                return _billGroupBillGroupFK;
            }
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside a T-SQL string literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through unchanged for Utils.valNull to handle.
        /// </summary>
        private static string EscapeSearch(string search) { return search == null ? search : search.Replace("'", "''"); }

        /// <summary>
        /// Static, so setting it changes the procedure name for every caller in the process. Only
        /// this class can read it.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){ return @"EXEC " + SysDataSP + @"_Search @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionFK = '" + Utils.GetSessionValue(Sessions.SessionID) + @"', @search = " + Utils.valNull(EscapeSearch(search)) + @", @pageNo = "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = ""){ return @"EXEC " + SysDataSP + @"_Search @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionFK = '" + Utils.GetSessionValue(Sessions.SessionID) + @"', @search = " + Utils.valNull(EscapeSearch(search)) + @", @firstRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = ""){ return @"EXEC " + SysDataSP + @"_Search @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionFK = '" + Utils.GetSessionValue(Sessions.SessionID) + @"', @search = " + Utils.valNull(EscapeSearch(search)) + @", @lastRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = ""){ return @"EXEC " + SysDataSP + @"_Search @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionFK = '" + Utils.GetSessionValue(Sessions.SessionID) + @"', @search = " + Utils.valNull(EscapeSearch(search)) + @", @previousRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = ""){ return @"EXEC " + SysDataSP + @"_Search @UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionFK = '" + Utils.GetSessionValue(Sessions.SessionID) + @"', @search = " + Utils.valNull(EscapeSearch(search)) + @", @NextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// This property and those below it are not in _SelectSQL or ToStringUrlParameters, so they
        /// are never read or written by this class's own queries or strings.
        /// </summary>
        public int BilledCustomerID { get; set; }
        public int BilledVehicleID { get; set; }
        public string DiscCode { get; set; }
        public string EngineNumber { get; set; }
        public int GCM { get; set; }
        public string GVM { get; set; }
        public bool IsCurrentRevision { get; set; }
        public string NaTISLicenseCode { get; set; }
        public string NaTISVehicleCode { get; set; }
        public string RegistrationNumber { get; set; }
        public int RevisionNumber { get; set; }
        public int TARE { get; set; }
        public string VIN { get; set; }
    }
}
