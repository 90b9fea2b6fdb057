using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// Email SENT
    #if REPEAT // built in EmailSent.cs
    [Table("tbEmailSent", Schema = "dbo")]
    #endif
    public partial class EmailSent
    {
        #region Properties

// PK,AI
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

// Extended Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _NoncorporateFK;


// Unique Identifier for the message
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailID;


// RFC2822 To
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailTo;


// RFC2822 From
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailFrom;


// RFC2822 Cc
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailCc;


// RFC2822 Bcc
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailBcc;


// When the message was sent
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _SentOn;


// Outgoing message subject
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject;


// Plain text body of the message
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body;


// Boolean flag for the IsPlainText conversion
// CONSTRAINT DF_tbEmailSent_IsPlainText
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsPlaintext;


// Extended Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailFolderFK;



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;


// CONSTRAINT DF_tbEmailSent_CreatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;


// CONSTRAINT DF_tbEmailSent_IsDeleted
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;


// CONSTRAINT DF_tbEmailSent_SysRowVersion
// SQL-Server timestamp
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

#endregion Properties

        #region Model
#if REPEAT // built in EmailSent.cs
public string _ModelName => "EmailSent";
#endif
        #endregion Model

        #region db Specific Schema
#if REPEAT // built in EmailSent.cs
private static string _SysDataSP = "EmailSent_DataSP";
public string _TableName => "tbEmailSent";
public string _SelectSQL => "SELECT * from " +_TableName;
#endif
        #endregion db Specific Schema

        #region Extension Methods
//JSON encoding

public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("<<<", "{").Replace(">>>", "}").Replace("&", "");
        }

public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<<<", "{").Replace(">>>", "}").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\n","");
        }

