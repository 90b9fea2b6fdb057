/*
 * Holds the search filters for parking location attachments as a model bound from an MVC request
 * and turns them into a single SQL command string. Numeric fields come in start and end pairs,
 * where the second value is checked against the first during validation. Search() reads the
 * current user and session from session state and appends a named parameter for every filter that
 * has a value. The result is a call to a search procedure whose name comes from SysDataSP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because of this exclusion, the model binder never fills SysDataSP from request data, so the
    /// property keeps its initializer value unless code assigns it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ParkingLocationAttachment_Search
    {
        /// <summary>
        /// Only this class can read the value, because the getter is private. Search() appends
        /// "SEARCH" to it, so the default value produces the procedure name
        /// ParkingLocationAttachment_SEARCH.
        /// </summary>
        public string SysDataSP { private get; set; } = "ParkingLocationAttachment_";

        /// <summary>
        /// EntryID (search value 1)
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        /// ParkingLocationFK (search value 1)
        /// </summary>
        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ParkingLocationFK_1 { get; set; }

        /// <summary>
        /// Filename (search value 1)
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        /// <summary>
        /// FileSize (search value 1)
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_1 { get; set; }

        /// <summary>
        /// MimeType (search value 1)
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// AttachmentType (search value 1)
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_1 { get; set; }

        /// <summary>
        /// Notes (search value 1)
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(4000)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// EntryID (search value 2)
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// ParkingLocationFK (search value 2)
        /// </summary>
        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ParkingLocationFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ParkingLocationFK_2 { get; set; }

        /// <summary>
        /// Filename (search value 2)
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// FileSize (search value 2)
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="FileSize_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> FileSize_2 { get; set; }

        /// <summary>
        /// MimeType (search value 2)
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        /// <summary>
        /// AttachmentType (search value 2)
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="AttachmentType_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> AttachmentType_2 { get; set; }

        /// <summary>
        /// Notes (search value 2)
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(4000)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Create SQL search string
        /// </summary>
        public string Search()
        {
            // The string starts with the procedure name and then takes the user entry ID and
            // session ID as its first two positional arguments. Each filter that follows is added
            // only when it is set: an int? must have HasValue, and a string must be non-null. An
            // empty string therefore still adds its parameter, while a filter that is not set
            // leaves its parameter out entirely. End values go to parameters with a "2" suffix.
            // Numeric values pass true to valNull and strings pass false. For example, with
            // EntryID_1=5 and EntryID_2=9 and nothing else set, the result is "SELECT
            // ParkingLocationAttachment_SEARCH u, s,@EntryID=…,@EntryID2=…". This method does not
            // repeat the start/end ordering check that GenericCompare applies.
            return "SELECT "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                +(!EntryID_1.HasValue?"":",@EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+(!EntryID_2.HasValue?"":",@EntryID2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))+(!ParkingLocationFK_1.HasValue?"":",@ParkingLocationFK="+ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_1.ToString(),true))+(!ParkingLocationFK_2.HasValue?"":",@ParkingLocationFK2="+ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_2.ToString(),true))+(Filename_1==null?"":",@Filename="+ErpWeb.Services.MyCode.Utils.valNull(Filename_1,false))+(!FileSize_1.HasValue?"":",@FileSize="+ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(),true))+(!FileSize_2.HasValue?"":",@FileSize2="+ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(),true))+(MimeType_1==null?"":",@MimeType="+ErpWeb.Services.MyCode.Utils.valNull(MimeType_1,false))+(!AttachmentType_1.HasValue?"":",@AttachmentType="+ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(),true))+(!AttachmentType_2.HasValue?"":",@AttachmentType2="+ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(),true))  ;
        }
    }
}
