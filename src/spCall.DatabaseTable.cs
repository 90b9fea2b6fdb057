using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class VehicleAttachment_Search
    {
        #if REPEAT // built in VehicleAttachment_Search.cs
        public string Search()
        {
            return string.Concat(""
                + "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)), (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)), (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)), (!VehicleFK_1.HasValue ? "" : ", @VehicleFK_1 = " + MyCode.Utils.valNull(VehicleFK_1.ToString(), true)), (!VehicleFK_2.HasValue ? "" : ", @VehicleFK_2 = " + MyCode.Utils.valNull(VehicleFK_2.ToString(), true)), (Filename_1 == null ? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1, false)), (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)), (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)), (MimeType_1 == null ? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false)), (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false)), (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)), (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)), "")
;
        }
        #endif
    }


    [Table("tbVehicleAttachmentType", Schema = "dbo")]
    public partial class VehicleAttachmentType
    {
        public string _ModelName
        {
            get { return "VehicleAttachmentType"; }
        }
        public string _TableName
        {
            get { return "tbVehicleAttachmentType"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM vwVehicleAttachmentType"; }
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("+ Environment.NewLine + \"", "")
                .Replace("\" + Environment.NewLine", "\"")
                .Replace(" + \"\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("+ Environment.NewLine + \"", "")
                .Replace("\" + Environment.NewLine", "\"")
                .Replace(" + utility.JsonMiddleText + ", "")
                .Replace(" + utility.JsonStartText + ", "utility.JsonStartText")
                .Replace("utility.JsonEndText + \"", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (string.IsNullOrEmpty(VehicleAttachmentTypeName) ? "" : "&VehicleAttachmentTypeName=" + VehicleAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired.ToString() + ""
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + ""
            ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @Last_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @Previous_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @Next_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public string VehicleAttachmentTypeName { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleAttachmentType_Search
    {
        public string Search()
        {
            return string.Concat(""
                + "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)), (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)), (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)), (VehicleAttachmentTypeName_1 == null ? "" : ", @VehicleAttachmentTypeName_1 = " + MyCode.Utils.valNull(VehicleAttachmentTypeName_1, false)), (!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true)), "")
;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VehicleAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }

}
