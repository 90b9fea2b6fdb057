using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class VehicleOwnershipChange_Search
    {
        #if REPEAT // built in VehicleOwnershipChange_Search.cs
        public int? EntryID_1 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public int? TransferFrom_1 { get; set; }
        public int? TransferTo_1 { get; set; }
        public decimal? OdometerReading_1 { get; set; }
        public DateTime? TransferDate_1 { get; set; }
        public int? VehicleConditionFK_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public decimal? ConsiderationAmount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleFK_2 { get; set; }
        public int? TransferFrom_2 { get; set; }
        public int? TransferTo_2 { get; set; }
        public decimal? OdometerReading_2 { get; set; }
        public DateTime? TransferDate_2 { get; set; }
        public int? VehicleConditionFK_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public decimal? ConsiderationAmount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        #endif
        private string SysDataSP = "";

        #if REPEAT // built in VehicleOwnershipChange_Search.cs
        public string Search()
        {
            string s = "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleFK_1 == null ? "" : ",@VehicleFK_1=" + MyCode.Utils.valNull(VehicleFK_1.ToString(), true)) +
                (VehicleFK_2 == null ? "" : ",@VehicleFK_2=" + MyCode.Utils.valNull(VehicleFK_2.ToString(), true)) +
                (TransferFrom_1 == null ? "" : ",@TransferFrom_1=" + MyCode.Utils.valNull(TransferFrom_1.ToString(), true)) +
                (TransferFrom_2 == null ? "" : ",@TransferFrom_2=" + MyCode.Utils.valNull(TransferFrom_2.ToString(), true)) +
                (TransferTo_1 == null ? "" : ",@TransferTo_1=" + MyCode.Utils.valNull(TransferTo_1.ToString(), true)) +
                (TransferTo_2 == null ? "" : ",@TransferTo_2=" + MyCode.Utils.valNull(TransferTo_2.ToString(), true)) +
                (OdometerReading_1 == null ? "" : ",@OdometerReading_1=" + MyCode.Utils.valNull(OdometerReading_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (OdometerReading_2 == null ? "" : ",@OdometerReading_2=" + MyCode.Utils.valNull(OdometerReading_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TransferDate_1 == null ? "" : ",@TransferDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransferDate_1))) +
                (TransferDate_2 == null ? "" : ",@TransferDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransferDate_2))) +
                (VehicleConditionFK_1 == null ? "" : ",@VehicleConditionFK_1=" + MyCode.Utils.valNull(VehicleConditionFK_1.ToString(), true)) +
                (VehicleConditionFK_2 == null ? "" : ",@VehicleConditionFK_2=" + MyCode.Utils.valNull(VehicleConditionFK_2.ToString(), true)) +
                (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)) +
                (ConsiderationAmount_1 == null ? "" : ",@ConsiderationAmount_1=" + MyCode.Utils.valNull(ConsiderationAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (ConsiderationAmount_2 == null ? "" : ",@ConsiderationAmount_2=" + MyCode.Utils.valNull(ConsiderationAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
                (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true));
            return s;
        }
        #endif
    }
    #if REPEAT // built in VehicleOwnershipChangeAttachment.cs
    [Table("tbVehicleOwnershipChangeAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleOwnershipChangeAttachment
    {
        #if REPEAT // built in VehicleOwnershipChangeAttachment.cs
        public int EntryID { get; set; }
        public int VehicleOwnershipChangeFK { get; set; }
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
        public string FileContent { get; set; }
        private VehicleOwnershipChange _vehicleOwnershipChange;
        private VehicleOwnershipChangeAttachmentType _attachmentType;
        #if REPEAT // built in VehicleOwnershipChangeAttachment.cs
        private static string SysDataSP = "";
        public string _ModelName { get { return "VehicleOwnershipChangeAttachment"; } }
        public string _TableName { get { return "tbVehicleOwnershipChangeAttachment"; } }
        public string _SelectSQL { get { return "SELECT tbVehicleOwnershipChangeAttachment.* FROM [dbo].[tbVehicleOwnershipChangeAttachment] "; } }
        public override string ToString() { return this.ToStringUrlParameters(false).Replace("?EntryID=", "").Replace("&ParamSplit=", "").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?EntryID=", "").Replace("&ParamSplit=", "").Replace("=", ":").Replace("&", ",").Replace("Base64,", "Base64, "); }
        public string ToStringUrlParameters(bool withParents = false) 
        {
            return "?EntryID=" + (this.EntryID < 1 ? "-1" : this.EntryID.ToString())
              + (this.VehicleOwnershipChangeFK < 1 ? "" : !withParents ? "&VehicleOwnershipChangeFK=" + this.VehicleOwnershipChangeFK.ToString() : "&" + this.VehicleOwnershipChangeVehicleOwnershipChangeFK.ToStringUrlParameters(withParents))
              + (string.IsNullOrEmpty(this.Filename) ? "" : "&Filename=" + this.Filename)
              + (this.FileSize == null ? "" : "&FileSize=" + this.FileSize.ToString())
              + (string.IsNullOrEmpty(this.MimeType) ? "" : "&MimeType=" + this.MimeType)
              + (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes)
              + (this.AttachmentType == null ? "" : !withParents ? "&AttachmentType=" + this.AttachmentType.ToString() : "&" + this.VehicleOwnershipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents))
              + (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString())
              + (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString())
              + (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString())
              + (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString())
              + "&IsDeleted=" + this.IsDeleted.ToString()
              + "&SysRowVersion=" + this.SysRowVersion.ToString()
              + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef)
              + "&ParamSplit=";
        }
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("?EntryID=", "").Replace("&ParamSplit=", "").Replace("&", ""); }
        #endif
        #region Navigation
        [ForeignKey("VehicleOwnershipChangeFK"), InverseProperty("VehicleOwnershipChangeAttachmentVehicleOwnershipChangeFKs")]
        public virtual VehicleOwnershipChange VehicleOwnershipChangeVehicleOwnershipChangeFK
        {
            get
            {
                if (this.VehicleOwnershipChangeFK < 1) return null;
                if (this._vehicleOwnershipChange == null)
                    this._vehicleOwnershipChange = DTO.VehicleOwnershipChange_X("SELECT * FROM VehicleOwnershipChange WHERE EntryID=" + this.VehicleOwnershipChangeFK.ToString()).FirstOrDefault();
                return this._vehicleOwnershipChange;
            }
        }
        [ForeignKey("AttachmentType"), InverseProperty("VehicleOwnershipChangeAttachmentAttachmentTypes")]
        public virtual VehicleOwnershipChangeAttachmentType VehicleOwnershipChangeAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType == null) return null;
                if (this._attachmentType == null)
                    this._attachmentType = DTO.VehicleOwnershipChangeAttachmentType_X("SELECT * FROM VehicleOwnershipChangeAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault();
                return this._attachmentType;
            }
        }
        #endregion
        #region CRUD Methods
        #region SELECT
        #if REPEAT // built in VehicleOwnershipChangeAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + MyCode.Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + MyCode.Utils.valNull(search) + ",@id_last=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + MyCode.Utils.valNull(search) + ",@id_prev=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + MyCode.Utils.valNull(search) + ",@id_next=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        #endregion
        #endregion
    }
    public partial class VehicleOwnershipChangeAttachment_Search
    {
        #if REPEAT // built in VehicleOwnershipChangeAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? VehicleOwnershipChangeFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleOwnershipChangeFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        private string SysDataSP = "";
        #endif

        #if REPEAT // built in VehicleOwnershipChangeAttachment_Search.cs
        public string Search()
        {
            string s = "exec " + SysDataSP + " @C=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@T=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleOwnershipChangeFK_1 == null ? "" : ",@VehicleOwnershipChangeFK_1=" + MyCode.Utils.valNull(VehicleOwnershipChangeFK_1.ToString(), true)) +
                (VehicleOwnershipChangeFK_2 == null ? "" : ",@VehicleOwnershipChangeFK_2=" + MyCode.Utils.valNull(VehicleOwnershipChangeFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",@Filename_1=" + MyCode.Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
            return s;
        }
        #endif
    }
}
