using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Security;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Intance of a Class ChatAttachment representing Database table tbChatAttachment
    /// can be used to directly referance table 
    /// &#97;&#110;&#100; table columns for Query,Report creation
    /// </summary>
    #if REPEAT // built in ChatAttachment.Mapped.cs
    [Table("tbChatAttachment", Schema = "dbo")]
    #endif
    public partial class ChatAttachment
    {
        #if REPEAT // built in ChatAttachment.Mapped.cs
        public string _ModelName { get { return "ChatAttachment"; } }
        public string _TableName { get { return "tbChatAttachment"; } }
        public string _SelectSQL { get { return "Select * from ChatAttachment "; } }
        #endif

        #if REPEAT // built in ChatAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int ChatFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        /// <summary>
        /// ToJSON String for ChatAttachment
        /// </summary>
        /// <returns>string JSON</returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{")
                                         .Replace("&", "}")
                                         .Replace(",}", "");
        }

        /// <summary>
                /// ToJSON String for ChatAttachment
                /// 
        /// </summary>
        /// <param name="withParents">Include Foreign Keys objects</param>
        /// <returns> JSON string </returns>
        public string ToStringJson(Boolean withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{")
                                                     .Replace("&", "}")
                                                     .Replace("\"true\"", "true")
                                                     .Replace("\"false\"", "false")
                                                     .Replace(",}", "}");
        }


        /// <summary>
        /// UrlParameter Query String for ChatAttachment
        /// </summary>
        /// <param name="withParents">Include Foreign Keys objects</param>
        /// <returns>"?" prefixed parameter query string</returns>
        public string ToStringUrlParameters(Boolean withParents=false)
        {
            return "?" + 
            ("EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString())+"&") +
            (this.ChatFK >= 1      ?  !withParents ?"ChatFK="+this.ChatFK.ToString()+"&": "ChatChatFK="+this.ChatChatFK.ToStringUrlParameters(withParents)+"&":"") +
            (String.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename+"&") +
            (!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize.ToString()+"&") +
            (String.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType+"&") +
            (String.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes+"&") +
            (!this.AttachmentType.HasValue ? "":  withParents ? "ChatAttachmentTypeAttachmentType="+this.ChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&":"AttachmentType=" + this.AttachmentType.ToString()+"&") +
            (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString()+"&") +
            (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString()+"&") +
            (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString()+"&") +
            (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString()+"&") +
            ("IsDeleted=" + this.IsDeleted.ToString()+"&") +
            ("SysRowVersion=" + this.SysRowVersion.ToString()+"&") +
            (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef+"&") +
            ("");
        }

        /// <summary>
                /// UrlParameter String for ChatAttachment
        /// </summary>
        /// <returns>return Url parameter string without Parent Foreign Keys objects</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","")
                                          .Replace("&","")
                                          .Replace(",","");
        }
        private Chat _ChatChatFK;
        /// <summary>
        /// Parent Chat referenced by ChatFK
        /// </summary>
        [ForeignKey("ChatFK")]
        [InverseProperty("ChatAttachmentChatFKs")]
        public virtual Chat ChatChatFK
        {
            get
            {
                if (ChatFK >= 1)
                {
                    if (_ChatChatFK == null)
                    {
                       _ChatChatFK = DTO.Chat_X("SELECT * FROM tbChat WHERE EntryID="+ChatFK.ToString()).FirstOrDefault();
                    }
                    return _ChatChatFK;
                }
                return null;
            }
        }
        private ChatAttachmentType _ChatAttachmentTypeAttachmentType;
        /// <summary>
        /// Parent ChatAttachmentType referenced by AttachmentType
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("ChatAttachmentAttachmentTypes")]
        public virtual ChatAttachmentType ChatAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    if (_ChatAttachmentTypeAttachmentType == null)
                    {
                       _ChatAttachmentTypeAttachmentType = DTO.ChatAttachmentType_X("SELECT * FROM tbChatAttachmentType WHERE EntryID="+AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _ChatAttachmentTypeAttachmentType;
                }
                return null;
            }
        }

        static string _SysDataSP = "sp_ChatAttachment_Search";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        private static string QuoteName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }
        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ($",@SearchAll = {Utils.valNull(search)}") +
                   ($",@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}") +
                   ($",@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}") 
                   ;
        }

        public static string RowFirst(int id,string search="")
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ($",@SearchAll = {Utils.valNull(search)}") +
                   ($",@FirstRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}") 
                   ;
        }

        public static string RowLast(int id,string search="")
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ($",@SearchAll = {Utils.valNull(search)}") +
                   ($",@LastRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}") 
                   ;
        }

        public static string RowPrevious(int id,string search="")
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ($",@SearchAll = {Utils.valNull(search)}") +
                   ($",@RowPreviousFrom = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}") 
                   ;
        }

        public static string RowNext(int id,string search="")
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ($",@SearchAll = {Utils.valNull(search)}") +
                   ($",@RowNextFrom = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}") 
                   ;
        }

    }
}
