using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
    [Table("tbVehicleLicenseFeeAttachment", Schema="dbo")]
    #endif
    public partial class VehicleLicenseFeeAttachment
    {
        private static string _AppDataSourceID = "E83F6EEA-62C6-42D7-A7C8-F4E884614B4C";

        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        public string _ModelName { get { return "VehicleLicenseFeeAttachment"; } }
        public string _TableName { get { return "tbVehicleLicenseFeeAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleLicenseFeeAttachment"; } }
        #endif

        #region FK
        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        private VehicleLicenseFee _VehicleLicenseFeeVehicleLicenseFeeFK;
        #endif
        [ForeignKey("VehicleLicenseFeeFK")]
[InverseProperty("VehicleLicenseFeeAttachmentVehicleLicenseFeeFKs")]
        
        public virtual VehicleLicenseFee VehicleLicenseFeeVehicleLicenseFeeFK
        {
            get
            {
                if (this._VehicleLicenseFeeVehicleLicenseFeeFK == null)
                    this._VehicleLicenseFeeVehicleLicenseFeeFK = DTO.VehicleLicenseFee("SELECT * FROM tbVehicleLicenseFee WHERE EntryID " + "=" + this.VehicleLicenseFeeFK.ToString()).Result.FirstOrDefault();
                return this._VehicleLicenseFeeVehicleLicenseFeeFK;
            }
        }
        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        private VehicleLicenseFeeAttachmentType _VehicleLicenseFeeAttachmentTypeAttachmentType;
        #endif
        [ForeignKey("AttachmentType")]
[InverseProperty("VehicleLicenseFeeAttachmentAttachmentTypes")]
        
        public virtual VehicleLicenseFeeAttachmentType VehicleLicenseFeeAttachmentTypeAttachmentType
        {
            get
            {
                if (this._VehicleLicenseFeeAttachmentTypeAttachmentType == null && this.AttachmentType != null)
                    this._VehicleLicenseFeeAttachmentTypeAttachmentType = DTO.VehicleLicenseFeeAttachmentType("SELECT * FROM tbVehicleLicenseFeeAttachmentType WHERE EntryID " + "=" + this.AttachmentType.ToString()).Result.FirstOrDefault();
                return this._VehicleLicenseFeeAttachmentTypeAttachmentType;
            }
        }
        #endregion
        #region Actions

        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @TopRow = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @BottomRow = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @RowPrevious = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleLicenseFeeAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @RowNext = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
    public partial class VehicleLicenseFeeAttachment_Search
    {
        private string _AppDataSourceID = "E83F6EEA-62C6-42D7-A7C8-F4E884614B4C";

        public VehicleLicenseFeeAttachment_Search()
        {

        }
        #if REPEAT // built in VehicleLicenseFeeAttachment_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".tbVehicleLicenseFeeAttachment_search @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) + "" + ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) + "" + ", @VehicleLicenseFeeFK_1 = " + Utils.valNull(this.VehicleLicenseFeeFK_1.ToString(), true) + "" + ", @VehicleLicenseFeeFK_2 = " + Utils.valNull(this.VehicleLicenseFeeFK_2.ToString(), true) + "" + ", @Filename_1 = " + Utils.valNull(this.Filename_1) + "" + ", @FileSize_1 = " + Utils.valNull(this.FileSize_1.ToString(), true) + "" + ", @FileSize_2 = " + Utils.valNull(this.FileSize_2.ToString(), true) + "" + ", @MimeType_1 = " + Utils.valNull(this.MimeType_1) + "" + ", @Notes_1 = " + Utils.valNull(this.Notes_1) + "" + ", @AttachmentType_1 = " + Utils.valNull(this.AttachmentType_1.ToString(), true) + "" + ", @AttachmentType_2 = " + Utils.valNull(this.AttachmentType_2.ToString(), true);
        }
        #endif
    }
}

#pragma warning restore 1591
