namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in ShipmentAttachment.Mapped.cs
    [Table("tbShipmentAttachment", Schema = "dbo")]
    #endif
    public partial class ShipmentAttachment
    {
        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string _ModelName { get { return "ShipmentAttachment"; } }
        public string _TableName { get { return "tbShipmentAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.[fnc_tbShipmentAttachment]('0', '', '')"; } }
        #endif
        #region properties

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int ShipmentFK { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string Filename { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int? FileSize { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string MimeType { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string Notes { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int? AttachmentType { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string SysRef { get; set; }
        #endif

        public string SysInfo { get; set; }

        private Shipment shipmentShipmentFK;

        private ShipmentAttachmentType shipmentAttachmentTypeAttachmentType;
        #endregion

        #region overriden
        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("Models.", "").Replace("tb", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string ToStringJson(bool withParents=true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Models.", "").Replace("tb", "").Replace("}", "").Replace("[", "").Replace("]", "");
        }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "{"
                + (EntryID >= 1 ? ("EntryID:" + EntryID.ToString() + ",") : "")
                + (this.ShipmentFK < 1 ? "" : (withParents ? "ShipmentFK_FK: " + ShipmentShipmentFK.ToStringUrlParameters(withParents) + "}" : ("ShipmentFK:" + this.ShipmentFK.ToString() + ","))) 
                + (string.IsNullOrEmpty(this.Filename) ? "" : ("Filename:" + this.Filename + ","))
                + (this.FileSize == null ? "" : ("FileSize:" + this.FileSize.ToString() + ","))
                + (string.IsNullOrEmpty(this.MimeType) ? "" : ("MimeType:" + this.MimeType + ","))
                + (string.IsNullOrEmpty(this.Notes) ? "" : ("Notes:" + this.Notes + ","))
                + (AttachmentType == null ? "" : (withParents ? "AttachmentType_FK: " + ShipmentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : ("AttachmentType:" + this.AttachmentType.ToString() + ","))) 
                + (this.CreatedBy == null ? "" : ("CreatedBy:" + this.CreatedBy.ToString() + ","))
                + (this.CreatedOn == null ? "" : ("CreatedOn:" + this.CreatedOn.ToString() + ","))
                + (this.UpdatedBy == null ? "" : ("UpdatedBy:" + this.UpdatedBy.ToString() + ","))
                + (this.UpdatedOn == null ? "" : ("UpdatedOn:" + this.UpdatedOn.ToString() + ","))
                + "IsDeleted:" + IsDeleted.ToString() + ","
                + "SysRowVersion:" + SysRowVersion.ToString() + ","
                + (string.IsNullOrEmpty(this.SysRef) ? "" : ("SysRef:" + this.SysRef + ","))
                + "}";
        }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

        #endregion
        #region Parent

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        [ForeignKey("ShipmentFK")]
        [InverseProperty("ShipmentAttachmentShipmentFKs")]
        public virtual Shipment ShipmentShipmentFK 
        {
            get 
            {
                return (this.ShipmentFK < 1 ? null : shipmentShipmentFK ?? (shipmentShipmentFK = DTO.Shipment_X("SELECT * FROM tbShipment WHERE EntryID = " + ShipmentFK.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("ShipmentAttachmentAttachmentTypes")]
        public virtual ShipmentAttachmentType ShipmentAttachmentTypeAttachmentType 
        {
            get 
            {
                return (!this.AttachmentType.HasValue ? null : shipmentAttachmentTypeAttachmentType ?? (shipmentAttachmentTypeAttachmentType = DTO.ShipmentAttachmentType_X("SELECT * FROM tbShipmentAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #endregion
        #region Functions
        #if REPEAT // built in ShipmentAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string _sql = "exec "+SysDataSP+" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @search = " + Utils.valNull(search) 
                + ", @data_view = 'ALL', @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
	            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return _sql;
        }
        public static string RowFirst(int id, string search = "")
        {
            string _sql = "exec "+SysDataSP+" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @search = " + Utils.valNull(search)
                + ", @data_view = 'ROW_FIRST', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return _sql;
        }
        public static string RowLast(int id, string search = "")
        {
            string _sql = "exec "+SysDataSP+" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @search = " + Utils.valNull(search)
                + ", @data_view = 'ROW_LAST', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return _sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string _sql = "exec "+SysDataSP+" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @search = " + Utils.valNull(search)
                + ", @data_view = 'ROW_PREVIOUS', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return _sql;
        }
        public static string RowNext(int id, string search = "")
        {
            string _sql = "exec "+SysDataSP+" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @search = " + Utils.valNull(search)
                + ", @data_view = 'ROW_NEXT', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return _sql;
        }
        #endif

        #endregion
        #region indexes
        static String CreateIndexes = "";
        #endregion
    }
}
