using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

using System.Net.Http;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ConfidentialReportAttachment.cs
    [Table("tbConfidentialReportAttachment", Schema = "dbo")]
    #endif
    public partial class ConfidentialReportAttachment
    {

        static string sqlColumns = "";

        #if REPEAT // built in ConfidentialReportAttachment.cs
        public string _ModelName { get { return "ConfidentialReportAttachment"; } }
        public string _TableName { get { return "tbConfidentialReportAttachment"; } }
        public string _SelectSQL { get { return "select EntryID,ConfidentialReportFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef from tbConfidentialReportAttachment"; } }
        #endif


        #if REPEAT // built in ConfidentialReportAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "~").Replace("?", "").Replace("=", "");
        }
        #endif

        #if REPEAT // built in ConfidentialReportAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "~").Replace("?", "").Replace("=", "':'").Replace("~", "','");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            $"?EntryID={ (EntryID < 1 ? "null" : EntryID.ToString()) }" +
            (ConfidentialReportFK < 1 ? "" : withParents ? $"&ConfidentialReportConfidentialReportFK={ConfidentialReportConfidentialReportFK.ToStringUrlParameters(withParents)}" : $"&ConfidentialReportFK={ConfidentialReportFK.ToString()}") +
            $"&Filename={ (string.IsNullOrEmpty(Filename) ? "null" : Filename) }" +
            $"&FileSize={ (!(FileSize.HasValue) ? "null" : FileSize.ToString()) }" +
            $"&MimeType={ (string.IsNullOrEmpty(MimeType) ? "null" : MimeType) }" +
            $"&Notes={ (string.IsNullOrEmpty(Notes) ? "null" : Notes) }" +
            (AttachmentType == null ? "" : withParents ? $"&ConfidentialReportAttachmentTypeAttachmentType={ConfidentialReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}" : $"&AttachmentType={AttachmentType.ToString()}") +
            $"&CreatedBy={ (!(CreatedBy.HasValue) ? "null" : CreatedBy.ToString()) }" +
            $"&CreatedOn={ (!(CreatedOn.HasValue) ? "null" : CreatedOn.ToString()) }" +
            $"&UpdatedBy={ (!(UpdatedBy.HasValue) ? "null" : UpdatedBy.ToString()) }" +
            $"&UpdatedOn={ (!(UpdatedOn.HasValue) ? "null" : UpdatedOn.ToString()) }" +
            $"&IsDeleted={ IsDeleted.ToString() }" +
            $"&SysRowVersion={ SysRowVersion.ToString() }" +
            $"&SysRef={ (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) }"
        ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("null", "");
        }
        #endif

        #if REPEAT // built in ConfidentialReportAttachment.cs
        [ForeignKey("ConfidentialReportFK"), InverseProperty("ConfidentialReportAttachmentConfidentialReportFKs")]
        public virtual ConfidentialReport ConfidentialReportConfidentialReportFK
        {//: Load the parent
            get
            {
                return ConfidentialReportFK < 1 ? null : _ConfidentialReportConfidentialReportFK ?? (_ConfidentialReportConfidentialReportFK = DTO.ConfidentialReport_X("SELECT * FROM tbConfidentialReport WHERE EntryID=" + ConfidentialReportFK.ToString()).FirstOrDefault());
            }
        }
        ConfidentialReport _ConfidentialReportConfidentialReportFK;
        #endif

        #if REPEAT // built in ConfidentialReportAttachment.cs
        [ForeignKey("AttachmentType"), InverseProperty("ConfidentialReportAttachmentAttachmentTypes")]
        public virtual ConfidentialReportAttachmentType ConfidentialReportAttachmentTypeAttachmentType
        {//: Load the parent
            get
            {
                return AttachmentType == null ? null : _ConfidentialReportAttachmentTypeAttachmentType ?? (_ConfidentialReportAttachmentTypeAttachmentType = DTO.ConfidentialReportAttachmentType_X("SELECT * FROM tbConfidentialReportAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        ConfidentialReportAttachmentType _ConfidentialReportAttachmentTypeAttachmentType;
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }


    // *** SearchObject *** //
    public partial class ConfidentialReportAttachment_Search
    {
        #if REPEAT // built in ConfidentialReportAttachment.cs
        public Int32? EntryID_1 { get; set; }
        public Int32? ConfidentialReportFK_1 { get; set; }
        public String Filename_1 { get; set; }
        public Int32? FileSize_1 { get; set; }
        public String MimeType_1 { get; set; }
        public String Notes_1 { get; set; }
        public Int32? AttachmentType_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public Int32? ConfidentialReportFK_2 { get; set; }
        public String Filename_2 { get; set; }
        public Int32? FileSize_2 { get; set; }
        public String MimeType_2 { get; set; }
        public String Notes_2 { get; set; }
        public Int32? AttachmentType_2 { get; set; }
        #endif



        string sqlColumns = "";

        public ConfidentialReportAttachment_Search()
        {
        }

        //Very similar to ALL(), RowFirst()...: 
        #if REPEAT // built in ConfidentialReportAttachment.cs
        public string Search()
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 == null ? "" : ", [EntryID_1]=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", [EntryID_2]=" + Utils.valNull(EntryID_2.ToString(), true))
                + (ConfidentialReportFK_1 == null ? "" : ", [ConfidentialReportFK_1]=" + Utils.valNull(ConfidentialReportFK_1.ToString(), true))
                + (ConfidentialReportFK_2 == null ? "" : ", [ConfidentialReportFK_2]=" + Utils.valNull(ConfidentialReportFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", [Filename_1]=" + Utils.valNull(Filename_1))
                + (FileSize_1 == null ? "" : ", [FileSize_1]=" + Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", [FileSize_2]=" + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", [MimeType_1]=" + Utils.valNull(MimeType_1))
                + (Notes_1 == null ? "" : ", [Notes_1]=" + Utils.valNull(Notes_1))
                + (AttachmentType_1 == null ? "" : ", [AttachmentType_1]=" + Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", [AttachmentType_2]=" + Utils.valNull(AttachmentType_2.ToString(), true))
                ;
        }
        #endif

    }



}
