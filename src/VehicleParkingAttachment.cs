using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
    [Table("tbVehicleParkingAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleParkingAttachment
    {
        #region Model Properties

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public string _ModelName => "vehicleParkingAttachment";
        #endif

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public string _TableName => "tbVehicleParkingAttachment";
        #endif

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public string _SelectSQL => DTO.SelectSQL_Default(typeof(VehicleParkingAttachment));
        #endif

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&VehicleParkingFK=,", "&").Replace("AttachmentType=", "&").Replace("!", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return  ToStringUrlParameters(withParents).Replace("&VehicleParkingFK=,", "&").Replace("AttachmentType=", "&").Replace("=", ":")
                                                       .Replace("tureey!", "&VehicleParkingVehicleParkingFK=").Replace("&!", ",{");
        }

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (this.EntryID < 1 ? ",!!," : EntryID + "!") + "&VehicleParkingFK=" + (this.VehicleParkingFK < 1 ? "," : withParents == false ? VehicleParkingFK + "!" : "tureey!!" + this.VehicleParkingVehicleParkingFK.ToStringUrlParameters(withParents) + "tureey!") + "&Filename=" + (string.IsNullOrEmpty(this.Filename) ? "," : Filename + "!") + "&FileSize=" + (this.FileSize == null ? "," : FileSize + "!") + "&MimeType=" + (string.IsNullOrEmpty(this.MimeType) ? "," : MimeType + "!") + "&Notes=" + (string.IsNullOrEmpty(this.Notes) ? "," : Notes + "!") + "&AttachmentType=" + (this.AttachmentType == null ? "" : withParents == false ? AttachmentType + "!" : "tureet!!" + this.VehicleParkingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "tureey!") + "&CreatedBy=" + (this.CreatedBy == null ? "," : CreatedBy + "!") + "&CreatedOn=" + (this.CreatedOn == null ? "," : CreatedOn + "!") + "&UpdatedBy=" + (this.UpdatedBy == null ? "," : UpdatedBy + "!") + "&UpdatedOn=" + (this.UpdatedOn == null ? "," : UpdatedOn + "!") + "&IsDeleted=false,"
                + IsDeleted + "!" + "&SysRowVersion=" + SysRowVersion + "!" + ""

                + "&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? ",!!," : SysRef + "!") // SC_TableWithSysRef

                + "&!"; // last
        }
        #endif

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("!", "");
        }
        #endif

        #endregion Model Properties


        #region Navigation properties

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        private VehicleParking _VehicleParkingVehicleParkingFK;
        [ForeignKey("VehicleParkingFK")]
        [InverseProperty("VehicleParkingAttachmentVehicleParkingFKs")]
        public virtual VehicleParking VehicleParkingVehicleParkingFK
        {
            get => VehicleParkingFK < 1 ? null : _VehicleParkingVehicleParkingFK ?? (_VehicleParkingVehicleParkingFK = DTO.VehicleParking_X("Select_Row_Default @EntryID=" + VehicleParkingFK).FirstOrDefault());
        }
        #endif

        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        private VehicleParkingAttachmentType _VehicleParkingAttachmentTypeAttachmentType;
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleParkingAttachmentAttachmentTypes")]
        public virtual VehicleParkingAttachmentType VehicleParkingAttachmentTypeAttachmentType
        {
            get => AttachmentType == null ? null : _VehicleParkingAttachmentTypeAttachmentType ?? (_VehicleParkingAttachmentTypeAttachmentType = DTO.VehicleParkingAttachmentType_X("Select_Row_Default @EntryID=" + AttachmentType).FirstOrDefault());
        }
        #endif
        #endregion


        #region SelectCommands
        #if REPEAT // built in VehicleParkingAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @FirstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @LastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @PreviousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='vehicleParkingAttachment', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @NextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion SelectCommands
    }
}
