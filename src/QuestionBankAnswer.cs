using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Writes map to dbo.tbQuestionBankAnswer, while _SelectSQL reads through the
    /// QuestionBankAnswer view.
    /// </summary>
    #if REPEAT // built in CustomModels.cs
    [Table("tbQuestionBankAnswer", Schema = "dbo")]
    #endif
    public partial class QuestionBankAnswer
    {
        /// <summary>
        /// Identity key. ToStringUrlParameters treats a value below 1 as an unsaved row and writes
        /// the id_no_1 marker instead of id_1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 means no linked question bank. The navigation property then returns null
        /// without a lookup, and the field is left out of the parameter string.
        /// </summary>
        [ForeignKey("QuestionBankQuestionBankFK")]
        [Display(Name = "Question Bank")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int QuestionBankFK { get; set; }

        /// <summary>
        /// As with QuestionBankFK, a value below 1 means no linked option, skips the lookup and is
        /// left out of the output.
        /// </summary>
        [Display(Name = "Question Bank Option")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int QuestionBankOptionFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Non-nullable, so it always has a value and is always written as value_9, True or False.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in forms so it round-trips unchanged. Like IsDeleted, it is always written, as
        /// value_10.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Null and empty are treated the same, as absent (id_no_11 marker).
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// The representative model name
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        public string _ModelName { get { return "Question Bank Answer"; } }
        #endif

        /// <summary>
        /// The database table name
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        public string _TableName { get { return "tbQuestionBankAnswer"; } }
        #endif

        /// <summary>
        /// The database SELECT SQL view
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        public string _SelectSQL { get { return "SELECT * FROM dbo.[QuestionBankAnswer]"; } }
        #endif

        /// <summary>
        /// Removes "//" and every "&amp;", so the pairs run together. Example: EntryID 5,
        /// QuestionBankFK 2 gives "id_1=5QuestionBankFK=2...". The trailing "/" is kept.
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("//", "").Replace("?id_3=", "//").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Convert current object into JSON format for api return
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents = true, so reading it can fetch the linked question bank and
            // option. The "&", "=" and "/" separators are rewritten into quoted key/value pairs.
            return ToStringUrlParameters(withParents).Replace("//", "").Replace("?id_3=", "//").Replace("&", "','value':'").Replace("=", "':'").Replace("/", "'}");
        }

        /// <summary>
        /// Convert current object into a URL friendly parameter list
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Format rules: a set value writes "Name=value&", and an absent nullable writes an
            // "id_no_N=Name&" marker (the last, SysRef's, has no "&"). A key below 1 is omitted entirely. With
            // withParents, the key is replaced by "id_2=Name//" followed by that parent's own
            // string, which loads the parent. The output always starts with "//" and ends with
            // "/".
            return "//"
                 + (EntryID < 1            ? "id_no_1=EntryID&"            : "id_1="                 + EntryID.ToString()                                        + "&")
                 + (QuestionBankFK < 1    ? ""            : (!withParents            ? "QuestionBankFK="        + QuestionBankFK.ToString() + "&" : "id_2=QuestionBankFK" + "//" + QuestionBankQuestionBankFK.ToStringUrlParameters(withParents) + "&"))
                 + (QuestionBankOptionFK < 1 ? ""           : (withParents              ? "id_2=QuestionBankOptionFK" + "//" + QuestionBankOptionQuestionBankOptionFK.ToStringUrlParameters(withParents) + "&" : "QuestionBankOptionFK=" + QuestionBankOptionFK.ToString() + "&"))
                 + (!CreatedBy.HasValue      ? "id_no_5=CreatedBy&"     : "CreatedBy="            + CreatedBy.ToString()                                      + "&")
                 + (!CreatedOn.HasValue      ? "id_no_6=CreatedOn&"     : "CreatedOn="            + CreatedOn.ToString()                                      + "&")
                 + (!UpdatedBy.HasValue      ? "id_no_7=UpdatedBy&"     : "UpdatedBy="            + UpdatedBy.ToString()                                      + "&")
                 + (!UpdatedOn.HasValue      ? "id_no_8=UpdatedOn&"     : "UpdatedOn="            + UpdatedOn.ToString()                                      + "&")
                 +  "id_9=IsDeleted&value_9="  + IsDeleted.ToString()
                 +  "&id_10=SysRowVersion&value_10=" + SysRowVersion.ToString()                                                                        + "&"
                 + (string.IsNullOrEmpty(SysRef) ? "id_no_11=SysRef" : "SysRef=" + SysRef + "&")
                 +  "/";
        }

        /// <summary>
        /// Convert current object into a URL friendly parameter list
        /// </summary>
        public string ToStringUrl()
        {
            // Strips every "/" and "&"; with withParents false there is no nested parent text.
            return ToStringUrlParameters().Replace("//", "").Replace("/", "").Replace("&", "");
        }

        #if REPEAT // built in CustomModels.cs
        private QuestionBank _QuestionBankQuestionBankFK;
        [ForeignKey("QuestionBankFK")]
        [InverseProperty("QuestionBankAnswerQuestionBankFKs")]
        public virtual QuestionBank QuestionBankQuestionBankFK
        {
            // Loaded on first read and cached. The cache is kept even if QuestionBankFK changes
            // later. The first row returned by the lookup is used.
            get { return QuestionBankFK < 1 ? null : _QuestionBankQuestionBankFK = (_QuestionBankQuestionBankFK ?? DTO.QuestionBank_X("SELECT * FROM tbQuestionBank WHERE EntryID=" + QuestionBankFK).FirstOrDefault()); }
        }
        #endif

        #if REPEAT // built in CustomModels.cs
        private QuestionBankOption _QuestionBankOptionQuestionBankOptionFK;
        [ForeignKey("QuestionBankOptionFK")]
        [InverseProperty("QuestionBankAnswerQuestionBankOptionFKs")]
        public virtual QuestionBankOption QuestionBankOptionQuestionBankOptionFK
        {
            // Same lazy, cached lookup as the question bank, keyed on QuestionBankOptionFK.
            get { return QuestionBankOptionFK < 1 ? null : _QuestionBankOptionQuestionBankOptionFK = (_QuestionBankOptionQuestionBankOptionFK ?? DTO.QuestionBankOption_X("SELECT * FROM tbQuestionBankOption WHERE EntryID=" + QuestionBankOptionFK).FirstOrDefault()); }
        }
        #endif

        /// <summary>
        /// Static, so it is shared across all instances and requests in the app domain. Changing it
        /// redirects every later ALL/Row* call.
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        private static string _SysDataSP = "AF_QuestionBankAnswer";
        #endif
        /// <summary>
        /// Name of the database SP to call
        /// </summary>
        #if REPEAT // built in CustomModels.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>
        /// Get a searched list of repesentative primary key and name summary items
        /// </summary>
        /// <param name="search">The optional search to apply</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page numbers use invariant culture so the digits never vary with the server locale.
            return "search="     + SysDataSP
                 + "&session_id="    + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + "&login="         + Utils.GetSessionValue(Sessions.SessionID,   "0")
                 + "&search_term="   + System.Uri.EscapeDataString(Utils.valNull(search))
                 + "&pageNo="        + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + "&pageSize="      + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the first row relative to the referenced primary key value
        /// </summary>
        /// <param name="id">Our current primary key value</param>
        /// <param name="search">The optional search to apply</param>
        public static string RowFirst(int id, string search = "")
        {
            // The Row* builders differ only in the final key (first, last, previous, next). id is
            // the current primary key, and search narrows the rows considered.
            return "search="      + SysDataSP
                 + "&session_id="     + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + "&login="          + Utils.GetSessionValue(Sessions.SessionID,   "0")
                 + "&search_term="    + System.Uri.EscapeDataString(Utils.valNull(search))
                 + "&first="          + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the last row relative to the referenced primary key value
        /// </summary>
        /// <param name="id">Our current primary key value</param>
        /// <param name="search">The optional search to apply</param>
        public static string RowLast(int id, string search = "")
        {
            return "search="      + SysDataSP
                 + "&session_id="     + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + "&login="          + Utils.GetSessionValue(Sessions.SessionID,   "0")
                 + "&search_term="    + System.Uri.EscapeDataString(Utils.valNull(search))
                 + "&last="           + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the previous sibling row by the referenced primary key value
        /// </summary>
        /// <param name="id">Our current primary key value to look before</param>
        /// <param name="search">The optional search to apply</param>
        public static string RowPrevious(int id, string search = "")
        {
            return "search="     + SysDataSP
                 + "&session_id="    + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + "&login="         + Utils.GetSessionValue(Sessions.SessionID,   "0")
                 + "&search_term="   + System.Uri.EscapeDataString(Utils.valNull(search))
                 + "&previous="      + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the next sibling row by the referenced primary key value
        /// </summary>
        /// <param name="id">Our current primary key value to look after</param>
        /// <param name="search">The optional search to apply</param>
        public static string RowNext(int id, string search = "")
        {
            return "search="      + SysDataSP
                 + "&session_id="     + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + "&login="          + Utils.GetSessionValue(Sessions.SessionID,   "0")
                 + "&search_term="    + System.Uri.EscapeDataString(Utils.valNull(search))
                 + "&next="           + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
