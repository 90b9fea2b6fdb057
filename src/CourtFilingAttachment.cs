namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System;
    using System.Data.SqlClient;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;

    [Table("tbCourtFilingAttachment", Schema = "dbo")]
    public partial class CourtFilingAttachment
    {
        #if REPEAT // built in CourtFilingAttachment.Mapped.cs
        private CourtFiling _CourtFilingCourtFilingFK;
        private CourtFilingAttachmentType _CourtFilingAttachmentTypeAttachmentType;
        public string _ModelName { get { return "CourtFilingAttachment"; }}
        public string _TableName { get { return "tbCourtFilingAttachment"; }}
        public string _SelectSQL { get{ return "SELECT * FROM [dbo].[viCourtFilingAttachment] WITH (NOLOCK) WHERE "; }
        }
        public override string ToString() 
        {
            return ToStringUrlParameters().Replace("&","&amp;").Replace("?","").Replace("=","");
        }
        #endif
        public string ToStringJson(bool withParents = true) 
        {
            return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("?","").Replace("=","")
                .Replace("~", "&#126;")
                .Replace("|", "&#124;")
                .Replace("\\",@"&#92;");
        }
        #if REPEAT // built in CourtFilingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "?" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID + "" ) +
            (CourtFilingFK < 1 ? "" : (withParents 
                ? "&CourtFilingCourtFilingFK=" + CourtFilingCourtFilingFK.ToStringUrlParameters(withParents) + "&" 
                : "&CourtFilingFK=" + CourtFilingFK + "" )) +
            (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "" ) +
            (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "" ) +
            (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "" ) +
            (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "" ) +
            (!AttachmentType.HasValue ? "" : (withParents 
                ? "&CourtFilingAttachmentTypeAttachmentType=" + CourtFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" 
                : "&AttachmentType=" + AttachmentType + "" )) +
            (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "" ) +
            (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "" ) +
            (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "" ) +
            (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "" ) +
            "&IsDeleted=" + IsDeleted +
            "&SysRowVersion=" + SysRowVersion + "" +
            (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" ) +
            "";
        }
        public string ToStringUrl() 
        {
            return ToStringUrlParameters().Replace("?","");
        }
        [InverseProperty("CourtFilingAttachmentCourtFilingFKs")]
        [ForeignKey("CourtFilingFK")]
        public virtual CourtFiling CourtFilingCourtFilingFK
        {
            get { return (CourtFilingFK >= 1 ? _CourtFilingCourtFilingFK 
                    ?? (_CourtFilingCourtFilingFK = DTO.CourtFiling_X(_SelectSQL + "EntryID=" + CourtFilingFK.ToString()).FirstOrDefault()) : null); }}
        [InverseProperty("CourtFilingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual CourtFilingAttachmentType CourtFilingAttachmentTypeAttachmentType
        {
            get { return (AttachmentType.HasValue ? _CourtFilingAttachmentTypeAttachmentType 
                    ?? (_CourtFilingAttachmentTypeAttachmentType 
                    = DTO.CourtFilingAttachmentType_X(_SelectSQL + "EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null); }}
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachment,@SearchString=" + Utils.valNull(search) + ",@ViewNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachment,@SearchString=" + Utils.valNull(search) + ",@RowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachment,@SearchString=" + Utils.valNull(search) + ",@GoNegaRow=-1,@GoToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachment,@SearchString=" + Utils.valNull(search) + ",@GoNegaRow=-1,@GoNegaRowFromID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@TableName=tbCourtFilingAttachment,@SearchString=" + Utils.valNull(search) + ",@GoPosRow=1,@GoToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
    }
}
