/*
 * Maps a tbVehicleDriver row linking a vehicle to a driving license over a start and optional end
 * date, with data-annotation validation and display formats for MVC forms. Two parent properties
 * load the linked Vehicle and DrivingLicense through DTO queries on first read and cache them in
 * private fields. The serialization helpers build one query-string form of the record, and the
 * other string forms are derived from it by replacing characters. The Sys Data members and the
 * VehicleDriver_Search filter class only build EXEC text for a stored procedure from session
 * values and paging, navigation or range arguments; they do not run it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleDriver", Schema = "dbo")]
    public partial class VehicleDriver
    {
        #region [ Main Record Properties ]
        /// <summary>
        /// Identity key generated by the database, so its value stays 0 until the row is saved; the
        /// serializers below treat any value below 1 as unsaved and omit it.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey here names the navigation property, and the navigation property names
        /// this column back, so both sides declare the same pair.
        /// </summary>
        [Display(Name = "Vehicle")]
        [ForeignKey("VehicleVehicleFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleFK { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Driver")]
        public int DriverFK { get; set; }
        /// <summary>
        /// Required and non-nullable, so StartDate is always written by ToStringUrlParameters,
        /// unlike the nullable EndDate below.
        /// </summary>
        [Display(Name = "Start Date")]
        [Required]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime StartDate { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "End Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Hidden in forms but still posted back, and always serialized, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion
        #region [ FK Parent Records ]
        /// <summary>
        /// Backing caches for the two parent properties; once filled they are not cleared when
        /// VehicleFK or DriverFK is later changed.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        private DrivingLicense _DrivingLicenseDriverFK;
        /// <summary>
        /// Read-only navigation with no setter; InverseProperty ties it to the
        /// VehicleDriverVehicleFKs collection on Vehicle.
        /// </summary>
        [InverseProperty("VehicleDriverVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            get {
                // Key values below 1 mean no parent and return null without a query. When the
                // query finds no row, the cache stays null, so each later read queries again.
                if (VehicleFK >= 1)
                    return _VehicleVehicleFK ?? (_VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        /// <summary>
        /// Same lazy-load pattern as the vehicle parent, ties to VehicleDriverDriverFKs on
        /// DrivingLicense and queries tbDrivingLicense by DriverFK.
        /// </summary>
        [InverseProperty("VehicleDriverDriverFKs")]
        [ForeignKey("DriverFK")]
        public virtual DrivingLicense DrivingLicenseDriverFK
        {
            get {
                if (DriverFK >= 1)
                    return _DrivingLicenseDriverFK ?? (_DrivingLicenseDriverFK = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID=" + DriverFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endregion
        #region [ Utils. ]
        public string _ModelName
        {
            get {
                return "VehicleDriver";
            }
        }
        public string _TableName
        {
            get {
                return "tbVehicleDriver";
            }
        }
        /// <summary>
        /// Reads from the vVehicleDriver view rather than the table, and the trailing space after
        /// where 1=1 lets callers append " and ..." conditions directly.
        /// </summary>
        public string _SelectSQL
        {
            get {
                return @"select * from vVehicleDriver where 1=1 ";
            }
        }
        /// <summary>
        /// Hides query-string separators by turning ? into [q] and &amp; into [a], then strips any
        /// "%26" left in the text. Example: "?EntryID=5&amp;IsDeleted=False&amp;" becomes
        /// "[q]EntryID=5[a]IsDeleted=False[a]".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "[q]").Replace("&", "[a]").Replace("%26", "");
        }
        /// <summary>
        /// Defaults to withParents true, so parents are nested inline and their own ? and &amp; are
        /// replaced too; braces and backslashes get bracket tokens as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "[q]").Replace("&", "[a]").Replace("{", "[br1]").Replace("}", "[br2]").Replace("\\","[slash]");
        }
        /// <summary>
        /// Each present field adds "Name=value&amp;", so the result starts with ? and always ends
        /// with &amp;. With withParents, a parent's full parameter string replaces its bare key.
        /// Dates and bools use the current culture's ToString. Example: EntryID 5, VehicleFK 3,
        /// DriverFK 0, no nullable values, IsDeleted false, SysRowVersion 7, SysRef empty gives
        /// "?EntryID=5&amp;VehicleFK=3&amp;StartDate=&lt;date&gt;&amp;IsDeleted=False&amp;SysRowVersion=7&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "?" +
            ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "") +
            (VehicleFK < 1 ? "" : (withParents ? "VehicleParent=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "VehicleFK=" + VehicleFK.ToString() + "&")) +
            (DriverFK < 1 ? "" : (withParents ? "DriverParent=" + DrivingLicenseDriverFK.ToStringUrlParameters(withParents) + "&" : "DriverFK=" + DriverFK.ToString() + "&")) +
            "StartDate=" + StartDate.ToString() + "&" +
            (!EndDate.HasValue ? "" : "EndDate=" + EndDate.ToString() + "&") +
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "" + "";
        }
        /// <summary>
        /// Drops every ? and &amp; with no separator put in their place, so pairs run together,
        /// e.g. "EntryID=5VehicleFK=3StartDate=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion
        #region [ Sys Data ]
        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure name for every
        /// VehicleDriver command built afterwards in the process.
        /// </summary>
        static string _SysDataSP = "dboVehicleDriver_SysData";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the
        /// procedure but only this class reads it.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() + "'" +
            ", @par3=" + Utils.valNull(search) + 
            ", @par4='" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" +
            ", @par5='" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() + "'" +
            ", @par3=" + Utils.valNull(search) + 
            ", @par4='First'" +
            ", @par5='" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// Same as RowFirst with direction 'Last'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() + "'" +
            ", @par3=" + Utils.valNull(search) + 
            ", @par4='Last'" +
            ", @par5='" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() + "'" +
            ", @par3=" + Utils.valNull(search) + 
            ", @par4='Previous'" +
            ", @par5='" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// Same layout with direction 'Next'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() + "'" +
            ", @par3=" + Utils.valNull(search) + 
            ", @par4='Next'" +
            ", @par5='" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleDriver_Search
    {
        #region [ Properties ]
        /// <summary>
        /// The _1 properties are the lower bounds of each filter range, and the _2 properties
        /// further down are the upper bounds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }
        [Display(Name = "DriverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DriverFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }
        /// <summary>
        /// GenericCompare requires this upper bound to be greater than or equal to EntryID_1; the
        /// other _2 bounds follow the same rule.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get; set; }
        [Display(Name = "DriverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DriverFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DriverFK_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataTypeAttribute(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_2 { get; set; }
        #endregion
        #region [ Sys Data ]
        /// <summary>
        /// Per-instance copy of the procedure name; the Bind attribute excludes SysDataSP from
        /// model binding, so posted form fields cannot set it.
        /// </summary>
        string _SysDataSP = "dboVehicleDriver_SysData";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string Search()
        {
            return "EXEC @@" + SysDataSP +
            " @par1='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1").ToString() + "'" +
            ", @par2='" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1").ToString() +
            (EntryID_1.HasValue ? "', @par3='" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (!EntryID_2.HasValue ? "" : "', @par4='" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!VehicleFK_1.HasValue ? "" : "', @par5='" + Utils.valNull(VehicleFK_1.ToString(), true)) +
            (!VehicleFK_2.HasValue ? "" : "', @par6='" + Utils.valNull(VehicleFK_2.ToString(), true)) +
            (!DriverFK_1.HasValue ? "" : "', @par7='" + Utils.valNull(DriverFK_1.ToString(), true)) +
            (!DriverFK_2.HasValue ? "" : "', @par8='" + Utils.valNull(DriverFK_2.ToString(), true)) +
            (!StartDate_1.HasValue ? "" : "', @par9='" + Utils.ToDateString(StartDate_1)) +
            (!StartDate_2.HasValue ? "" : "', @par10='" + Utils.ToDateString(StartDate_2)) +
            (!EndDate_1.HasValue ? "" : "', @par11='" + Utils.ToDateString(EndDate_1)) +
            (!EndDate_2.HasValue ? "" : "', @par12='" + Utils.ToDateString(EndDate_2)) + "'";
        }
        #endregion
    }
}
