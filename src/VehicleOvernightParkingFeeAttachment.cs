using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
    [Table("tbVehicleOvernightParkingFeeAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleOvernightParkingFeeAttachment
    {
        /// <summary>
        /// Gets the parent table for VehicleOvernightParkingFeeFK.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        [ForeignKey("VehicleOvernightParkingFeeFK")]
        [InverseProperty("VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs")]
        public virtual VehicleOvernightParkingFee VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK
        {
            get { return _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK ?? (_VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK = DTO.VehicleOvernightParkingFee("Select * from VehicleOvernightParkingFee WHERE EntryID = " + this.VehicleOvernightParkingFeeFK.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        VehicleOvernightParkingFee _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK;

        /// <summary>
        /// Gets the parent table for AttachmentType.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        [InverseProperty("VehicleOvernightParkingFeeAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual VehicleOvernightParkingFeeAAttachmentType VehicleOvernightParkingFeeAAttachmentTypeAttachmentType
        {
            get { return this.AttachmentType == null ? null : _VehicleOvernightParkingFeeAAttachmentTypeAttachmentType ?? (_VehicleOvernightParkingFeeAAttachmentTypeAttachmentType = DTO.VehicleOvernightParkingFeeAAttachmentType("Select * from VehicleOvernightParkingFeeAAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        VehicleOvernightParkingFeeAAttachmentType _VehicleOvernightParkingFeeAAttachmentTypeAttachmentType;

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class VehicleOvernightParkingFeeAttachment_Search
    {
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? VehicleOvernightParkingFeeFK_1 { get; set; }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? VehicleOvernightParkingFeeFK_2 { get; set; }
        #endif

        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public string Filename_1 { get; set; }
        #endif
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? FileSize_1 { get; set; }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? FileSize_2 { get; set; }
        #endif

        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public string MimeType_1 { get; set; }
        #endif
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public string Notes_1 { get; set; }
        #endif
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAttachment.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? AttachmentType_1 { get; set; }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public int? AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeeAttachment_Search.cs
        public VehicleOvernightParkingFeeAttachment_Search()
        {}
        #endif

        public string Search()
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAttachment_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(EntryID_1.ToString(),true) + "', '" + Utils.valNull(EntryID_2.ToString(),true) + "', '" + Utils.valNull(VehicleOvernightParkingFeeFK_1.ToString(),true) + "', '" + Utils.valNull(VehicleOvernightParkingFeeFK_2.ToString(),true) + "', " + Utils.valNull(Filename_1, false) + ", '" + Utils.valNull(FileSize_1.ToString(),true) + "', '" + Utils.valNull(FileSize_2.ToString(),true) + "', " + Utils.valNull(MimeType_1, false) + ", " + Utils.valNull(Notes_1, false) + ", '" + Utils.valNull(AttachmentType_1.ToString(),true) + "', " + Utils.valNull(AttachmentType_2.ToString(),true);
        }
    }
}
