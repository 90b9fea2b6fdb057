using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AffidavitAttachment.Mapped.cs
    [Table("tbAffidavitAttachment", Schema = "dbo")]
    #endif
    public partial class AffidavitAttachment
    {
        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        public int EntryID{ get; set; }
        public int AffidavitFK{ get; set; }
        public string Filename{ get; set; }
        public int? FileSize{ get; set; }
        public string MimeType{ get; set; }
        public string Notes{ get; set; }
        public int? AttachmentType{ get; set; }
        public int? CreatedBy{ get; set; }
        public DateTime? CreatedOn{ get; set; }
        public int? UpdatedBy{ get; set; }
        public DateTime? UpdatedOn{ get; set; }
        public bool IsDeleted{ get; set; }
        public long SysRowVersion{ get; set; }
        public string SysRef{ get; set; }
        #endif
        public string SysTitle{ get; set; }
        private Affidavit P;
        private AffidavitAttachmentType Q;
        
        private static string R = "[tbAffidavitAttachment]";

        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        public static string SysDataSP  {private get { return QuoteIdentifier(R); } set { R = value;} }
        #endif

        private static string QuoteIdentifier(string name)
        {
            if (name == null) return "";
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            return "[" + name.Replace("]", "]]") + "]";
        }

        // Model
        public string _ModelName
        {
            get
            {
                return "AffidavitAttachment";
            }
        }
        
        // Table
        public string _TableName
        {
            get
            {
                return "tbAffidavitAttachment";
            }
        }

        // SQL Select
        public string _SelectSQL
        {
            get
            {
                return "vAffidavitAttachment";
            }
        }
        
        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\'", "\\\'"); ;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (AffidavitFK < 1 ? "" : withParents ? "AffidavitFK=" + AffidavitAffidavitFK.ToStringUrlParameters(withParents)  + "}&" : "AffidavitFK=" + AffidavitFK.ToString() + "&")
                + (string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename=" + Filename + "&")
                + (FileSize == null ? "FileSize=null&" : "FileSize=" + FileSize.ToString() + "&")
                + (string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType=" + MimeType + "&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&")
                + (AttachmentType == null ? "" : withParents ? "AttachmentType=" + AffidavitAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)  + "}&" : "AttachmentType=" + AttachmentType.ToString() + "&")
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
                
                + "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        #region Property getters
        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        [ForeignKey("AffidavitFK")]
        [InverseProperty("AffidavitAttachmentAffidavitFKs")]
        public virtual Affidavit AffidavitAffidavitFK
        {
        	get
                {
	                return (AffidavitFK >= 1 ? (P ?? (P = ErpWeb.Services.Models.DTO.Affidavit_X("SELECT * FROM tbAffidavit WHERE EntryID=" + AffidavitFK.ToString()).FirstOrDefault())) : null);	
                }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("AffidavitAttachmentAttachmentTypes")]
        public virtual AffidavitAttachmentType AffidavitAttachmentTypeAttachmentType
        {
        	get
                {
	                return (AttachmentType != null ? (Q ?? (Q = ErpWeb.Services.Models.DTO.AffidavitAttachmentType_X("SELECT * FROM tbAffidavitAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault())) : null);	
                }
        }
        #endif
        #endregion
        #region SQL
        // Append all
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC ERP_Data..[App_generatedData_Row_All] " + SysDataSP + ","
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))+ ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        // Append first row
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC ERP_Data..[App_generatedData_Row_First] " + SysDataSP + ","
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))+ ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        // Append last row
        public static string RowLast(int id, string search = "")
        {
            return "EXEC ERP_Data..[App_generatedData_Row_Last] " + SysDataSP + ","
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))+ ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        // Append previous row
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC ERP_Data..[App_generatedData_Row_Previous] " + SysDataSP + ","
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))+ ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        // Append next row
        public static string RowNext(int id, string search = "")
        {
            return "EXEC ERP_Data..[App_generatedData_Row_Next] " + SysDataSP + ","
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))+ ","
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        #endregion
        
    }

}
