using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.Models;
using ErpWeb.Services.ViewModels;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbEmailTemplate", Schema = "dbo")]
    public partial class EmailTemplate {
        // Private properties ----------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _NoncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailCc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailBcc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsPlaintext;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EmailFolderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TemplateName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        // --- lazy loading parents properties
        private Noncorporate _NoncorporateNoncorporateFK;
        private EmailFolder _EmailFolderEmailFolderFK;
        // Stored procedure used for data selection
        private static string SysDataSP = "[webo].[ErpLibrary_vwEmailTemplate_Search]";

        // -----------------------------------------
        // Model name for model autogeneration
        public string _ModelName { get { return "EmailTemplate"; } }
        // Table name for model autogeneration
        public string _TableName { get { return "tbEmailTemplate"; } }
        // Default select statement
        public string _SelectSQL { get { return "SELECT * FROM vwEmailTemplate"; } }

        // String representations (json) --------------------
        public override string ToString() {
            return ToStringUrlParameters().Replace(@"""", @"\""").Replace("~", @"""").Replace("@", "");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace("~", @"""").Replace("&", @"\u0026")
                .Replace("ToStringJson(false)", "").Replace("ToStringJson()", "");
        }

        // Name=Value parameters ------------------
        public string ToStringUrlParameters(bool withParents = false) {
            return "{"  // replaced by "" (url parameters)
                               + (EntryID < 1 ? "" : "~EntryID~: " + EntryID + "@")  // pk
                       + (NoncorporateFK < 1 ? "" : withParents ? "~NoncorporateNoncorporateFK~: " + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "" : "~NoncorporateFK~: " + NoncorporateFK  + "@") // fk
                                + (String.IsNullOrEmpty(EmailID)  ? "" : "~EmailID~: ~" + EmailID + "~" + "@") // str
                            + (String.IsNullOrEmpty(EmailTo)  ? "" : "~EmailTo~: ~" + EmailTo + "~" + "@") // str
                          + (String.IsNullOrEmpty(EmailFrom)  ? "" : "~EmailFrom~: ~" + EmailFrom + "~" + "@") // str
                            + (String.IsNullOrEmpty(EmailCc)  ? "" : "~EmailCc~: ~" + EmailCc + "~" + "@") // str
                           + (String.IsNullOrEmpty(EmailBcc)  ? "" : "~EmailBcc~: ~" + EmailBcc + "~" + "@") // str
                           + (String.IsNullOrEmpty(Subject)  ? "" : "~Subject~: ~" + Subject + "~" + "@") // str
                              + (String.IsNullOrEmpty(Body)  ? "" : "~Body~: ~" + Body + "~" + "@") // str
                              + "~IsPlaintext~: " + IsPlaintext  + "@" // bool
                                + (!EmailFolderFK.HasValue ? "" : withParents ? "~EmailFolderEmailFolderFK~: " + EmailFolderEmailFolderFK.ToStringUrlParameters(withParents) + "" : "~EmailFolderFK~: " + EmailFolderFK  + "@") // fk
                          + (String.IsNullOrEmpty(TemplateName)  ? "" : "~TemplateName~: ~" + TemplateName + "~" + "@") // str
                           + (!CreatedBy.HasValue ? "" : "~CreatedBy~: " + CreatedBy + "@") // int
                         + (!CreatedOn.HasValue ? "" : "~CreatedOn~: ~" + CreatedOn + "~" + "@") // dat
                         + (!UpdatedBy.HasValue ? "" : "~UpdatedBy~: " + UpdatedBy + "@") // int
                         + (!UpdatedOn.HasValue ? "" : "~UpdatedOn~: ~" + UpdatedOn + "~" + "@") // dat
                              + "~IsDeleted~: " + IsDeleted  + "@" // bool
                              + "~SysRowVersion~: " + SysRowVersion + "@" // int
                               + (String.IsNullOrEmpty(SysRef)  ? "" : "~SysRef~: ~" + SysRef + "~" + "@") // str
                           + ""
                     + "}";
        }

        // Name=Value parameters (no related records) ------------------
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("@", "");
        }

        // Lazy loading "parents" -----------------
        [InverseProperty("EmailTemplateNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK { get { return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault()); } }
        [InverseProperty("EmailTemplateEmailFolderFKs")]
        [ForeignKey("EmailFolderFK")]
        public virtual EmailFolder EmailFolderEmailFolderFK { get { return !EmailFolderFK.HasValue ? null : _EmailFolderEmailFolderFK ?? (_EmailFolderEmailFolderFK = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE EntryID = " + EmailFolderFK).FirstOrDefault()); } }

        // Select data to input model -------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search)
                + ", @FirstRow=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @LastRow=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(Int32 id, string search = "") {
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(Int32 id, string search = "") {
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(Int32 id, string search = "") {
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(Int32 id, string search = "") {
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string Body { get { return _Body; } set { _Body = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string EmailBcc { get { return _EmailBcc; } set { _EmailBcc = value; } }
        public string EmailCc { get { return _EmailCc; } set { _EmailCc = value; } }
        public int? EmailFolderFK { get { return _EmailFolderFK; } set { _EmailFolderFK = value; } }
        public string EmailFrom { get { return _EmailFrom; } set { _EmailFrom = value; } }
        public string EmailID { get { return _EmailID; } set { _EmailID = value; } }
        public string EmailTo { get { return _EmailTo; } set { _EmailTo = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsPlaintext { get { return _IsPlaintext; } set { _IsPlaintext = value; } }
        public string Name { get; set; }
        public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
        public string Subject { get { return _Subject; } set { _Subject = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TemplateName { get { return _TemplateName; } set { _TemplateName = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
namespace ErpWeb.Services.Models {
    // Class used for API customized stored procedures
    public partial class EmailTemplate_Search {
        // Private properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _NoncorporateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailTo_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailFrom_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailCc_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailBcc_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> _IsPlaintext_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EmailFolderFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TemplateName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _NoncorporateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailTo_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailFrom_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailCc_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailBcc_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> _IsPlaintext_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EmailFolderFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TemplateName_2;
        // Stored procedure used for data selection
        #if REPEAT // built in EmailTemplate_Search.cs
        private string SysDataSP = "[webo].[ErpLibrary_vwEmailTemplate_Search]";
        #endif

        // Default constructor
        public EmailTemplate_Search() {
        }

        // stored proc - Search
        public string Search() { // customized input for stored procedure
            return "exec " + SysDataSP
                + " @Id=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                + (NoncorporateFK_1.HasValue ? ", @NoncorporateFK=" + Utils.valNull(NoncorporateFK_1.ToString(), true) + "" : "")
                + (NoncorporateFK_2.HasValue ? ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true) + "" : "")
                + (EmailID_1 == null ? "" : ", @EmailID=" + Utils.valNull(EmailID_1, false) + "")
                + (EmailTo_1 == null ? "" : ", @EmailTo=" + Utils.valNull(EmailTo_1, false) + "")
                + (EmailFrom_1 == null ? "" : ", @EmailFrom=" + Utils.valNull(EmailFrom_1, false) + "")
                + (EmailCc_1 == null ? "" : ", @EmailCc=" + Utils.valNull(EmailCc_1, false) + "")
                + (EmailBcc_1 == null ? "" : ", @EmailBcc=" + Utils.valNull(EmailBcc_1, false) + "")
                + (Subject_1 == null ? "" : ", @Subject=" + Utils.valNull(Subject_1, false) + "")
                + (IsPlaintext_1.HasValue ? ", @IsPlaintext=" + Utils.valNull(IsPlaintext_1.ToString(), true) + "" : "")
                + (EmailFolderFK_1.HasValue ? ", @EmailFolderFK=" + Utils.valNull(EmailFolderFK_1.ToString(), true) + "" : "")
                + (EmailFolderFK_2.HasValue ? ", @EmailFolderFK_2=" + Utils.valNull(EmailFolderFK_2.ToString(), true) + "" : "")
                + (TemplateName_1 == null ? "" : ", @TemplateName=" + Utils.valNull(TemplateName_1, false) + "")
                ;
        }
    }
}
