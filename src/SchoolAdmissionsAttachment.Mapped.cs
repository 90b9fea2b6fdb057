/*
 * Maps an attachment row of dbo.tbSchoolAdmissionsAttachment, linked to a SchoolAdmissions parent
 * and an optional attachment type, and turns it into query-string style text.
 * ToStringUrlParameters is the only builder; ToString, ToStringJson and ToStringUrl reshape its
 * output by string replacement. Parent objects are fetched by a direct query on first read and
 * cached per instance. The static ALL and Row* methods build EXEC commands with named parameters.
 * Every instance shares their procedure name through a static field.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web.Mvc;
using System.Web.Routing;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolAdmissionsAttachment", Schema = "dbo")]
    public partial class SchoolAdmissionsAttachment
    {
        public SchoolAdmissionsAttachment()
        {}
        /// <summary>
        /// Static default procedure name. SysDataSP writes here, so a change affects every
        /// instance.
        /// </summary>
        static string sysDataSP = "SchoolAdmissionsAttachment_X";

        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

		[Display(Name="School Admissions")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        [ForeignKey("SchoolAdmissionsSchoolAdmissionsFK")]
        public int SchoolAdmissionsFK { get; set; }

		[Required]
		[MaxLength(250)]
		[Display(Name="Filename")]
		[DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

		[MaxLength(150)]
		[Display(Name="Mime Type")]
        public string MimeType { get; set; }

		[MaxLength(150)]
		[Display(Name="Notes")]
        public string Notes { get; set; }

		[Display(Name="Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

		[Display(Name="Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

		[Display(Name="Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

		/// <summary>
		/// Kept as a hidden form input, so the row version returns with an edit post.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
        public long SysRowVersion {get; set;}

        [MaxLength(150)]
		[Display(Name = "Sys Ref")]
        public string SysRef {get; set;}

        public string Base64Data {get; set;}

        public string _ModelName { get { return "Attachment"; } }
        public string _TableName { get { return "tbSchoolAdmissionsAttachment"; } }
        /// <summary>
        /// Holds a {0} placeholder for the EntryID, and TOP 1 limits the result to one row.
        /// </summary>
        public string _SelectSQL { get { return "select top 1 * from tbSchoolAdmissionsAttachment where EntryID={0}"; } }

        #region ToString & ToStringNested & ToStringUrlParameters & FormHiddenFields & ToStringJson
        public override string ToString()
        {
            string s = ToStringUrlParameters();
            // Encodes & and = so the whole list can travel as one value, and drops every ?,
            // including any inside field values. For example, the tail Notes=x&End=1 becomes
            // Notes%3Dx%26End%3D1.
            s = s.Replace("&", "%26").Replace("=", "%3D").Replace("?","");

            return s;
        }

        /// <summary>
        /// Defaults to withParents true, so parent keys are replaced by the parents' nested
        /// parameter text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents);
            // Unlike ToString, the leading ? is kept. Besides & and =, the pair $% and the angle
            // brackets are encoded.
            s = s.Replace("&", "%26").Replace("=", "%3D").Replace("$%", "%24%25").Replace("<","%3C").Replace(">","%3E");

            return s;
        }

        /// <summary>
        /// Most fields always emit a key, with an empty value when null or empty. EntryID and
        /// SchoolAdmissionsFK are left out below 1, and AttachmentType is left out when null. For
        /// example, EntryID 5 and SchoolAdmissionsFK 3 with nothing else set give
        /// ?Entry_ID=5&amp;SchoolAdmissions_ID=3&amp;Filename=&amp;File_Size=&amp;Mime_Type=&amp;Notes=&amp;Created_By=&amp;Created_On=&amp;Updated_By=&amp;Updated_On=&amp;Is_Deleted=False&amp;Sys_Row_Version=0&amp;Sys_Ref=&amp;End=1.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s; s = "?";
            s += EntryID < 1 ? "" : $"Entry_ID={EntryID.ToString()}&";
            // When withParents is true, the parent's own parameter text becomes the value, and
            // reading the parent runs its lazy query.
            s += SchoolAdmissionsFK < 1 ? "" : 
            !withParents ? $"SchoolAdmissions_ID={SchoolAdmissionsFK.ToString()}&" :
            $"SchoolAdmissions_ID={SchoolAdmissionsSchoolAdmissionsFK.ToStringUrlParameters(withParents)}&";
            s += String.IsNullOrEmpty(Filename) ? "Filename=&" : $"Filename={Filename}&";
            s += FileSize == null ? "File_Size=&" : $"File_Size={FileSize.ToString()}&";
            s += String.IsNullOrEmpty(MimeType) ? "Mime_Type=&" : $"Mime_Type={MimeType}&";
            s += String.IsNullOrEmpty(Notes) ? "Notes=&" : $"Notes={Notes}&";
            // With withParents set, reading the type navigation property runs its lookup query.
            s += AttachmentType == null ? "" :
            withParents ? $"Attachment_Type={SchoolAdmissionsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&" :
            $"Attachment_Type={AttachmentType.ToString()}&";
            s += CreatedBy == null ? "Created_By=&" : $"Created_By={CreatedBy.ToString()}&";
            // Dates use DateTime's default ToString, so their text follows the current culture.
            s += CreatedOn == null ? "Created_On=&" : $"Created_On={CreatedOn.ToString()}&";
            s += UpdatedBy == null ? "Updated_By=&" : $"Updated_By={UpdatedBy.ToString()}&";
            s += UpdatedOn == null ? "Updated_On=&" : $"Updated_On={UpdatedOn.ToString()}&";
            // Is_Deleted and Sys_Row_Version always appear because neither field can be null. A
            // false flag prints as False.
            s += $"Is_Deleted=";
            s += $"{IsDeleted.ToString()}&";
            s += $"Sys_Row_Version=";
            s += $"{SysRowVersion.ToString()}&";
            s += String.IsNullOrEmpty(SysRef) ? "Sys_Ref=&" : $"Sys_Ref={SysRef}&";
            // End=1 closes every result, so the text never ends with a trailing &.
            s += $"End=1";
			return s; 
        }

        public string ToStringUrl()
        {
            string s = ToStringUrlParameters();
            // End=1 is removed before the ampersands, so its separator goes too, and the remaining
            // pairs run together. For example, ?Entry_ID=5&Notes=&End=1 becomes Entry_ID=5Notes=.
            s = s.Replace("?","").Replace("End=1","").Replace("&","");

            return s;
        }
        #endregion      

		#region Nested Parent Objects
		[ForeignKey("SchoolAdmissionsFK")]
		[InverseProperty("SchoolAdmissionsAttachmentSchoolAdmissionsFKs")]
		public virtual SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK { 
            get { 
                // A key below 1 means no parent, so no query runs and null is returned.
                if (SchoolAdmissionsFK < 1) return null;
                // The query runs only while the cache is null, so a parent that is not found is
                // queried again on each read.
                return _SchoolAdmissionsSchoolAdmissionsFK ?? (_SchoolAdmissionsSchoolAdmissionsFK = DTO.SchoolAdmissions_X("SELECT * FROM tbSchoolAdmissions WHERE EntryID = " + SchoolAdmissionsFK.ToString()).FirstOrDefault()); 
            } 
        }
        private SchoolAdmissions _SchoolAdmissionsSchoolAdmissionsFK;
		[InverseProperty("SchoolAdmissionsAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentTypeAttachmentType { 
            get { 
                // A null AttachmentType returns null without querying; otherwise it caches like
                // the parent above.
                if (!AttachmentType.HasValue) return null;
                return _SchoolAdmissionsAttachmentTypeAttachmentType ?? (_SchoolAdmissionsAttachmentTypeAttachmentType = DTO.SchoolAdmissionsAttachmentType_X("SELECT * FROM tbSchoolAdmissionsAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); 
            } 
        }
        private SchoolAdmissionsAttachmentType _SchoolAdmissionsAttachmentTypeAttachmentType;
		#endregion

		#region sys fields
		/// <summary>
		/// The setter is public and static. The getter is private, so only the builders below read
		/// it.
		/// </summary>
		public static string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Named parameters make argument order irrelevant to EXEC, and GetSessionValue is
            // given "1" as its second argument here. For example, the result is EXEC
            // SchoolAdmissionsAttachment_X
            // @UserEntryID=U,@SessionID=S,@Search=…,@PageNo=1,@PageSize=25.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + $",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + $",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + $",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Row navigation replaces paging with @Return=FIRST and @CurrentId set to the given
            // id.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + $",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + $",@Return=FIRST" + $",@CurrentId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except @Return=LAST.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + $",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + $",@Return=LAST" + $",@CurrentId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except @Return=PREVIOUS.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + $",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + $",@Return=PREVIOUS" + $",@CurrentId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except @Return=NEXT.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + $",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + $",@Return=NEXT" + $",@CurrentId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }
}
