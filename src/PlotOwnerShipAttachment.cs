using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    using System.Globalization;

    // PlotOwnerShipAttachment
    #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
    [Table("tbPlotOwnerShipAttachment", Schema = "dbo")]
    #endif
    public partial class PlotOwnerShipAttachment
    {
        private PlotOwnerShip _plotOwnerShip;
        private PlotOwnerShipAttachmentType _attachmentType;
        private static string _sysDataSPName = "";

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        public string _ModelName { get { return "PlotOwnerShipAttachment"; } }
        public string _TableName {  get { return "tbPlotOwnerShipAttachment"; } }
        public string _SelectSQL{ get { return "select * from tbPlotOwnerShipAttachment"; } }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&ent=PlotOwnerShipAttachment", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&ent=PlotOwnerShipAttachment", "").Replace("<|br|>", "\t").Replace("%2c%20", "%2c ").Replace("%7c", "|");
        }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {            
            return ""
            + "&ent=PlotOwnerShipAttachment"
            + (EntryID < 1 ? "" : "&theid=" + EntryID + "&")
            + (PlotOwnerShipFK < 1 ? "" : withParents ? "&fk_PlotOwnerShip=" + PlotOwnerShipPlotOwnerShipFK.ToStringUrlParameters(withParents) + "&" : "&PlotOwnerShipFK=" + PlotOwnerShipFK + "&")
            + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&")
            + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "&")
            + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
            + (!AttachmentType.HasValue ? "" : withParents ? "&fk_PlotOwnerShipAttachmentType=" + PlotOwnerShipAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "&AttachmentType=" + AttachmentType + "&")
            + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "&")
            + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "&")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
            + "";
        }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&ent=PlotOwnerShipAttachment", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        [ForeignKey("PlotOwnerShipFK")]
        [InverseProperty("PlotOwnerShipAttachmentPlotOwnerShipFKs")]
        public virtual PlotOwnerShip PlotOwnerShipPlotOwnerShipFK
        {
            get
            {
                if (PlotOwnerShipFK >= 1)
                {
                    if (_plotOwnerShip == null)
                    {
                        _plotOwnerShip = DTO.PlotOwnerShip_X("select * from tbPlotOwnerShip where EntryID = " + PlotOwnerShipFK).FirstOrDefault();
                    }
                    return _plotOwnerShip;
                }
                else
                    return null;
            }
        }
        #endif

        #if REPEAT // built in PlotOwnerShipAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("PlotOwnerShipAttachmentAttachmentTypes")]
        public virtual PlotOwnerShipAttachmentType PlotOwnerShipAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    if (_attachmentType == null)
                    {
                        _attachmentType = DTO.PlotOwnerShipAttachmentType_X("select * from tbPlotOwnerShipAttachmentType where EntryID = " + AttachmentType).FirstOrDefault();
                    }
                    return _attachmentType;
                }
                else
                    return null;
            }
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentAll'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentFirst'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentLast'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentPrevious'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
            + " exec " + SysDataSP
            + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ",@Action = 'PlotOwnerShipAttachmentNext'"
            + ",@Search = " + MyCode.Utils.valNull(search)
            + ",@SearchEntryID = " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
    }
}