public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
                    (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
 +
                    (NoncorporateFK < 1 ? "" : (withParents ? "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&"))
 +
                    (string.IsNullOrEmpty(EmailID) ? "" : "EmailID=" + EmailID + "&")
 +
                    (string.IsNullOrEmpty(EmailTo) ? "" : "EmailTo=" + EmailTo + "&")
 +
                    (string.IsNullOrEmpty(EmailFrom) ? "" : "EmailFrom=" + EmailFrom + "&")
 +
                    (string.IsNullOrEmpty(EmailCc) ? "" : "EmailCc=" + EmailCc + "&")
 +
                    (string.IsNullOrEmpty(EmailBcc) ? "" : "EmailBcc=" + EmailBcc + "&")
 +
                    (!SentOn.HasValue ? "" : "SentOn=" + SentOn.ToString() + "&")
 +
                    (string.IsNullOrEmpty(Subject) ? "" : "Subject=" + Subject + "&")
 +
                    (string.IsNullOrEmpty(Body) ? "" : "Body=" + Body + "&")
 +
                    ("&IsPlaintext=" + IsPlaintext.ToString() + "&")
 +
                    (!EmailFolderFK.HasValue ? "" : (withParents ? "&EmailFolderFK=" + EmailFolderEmailFolderFK.ToStringUrlParameters(withParents) + "&" : "EmailFolderFK=" + EmailFolderFK.ToString() + "&"))
 +
                    (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
 +
                    (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
 +
                    (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
 +
                    (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
 +
                    ("&IsDeleted=" + IsDeleted.ToString() + "&")
 +
                    ("&SysRowVersion=" + SysRowVersion.ToString() + "&")
 +
                    (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
 +
                    "";
        }

public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("&", "");
        }


        //One to many lists

        /// <summary>
        /// EmailSentAttachment, Mail file attachment (SENT)
        /// </summary>

        #if REPEAT // built in EmailSent.cs
        public virtual async Task<ICollection<EmailSentAttachment>> EmailSentAttachmentEmailSentFKs(string sqlFilter = "")
        {
            return (await DTO.EmailSentAttachment_X($@"SELECT * FROM tbEmailSentAttachment WHERE EmailSentFK={EntryID} {sqlFilter}"));
        }
        #endif

        #region Foreign Keys


        /// <summary>
        ///  Noncorporate (Upline)
        /// </summary>
        #if REPEAT // built in EmailSent.cs
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("EmailSentNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK {
            get {
                return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault());
            }
        }
        private Noncorporate _NoncorporateNoncorporateFK;
        #endif

        /// <summary>
        ///  EmailFolder (MailBox)
        /// </summary>
        #if REPEAT // built in EmailSent.cs
        [ForeignKey("EmailFolderFK")]
        [InverseProperty("EmailSentEmailFolderFKs")]
        public virtual EmailFolder EmailFolderEmailFolderFK {
            get {
                return !EmailFolderFK.HasValue ? null : _EmailFolderEmailFolderFK ?? (_EmailFolderEmailFolderFK = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE EntryID=" + EmailFolderFK.ToString()).FirstOrDefault());
            }
        }
        private EmailFolder _EmailFolderEmailFolderFK;
        #endif
    #endregion

        #region Pagination
/// <summary>
/// Fetches Rows with sp_DataSP
/// </summary>
/// <param name="search">=Condition for [WHERE Condition]</param>
/// <param name="pageNo">First page = 1</param>
/// <param name="pageSize">Max Rows for each page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@SelectedRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@SelectedRow=-" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@SelectedRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@SelectedRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
    #endregion
        #endregion Extension Methods
    }

    /// <summary>
    /// EmailSent: Search Arguments
    /// </summary>
    public partial class EmailSent_Search
    {
        #region Proerties
public EmailSent_Search()
        {
        }

// PK,AI

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_1;

// Unique Identifier for the message

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailID_1;

// RFC2822 To

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailTo_1;

// RFC2822 From

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailFrom_1;

// RFC2822 Cc

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailCc_1;

// RFC2822 Bcc

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailBcc_1;

// When the message was sent

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _SentOn_1;

// Outgoing message subject

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject_1;

// Plain text body of the message

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_1;

// Boolean flag for the IsPlainText conversion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsPlaintext_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailFolderFK_1;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_2;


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
        private DateTime? _SentOn_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Subject_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsPlaintext_2;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmailFolderFK_2;

#endregion Properties


#region Extension Methods
private string _SysDataSP = "EmailSent_DataSP";

public string Search()
        {
            return " ERP.sp_DataSP '" + SysDataSP + "'"
                    + @",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
 + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
 + (!NoncorporateFK_1.HasValue ? "" : ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
 + (!NoncorporateFK_2.HasValue ? "" : ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
 + (EmailID_1 == null ? "" : ",@EmailID_1=" + Utils.valNull(EmailID_1, false))
 + (EmailTo_1 == null ? "" : ",@EmailTo_1=" + Utils.valNull(EmailTo_1, false))
 + (EmailFrom_1 == null ? "" : ",@EmailFrom_1=" + Utils.valNull(EmailFrom_1, false))
 + (EmailCc_1 == null ? "" : ",@EmailCc_1=" + Utils.valNull(EmailCc_1, false))
 + (EmailBcc_1 == null ? "" : ",@EmailBcc_1=" + Utils.valNull(EmailBcc_1, false))
 + (!SentOn_1.HasValue ? "" : ",@SentOn_1=" + Utils.valNull(Utils.ToDateString(SentOn_1)))
 + (!SentOn_2.HasValue ? "" : ",@SentOn_2=" + Utils.valNull(Utils.ToDateString(SentOn_2)))
 + (Subject_1 == null ? "" : ",@Subject_1=" + Utils.valNull(Subject_1, false))
 + (!IsPlaintext_1.HasValue ? "" : ",@IsPlaintext_1=" + Utils.valNull(IsPlaintext_1.ToString(), true))
 + (!EmailFolderFK_1.HasValue ? "" : ",@EmailFolderFK_1=" + Utils.valNull(EmailFolderFK_1.ToString(), true))
 + (!EmailFolderFK_2.HasValue ? "" : ",@EmailFolderFK_2=" + Utils.valNull(EmailFolderFK_2.ToString(), true));
        }
#endregion Extension Methods
    }
}
