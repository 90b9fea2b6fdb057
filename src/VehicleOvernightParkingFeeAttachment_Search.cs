using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This is a poco that will be used to generate the search results
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOvernightParkingFeeAttachment_Search
    {
        public VehicleOvernightParkingFeeAttachment_Search()
        {

        }

        #region Properties
    /// <summary>
    /// Unique ID for the Record
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> EntryID_1 {get; set;}

    /// <summary>
    /// The _1 and _2 properties form the start and end of a range. The end properties of numeric
    /// pairs must be greater than or equal to the start.
    /// </summary>
    [Display(Name = "VehicleOvernightParkingFeeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> VehicleOvernightParkingFeeFK_1 {get; set;}

    /// <summary>
    /// Filename, MimeType and Notes are sent as single text values rather than as ranges.
    /// </summary>
    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_1 {get; set;}

    [Display(Name = "FileSize")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> FileSize_1 {get; set;}

    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_1 {get; set;}

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 {get; set;}

    [Display(Name = "AttachmentType")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> AttachmentType_1 {get; set;}

    /// <summary>
    /// Unique ID for the Record
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)] 
    public Nullable<int> EntryID_2 {get; set;}

    /// <summary>
    /// Validated against VehicleOvernightParkingFeeFK_1. Start 10 with end 5 fails; two equal
    /// values pass.
    /// </summary>
    [Display(Name = "VehicleOvernightParkingFeeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="VehicleOvernightParkingFeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)] 
    public Nullable<int> VehicleOvernightParkingFeeFK_2 {get; set;}

    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 {get; set;}

    [Display(Name = "FileSize")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)] 
    public Nullable<int> FileSize_2 {get; set;}

    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 {get; set;}

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 {get; set;}

    [Display(Name = "AttachmentType")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)] 
    public Nullable<int> AttachmentType_2 {get; set;}
        #endregion
        #region Helpers
    /// <summary>
    /// An instance field, unlike the static one on the entity class. Changing it affects only this
    /// search object.
    /// </summary>
    private string SysDataSP_ = "spWebListAspDotNet";
    public string SysDataSP { 
        private get
        {
            return SysDataSP_;
        }
        set 
        {
            SysDataSP_ = value;
        }
    }
    /// <summary>
    /// The positions Param0 to Param10 are fixed, so reordering them changes which filter each
    /// value reaches. A null number becomes an empty string before valNull(numeric:true) sees it.
    /// For example, EntryID_1 = 5 and EntryID_2 = 9 produce Param0 and Param1 from "5" and "9".
    /// </summary>
    #if REPEAT // built in VehicleOvernightParkingFeeAttachment.cs
    public string Search()
    {
        return $"{SysDataSP_}?UxUserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}&UxSessionsID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}&Param0={EntryID_1.ToString().valNull(numeric:true)}&Param1={EntryID_2.ToString().valNull(numeric:true)}&Param2={VehicleOvernightParkingFeeFK_1.ToString().valNull(numeric:true)}&Param3={VehicleOvernightParkingFeeFK_2.ToString().valNull(numeric:true)}&Param4={Filename_1.valNull()}&Param5={FileSize_1.ToString().valNull(numeric:true)}&Param6={FileSize_2.ToString().valNull(numeric:true)}&Param7={MimeType_1.valNull()}&Param8={Notes_1.valNull()}&Param9={AttachmentType_1.ToString().valNull(numeric:true)}&Param10={AttachmentType_2.ToString().valNull(numeric:true)}";
    }
    #endif
    #endregion
}
}
