/*
 * Maps rows of dbo.tbPdf, with validation and display attributes for edit forms, and builds text
 * from them. ToStringUrlParameters writes every field into a JSON-like object string. ToString,
 * ToStringJson and ToStringUrl each post-process that one string rather than reading the fields
 * again. The static methods build exec statements for the procedure named by SysDataSP. Each
 * statement carries the session user and session ID, then search, paging or row parameters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPdf", Schema = "dbo")]
    public class Pdf
    {
        public Pdf()
        {
        }

        /// <summary>
        /// Static, so one procedure name is shared by every Pdf call in the process, and a value
        /// set through SysDataSP affects all later ALL and Row calls.
        /// </summary>
        private static String S_DP = "tbPdfList";
        /// <summary>
        /// Identity column filled by the database; ToStringUrlParameters writes null for any value
        /// below 1, so a new unsaved record shows EntryID as null.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Pdf File Name")]
        [Required]
        public string PdfFileName { get; set; }

        [Display(Name = "File Version")]
        [MaxLength(50)]
        public string FileVersion { get; set; }

        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Download Link")]
        public string DownloadLink { get; set; }

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(2000)]
        [AllowHtml]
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

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// Always written as a bare number in the generated object, unlike the nullable numbers,
        /// which are quoted.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Instructions Link")]
        [MaxLength(500)]
        public string InstructionsLink { get; set; }

        [Display(Name = "Field Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldCount { get; set; }

        /// <summary>
        /// Fixed model name, table name and select text, returned as constants without reading any
        /// instance state.
        /// </summary>
        public String _ModelName
        {
            get
            {
                return "PDF";
            }
        }

        public String _TableName
        {
            get
            {
                return "tbPdf";
            }
        }

        public String _SelectSQL
        {
            get
            {
                return "select * from tbPdf";
            }
        }

        /// <summary>
        /// Replaces "&amp;amp;" with "&amp;" and "&amp;#x2B;" with "+", and removes every
        /// "&amp;#x7D;" from the object text.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&#x2B;", "+").Replace("&#x7D;", "");
        }

        /// <summary>
        /// Applies the same first two replacements, then turns raw carriage returns and line feeds
        /// into the two-character escapes \r and \n, so multiline Notes end up on one line of
        /// output.
        /// </summary>
        public String ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#x2B;", "+").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; reversing the order would double the
        /// backslash just added for each quote. Example: a"b\c becomes a\"b\\c. The value must not
        /// be null; every caller checks String.IsNullOrEmpty first.
        /// </summary>
        private static String JsonEscape(String value)
        {
            return value.Replace("\\", @"\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// An empty string is written as null, the same as a missing one. Nullable numbers and
        /// dates are quoted strings, IsDeleted is lower-case true or false, and SysRowVersion is
        /// unquoted. Dates use DateTime's default culture-dependent formatting rather than the
        /// dd-MMM-yyyy display format.
        /// </summary>
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return "{" +
                ((EntryID >= 1) ? ("\"EntryID\":\"" + EntryID + "\",") : "\"EntryID\":null,") +
                ((String.IsNullOrEmpty(PdfFileName)) ? "\"PdfFileName\":null," : "\"PdfFileName\":\"" + JsonEscape(PdfFileName) + "\",") +
                ((String.IsNullOrEmpty(FileVersion)) ? "\"FileVersion\":null," : "\"FileVersion\":\"" + JsonEscape(FileVersion) + "\",") +
                ((String.IsNullOrEmpty(DownloadLink)) ? "\"DownloadLink\":null," : "\"DownloadLink\":\"" + JsonEscape(DownloadLink) + "\",") +
                ((String.IsNullOrEmpty(Notes)) ? "\"Notes\":null," : "\"Notes\":\"" + JsonEscape(Notes) + "\",") +
                ((!CreatedBy.HasValue) ? "\"CreatedBy\":null," : "\"CreatedBy\":\"" + CreatedBy + "\",") +
                ((!CreatedOn.HasValue) ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn + "\",") +
                ((!UpdatedBy.HasValue) ? "\"UpdatedBy\":null," : "\"UpdatedBy\":\"" + UpdatedBy + "\",") +
                ((!UpdatedOn.HasValue) ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn + "\",") +
                "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," +
                "\"SysRowVersion\":" + SysRowVersion + "," +
                ((String.IsNullOrEmpty(InstructionsLink)) ? "\"InstructionsLink\":null," : "\"InstructionsLink\":\"" + JsonEscape(InstructionsLink) + "\",") +
                ((!FieldCount.HasValue) ? "\"FieldCount\":null," : "\"FieldCount\":\"" + FieldCount + "\"," )+
                "}";
        }

        /// <summary>
        /// Drops braces and quotes, so EntryID 7 with file a.pdf yields
        /// EntryID:7,PdfFileName:a.pdf,FileVersion:null and so on. Commas or colons inside values
        /// are left as they are.
        /// </summary>
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        public static String SysDataSP
        {
            private get { return S_DP; }
            set { S_DP = value; }
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +// sys user requesting info
Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ",@Search=" + Utils.valNull(search) +
                    ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",@RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);

        }

        public static String RowFirst(int id, String search = "")
        {
            return "exec " + SysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +// sys user requesting info
Utils.GetSessionValue(Sessions.SessionID) + "'" +
            ",@Search=" + Utils.valNull(search) +
             ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return "exec " + SysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +// sys user requesting info
Utils.GetSessionValue(Sessions.SessionID) + "'" +
                     ",@Search=" + Utils.valNull(search) +
                    ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return "exec " + SysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +// sys user requesting info
Utils.GetSessionValue(Sessions.SessionID) + "'" +
                     ",@Search=" + Utils.valNull(search) +
                    ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same parameter layout as RowFirst; the id is formatted with the invariant culture.
        /// </summary>
        public static String RowNext(int id, String search = "")
        {
            return "exec " + SysDataSP + " " +
                  Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +// sys user requesting info
Utils.GetSessionValue(Sessions.SessionID) + "'" +
                     ",@Search=" + Utils.valNull(search) +
                   ",@RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
