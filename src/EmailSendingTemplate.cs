using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbEmailSendingTemplate", Schema="dbo")]
    public class EmailSendingTemplate 
    {

        public int EntryID { get; set; }
        
        public string TemplateName { get; set; }
        
        public string EmailFrom { get; set; }
        
        public string EmailHtml { get; set; }
        
        public int? CreatedBy { get; set; }
        
        public DateTime? CreatedOn { get; set; }
        
        public int? UpdatedBy { get; set; }
        
        public DateTime? UpdatedOn { get; set; }
        
        public bool IsDeleted { get; set; }
        
        public long SysRowVersion { get; set; }

        public EmailSendingTemplate()
        {
        }
        
        private static string _SysDataSP = "EmailSendingTemplate_SETA";
                
        public string _ModelName
        { 
            get { return "EmailSendingTemplate"; } 
        }

        public string _TableName
        { 
            get { return "tbEmailSendingTemplate"; } 
        }        
         
        public string _SelectSQL 
        { 
            get
            { 
                return "select " + 
                    " [EntryID]" +
                    ", [TemplateName]" +
                    ", [EmailFrom]" +
                    ", [EmailHtml]" +
                    ", [CreatedBy]" +
                    ", [CreatedOn]" +
                    ", [UpdatedBy]" +
                    ", [UpdatedOn]" +
                    ", [IsDeleted]" +
                    ", [SysRowVersion]" +
                    " from [dbo].[tbEmailSendingTemplate]" +
                    " where [IsDeleted] = 0";

            } 
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                    .Replace(",", ",<br />")
                    .Replace("{", "")
                    .Replace("}", "");
        }         
        
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace(",", ",<br />")
                    .Replace("{", "")
                    .Replace("\"", "\\\"")
                    .Replace("'", "\"")
                    .Replace("\r\n", "\\n");
         }    
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + 
              (EntryID < 1 ? "" : (",EntryID:" + EntryID.ToString()))                                            +
              (string.IsNullOrEmpty(TemplateName) ? "" :("',TemplateName:'" + TemplateName))                     +
              (string.IsNullOrEmpty(EmailFrom) ? "" :("',EmailFrom:'" + EmailFrom))                              +
              (string.IsNullOrEmpty(EmailHtml) ? "" :("',EmailHtml:'" + EmailHtml))                              +
              (CreatedBy == null ? "" : (",CreatedBy:" + CreatedBy.ToString()))                                  +
              (CreatedOn == null ? "" : (",CreatedOn:'" + CreatedOn.ToString()))                                 +
              (UpdatedBy == null ? "" : (",UpdatedBy:" + UpdatedBy.ToString()))                                  +
              (UpdatedOn == null ? "" : (",UpdatedOn:'" + UpdatedOn.ToString()))                                 +
              ",IsDeleted:" + IsDeleted.ToString()                                                               +
              ",SysRowVersion:" + SysRowVersion.ToString()             +
              "}";
        }


        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("{", "")
                    .Replace("'", "")
                    .Replace("}", "");
        }
        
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

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'ALL', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", SysPageNo=N" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", SysPageSize=N" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'FIRST', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'LAST', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'PREVIOUS', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'NEXT', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
        
    [Bind(Exclude = "SysDataSP")]
    public class EmailSendingTemplate_Search
    {
        
        public int? EntryID_1 { get; set; }
        
        public string TemplateName_1 { get; set; }
        
        public string EmailFrom_1 { get; set; }
        
        public string EmailHtml_1 { get; set; }
        
        public int? EntryID_2 { get; set; }
        
        public string TemplateName_2 { get; set; }
        
        public string EmailFrom_2 { get; set; }
        
        public string EmailHtml_2 { get; set; }

        private string _SysDataSP = "EmailSendingTemplate_SETA";

        public EmailSendingTemplate_Search()
        {
        }

        public string SysDataSP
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

        public string Search()
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'SEARCH', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SysSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))  + (TemplateName_1 == null ? "" : ", @TemplateName_1=" + Utils.valNull(TemplateName_1)) + (EmailFrom_1 == null ? "" : ", @EmailFrom_1=" + Utils.valNull(EmailFrom_1));
        }
    }
     
    [System.ComponentModel.DataAnnotations.Schema.Table("tbEmploymentApplicationAttachment", Schema="dbo")]
    public partial class EmploymentApplicationAttachment 
    {

        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int EntryID { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int EmploymentApplicationFK { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public string Filename { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int? FileSize { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public string MimeType { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public string Notes { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int? AttachmentType { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int? CreatedBy { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public DateTime? CreatedOn { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public int? UpdatedBy { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public DateTime? UpdatedOn { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public bool IsDeleted { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public long SysRowVersion { get; set; }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        public string SysRef { get; set; }
        #endif
        
        public string RowColor { get; set; }
        
        private EmploymentApplication _EmploymentApplicationEmploymentApplicationFK;
        
        private EmploymentApplicationAttachmentType _EmploymentApplicationAttachmentTypeAttachmentType;

        public EmploymentApplicationAttachment()
        {
        }
        
        private static string _SysDataSP = "EmploymentApplicationAttachment_SETA";
                
        public string _ModelName
        { 
            get { return "EmploymentApplicationAttachment"; } 
        }

        public string _TableName
        { 
            get { return "tbEmploymentApplicationAttachment"; } 
        }        
         
        public string _SelectSQL 
        { 
            get
            { 
                return "select " + 
                    " [EntryID]" +
                    ", [EmploymentApplicationFK]" +
                    ", [Filename]" +
                    ", [FileSize]" +
                    ", [MimeType]" +
                    ", [Notes]" +
                    ", [AttachmentType]" +
                    ", [CreatedBy]" +
                    ", [CreatedOn]" +
                    ", [UpdatedBy]" +
                    ", [UpdatedOn]" +
                    ", [IsDeleted]" +
                    ", [SysRowVersion]" +
                    ", [SysRef]" +                    
                    " from [dbo].[tbEmploymentApplicationAttachment]" +
                    " where [IsDeleted] = 0";

            } 
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                    .Replace(",", ",<br />")
                    .Replace("{", "")
                    .Replace("}", "");
        }         
        
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace(",", ",<br />")
                    .Replace("{", "")
                    .Replace("\"", "\\\"")
                    .Replace("'", "\"")
                    .Replace("\r\n", "\\n");
         }    
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + 
              (EntryID < 1 ? "" : (",EntryID:" + EntryID.ToString()))                                            +
              (EmploymentApplicationFK < 1 ? "" : (withParents ? "',EmploymentApplicationFK:{" + EmploymentApplicationEmploymentApplicationFK.ToStringUrlParameters(withParents) + "}" : "',EmploymentApplicationFK:" + EmploymentApplicationFK.ToString()))              +
              (string.IsNullOrEmpty(Filename) ? "" :("',Filename:'" + Filename))                                 +
              (FileSize == null ? "" : (",FileSize:" + FileSize.ToString()))                                     +
              (string.IsNullOrEmpty(MimeType) ? "" :("',MimeType:'" + MimeType))                                 +
              (string.IsNullOrEmpty(Notes) ? "" :("',Notes:'" + Notes))                                          +
              (AttachmentType == null ? "" : (withParents ? "',AttachmentType:{" + EmploymentApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : "',AttachmentType:" + AttachmentType.ToString()))                +
              (CreatedBy == null ? "" : (",CreatedBy:" + CreatedBy.ToString()))                                  +
              (CreatedOn == null ? "" : (",CreatedOn:'" + CreatedOn.ToString()))                                 +
              (UpdatedBy == null ? "" : (",UpdatedBy:" + UpdatedBy.ToString()))                                  +
              (UpdatedOn == null ? "" : (",UpdatedOn:'" + UpdatedOn.ToString()))                                 +
              ",IsDeleted:" + IsDeleted.ToString()                                                               +
              ",SysRowVersion:" + SysRowVersion.ToString()                                          +
              (string.IsNullOrEmpty(SysRef) ? "" : (",SysRef:'" + SysRef))                                    +
              "}";
        }


        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("{", "")
                    .Replace("'", "")
                    .Replace("}", "");
        }
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmploymentApplicationAttachmentEmploymentApplicationFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmploymentApplicationFK")]
        public virtual EmploymentApplication EmploymentApplicationEmploymentApplicationFK 
        { 
            get 
            {
                return EmploymentApplicationFK < 1 ? null : (_EmploymentApplicationEmploymentApplicationFK ?? (_EmploymentApplicationEmploymentApplicationFK = DTO.EmploymentApplication_X("exec sp_EmploymentApplication_GetRow + @EntryID=" + EmploymentApplicationFK.ToString()).FirstOrDefault()));
            } 
        }
        #endif
        
        #if REPEAT // built in EmploymentApplicationAttachment.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmploymentApplicationAttachmentAttachmentTypes")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
        public virtual EmploymentApplicationAttachmentType EmploymentApplicationAttachmentTypeAttachmentType 
        { 
            get 
            {
                return AttachmentType == null ? null : (_EmploymentApplicationAttachmentTypeAttachmentType ?? (_EmploymentApplicationAttachmentTypeAttachmentType = DTO.EmploymentApplicationAttachmentType_X("exec sp_EmploymentApplicationAttachmentType_GetRow + @EntryID=" + AttachmentType.ToString()).FirstOrDefault()));
            } 
        }
        #endif
        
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

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'ALL', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", SysPageNo=N" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", SysPageSize=N" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'FIRST', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'LAST', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'PREVIOUS', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "shared EXEC " + SysDataSP + " @SysAction=N'NEXT', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @SysSearch=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
   
}
