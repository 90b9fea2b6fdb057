using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LucBuildingAttachment.cs
    [Table("tbLucBuildingAttachment", Schema = "dbo")]
    #endif
    public partial class LucBuildingAttachment
    {
        private LucBuilding _lucBuilding;
        private LucBuildingAttachmentType _attachmentType;

        public string _ModelName {
            get { return "LucBuildingAttachment"; }
        }

        public string _TableName {
            get { return "tbLucBuildingAttachment"; }
        }

        public string _SelectSQL {
            get { return "dbo.vwLucBuildingAttachment"; }
        }

        #if REPEAT // built in LucBuildingAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "&amp;").Replace(" ", "%20").Replace("+", "");
        } // ToString
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace(" ", "%20")
                .Replace("Filename%22:%20%22", "Filename%22:%20%22/Uploads/").Replace("amp;amp;", "amp;")
                .Replace("_FormView%20Flex", "_FormView");
        } // ToStringJson

        #if REPEAT // built in LucBuildingAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "%20" +
               "&EntryID=" + (EntryID < 1 ? "" : (EntryID.ToString() + "+")) +
              (LucBuildingFK < 1 ? "" : !withParents ? ("&LucBuildingFK=" + LucBuildingFK.ToString() + "+") : ("&LucBuildingFK.Title=" + LucBuildingLucBuildingFK.ToStringUrlParameters(withParents) + "&")) +
              (String.IsNullOrEmpty(Filename) ? "" : ("&Filename=" + Filename + "+")) +
              (FileSize == null ? "" : ("&FileSize=" + FileSize.ToString() + "+")) +
              (String.IsNullOrEmpty(MimeType) ? "" : ("&MimeType=" + MimeType + "+")) +
              (String.IsNullOrEmpty(Notes) ? "" : ("&Notes=" + Notes + "+")) +
              (AttachmentType == null ? "" : !withParents ? ("&AttachmentType=" + AttachmentType.ToString() + "+") : ("&AttachmentType.Title=" + LucBuildingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")) +
              (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy.ToString() + "+")) +
              (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn.ToString() + "+")) +
              (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + "+")) +
              (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + "+")) +
              ("&IsDeleted=" + IsDeleted.ToString()) +
              ("&SysRowVersion=" + SysRowVersion.ToString() + "+") +
              (String.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + "+")) +
              "&";
        } // ToStringUrlParameters
        #endif

        #if REPEAT // built in LucBuildingAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("%20", "").Replace("&", "").Replace("+", "");
        } // ToStringUrl
        #endif

        #if REPEAT // built in LucBuildingAttachment.cs
        [ForeignKey("LucBuildingFK")]
        [InverseProperty("LucBuildingAttachmentLucBuildingFKs")]
        public virtual LucBuilding LucBuildingLucBuildingFK
        {
            get {
                return LucBuildingFK < 1 ? null : (_lucBuilding == null ? (_lucBuilding = DTO.LucBuilding_X("SELECT * FROM tbLucBuilding WHERE EntryID = " + LucBuildingFK.ToString()).FirstOrDefault()) : _lucBuilding);
           }
        }
        #endif

        #if REPEAT // built in LucBuildingAttachment.cs
        [InverseProperty("LucBuildingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual LucBuildingAttachmentType LucBuildingAttachmentTypeAttachmentType
        {
            get {
                return !AttachmentType.HasValue ? null : (_attachmentType == null ? (_attachmentType = DTO.LucBuildingAttachmentType_X("SELECT * FROM tbLucBuildingAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()) : _attachmentType);
           }
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        } // ALL

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @ID_First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        } // RowFirst

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @ID_Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        } // RowLast

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @ID_Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        } // RowPrevious

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @ID_Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        } // RowNext

    } // LucBuildingAttachment

} // Namespace
