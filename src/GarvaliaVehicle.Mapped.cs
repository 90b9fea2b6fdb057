using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    // Vehicle model defines a single row of GarvaliaVehicle data
    [Table("tbGarvaliaVehicle", Schema = "dbo")]
    public partial class GarvaliaVehicle
    {
        public GarvaliaVehicle() {

        }
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }

        [MaxLength(50)]
        [Required]
        [Display(Name = "Plate Number Full")]
        public string PlateNumberFull
        {
            get;
            set;
        }

        [ForeignKey("CorporateIssuedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Issued By")]
        public int? IssuedBy
        {
            get;
            set;
        }

        [Required]
        [Display(Name = "Garvalia Device")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int GarvaliaDeviceFK
        {
            get;
            set;
        }

        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get;
            set;
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }
    // Vehicle Properties
        
        public string _ModelName
        {
            get { return "GarvaliaVehicle"; }
        }
        public string _TableName
        {
            get { return "tbGarvaliaVehicle"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT EntryID" + ",PlateNumberFull" + ",IssuedBy" + ",GarvaliaDeviceFK" + ",DateStopped" + ",CreatedBy" + ",CreatedOn" + ",UpdatedBy" + ",UpdatedOn" + ",IsDeleted" + ",SysRowVersion" + ",SysRef FROM dbo.vw_tbGarvaliaVehicle"; }
        }

        public override string ToString() 
        {
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("&", "').Replace(\"").Replace("+", "");
        }

        public string ToStringJson(bool withParents = true) 
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("&", "').Replace(\"").Replace("CorporateIssuedBy", "\"CorporateIssuedBy\"").Replace("GarvaliaDeviceGarvaliaDeviceFK", "\"GarvaliaDeviceGarvaliaDeviceFK\"").Replace("GarvaliaQueryQueryFors", "\"GarvaliaQueryQueryFors\"");
        }

        #if REPEAT // built in GarvaliaVehicle.cs
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "&" + "EntryID=" + (EntryID >= 1?  this.EntryID.ToString() + "" : "") + "&" + "PlateNumberFull=" + (string.IsNullOrEmpty(this.PlateNumberFull)?  "" : this.PlateNumberFull + "") + (!IssuedBy.HasValue ? "" : (withParents? "&" + "IssuedBy=" + CorporateIssuedBy.ToStringUrlParameters(withParents) + "!" : "&" + "IssuedBy=" + this.IssuedBy.ToString() + "")) + (GarvaliaDeviceFK < 1 ? "" : (withParents? "&" + "GarvaliaDeviceFK=" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + "!" : "&" + "GarvaliaDeviceFK=" + this.GarvaliaDeviceFK.ToString() + "")) + "&" + "DateStopped=" + (!DateStopped.HasValue ? "null" : this.DateStopped.ToString() + "") + "&" + "CreatedBy=" + (!CreatedBy.HasValue ? "" : this.CreatedBy.ToString() + "") + "&" + "CreatedOn=" + (!CreatedOn.HasValue ? "" : this.CreatedOn.ToString() + "") + "&" + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString() + "") + "&" + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString() + "") + "&" + "IsDeleted=" + this.IsDeleted + "&" + "SysRowVersion=" + this.SysRowVersion + "" + "&" + "SysRef=" + (string.IsNullOrEmpty(this.SysRef)?  "null" : this.SysRef + "") + "";
        }
        #endif
        public string ToStringUrl() 
        {
            return ToStringUrlParameters(false).Replace("&", "");
        }
        // Methods to get data from related tables

        #if REPEAT // built in GarvaliaVehicle.cs
        [ForeignKey("IssuedBy")]
        [InverseProperty("GarvaliaVehicleIssuedBys")]
        public virtual Corporate CorporateIssuedBy
        {
            get
            {
                return IssuedBy.HasValue ? _corporateIssuedBy ?? (_corporateIssuedBy =  DTO.Corporate_X("SELECT * FROM tbCorporate WHERE Entryid=" + this.IssuedBy.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.cs
        [ForeignKey("GarvaliaDeviceFK")]
        [InverseProperty("GarvaliaVehicleGarvaliaDeviceFKs")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        {
            get
            {
                return GarvaliaDeviceFK >= 1 ? _garvaliaDeviceGarvaliaDeviceFK ?? (_garvaliaDeviceGarvaliaDeviceFK =  DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE Entryid=" + this.GarvaliaDeviceFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif

        ///<summary> Get all GarvaliaQueries which are children of this GarvaliaVehicle  </summary>
        public virtual async Task<ICollection<GarvaliaQuery>> GarvaliaQueryQueryFors(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var query = await DTO.GarvaliaQuery("SELECT * FROM tbGarvaliaQuery WHERE QueryFor=" + this.EntryID.ToString() + " " + sqlFilter + "");
             return query;
        }
    // Vehicle Backing fields
        private Corporate _corporateIssuedBy;
        private GarvaliaDevice _garvaliaDeviceGarvaliaDeviceFK;
        // Vehicle SPs which have been generated
        private static string _sysDataSP = "";

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        // Select all GarvaliaVehicles
        #if REPEAT // built in GarvaliaVehicle.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + GarvaliaVehicle.SysDataSP + " 1,'" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        // Select first GarvaliaVehicle
        #if REPEAT // built in GarvaliaVehicle.cs
        public static string RowFirst(int id, string search = "") {
            return "exec " + GarvaliaVehicle.SysDataSP + " 2,'" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",0," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        // Select last GarvaliaVehicle
        #if REPEAT // built in GarvaliaVehicle.cs
        public static string RowLast(int id, string search = "") {
            return "exec " + GarvaliaVehicle.SysDataSP + " 3,'" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",0," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        // Select previous GarvaliaVehicle
        #if REPEAT // built in GarvaliaVehicle.cs
        public static string RowPrevious(int id, string search = "") {
            return "exec " + GarvaliaVehicle.SysDataSP + " 4,'" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",0," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        // Select next GarvaliaVehicle
        #if REPEAT // built in GarvaliaVehicle.cs
        public static string RowNext(int id, string search = "") {
            return "exec " + GarvaliaVehicle.SysDataSP + " 5,'" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",0," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
