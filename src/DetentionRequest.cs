/*
 * Maps a row of dbo.tbDetentionRequest to an entity with validation and display attributes, and
 * turns its values into text. ToStringUrlParameters is the one serializer; ToString, ToStringJson
 * and ToStringUrl only rewrite its separators. The child-collection methods and the lazy
 * CaseSuspect property fetch related rows through DTO lookups keyed on EntryID or CaseSuspectFK.
 * The static ALL and Row* methods build exec statements for the stored procedure named in
 * SysDataSP, stamped with the current session's user and session IDs.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;

    [Table(name: "tbDetentionRequest", Schema = "dbo")]
    public class DetentionRequest
    {
        public DetentionRequest()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and by the ALL and Row* builders. The
        /// getter is private, so outside code can replace the procedure name but cannot read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "cms.DetentionRequest_SysData_SP";

        /// <summary>
        /// The database generates this value on insert, so a new unsaved object holds 0.
        /// ToStringUrlParameters then leaves out EntryID and, with it, the leading question mark.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Paired with the CaseSuspectCaseSuspectFK navigation below. A value below 1 makes that
        /// property return null without a lookup.
        /// </summary>
        [Display(Name = "Case Suspect")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CaseSuspectCaseSuspectFK")]
        public int CaseSuspectFK { get; set; }

        [Display(Name = "Requested Duration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int RequestedDuration { get; set; }

        /// <summary>
        /// AllowHtml lets MVC accept markup in this posted field instead of rejecting the request
        /// during request validation.
        /// </summary>
        [Display(Name = "Detention Reason")]
        [AllowHtml()]
        [Required]
        [MaxLength(2000)]
        [DataType(DataType.MultilineText)]
        public string DetentionReason { get; set; }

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

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes editors render the value as a hidden field, so it is posted back with
        /// the form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName => $"{nameof(DetentionRequest)}";
        public string _TableName => "tbDetentionRequest";
        public string _SelectSQL => $"exec {nameof(DetentionRequest)}_X";

        /// <summary>
        /// Returns a string of the parameters and its values in the format of the HTTP query string
        /// or a URI
        /// </summary>
        /// <returns>HTTP query string or parameterized URI</returns>
        public override string ToString()
        {
            // Example: EntryID 5, CaseSuspectFK 3 and RequestedDuration 10 give
            // ?EntryID=5&CaseSuspectFK=3&RequestedDuration=10&IsDeleted=False&SysRowVersion=0&,
            // which becomes
            // EntryID=5/CaseSuspectFK=3/RequestedDuration=10/IsDeleted=False/SysRowVersion=0/ with
            // a trailing slash.
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "/")
                .Replace("null", "");
        }

        /// <summary>
        /// Returns a JSON string of the parameters and its values
        /// </summary>
        /// <param name="withParents">Include values of the parent objects?</param>
        /// <returns>JSON string of the parameters and its values</returns>
        public string ToStringJson(bool withParents = true)
        {
            // This is plain text substitution on the query string: ?EntryID=5& becomes {EntryID:"5
            // followed by the literal characters "\r"\n. withParents defaults to true here, so the
            // CaseSuspect parent's own parameter string is embedded and rewritten the same way,
            // which triggers its lazy lookup.
            return ToStringUrlParameters(withParents)
                .Replace("?", "{")
                .Replace("&", @"""\r""\n")
                .Replace("=", @":""");
        }

        /// <summary>
        /// Returns a string of the parameters and its values in the format of the HTTP query string
        /// or a URI
        /// </summary>
        /// <param name="withParents">Output with parent properties?</param>
        /// <returns>HTTP query string or URI</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair ends with &. Integers below 1, null nullables and empty strings are left
            // out, while IsDeleted and SysRowVersion are always written. Only EntryID carries the
            // leading ?, so with EntryID 0 the string starts at the next present pair. Both
            // EntryID branches yield the same text. Dates use the current culture's default
            // DateTime format, not the display format.
            return $"{(EntryID < 1 ? "" : $"?EntryID={(withParents ? EntryID.ToString() : EntryID.ToString())}&")}" +
                $"{(CaseSuspectFK < 1 ? "" : withParents ? "CaseSuspectFK=" + CaseSuspectCaseSuspectFK.ToStringUrlParameters(withParents) + "&" : $"CaseSuspectFK={CaseSuspectFK.ToString()}&")}" +
                $"{(RequestedDuration < 1 ? "" : "RequestedDuration=" + RequestedDuration.ToString() + "&")}" +
                $"{(String.IsNullOrEmpty(DetentionReason) ? "" : "DetentionReason=" + $"{DetentionReason}" + "&")}" +
                $"{(CreatedBy == null ? "" : "CreatedBy=" + $"{CreatedBy}" + "&")}" +
                $"{(CreatedOn == null ? "" : "CreatedOn=" + $"{CreatedOn}" + "&")}" +
                $"{(UpdatedBy == null ? "" : "UpdatedBy=" + $"{UpdatedBy}" + "&")}" +
                $"{(UpdatedOn == null ? "" : "UpdatedOn=" + $"{UpdatedOn}" + "&")}" +
                $"IsDeleted={IsDeleted.ToString()}&" +
                $"SysRowVersion={SysRowVersion.ToString()}&" +
                $"{(String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + $"{SysRef}" + "&")}" +
                "";
        }

        /// <summary>
        /// Returns a parameterized URI of the parameters and its values without "HTTP?"
        /// </summary>
        /// <returns>URI</returns>
        public string ToStringUrl()
        {
            // Drops both ? and & with nothing in their place, so
            // ?EntryID=5&IsDeleted=False&SysRowVersion=0& becomes
            // EntryID=5IsDeleted=FalseSysRowVersion=0.
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "")
                .Replace("null", "");
        }

        /// <summary>
        /// Builds the filter DetentionRequestFK=&lt;EntryID&gt;&amp;&lt;sqlFilter&gt;; with the
        /// default empty sqlFilter it ends in &amp;. The body has no await, so the lookup runs
        /// before the task is returned. The two methods below follow the same pattern for their own
        /// child types.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<DetainedSuspect>> DetainedSuspectDetentionRequestFKs(string sqlFilter = "")
        {
            return DTO.DetainedSuspect_X($"{nameof(DetainedSuspect.DetentionRequestFK)}={EntryID.ToString()}&{sqlFilter}");
        }

        public virtual async System.Threading.Tasks.Task<ICollection<DetentionRequestProcessing>> DetentionRequestProcessingDetentionRequestFKs(string sqlFilter = "")
        {
            return DTO.DetentionRequestProcessing_X($"{nameof(DetentionRequestProcessing.DetentionRequestFK)}={EntryID.ToString()}&{sqlFilter}");
        }

        public virtual async System.Threading.Tasks.Task<ICollection<DetentionRequestProcessingException>> DetentionRequestProcessingExceptionDetentionRequestFKs(string sqlFilter = "")
        {
            return DTO.DetentionRequestProcessingException_X($"{nameof(DetentionRequestProcessingException.DetentionRequestFK)}={EntryID.ToString()}&{sqlFilter}");
        }

        private CaseSuspect _CaseSuspectCaseSuspectFK;
        [ForeignKey("CaseSuspectFK")]
        [InverseProperty("DetentionRequestCaseSuspectFKs")]
        public virtual CaseSuspect CaseSuspectCaseSuspectFK
        {
            get
            {
                if (CaseSuspectFK < 1)
                    return null;
                // The first match is kept in the backing field. A lookup that finds nothing leaves
                // the field null, so the next read queries again.
                return this._CaseSuspectCaseSuspectFK ?? (this._CaseSuspectCaseSuspectFK = DTO.CaseSuspect_X($"CaseSuspectPK={CaseSuspectFK.ToString()}").FirstOrDefault());
            }
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) =>
         $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @Search={Utils.valNull(search)}, @Page={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static String RowFirst(int id, String search = "") =>
         $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @Search={Utils.valNull(search)}, @SelectedId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static String RowLast(int id, String search = "") =>
         $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @Search={Utils.valNull(search)}, @First=0, @SelectedId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static String RowPrevious(int id, String search = "") =>
         $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @Search={Utils.valNull(search)}, @Previous=1, @SelectedId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static String RowNext(int id, String search = "") =>
         $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}', @Search={Utils.valNull(search)}, @Next=1, @SelectedId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
}
