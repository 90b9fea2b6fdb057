/*
 * Describes a notification record stored in dbo.tbNotify, with data annotations that drive
 * validation, display labels and formatting. Instance methods turn the field values into
 * query-string-like text, which the other text forms are derived from by string replacement. The
 * child collection methods and the parent properties build query text and pass it to DTO calls,
 * and each parent is cached per instance once it has been found. The static methods build
 * stored-procedure request strings from the shared SysDataSP name and the current session's user
 * and session id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbNotify", Schema = "dbo")]
    public class Notify
    {
        public Notify() 
        {
        }
    
        #region Data Fields

        /// <summary>
        /// The database assigns this identity value, so it stays 0 on a new unsaved object, and the
        /// text builders then leave it out because it is below 1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notify Name")]
        public string NotifyName { get; set; }

        /// <summary>
        /// Holds the customer key that CustomerSender looks up; a value below 1 means no sender in
        /// both that lookup and the text builders.
        /// </summary>
        [ForeignKey("CustomerSender")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Sender")]
        [Required]
        public int Sender { get; set; }

        [Display(Name = "Frequency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK { get; set; }

        [Required]
        [Display(Name = "By Email")]
        public bool ByEmail { get; set; }

        [Display(Name = "By Sms")]
        [Required]
        public bool BySms { get; set; }

        [Display(Name = "By Push")]
        [Required]
        public bool ByPush { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// This field and the two below it are not in _SelectSQL and not in ToStringUrlParameters,
        /// so text built by this class never carries them.
        /// </summary>
        public int SubjectFK { get; set; }
        public string Comment { get; set; }
        public DateTime NotificationEffectiveDate { get; set; }

        #endregion

        #region Join Fields

        /// <summary>
        /// Caches the result of the CustomerSender lookup for this instance only.
        /// </summary>
        private Customer _CustomerSender;

        private Frequency _FrequencyFrequencyFK;

        #endregion

        public string _ModelName { get { return "Notify"; } }

        public string _TableName { get { return "dbo.tbNotify"; } }

        /// <summary>
        /// The column list ends at SysRef, so SubjectFK, Comment and NotificationEffectiveDate are
        /// not read by this query.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, NotifyName, Sender, FrequencyFK, ByEmail, BySms, ByPush, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbNotify"; } }

        public override String ToString()
        {
            // For EntryID 5, NotifyName "X" and Sender 3, the URL form starts
            // "_SelectSQL?&EntryID=5&NotifyName='X'&Sender=3&", and the three removals turn it
            // into "5NotifyName='X'Sender=3". An & typed inside NotifyName or SysRef is also
            // removed.
            return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("_SelectSQL?", "").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The default withParents=true embeds the sender and frequency records, so reading
            // CustomerSender and FrequencyFrequencyFK here can run database lookups.
            return (ToStringUrlParameters(withParents).Replace("EntryID=", "").Replace("_SelectSQL?", "").Replace("'", ":\"").Replace("&", "\",").Replace(":None", ":\"None\""));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID, Sender and FrequencyFK are left out when unset, while the nullable fields
            // and the empty strings are written as "Name=null". The date and nullable number
            // values are inserted with the current culture's ToString format. With parents, each
            // embedded parent text is followed by "^&" instead of "&".
            return "_SelectSQL?" + "&" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(NotifyName) ? "NotifyName=null&" : "NotifyName='" + NotifyName + "'" + "&") +
                (Sender < 1 ? "" : withParents ? "CustomerSender=" + CustomerSender.ToStringUrlParameters(withParents) + "^&" : "Sender=" + Sender.ToString() + "&") +
                (!FrequencyFK.HasValue ? "" : withParents ? "FrequencyFrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "^&" : "FrequencyFK=" + FrequencyFK.ToString() + "&") +
                "ByEmail='" + ByEmail.ToString() + "'" + "&" +
                "BySms='" + BySms.ToString() + "'" + "&" +
                "ByPush='" + ByPush.ToString() + "'" + "&" +
                (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy='" + CreatedBy + "'" + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn + "'" + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy='" + UpdatedBy + "'" + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn + "'" + "&") +
                "IsDeleted='" + IsDeleted.ToString() + "'" + "&" +
                "SysRowVersion='" + SysRowVersion.ToString() + "'" + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef='" + SysRef + "'" + "&") +
                A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            // Removes the same trailing text that ToStringUrlParameters appends, along with the
            // prefix and every &.
            return ToStringUrlParameters(false).Replace("_SelectSQL?", "").Replace(A.OTWB.B(16224), "").Replace("&","");
        }

        public virtual async Task<ICollection<NotifyAttachment>> NotifyAttachmentNotifyFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition before it is used, or the call throws. A
            // non-empty filter that does not already start with "and" (any case, after trimming)
            // gets "And " added. For EntryID 7 and the filter "IsDeleted=0", the result is
            // "_SelectSQL?NotifyFK=7And IsDeleted=0&".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "And " + sqlFilter;

            return await DTO.NotifyAttachment("_SelectSQL?NotifyFK=" + this.EntryID.ToString() + sqlFilter + "&");
        }

        public virtual async Task<ICollection<NotifyEmail>> NotifyEmailSenderFKs(string sqlFilter = "")
        {
            // Uses the same filter handling as NotifyAttachmentNotifyFKs, but matches child rows
            // on SenderFK against this record's EntryID. The push and sms methods below work the
            // same way.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "And " + sqlFilter;

            return await DTO.NotifyEmail("_SelectSQL?SenderFK=" + this.EntryID.ToString() + sqlFilter + "&");
        }

        public virtual async Task<ICollection<NotifyPush>> NotifyPushSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "And " + sqlFilter;

            return await DTO.NotifyPush("_SelectSQL?SenderFK=" + this.EntryID.ToString() + sqlFilter + "&");
        }

        public virtual async Task<ICollection<NotifySms>> NotifySmsSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "And " + sqlFilter;

            return await DTO.NotifySms("_SelectSQL?SenderFK=" + this.EntryID.ToString() + sqlFilter + "&");
        }

        [ForeignKey("Sender")]
        [InverseProperty("NotifySenders")]
        public virtual Customer CustomerSender
        {
            get
            {
                // The cache is filled only when the query returns a row, so a missing customer is
                // queried again on every read. The cached object is kept even if Sender changes
                // later.
                return Sender < 1 ? null : (_CustomerSender ?? (_CustomerSender = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Sender.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("FrequencyFK")]
        [InverseProperty("NotifyFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                // Follows the same lazy caching as CustomerSender. When FrequencyFK is null, this
                // returns null without running a query.
                return !FrequencyFK.HasValue ? null : (_FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FrequencyFK.ToString()).FirstOrDefault()));
            }
        }

        /// <summary>
        /// This value is static, so it is shared by every Notify instance in the process and used
        /// by ALL and all the Row methods.
        /// </summary>
        private static string _SysDataSP = A.OTWB.B(1458251);

        public static string SysDataSP
        {
            // Other code can replace the procedure name, but only this class can read it back.
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        // STORED PROCEDURE
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text is escaped with Uri.EscapeDataString so it can sit in the string as
            // one value. The page numbers use the invariant culture, so pageNo 2 and pageSize 25
            // always give "PageNo=2&PageSize=25".
            return "_SelectSP?_SP=" + (SysDataSP) + "&UserEntryID=" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "&SessionID=" + (Utils.GetSessionValue(Sessions.SessionID)) + "&Search=" + (System.Uri.EscapeDataString(Utils.valNull(search))) + "&PageNo=" + (pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "&PageSize=" + (pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // STORED PROCEDURE
        public static string RowFirst(int id, string search = "")
        {
            // Builds the same session and search prefix as ALL, but ends with the row id in the
            // invariant culture instead of paging values.
            return "_SelectSP?_SP=" + (SysDataSP) + "&UserEntryID=" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "&SessionID=" + (Utils.GetSessionValue(Sessions.SessionID)) + "&Search=" + (System.Uri.EscapeDataString(Utils.valNull(search))) + "&id=" + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // STORED PROCEDURE
        public static string RowLast(int id, string search = "")
        {
            // Gives the same string as RowFirst for the same id and search.
            return "_SelectSP?_SP=" + (SysDataSP) + "&UserEntryID=" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "&SessionID=" + (Utils.GetSessionValue(Sessions.SessionID)) + "&Search=" + (System.Uri.EscapeDataString(Utils.valNull(search))) + "&id=" + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // STORED PROCEDURE
        public static string RowPrevious(int id, string search = "")
        {
            // Gives the same string as RowFirst for the same id and search.
            return "_SelectSP?_SP=" + (SysDataSP) + "&UserEntryID=" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "&SessionID=" + (Utils.GetSessionValue(Sessions.SessionID)) + "&Search=" + (System.Uri.EscapeDataString(Utils.valNull(search))) + "&id=" + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // STORED PROCEDURE
        public static string RowNext(int id, string search = "")
        {
            // Gives the same string as RowFirst for the same id and search.
            return "_SelectSP?_SP=" + (SysDataSP) + "&UserEntryID=" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "&SessionID=" + (Utils.GetSessionValue(Sessions.SessionID)) + "&Search=" + (System.Uri.EscapeDataString(Utils.valNull(search))) + "&id=" + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
