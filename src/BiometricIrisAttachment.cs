/*
 * Maps one attachment row of the tbBiometricIrisAttachment table to an entity class and serialises
 * that row into query-string-like text. It lazily loads the parent iris record and the
 * attachment-type record through DTO lookups. It also builds EXEC statements for the shared stored
 * procedure, covering paging and first/last/previous/next row navigation. ToStringUrlParameters
 * produces a raw text that uses %QUST and %EQUL placeholders. ToString, ToStringJson and
 * ToStringUrl each post-process that text by replacing the placeholders and handling the
 * ampersands differently.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The entity is bound to the dbo.tbBiometricIrisAttachment table. Reads described by
    /// _SelectSQL go through the V_BiometricIrisAttachment view instead.
    /// </summary>
    [Table("tbBiometricIrisAttachment", Schema = "dbo")]
    public class BiometricIrisAttachment
    {

        public BiometricIrisAttachment()
        {
        }

        /// <summary>
        /// The database assigns the identity key. Serialisation treats any value below 1, such as
        /// the default 0 on an unsaved row, as no id.
        /// </summary>
        [Key, Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// This required parent key is linked to the BiometricIrisBiometricIrisFK navigation
        /// property. Values below 1 are treated as unset both when serialising and when loading the
        /// parent.
        /// </summary>
        [Required(), Display(Name = "Biometric Iris"), ForeignKey("BiometricIrisBiometricIrisFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BiometricIrisFK { get; set; }

        [Required(), Display(Name = "Filename"), MaxLength(250), DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// The date is displayed as dd-MMM-yyyy. When serialised, however, the plain
        /// DateTime.ToString() output is used, so the text follows the current culture.
        /// </summary>
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Required(), Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// The property has no mapping or validation attributes.
        /// </summary>
        public string Base64Data { get; set; }

        /// <summary>
        /// This fixed display name for the model is the same for every instance.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "Biometric Iris Attachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBiometricIrisAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM V_BiometricIrisAttachment";
            }
        }

        /// <summary>
        /// Turns each %QUST into %3F and each %EQUL into %3D, then removes every ampersand. This
        /// also removes ampersands inside field values, so segments are joined with no separator.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("%QUST", "%3F").Replace("%EQUL", "%3D").Replace("&", "");
        }

        /// <summary>
        /// Parents are embedded by default. Literal &amp;, +, and ' characters are percent-encoded
        /// to %26, %2B and %27. The ampersand is replaced before the placeholders could produce any
        /// new ones, so every separator survives as %26.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("%QUST", "%3F").Replace("%EQUL", "%3D").Replace("&", "%26").Replace("+", "%2B").Replace("'", "%27");
        }

        /// <summary>
        /// Builds the raw text that starts with "&amp;id=". Each field is written as "Name="
        /// followed by "Name%EQULvalue&amp;" only when the value is present. Null or empty values
        /// leave just "Name=". For example, EntryID 0 with no FK gives "&amp;id=&amp;Filename=...".
        /// IsDeleted and SysRowVersion are always written. With withParents false, a set FK becomes
        /// a reference path plus %QUST and the id. With withParents true, the parent's own
        /// parameter text is nested, which triggers the lazy loads below.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + "id=" + ((this.EntryID >= 1) ? this.EntryID.ToString() : "") + "&" +
                   ((this.BiometricIrisFK < 1) ? "" : (!(withParents) ? "BiometricIrisFK=BiometricIrisFK.BiometricIriss.id%QUST" + this.BiometricIrisFK.ToString() + "&" : "BiometricIrisFK=" + this.BiometricIrisBiometricIrisFK.ToStringUrlParameters(withParents) + "&")) + "Filename=" + (!(string.IsNullOrEmpty(this.Filename)) ? "Filename%EQUL" + this.Filename + "&" : "") + "FileSize=" + (!(this.FileSize.HasValue) ? "" : "FileSize%EQUL" + this.FileSize.ToString() + "&") + "MimeType=" + (!(string.IsNullOrEmpty(this.MimeType)) ? "MimeType%EQUL" + this.MimeType + "&" : "") + "Notes=" + (!(string.IsNullOrEmpty(this.Notes)) ? "Notes%EQUL" + this.Notes + "&" : "") + (!(this.AttachmentType.HasValue) ? "" : (!(withParents) ? "AttachmentType=AttachmentType.BiometricIrisAttachmentTypes.id%QUST" + this.AttachmentType.ToString() + "&" : "AttachmentType=" + this.BiometricIrisAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")) + "CreatedBy=" + (!(this.CreatedBy.HasValue) ? "" : "CreatedBy%EQUL" + this.CreatedBy.ToString() + "&") + "CreatedOn=" + (!(this.CreatedOn.HasValue) ? "" : "CreatedOn%EQUL" + this.CreatedOn.ToString() + "&") + "UpdatedBy=" + (!(this.UpdatedBy.HasValue) ? "" : "UpdatedBy%EQUL" + this.UpdatedBy.ToString() + "&") + "UpdatedOn=" + (!(this.UpdatedOn.HasValue) ? "" : "UpdatedOn%EQUL" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + "IsDeleted%EQUL" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + "SysRowVersion%EQUL" + this.SysRowVersion.ToString() + "&" + "SysRef=" + (!(string.IsNullOrEmpty(this.SysRef)) ? "SysRef%EQUL" + this.SysRef + "&" : "") + "";
        }

        /// <summary>
        /// Drops the ampersands and %EQUL markers but keeps %QUST untouched. The result therefore
        /// differs from ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("%EQUL", "");
        }

        /// <summary>
        /// The parent is fetched only when BiometricIrisFK is at least 1, and the first match is
        /// cached in the backing field. If the lookup returns no row, null is not cached, so the
        /// call repeats on the next access.
        /// </summary>
        [ForeignKey("BiometricIrisFK"), InverseProperty("BiometricIrisAttachmentBiometricIrisFKs")]
        public virtual BiometricIris BiometricIrisBiometricIrisFK
        {
            get
            {
                if (this.BiometricIrisFK >= 1)
                {
                    return this._BiometricIrisBiometricIrisFK ?? (this._BiometricIrisBiometricIrisFK = DTO.BiometricIris_X("v1/0/0/" + this.BiometricIrisFK.ToString()).FirstOrDefault());
                }

                return null;
            }
        }

        /// <summary>
        /// Works like the parent property but is keyed on AttachmentType having a value. An
        /// AttachmentType of 0 still triggers a lookup.
        /// </summary>
        [ForeignKey("AttachmentType"), InverseProperty("BiometricIrisAttachmentAttachmentTypes")]
        public virtual BiometricIrisAttachmentType BiometricIrisAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType.HasValue)
                {
                    return this._BiometricIrisAttachmentTypeAttachmentType ?? (this._BiometricIrisAttachmentTypeAttachmentType = DTO.BiometricIrisAttachmentType_X("v1/0/0/" + this.AttachmentType.ToString()).FirstOrDefault());
                }

                return null;
            }
        }

        /// <summary>
        /// These backing caches are filled on first successful access and are never cleared.
        /// Changing the key afterwards still returns the previously loaded object.
        /// </summary>
        private BiometricIris _BiometricIrisBiometricIrisFK;
        private BiometricIrisAttachmentType _BiometricIrisAttachmentTypeAttachmentType;
        /// <summary>
        /// The name is static, so reassigning it changes the procedure used by every instance and
        /// by all the static builders below.
        /// </summary>
        public static string SysDataSP { get; set; } = "sp_SysData";

        /// <summary>
        /// Builds one page of the list query, using ParentID -1 and the current session's user and
        /// session id. Page numbers are formatted with the invariant culture so digits do not
        /// depend on locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @IdRowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @IdRowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @IdRowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @IdRowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
