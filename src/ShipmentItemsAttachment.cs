using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
	#if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
	[Table("tbShipmentItemsAttachment", Schema="dbo")]
	#endif
	public partial class ShipmentItemsAttachment 
	{
        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public int EntryID { get; set; }
       public int ShipmentItemsFK { get; set; }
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
       public string sys_guid { get; set; }
       ShipmentItems _shipmentitemsShipmentItemsFK;
       ShipmentItemsAttachmentType _shipmentitemsattachmenttypeAttachmentType;
       private static string util = "ShipmentItemsAttachment";

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public string _ModelName { get { return "ShipmentItemsAttachment"; } }
        public string _TableName { get { return "tbShipmentItemsAttachment"; } }
        public string _SelectSQL { get { return "select * from dbShipmentItemsAttachment"; } }
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace("ShipmentItemsAttachment?", "").Replace("ShipmentItemsAttachment", "").Replace("&", ",");
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("ShipmentItemsAttachment?", "{").Replace("ShipmentItemsAttachment", "}").Replace("&", ",").Replace("=", ":").Replace("{,", "{");
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) =>               
            "ShipmentItemsAttachment?" +
            ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") +
            ((ShipmentItemsFK < 1) ? "" : (withParents) ? "ShipmentItemsShipmentItemsFK=" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "&": "ShipmentItemsFK=" + ShipmentItemsFK.ToString() + "&") +
            ((String.IsNullOrEmpty(Filename)) ? "" : "Filename=" + Filename + "&") + 
            ((FileSize == null) ? "" : "FileSize=" + FileSize.ToString() + "&") + 
            ((String.IsNullOrEmpty(MimeType)) ? "" : "MimeType=" + MimeType + "&") + 
            ((String.IsNullOrEmpty(Notes)) ? "" : "Notes=" + Notes + "&") + 
            ((AttachmentType == null) ? "" : (withParents) ? "ShipmentItemsAttachmentTypeAttachmentType=" + ShipmentItemsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&": "AttachmentType=" + AttachmentType.ToString() + "&") +             (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            ((String.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&") +
            "ShipmentItemsAttachment";
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("ShipmentItemsAttachment?", "").Replace("ShipmentItemsAttachment", "").Replace("&", "");
        #endif

        #region Child Tables / Lists

        #if REPEAT // built in ShipmentItemsAttachment.Mapped.cs
        [ForeignKey("ShipmentItemsFK")]
        [InverseProperty("ShipmentItemsAttachmentShipmentItemsFKs")]
        public virtual ShipmentItems ShipmentItemsShipmentItemsFK { get { return (ShipmentItemsFK < 1) ? null : _shipmentitemsShipmentItemsFK ?? (_shipmentitemsShipmentItemsFK = DTO.ShipmentItems_X("SELECT * FROM tbShipmentItems WHERE EntryID=" + ShipmentItemsFK.ToString()).FirstOrDefault()); } }
        [InverseProperty("ShipmentItemsAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual ShipmentItemsAttachmentType ShipmentItemsAttachmentTypeAttachmentType { get { return (AttachmentType == null)? null : _shipmentitemsattachmenttypeAttachmentType ?? (_shipmentitemsattachmenttypeAttachmentType = DTO.ShipmentItemsAttachmentType_X("SELECT * FROM tbShipmentItemsAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()); } }
        #endif

        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => 
                " exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," +
                "@_search=" + Utils.valNull(search) +
                "," + "@_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," + "@_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") => 
				" exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + 
                "@_search=" + Utils.valNull(search) + 
                "," + "@_EntryID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => 
				" exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + 
                "@_search=" + Utils.valNull(search) + 
                "," + "@_EntryID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => 
				" exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + 
                "@_search=" + Utils.valNull(search) + 
                "," + "@_EntryID=" + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => 
				" exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "," + 
                "@_search=" + Utils.valNull(search) + 
                "," + "@_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
}
