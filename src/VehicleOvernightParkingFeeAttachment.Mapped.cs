/*
 * Maps a row of dbo.tbVehicleOvernightParkingFeeAttachment to an object whose attributes drive
 * validation and display. Its two lookup properties fetch their related rows through DTO calls on
 * first read and keep them in private fields. Static helpers build query strings for the list
 * procedure named by the shared SysDataSP_ field, and each string carries the current session's
 * user and session ids. ALL pages through rows, while RowFirst, RowLast, RowPrevious and RowNext
 * reuse pageNo as a negative code and pageSize as the record id.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using System.Globalization;

using ErpWeb.Services.MyCode;

using ErpWeb.Services.Models;
using System.Web.Mvc;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParkingFeeAttachment", Schema="dbo")]
    public partial class VehicleOvernightParkingFeeAttachment
    {
        public VehicleOvernightParkingFeeAttachment()
        {

        }
    
        #region Properties
    
        /// <summary>
        /// Unique ID for the Record
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID {get; set;}

        /// <see>Vehicle Overnight Parking Fee</see>
        [Display(Name = "Vehicle Overnight Parking Fee")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK")]
        public int VehicleOvernightParkingFeeFK {get; set;}

        /// <summary>
        /// Marked as multiline, so editors render a text area, yet the stored name is still capped
        /// at 250 characters.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        public string Filename {get; set;}

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize {get; set;}

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType {get; set;}

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes {get; set;}

        /// <see>Attachment Type</see>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType {get; set;}

        /// <see>Created By</see>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy {get; set;}

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same day, abbreviated month and
        /// four-digit year pattern, so any time part of the value is not shown.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn {get; set;}

        /// <see>Updated By</see>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy {get; set;}

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<System.DateTime> UpdatedOn {get; set;}

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {get; set;}

        /// <summary>
        /// HiddenInput renders this as a hidden form field, so the value placed on the form is
        /// posted back with the edit.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {get; set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get; set;}

        /// <summary>
        /// Carries no length, validation or display attributes, unlike the other text properties.
        /// </summary>
        public string Base64Data { get; set; }
        #endregion

        #region Children
    #endregion    

        #region Lookup Tables
        /// <summary>
        /// Read-only and lazily loaded: the getter below issues the lookup, and there is no setter
        /// to assign a parent directly.
        /// </summary>
        [ForeignKey("VehicleOvernightParkingFeeFK")]
        [InverseProperty("VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs")]
        public virtual VehicleOvernightParkingFee VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK {
            get
            {
                // Blocks on .Result until the DTO call completes, then takes the first match. Only
                // a non-null result is cached, so a key with no matching row triggers a new
                // request on each read.
                if(VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK_ == null) 
                    VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK_  =  DTO.VehicleOvernightParkingFee($"vehicleovernightparkingfee/Entryid?value={VehicleOvernightParkingFeeFK}").Result.FirstOrDefault();
                  return VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK_; 
            }
        }
        /// <summary>
        /// Per-instance cache for the parent row, set only by the getter above.
        /// </summary>
        private VehicleOvernightParkingFee VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK_;

        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleOvernightParkingFeeAttachmentAttachmentTypes")]
        public virtual VehicleOvernightParkingFeeAAttachmentType VehicleOvernightParkingFeeAAttachmentTypeAttachmentType {
            get
            {
                // AttachmentType is nullable. When it is null no query is made and null is
                // returned.
                if(VehicleOvernightParkingFeeAAttachmentTypeAttachmentType_ == null && AttachmentType != null) 
                    VehicleOvernightParkingFeeAAttachmentTypeAttachmentType_  =  DTO.VehicleOvernightParkingFeeAAttachmentType($"vehicleovernightparkingfeeaattachmenttype/entryid?value={AttachmentType}").Result.FirstOrDefault();
                  return VehicleOvernightParkingFeeAAttachmentTypeAttachmentType_; 
            }
        }
        /// <summary>
        /// Per-instance cache that stays null while no match is found, so each read with a non-null
        /// AttachmentType queries again.
        /// </summary>
        private VehicleOvernightParkingFeeAAttachmentType VehicleOvernightParkingFeeAAttachmentTypeAttachmentType_;
#endregion

#region Helpers
    /// <summary>
    /// Static, so a value set through SysDataSP applies to every instance and to every later helper
    /// call in the process.
    /// </summary>
    private static string SysDataSP_ = "spWebListAspDotNet";
    public static string SysDataSP { 
        // The getter is private, so outside code can change the procedure name but not read it;
        // the helpers below read the field directly.
        private get
        {
            return SysDataSP_;
        }
        set 
        {
            SysDataSP_ = value;
        }
    }
    #region REST functions

    /// <summary>
    /// pageNo and pageSize pass through unchanged and are formatted with the invariant culture.
    /// With the defaults, ALL() ends in &amp;pageNo=1&amp;pageSize=25.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        // Session values are read on each call, so the string reflects the current session. The
        // search text goes through valNull and then Uri.EscapeDataString, so characters such as &
        // or spaces are escaped rather than starting new query parameters.
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    /// <summary>
    /// pageNo=-1 selects this mode and the record id travels in pageSize, so RowFirst(42) ends in
    /// &amp;pageNo=-1&amp;pageSize=42.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&pageNo=-1&pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }


    /// <summary>
    /// Same layout as RowFirst, with pageNo=-2.
    /// </summary>
    public static string RowLast(int id, string search = "")
    {
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&pageNo=-2&pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    /// <summary>
    /// Same layout, with pageNo=-3.
    /// </summary>
    public static string RowPrevious(int id, string search = "")
    {
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&pageNo=-3&pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    /// <summary>
    /// Same layout, with pageNo=-4. The codes -1 to -4 are the only thing that distinguishes the
    /// four row helpers, so they must not be changed independently.
    /// </summary>
    public static string RowNext(int id, string search = "")
    {
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&pageNo=-4&pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    #endregion

    #endregion



}
}
