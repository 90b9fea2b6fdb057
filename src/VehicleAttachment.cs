using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleAttachment.Mapped.cs
    [Table("tbVehicleAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleAttachment
    {
        public string _ModelName
        {
            get { return "VehicleAttachment"; }
        }
        public string _TableName
        {
            get { return "tbVehicleAttachment"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM vwVehicleAttachment"; }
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
                + (VehicleFK < 1 ? ""
                        : withParents ? "&" + VehicleVehicleFK.ToStringUrlParameters(withParents) + ""
                            : "&VehicleFK=" + VehicleFK.ToString() + ""
                  )
                + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")
                + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "")
                + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (!AttachmentType.HasValue ? ""
                        : withParents ? "&" + VehicleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ""
                            : "&AttachmentType=" + AttachmentType.ToString() + ""
                  )
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + ""
            ;
        }
        #if REPEAT // built in VehicleAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "");
        }
        #endif


        private Vehicle _VehicleVehicleFK;
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleAttachmentVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK >= 1 && _VehicleVehicleFK == null)
                    _VehicleVehicleFK = (DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString())).FirstOrDefault();
                return VehicleFK >= 1 ? _VehicleVehicleFK : null;
            }
        }

        private VehicleAttachmentType _VehicleAttachmentTypeAttachmentType;
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleAttachmentAttachmentTypes")]
        public virtual VehicleAttachmentType VehicleAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null && _VehicleAttachmentTypeAttachmentType == null)
                    _VehicleAttachmentTypeAttachmentType = (DTO.VehicleAttachmentType_X("SELECT * FROM tbVehicleAttachmentType WHERE EntryID = " + AttachmentType.ToString())).FirstOrDefault();
                return AttachmentType != null ? _VehicleAttachmentTypeAttachmentType : null;
            }
        }
        #if REPEAT // built in VehicleAttachment.Mapped.cs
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
        #endif
    }
}
