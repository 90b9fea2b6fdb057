/*
 * Maps one road-worthiness record of a vehicle to dbo.tbVehicleRoadWorthiness, with validation and
 * display attributes for MVC forms. Every string form of the record comes from
 * ToStringUrlParameters, which writes the fields as key=value pairs and, when asked, nests the
 * serialised parent rows. Those parents come from lazy navigation properties that query their
 * table on first read and cache the row in a private field. The static methods build EXEC text for
 * a grid stored procedure that pages rows and steps first, last, previous or next, and SysDataSP
 * holds that procedure's name for the whole class.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Net.Http;
    using System.Net.Mail;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;

    [Table("tbVehicleRoadWorthiness", Schema = "dbo")]
    public partial class VehicleRoadWorthiness
    {
        /// <summary>
        /// Cache fields for the lazy navigation properties; they stay null until the matching
        /// property is first read with a key set.
        /// </summary>
        private Vehicle vehicleVehicleFK;
        private Corporate corporateIssuedBy;
        private BillDetails billDetailsBillDetailsFK;

        public VehicleRoadWorthiness()
        {
        }

        /// <summary>
        /// Identity value; ToStringUrlParameters treats anything below 1 as not yet saved and
        /// leaves entryID out.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        public int EntryID { get; set; }

        [Required()]
        [ForeignKey("VehicleVehicleFK"), Display(Name = "Vehicle")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleFK { get; set; }

        [Required()]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Road Worthiness Start Date")]
        public System.DateTime RoadWorthinessStartDate { get; set; }

        [Required()]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Road Worthiness Expiry Date")]
        public System.DateTime RoadWorthinessExpiryDate { get; set; }

        [MaxLength(50), Display(Name = "Road Worthiness Number")]
        public string RoadWorthinessNumber { get; set; }

        // Read by DTO.VehicleRoadWorthinessListForDropdown (DTO.VehicleRoadWorthiness.cs); not columns of this table
        public int VehicleRoadWorthinessID { get; set; }
        public string RegistrationNumber { get; set; }

        [Display(Name = "Issued By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IssuedBy { get; set; }

        [Display(Name = "Bill Details")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillDetailsFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept hidden in forms so it round-trips with an edit.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed metadata naming this model, its table and an unfiltered select of every row.
        /// </summary>
        public string _ModelName { get { return "VehicleRoadWorthiness"; } }
        public string _TableName { get { return "tbVehicleRoadWorthiness"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleRoadWorthiness"; } }



        public override string ToString()
        {
            // Keeps the name/value text but drops '?' and '=' and turns '&' into '^', so
            // "?entryID=5&vehicleFK=7&" becomes "entryID5^vehicleFK7^".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "^").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents, so reading it can run a query for each parent not yet
            // cached; quotes and brackets are swapped, which turns "[VehicleVehicleFK=...]" into
            // "{VehicleVehicleFK=...}".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "^").Replace("'", "\"").Replace("[", "{").Replace("]", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys set to 0 or null are left out, while empty nullable plain fields still appear
            // as "name=&". With EntryID 0, VehicleFK 7 and withParents false the text starts
            // "?vehicleFK=7&roadWorthinessStartDate=". Dates use the current culture's ToString.
            // With withParents true, each set key is replaced by the parent's own string in square
            // brackets. The parent is read through its lazy property, so a missing parent row
            // gives null there.
            return "?" +
                (EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&") +
                (VehicleFK < 1 ? "" : withParents ? "[VehicleVehicleFK=" + this.VehicleVehicleFK.ToStringUrlParameters(withParents) + "]&" : "vehicleFK=" + VehicleFK.ToString() + "&") +
                "roadWorthinessStartDate=" + RoadWorthinessStartDate.ToString() + "&" +
                "roadWorthinessExpiryDate=" + RoadWorthinessExpiryDate.ToString() + "&" +
                (String.IsNullOrEmpty(RoadWorthinessNumber) ? "roadWorthinessNumber=&" : "roadWorthinessNumber=" + RoadWorthinessNumber + "&") +
                (!IssuedBy.HasValue ? "" : withParents ? "[CorporateIssuedBy=" + this.CorporateIssuedBy.ToStringUrlParameters(withParents) + "]&" : "issuedBy=" + IssuedBy.ToString() + "&") +
                (!BillDetailsFK.HasValue ? "" : withParents ? "[BillDetails_BillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "]&" : "billDetailsFK=" + BillDetailsFK.ToString() + "&") +
                (!CreatedBy.HasValue ? "createdBy=&" : "createdBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "createdOn=&" : "createdOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "updatedBy=&" : "updatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "updatedOn=&" : "updatedOn=" + UpdatedOn.ToString() + "&") +
                "isDeleted=" + IsDeleted.ToString() + "&" +
                "sysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "sysRef=&" : "sysRef=" + SysRef + "&") +
                "";
        }

        public string ToStringUrl()
        {
            // Strips '?' and every '&' but keeps '=', so pairs run together as
            // "entryID=5vehicleFK=7".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        /// <summary>
        /// Returns null without a query when VehicleFK is below 1. Otherwise it loads the row once
        /// and caches it. A later change to VehicleFK does not refresh the cache, and if no row is
        /// found the next read queries again.
        /// </summary>
        [ForeignKey("VehicleFK"), InverseProperty("VehicleRoadWorthinessVehicleFKs")]

        public virtual Vehicle VehicleVehicleFK { get { return VehicleFK < 1 ? null : vehicleVehicleFK ?? (vehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE entryID=" + VehicleFK.ToString()).FirstOrDefault()); } }

        public virtual async Task<ICollection<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs(string sqlFilter = "")
        {
            // The filter text is appended to the SQL as written, so it must pass this check first;
            // an empty filter adds no AND clause.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.VehicleRoadWorthinessAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleRoadWorthinessAttachment] WHERE [VehicleRoadWorthinessFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        /// <summary>
        /// Same lazy load-and-cache rule as the vehicle, keyed on IssuedBy having a value rather
        /// than on being at least 1.
        /// </summary>
        [ForeignKey("IssuedBy"), InverseProperty("VehicleRoadWorthinessIssuedBys")]

        public virtual Corporate CorporateIssuedBy { get { return !IssuedBy.HasValue ? null : corporateIssuedBy ?? (corporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE entryID=" + IssuedBy.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Loads the bill-details row on first read when BillDetailsFK has a value, then caches it
        /// in billDetailsBillDetailsFK.
        /// </summary>
        [ForeignKey("BillDetailsFK"), InverseProperty("VehicleRoadWorthinessBillDetailsFKs")]

        public virtual BillDetails BillDetailsBillDetailsFK { get { return !BillDetailsFK.HasValue ? null : billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE entryID=" + BillDetailsFK.ToString()).FirstOrDefault()); } }





        /// <summary>
        /// Static, so one name serves every instance and every caller of the EXEC builders below.
        /// </summary>
        static string sysDataSP = "spSysGridRow_VehicleRoadWorthiness";
        /// <summary>
        /// Can be set from outside but read only inside the class; a new value changes the
        /// procedure every later EXEC string calls.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal: "O'Neil"
        /// becomes "O''Neil". Null passes through and concatenates as an empty string.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            return "Exec " + SysDataSP + " @SearchValue='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @FilteringCondition='" + QuoteLiteral(search) +
                "', @PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "', @PageSize = '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SearchValue='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @FilteringCondition='" + QuoteLiteral(search) +
                "', @Id ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SearchValue='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @FilteringCondition='" + QuoteLiteral(search) +
                "', @LastId ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SearchValue='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @FilteringCondition='" + QuoteLiteral(search) +
                "', @PrevId ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SearchValue='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @FilteringCondition='" + QuoteLiteral(search) +
                "', @NextId ='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }
}
