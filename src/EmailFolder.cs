/*
 * Maps a row of dbo.tbEmailFolder. Folders form a tree through the nullable ParentFK, and each
 * folder links to a Noncorporate record through NoncorporateFK. ToStringUrlParameters serializes
 * the row and, when withParents is true, nests the serialized parent folder and Noncorporate
 * record, which the cached parent properties load on first use; ToString, ToStringJson and
 * ToStringUrl rewrite that output. Child methods query subfolders, received and sent emails and
 * templates that point at this EntryID. ALL and the Row* methods return EXEC strings for the
 * shared static SysDataSP, using @-named parameters and a quoted session ID.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    [Table("tbEmailFolder", Schema = "dbo")]
    public partial class EmailFolder
    {

#region Static Properties

        public string _ModelName
        {
            get
            {
                return "EmailFolder";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbEmailFolder";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbEmailFolder";
            }
        }

#endregion


#region Overrides



        /// <summary>
        /// Only the EmailFolder? prefix is removed, so the EmailFolder marker appended at the end
        /// of the parameter string stays in the result.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("EmailFolder?", "").Replace("=", "=\"")
            .Replace("&", "\" ");
        }

        /// <summary>
        /// withParents defaults to true here, so nested parent and Noncorporate blocks appear in
        /// the output before each = becomes : and {, is collapsed to {.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return  ToStringUrlParameters(withParents).Replace("EmailFolder?", "").Replace("=", "=\"")
            .Replace("10\"","10\"}")
            .Replace("=", ":").Replace("{,","{");
        }

        /// <summary>
        /// Field order is fixed and shared by all three string forms; unlike EntryID, an empty
        /// FolderName or SysRef is written as the literal null rather than left out.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string parameters = "";
            parameters += "EmailFolder?";

            parameters +=  EntryID  < 1 ? "": "EntryID=" + EntryID + "&";

            parameters += string.IsNullOrEmpty(FolderName) ? "FolderName=null&" : "FolderName=" + FolderName + "&";

            // With no ParentFK nothing is written. Otherwise withParents chooses between a plain
            // ParentFK=n& pair and a nested block from the parent's own
            // ToStringUrlParameters(true), which repeats up the chain to a folder without
            // ParentFK, so a folder three levels deep nests two blocks. If the parent row is not
            // found, the property is null and the nested call throws NullReferenceException.
            parameters += !ParentFK.HasValue ? "" : withParents ? "EmailFolderParentFK: {" + EmailFolderParentFK.ToStringUrlParameters(withParents) + "}," : "ParentFK=" + ParentFK + "&";

            // NoncorporateFK is a plain int, so 0 or any value below 1 counts as no link and is
            // skipped; the nested form serializes the loaded Noncorporate record.
            parameters += NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK: {" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "}," : "NoncorporateFK=" + NoncorporateFK + "&";

            parameters +=  CreatedBy == null ? "": "CreatedBy=" + CreatedBy + "&";

            parameters +=  CreatedOn == null ? "": "CreatedOn=" + CreatedOn + "&";

            parameters +=  UpdatedBy == null ? "": "UpdatedBy=" + UpdatedBy + "&";

            parameters +=  UpdatedOn == null ? "": "UpdatedOn=" + UpdatedOn + "&";

            parameters += "IsDeleted=" + IsDeleted + "&";

            parameters += "SysRowVersion=" + SysRowVersion + "&";

            parameters += string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&";

            // Appended after the SysRef pair as a final marker; ToStringUrl removes it again with
            // its second Replace.
            parameters += "EmailFolder";

            return parameters;
        }

        /// <summary>
        /// this is used to generate the existing url for the item
        /// </summary>
        public string ToStringUrl()
        {
            // The second Replace drops the trailing EmailFolder marker, and also that text inside
            // a folder name, before every & is removed, so FolderName=Inbox&IsDeleted=False&
            // becomes FolderName=InboxIsDeleted=False.
            return ToStringUrlParameters().Replace("EmailFolder?", "")
                                                     .Replace("EmailFolder","")
                                                     .Replace("&", "");
        }


#endregion

#region Parents

#region ParentFK

            /// <summary>
            /// Keeps the parent folder after the first lookup so later reads run no query. It is
            /// never cleared, so changing ParentFK afterwards still returns the folder first
            /// loaded; a lookup that finds nothing stays null and is retried on every read.
            /// </summary>
            private EmailFolder EmailFolderParentFK_access;

            [ForeignKey(nameof(ParentFK))]
            [InverseProperty("EmailFolderParentFKs")]
            public virtual EmailFolder EmailFolderParentFK
            {
                get
                {
                    if (ParentFK!=null)
                    {
                     return EmailFolderParentFK_access ?? (EmailFolderParentFK_access = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE EntryID=" + ParentFK).FirstOrDefault());
                    }
                    return null;
                }
            }

#endregion


#region NoncorporateFK

            /// <summary>
            /// Same caching as the parent folder: the first Noncorporate found is reused, and a
            /// NoncorporateFK below 1 returns null without a query.
            /// </summary>
            private Noncorporate NoncorporateNoncorporateFK_access;

            [ForeignKey(nameof(NoncorporateFK))]
            [InverseProperty("EmailFolderNoncorporateFKs")]
            public virtual Noncorporate NoncorporateNoncorporateFK
            {
                get
                {
                    if (NoncorporateFK >= 1)
                    {
                     return NoncorporateNoncorporateFK_access ?? (NoncorporateNoncorporateFK_access = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault());
                    }
                    return null;
                }
            }

#endregion


#endregion

#region Children

        /// <summary>
        /// sqlFilter follows this EntryID directly, so it needs a leading space, as in " AND
        /// IsDeleted=0". The three methods below apply the same pattern to the EmailFolderFK of
        /// received emails, sent emails and templates. None awaits, so each query runs before its
        /// task is returned.
        /// </summary>
        public virtual async Task<ICollection<EmailFolder>> EmailFolderParentFKs(string sqlFilter = "")
        {
           return DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE ParentFK=" + this.EntryID + sqlFilter);
        }

        public virtual async Task<ICollection<EmailReceived>> EmailReceivedEmailFolderFKs(string sqlFilter = "")
        {
           return DTO.EmailReceived_X("SELECT * FROM tbEmailReceived WHERE EmailFolderFK=" + this.EntryID + sqlFilter);
        }

        public virtual async Task<ICollection<EmailSent>> EmailSentEmailFolderFKs(string sqlFilter = "")
        {
           return DTO.EmailSent_X("SELECT * FROM tbEmailSent WHERE EmailFolderFK=" + this.EntryID + sqlFilter);
        }

        public virtual async Task<ICollection<EmailTemplate>> EmailTemplateEmailFolderFKs(string sqlFilter = "")
        {
           return DTO.EmailTemplate_X("SELECT * FROM tbEmailTemplate WHERE EmailFolderFK=" + this.EntryID + sqlFilter);
        }



#endregion


#region SysDataSP

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns an EXEC string, not a result, for SysDataSP in ALL mode; the session ID is
            // wrapped by Utils.SingleQuotesExceptNull, while the user ID is inserted as returned,
            // and paging numbers use the invariant culture with 1 and 25 as defaults.
            return " EXEC " + SysDataSP + " 'ALL', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @tableName=EmailFolder, @SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowLast, RowPrevious and RowNext below differ from this only in the mode string;
            // each passes id as @EntryID next to the search text.
            return " EXEC " + SysDataSP + " 'RowFirst', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@tableName=EmailFolder, @SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowLast', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@tableName=EmailFolder, @SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowPrevious', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@tableName=EmailFolder, @SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowNext', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@tableName=EmailFolder, @SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

#endregion

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string FolderName { get; set; }
        public bool IsDeleted { get; set; }
        public int NoncorporateFK { get; set; }
        public int? ParentFK { get; set; }
        /// <summary>
        /// Shared by all instances and the static EXEC builders; it must be assigned before they
        /// are called, since a null name leaves the EXEC with no procedure.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// CreatedAt and UpdatedAt are never written by ToStringUrlParameters, so they appear in
        /// none of the string forms.
        /// </summary>
        public string CreatedAt { get; set; }
        public string UpdatedAt { get; set; }
    }
}
