using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
    [Table("tbVesselOwnershipAttachment", Schema= "dbo")]
    #endif
    public partial class VesselOwnershipAttachment
    {
        /// <summary>
        /// Initializes a blank record
        /// </summary>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public VesselOwnershipAttachment()
        {
        }
        #endif

#region Fields

        private VesselOwnership _VesselOwnershipVesselOwnershipFK;
        private VesselOwnershipAttachmentType _VesselOwnershipAttachmentTypeAttachmentType;
#endregion

#region Properties
        /// <summary>
        /// Model name
        /// </summary>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string _ModelName => OTWB.B(972296);
        #endif
        /// <summary>
        /// Table name in the database.
        /// </summary>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string _TableName => OTWB.B(972347);
        #endif

        /// <summary>
        /// Base SQL used to execute queries.
        /// </summary>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string _SelectSQL => OTWB.B(972402);
        public static string SysDataSP { private get; set; } = OTWB.B(972779);
        #endif

#endregion

#region BasicMethods
        /// <summary>
        /// Renders the record as readable text
        /// </summary>
		/// <returns></returns>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(169385));
        }
        #endif

        /// <summary>
        /// Renders all strings url friendly for json
        /// </summary>
        /// <param name="withParents">Flag to include parents tables as well</param>
        /// <returns></returns>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #endif

        /// <summary>
        /// Converts all data fields to a url friendly string
        /// </summary>
        /// <param name="withParents">Flag to include parent tables as well.</param>
        /// <returns></returns>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID + OTWB.B(6461) : OTWB.B(15109)) + (VesselOwnershipFK < 1 ? "" : withParents ? OTWB.B(972540) + VesselOwnershipVesselOwnershipFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(972495) + VesselOwnershipFK + OTWB.B(6461)) + (string.IsNullOrEmpty(Filename) ? OTWB.B(23574) : OTWB.B(23547) + Filename + OTWB.B(6461)) + (!FileSize.HasValue ? OTWB.B(23630) : OTWB.B(23603) + FileSize + OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? OTWB.B(23686) : OTWB.B(23659) + MimeType + OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461)) + (!AttachmentType.HasValue ? "" : withParents ? OTWB.B(23754) + VesselOwnershipAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(23715) + AttachmentType + OTWB.B(6461)) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }
        #endif

        /// <summary>
        /// Converts all data fields to a url friendly string
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), OTWB.B(15689)).Replace(OTWB.B(16224), OTWB.B(15689)).Replace(OTWB.B(6461), OTWB.B(15689));
        }
        #endif

#endregion BasicMethods
#region properties

        // recursive calls for parents parents, set to virtual
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        [ForeignKey("VesselOwnershipFK")]
        [InverseProperty("VesselOwnershipAttachmentVesselOwnershipFKs")]
        public virtual VesselOwnership VesselOwnershipVesselOwnershipFK
        {
            get { return VesselOwnershipFK < 1 ? null : _VesselOwnershipVesselOwnershipFK ?? (_VesselOwnershipVesselOwnershipFK = DTO.VesselOwnership_X(OTWB.B(972585) + VesselOwnershipFK).FirstOrDefault()); }
        }
        #endif

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        [InverseProperty("VesselOwnershipAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual VesselOwnershipAttachmentType VesselOwnershipAttachmentTypeAttachmentType
        {
            get { return !AttachmentType.HasValue ? null : _VesselOwnershipAttachmentTypeAttachmentType ?? (_VesselOwnershipAttachmentTypeAttachmentType = DTO.VesselOwnershipAttachmentType_X(OTWB.B(972694) + AttachmentType).FirstOrDefault()); }
        }
        #endif

#endregion

#region SQL_Select_Statements
        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselOwnershipAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

#endregion SQL_Select_Statements
    }
}
