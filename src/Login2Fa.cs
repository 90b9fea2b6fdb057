/*
 * Maps a row of the dbo.tbLogin2Fa table to a model that carries validation and display metadata
 * for the MVC layer, and turns its values into delimited text. ToStringUrlParameters is the core
 * serializer: each set field becomes "Name:value?" and the whole string is wrapped in "?".
 * ToString, ToStringJson and ToStringUrl only reshape that output. The UserData parent is looked
 * up lazily through DTO.UserData_X and cached on the instance. The static methods build "exec"
 * command text for the stored procedure named by SysDataSP, putting the current user and session
 * values ahead of the search and the paging or row arguments.
 */
using System.Linq;
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DB Table: Login2Fa
    /// </summary>
    [Table("tbLogin2Fa", Schema = "dbo")]
    public class Login2Fa
    {
        /// <summary>
        /// Leaves every field at its default, so EntryID is 0 and the serializers omit it until a
        /// saved row's key is assigned.
        /// </summary>
        public Login2Fa()
        {
        }
        /// <summary>
        /// These metadata properties call OTWB.B with fixed arguments on every access and store
        /// nothing on the instance.
        /// </summary>
        public string _ModelName { get {return OTWB.B(905667); } }

        public string _TableName { get { return OTWB.B(905684); } }

        public string _SelectSQL { get { return OTWB.B(905705); } }

        /// <summary>
        /// Primary Key: Login2Fa.EntryID
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Parent: Login2Fa.UserDataFK -> UserData.EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "User Data")]
        [ForeignKey("UserDataUserDataFK")]
        public int UserDataFK { get; set; }

        /// <summary>
        /// Required and limited to 50 characters; ToStringUrlParameters writes the value unchanged
        /// whenever it is non-empty.
        /// </summary>
        [Display(Name = "Encrypted Shared Key")]
        [MaxLength(50)]
        [Required]
        public string EncryptedSharedKey { get; set; }

        [Display(Name = "Encrypted Sms Code")]
        [MaxLength(50)]
        public string EncryptedSmsCode { get; set; }

        /// <summary>
        /// DataType.Date and the day-month-year format show only the date part in views, although a
        /// DateTime? can also hold a time of day.
        /// </summary>
        [Display(Name = "Time Sent By Sms")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TimeSentBySms { get; set; }

        [Display(Name = "Time Sent By Email")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TimeSentByEmail { get; set; }

        [Display(Name = "First Time Key Confirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? FirstTimeKeyConfirmed { get; set; }

        [Display(Name = "Last Time Key Confirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LastTimeKeyConfirmed { get; set; }

        [Display(Name = "First Time Sms Confirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? FirstTimeSmsConfirmed { get; set; }

        [Display(Name = "Last Time Sms Confirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LastTimeSmsConfirmed { get; set; }

        /// <summary>
        /// A null count is left out of the serialized text, but zero is written, for example
        /// "KeyAttemptCount:0?", because the check is only HasValue.
        /// </summary>
        [Display(Name = "Key Attempt Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? KeyAttemptCount { get; set; }

        [Display(Name = "Sms Attempt Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SmsAttemptCount { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Written on every serialization, even when false, because its string has no emptiness
        /// check.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in forms so it is posted back. It is also always serialized,
        /// for example "SysRowVersion:0?" on a new instance.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// System Column: Login2Fa.SysRef
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region DTO

        #region ToString

        /// <summary>
        /// Converts colons to "=" and removes every "?". For example,
        /// "?EntryID:5?IsDeleted:False?SysRowVersion:0??" becomes
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0" with no separator between pairs.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(":", "=").Replace("\\l", "//").Replace("?", "");
        }

        /// <summary>
        /// Returns JSON of Model with optional Parent (ancestors)
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Each entry becomes one key/value pair in the JSON-like output; parts without a colon
            // never reach this list.
            var pairs = new System.Collections.Generic.List<string>();
            // withParents defaults to true here, so the parent's own "?"-delimited fields are
            // split into pairs at the same level. RemoveEmptyEntries drops the empty pieces
            // produced by the wrapping and doubled "?".
            foreach (string part in ToStringUrlParameters(withParents).Replace("\\l", "//").Split(new[] { '?' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first colon separates key from value, so a value such as a time
                // "10:30:00" stays whole.
                int sep = part.IndexOf(':');
                if (sep < 0) continue;
                // Builds a key-quote-colon-quote-value fragment and turns the "/slashNslash/"
                // marker into the JSON escape for a newline.
                pairs.Add(part.Substring(0, sep) + "\": \"" + part.Substring(sep + 1).Replace("/slashNslash/", "\\n"));
            }
            // Joins the fragments with quote-comma-quote. Pairs EntryID/5 and IsDeleted/False give
            // EntryID": "5", "IsDeleted": "False, and the outer braces and quotes are not added
            // here.
            return String.Join("\", \"", pairs);
        }

        /// <summary>
        /// Returns MVC RouteValues
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 marks an unsaved row and is left out.
            string EntryIDString = EntryID < 1 ? "" : $"EntryID:{EntryID}?";

            // With withParents, the prefix from OTWB.B(26346) is followed by the parent's full
            // parameter string, which triggers the lazy UserData lookup. Without it, only the raw
            // key is written.
            string UserDataUserDataFKString = UserDataFK < 1 ? "" : withParents ?
            OTWB.B(26346) + UserDataUserDataFK.ToStringUrlParameters(withParents) + "?" : $"UserDataFK:{UserDataFK}?";

            // Null and empty strings are treated the same and omitted.
            string EncryptedSharedKeyString = String.IsNullOrEmpty(EncryptedSharedKey) ? "" : $"EncryptedSharedKey:{EncryptedSharedKey}?";

            string EncryptedSmsCodeString = String.IsNullOrEmpty(EncryptedSmsCode) ? "" : $"EncryptedSmsCode:{EncryptedSmsCode}?";

            // Interpolating a DateTime? uses the current culture's default date-time format, so
            // the text differs between cultures.
            string TimeSentBySmsString = !TimeSentBySms.HasValue ? "" : $"TimeSentBySms:{TimeSentBySms}?";

            string TimeSentByEmailString = !TimeSentByEmail.HasValue ? "" : $"TimeSentByEmail:{TimeSentByEmail}?";

            string FirstTimeKeyConfirmedString = !FirstTimeKeyConfirmed.HasValue ? "" : $"FirstTimeKeyConfirmed:{FirstTimeKeyConfirmed}?";

            string LastTimeKeyConfirmedString = !LastTimeKeyConfirmed.HasValue ? "" : $"LastTimeKeyConfirmed:{LastTimeKeyConfirmed}?";

            string FirstTimeSmsConfirmedString = !FirstTimeSmsConfirmed.HasValue ? "" : $"FirstTimeSmsConfirmed:{FirstTimeSmsConfirmed}?";

            string LastTimeSmsConfirmedString = !LastTimeSmsConfirmed.HasValue ? "" : $"LastTimeSmsConfirmed:{LastTimeSmsConfirmed}?";

            string KeyAttemptCountString = !KeyAttemptCount.HasValue ? "" : $"KeyAttemptCount:{KeyAttemptCount}?";

            string SmsAttemptCountString = !SmsAttemptCount.HasValue ? "" : $"SmsAttemptCount:{SmsAttemptCount}?";

            string CreatedByString = !CreatedBy.HasValue ? "" : $"CreatedBy:{CreatedBy}?";

            string CreatedOnString = !CreatedOn.HasValue ? "" : $"CreatedOn:{CreatedOn}?";

            string UpdatedByString = !UpdatedBy.HasValue ? "" : $"UpdatedBy:{UpdatedBy}?";

            string UpdatedOnString = !UpdatedOn.HasValue ? "" : $"UpdatedOn:{UpdatedOn}?";

            // Non-nullable fields have no omission check.
            string IsDeletedString = $"IsDeleted:{IsDeleted}?";

            string SysRowVersionString = $"SysRowVersion:{SysRowVersion}?";

            string SysRefString = String.IsNullOrEmpty(SysRef) ? "" : $"SysRef:{SysRef}?";

            // Fields are concatenated in a fixed order between a leading and a trailing "?". A new
            // instance with UserDataFK 7 gives "?UserDataFK:7?IsDeleted:False?SysRowVersion:0??".
            return $"?{EntryIDString}{UserDataUserDataFKString}{EncryptedSharedKeyString}{EncryptedSmsCodeString}{TimeSentBySmsString}{TimeSentByEmailString}{FirstTimeKeyConfirmedString}{LastTimeKeyConfirmedString}{FirstTimeSmsConfirmedString}{LastTimeSmsConfirmedString}{KeyAttemptCountString}{SmsAttemptCountString}{CreatedByString}{CreatedOnString}{UpdatedByString}{UpdatedOnString}{IsDeletedString}{SysRowVersionString}{SysRefString}?";
        }

        /// <summary>
        /// Drops every "?" from the parameter string and keeps the colons, so
        /// "?UserDataFK:7?IsDeleted:False?SysRowVersion:0??" becomes
        /// "UserDataFK:7IsDeleted:FalseSysRowVersion:0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("?", "");
        }
        #endregion

        #region Parents

        /// <summary>
        /// Parent: Login2Fa.UserDataFK -> UserData.EntryID
        /// </summary>
        [ForeignKey("UserDataFK")]
        [InverseProperty("Login2FaUserDataFKs")]
        public virtual UserData UserDataUserDataFK { get { return UserDataFK < 1 ? null : _UserDataUserDataFK == null ?  (_UserDataUserDataFK = DTO.UserData_X($"EntryID:{UserDataFK}").FirstOrDefault()) : _UserDataUserDataFK; } }
        /// <summary>
        /// Cache for the parent, filled on the first access while UserDataFK is at least 1. A null
        /// lookup result is not cached, so the lookup repeats on the next access. A value once
        /// cached is returned as is, even if UserDataFK changes later.
        /// </summary>
        private UserData _UserDataUserDataFK;

        #endregion

        /// <summary>
        /// Stored procedure that serves the data requests below
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Static, so one value is shared by every instance and request. The setter is public but
        /// the getter is private, so only this class reads it.
        /// </summary>
        static string _SysDataSP = OTWB.B(906540);

        /// <summary>
        /// Get Login2Fa rows by given search condition and page settings
        /// </summary>
        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Text is assembled in order: exec, procedure name, user session value, comma,
            // session-ID value, the OTWB.B(16427) piece, the search text through valNull, a
            // closing quote, then page and size. Invariant formatting keeps numbers plain, so page
            // 2 of 25 ends in "', @p=2, @s=25".
            return $"exec {SysDataSP} " + Sessions.UserEntryID.GetSessionValue(OTWB.B(1525)) + ",  " + Sessions.SessionID.GetSessionValue(OTWB.B(1525)) + OTWB.B(16427) + search.valNull() + "\', @p=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @s=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the first Login2Fa row by given search condition and Id
        /// </summary>
        public static String RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL. Only the piece placed between the search text and the
            // invariant-formatted id differs, and that piece selects the row operation.
            return $"exec {SysDataSP} " + Sessions.UserEntryID.GetSessionValue(OTWB.B(1525)) + ",  " + Sessions.SessionID.GetSessionValue(OTWB.B(1525)) + OTWB.B(16427) + search.valNull() + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the Last Login2Fa row by given search condition and Id
        /// </summary>
        public static String RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the OTWB.B piece before the id.
            return $"exec {SysDataSP} " + Sessions.UserEntryID.GetSessionValue(OTWB.B(1525)) + ",  " + Sessions.SessionID.GetSessionValue(OTWB.B(1525)) + OTWB.B(16427) + search.valNull() + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get previous Login2Fa row by given search condition and Id
        /// </summary>
        public static String RowPrevious(int id, string search = "")
        {
            // Same prefix, so a change to the shared command layout must be repeated in every one
            // of these builders.
            return $"exec {SysDataSP} " + Sessions.UserEntryID.GetSessionValue(OTWB.B(1525)) + ",  " + Sessions.SessionID.GetSessionValue(OTWB.B(1525)) + OTWB.B(16427) + search.valNull() + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get next Login2Fa row by given search condition and Id
        /// </summary>
        public static String RowNext(int id, string search = "")
        {
            // Like the other row builders; only the OTWB.B argument in front of the id
            // distinguishes it.
            return $"exec {SysDataSP} " + Sessions.UserEntryID.GetSessionValue(OTWB.B(1525)) + ",  " + Sessions.SessionID.GetSessionValue(OTWB.B(1525)) + OTWB.B(16427) + search.valNull() + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
