using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
// ReSharper disable InconsistentNaming
    /// <summary>
    /// 1005 - Faturalar - Faturalar Talebi - Belgeler
    /// </summary>
    #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
    [Table("tbInvoiceRequestAttachment", Schema = "dbo")]
    #endif
    public partial class InvoiceRequestAttachment
    {
        #region - Fields -

        private InvoiceRequest _InvoiceRequestFK_InvoiceRequest;
        private InvoiceRequestAttachmentType _AttachmentType_InvoiceRequestAttachmentType;
        private static string _SysDataSP = "spInvoiceRequestAttachment";
        #endregion

        #region - Properties -

        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        public string _ModelName { get { return "InvoiceRequestAttachment"; } }
        public string _TableName { get { return "tbInvoiceRequestAttachment"; } }
        public string _SelectSQL { get { return "SELECT 'InvoiceRequestAttachment' [_ModelName], 'tbInvoiceRequestAttachment' [_TableName], [EntryID], [InvoiceRequestFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] "; } }
        #endif
        #endregion

        #region - Serialize -

        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(/*withParents*/ false).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "{").Replace("[{", "{[").Replace(";", "");
        }
        #endif

        /// <summary>
        /// For JSON
        /// </summary>
        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "{").Replace("[{", "{[").Replace("{\"_ModelName\"", "{\"__type\":\"InvoiceRequestAttachment:#ErpWeb.Services.Models\",\"_ModelName\"").Replace("\"_TableName\"", "\"EntryID\"").Replace("\"_SelectSQL\":null,", "");
        }
        #endif

        /// <summary>
        /// For URL
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                "\"EntryID\":" + (EntryID < 1 ? "null" : EntryID.ToString()) + "," +
                ((InvoiceRequestFK < 1) ? "" : "\"InvoiceRequestFK\":" + (withParents ? InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) : "[{" + "\"EntryID\":" + InvoiceRequestFK.ToString() + "}]") + ",") +
                "\"Filename\":" + (string.IsNullOrEmpty(Filename) ? "\"\"" : "\"" + Filename + "\"") + "," +
                "\"FileSize\":" + (!FileSize.HasValue ? "null" : FileSize.ToString()) + "," +
                "\"MimeType\":" + (string.IsNullOrEmpty(MimeType) ? "\"\"" : "\"" + MimeType + "\"") + "," +
                "\"Notes\":" + (string.IsNullOrEmpty(Notes) ? "null" : "\"" + Notes + "\"") + "," +
                (!AttachmentType.HasValue ? "" : "\"AttachmentType\":" + (withParents ? InvoiceRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : "[{" + "\"EntryID\":" + AttachmentType.ToString() + "}]") + ",") +
                "\"CreatedBy\":" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "," +
                "\"CreatedOn\":" + (!CreatedOn.HasValue ? "null" : "\"" + CreatedOn.Value.ToString("o", CultureInfo.InvariantCulture) + "\"") + "," +
                "\"UpdatedBy\":" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "," +
                "\"UpdatedOn\":" + (!UpdatedOn.HasValue ? "null" : "\"" + UpdatedOn.Value.ToString("o", CultureInfo.InvariantCulture) + "\"") + "," +
                "\"IsDeleted\":" + "\"" + IsDeleted.ToString() + "\"" + "," +
                "\"SysRowVersion\":" + "\"" + SysRowVersion.ToString() + "\"" + "," +
                "\"SysRef\":" + (string.IsNullOrEmpty(SysRef) ? "null" : "\"" + SysRef + "\"") +
            "}";
        }

        /// <summary>
        /// Only For URL
        /// </summary>
        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(/*withParents*/ false).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "").Replace("[{", "").Replace(";", "");
        }
        #endif
        #endregion

        #region - Relations ManyToOne -
        /// <summary>
        /// Parent: [InvoiceRequestFK]-[EntryID] '1005 - Faturalar - Faturalar Talebi' 
        /// </summary>
        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        [InverseProperty("InvoiceRequestAttachmentInvoiceRequestFKs")]
        [ForeignKey("InvoiceRequestFK")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get
            {
                if (InvoiceRequestFK >= 1)
                    return _InvoiceRequestFK_InvoiceRequest ?? (_InvoiceRequestFK_InvoiceRequest = ErpWeb.Services.Models.DTO.InvoiceRequest_X("SELECT TOP 1 * FROM [tbInvoiceRequest] WHERE [EntryID] = " + InvoiceRequestFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif
        /// <summary>
        /// Parent: [AttachmentType]-[EntryID] '9005 - Faturalar - Fatura Talebi Ekleri - Tipleri' 
        /// </summary>
        #if REPEAT // built in InvoiceRequestAttachment.Mapped.cs
        [InverseProperty("InvoiceRequestAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual InvoiceRequestAttachmentType InvoiceRequestAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                    return _AttachmentType_InvoiceRequestAttachmentType ?? (_AttachmentType_InvoiceRequestAttachmentType = ErpWeb.Services.Models.DTO.InvoiceRequestAttachmentType_X("SELECT TOP 1 * FROM [tbInvoiceRequestAttachmentType] WHERE [EntryID] = " + AttachmentType.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif
        #endregion

        #region - Method SP List -
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysPageNo\"," + pageNo.ToString(CultureInfo.InvariantCulture) + "}," +
                "{\"_sysPageSize\"," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }
    public partial class InvoiceRequestAttachment_Search
    {
        #region - Search Filter Fields -

        private string _SysDataSP = "spInvoiceRequestAttachment";

        #endregion

        #region - Search Method -
        public string Search()
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") +
                (!EntryID_1.HasValue ? "" : ",{\"_EntryID_1\"," + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",{\"_EntryID_2\"," + Utils.valNull(EntryID_2.ToString(), true)) +
                (!InvoiceRequestFK_1.HasValue ? "" : ",{\"_InvoiceRequestFK_1\"," + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
                (!InvoiceRequestFK_2.HasValue ? "" : ",{\"_InvoiceRequestFK_2\"," + Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",{\"_Filename_1\"," + Utils.valNull(Filename_1, false)) +
                (!FileSize_1.HasValue ? "" : ",{\"_FileSize_1\"," + Utils.valNull(FileSize_1.ToString(), true)) +
                (!FileSize_2.HasValue ? "" : ",{\"_FileSize_2\"," + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",{\"_MimeType_1\"," + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ",{\"_Notes_1\"," + Utils.valNull(Notes_1, false)) +
                (!AttachmentType_1.HasValue ? "" : ",{\"_AttachmentType_1\"," + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (!AttachmentType_2.HasValue ? "" : ",{\"_AttachmentType_2\"," + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endregion

    }
// ReSharper restore InconsistentNaming
}
