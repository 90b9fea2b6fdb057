using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // * * Original Name:  VesselRegisterAttachment * * 

    // * * This class represents the model for the VesselRegisterAttachment table * *

    #region Entity Data Class

    #if REPEAT // built in Models_VesselRegisterAttachment.cs
    [Table("tbVesselRegisterAttachment", Schema = "dbo")]
    #endif
    public partial class VesselRegisterAttachment
    {
        // * * * * * * * * * * * * * 
        public VesselRegisterAttachment()
        {

        }

        private static string _SysDataSP = "[reportingzwv].[usrVesselRegisterAttachment_Wg70vg6dWkmWxy9YSq5Acw]";
        // * * * * * * * * * * * * * 
        #if REPEAT // built in Models_VesselRegisterAttachment.cs
        public string _ModelName { get { return "VesselRegisterAttachment"; } }
        public string _TableName { get { return "tbVesselRegisterAttachment"; } }
        public string _SelectSQL { get { return "exec [reportingzwv].[usrVesselRegisterAttachment_Wg70vg6dWkmWxy9YSq5Acw] "; } }
        #endif

        // * * * * * * * * * * * * * 
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("'", "''").Replace(" ", "%20").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "''").Replace(" ", "%20").Replace("\"", "").Replace(@"\", @"\\").Replace(", ", ",");
        }
        // * * * * * * * * * * * * * 
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                     (EntryID < 1 ? "EntryID=0&" : "EntryID=" + EntryID.ToString() + "&") +
                     (VesselRegisterFK < 1 ? "" : 
                                        withParents  
                                          ?   "VesselRegisterVesselRegisterFK.VesselRegisterFK=" + VesselRegisterVesselRegisterFK.ToStringUrlParameters(withParents) + "&"
                                          :   "VesselRegisterFK=" + VesselRegisterFK.ToString() + "&"
                     ) +
                     (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                     (FileSize == null ? "" : "FileSize=" + FileSize.ToString() + "&") +
                     (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                     (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                     (AttachmentType == null ? "" : 
                                        withParents  
                                          ?   "VesselRegisterAttachmentTypeAttachmentType.AttachmentType=" + VesselRegisterAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"
                                          :   "AttachmentType=" + AttachmentType.ToString() + "&"
                     )  +
                     (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                     (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                     (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                     (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                         "IsDeleted=" + IsDeleted.ToString() + "&" +
                         "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                     (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                         "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }

        // * * * * * * * * * * * * * // * * *   Parent Tables  * * * * * * * * * * * * * // * * *

        #if REPEAT // built in Models_VesselRegisterAttachment.cs
        [ForeignKey("VesselRegisterFK")]
        [InverseProperty("VesselRegisterAttachmentVesselRegisterFKs")]
        public virtual VesselRegister VesselRegisterVesselRegisterFK { get {  if (VesselRegisterFK < 1) { return null; } if (_VesselRegister == null)  _VesselRegister = DTO.VesselRegister_X("SELECT * FROM tbVesselRegister WHERE EntryID=" + VesselRegisterFK.ToString()).FirstOrDefault(); return _VesselRegister; } }
        #endif
        private VesselRegister _VesselRegister;

        #if REPEAT // built in Models_VesselRegisterAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VesselRegisterAttachmentAttachmentTypes")]
        public virtual VesselRegisterAttachmentType VesselRegisterAttachmentTypeAttachmentType { get {  if (AttachmentType == null) { return null; } if (_VesselRegisterAttachmentType == null)  _VesselRegisterAttachmentType = DTO.VesselRegisterAttachmentType_X("SELECT * FROM tbVesselRegisterAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault(); return _VesselRegisterAttachmentType; } }
        #endif
        private VesselRegisterAttachmentType _VesselRegisterAttachmentType;

        // * * * * * * * * * * * * * // * * *   Stored Procedure Parameters   * * * * * * * * * * * * * // * * *

        public static string SysDataSP {
            private get { return _SysDataSP;  }
            set { _SysDataSP = value;  }  // WARNING: OVERWRITES DEFAULT SP NAME !!!
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
            return "exec " + SysDataSP + " @FilterIsDeleted = -1"
                         + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                         + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                         + ",@Search = " + Utils.valNull(search)
                         + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                         + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); 
            }
        #if REPEAT // built in Models_VesselRegisterAttachment.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterLastEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterPreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @FilterIsDeleted = -1" + ",@FilterUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@FilterSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ",@Search = " + Utils.valNull(search) + ",@PageNo = 1,@PageSize = 0,@FilterNextEntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

    }
    #endregion

}
