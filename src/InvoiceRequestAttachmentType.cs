/*
 * Maps rows of the attachment-type table and turns them into text: a hand-built JSON-like string
 * for one record, and parameter-list strings that name a stored procedure for listing, row
 * navigation and filtered search. ToStringUrlParameters is the only serializer, and ToString,
 * ToStringJson and ToStringUrl each post-process its output with string replacements. The
 * one-to-many relation loads attachments of this type by sending raw SQL through DTO. Every
 * parameter string reads the caller's user id and session id from the session at the moment it is
 * built, so the same call can give different text for different users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
// ReSharper disable InconsistentNaming
    /// <summary>
    /// 9005 - Faturalar - Fatura Talebi Ekleri - Tipleri
    /// </summary>
    [Table("tbInvoiceRequestAttachmentType", Schema = "dbo")]
    public partial class InvoiceRequestAttachmentType
    {
        #region - Fields -

        /// <summary>
        /// Stored procedure name written as the _sysDataSP value in every string built by ALL and
        /// the Row methods.
        /// </summary>
        private static string _SysDataSP = "spInvoiceRequestAttachmentType";
        #endregion

        #region - Properties -

        public string _ModelName { get { return "InvoiceRequestAttachmentType"; } }
        public string _TableName { get { return "tbInvoiceRequestAttachmentType"; } }
        /// <summary>
        /// Holds only the SELECT and its column list, with the model and table names as constant
        /// columns; it has no FROM clause, so any caller must append one.
        /// </summary>
        public string _SelectSQL { get { return "SELECT 'InvoiceRequestAttachmentType' [_ModelName], 'tbInvoiceRequestAttachmentType' [_TableName], [EntryID], [InvoiceRequestAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] "; } }
        #endregion

        #region - Serialize -

        public override string ToString()
        {
            // Semicolons are removed from the whole text, including any inside the name field.
            return ToStringUrlParameters(/*withParents*/ false).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "{").Replace("[{", "{[").Replace(";", "");
        }

        /// <summary>
        /// For JSON
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // withParents is passed on, but this type's serializer ignores it, because the type
            // has no parent relations.
            return ToStringUrlParameters(withParents).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "{").Replace("[{", "{[").Replace("{\"_ModelName\"", "{\"__type\":\"InvoiceRequestAttachmentType:#ErpWeb.Services.Models\",\"_ModelName\"").Replace("\"_TableName\"", "\"EntryID\"").Replace("\"_SelectSQL\":null,", "");
        }

        /// <summary>
        /// For URL
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Strings are wrapped in quotes without escaping. EntryID below 1 becomes null, and
            // null dates become null. Set dates use the round-trip "o" format in the invariant
            // culture. The bool and long fields are quoted, so IsRequired true gives
            // "IsRequired":"True".
            return "{" +
                "\"EntryID\":" + (EntryID < 1 ? "null" : EntryID.ToString()) + "," +
                "\"InvoiceRequestAttachmentTypeName\":" + (string.IsNullOrEmpty(InvoiceRequestAttachmentTypeName) ? "\"\"" : "\"" + InvoiceRequestAttachmentTypeName + "\"") + "," +
                "\"IsRequired\":" + "\"" + IsRequired.ToString() + "\"" + "," +
                "\"CreatedBy\":" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "," +
                "\"CreatedOn\":" + (!CreatedOn.HasValue ? "null" : "\"" + CreatedOn.Value.ToString("o", CultureInfo.InvariantCulture) + "\"") + "," +
                "\"UpdatedBy\":" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "," +
                "\"UpdatedOn\":" + (!UpdatedOn.HasValue ? "null" : "\"" + UpdatedOn.Value.ToString("o", CultureInfo.InvariantCulture) + "\"") + "," +
                "\"IsDeleted\":" + "\"" + IsDeleted.ToString() + "\"" + "," +
                "\"SysRowVersion\":" + "\"" + SysRowVersion.ToString() + "\"" +
            "}";
        }

        /// <summary>
        /// Only For URL
        /// </summary>
        public string ToStringUrl()
        {
            // Strips "[{" and semicolons; because this type writes no parent arrays, in practice
            // only semicolons change.
            return ToStringUrlParameters(/*withParents*/ false).Replace("Dictionary<string, object> Parameters = new Dictionary<string, object>{", "").Replace("[{", "").Replace(";", "");
        }
        #endregion

        #region - Relations OneToMany -

        /// <summary>
        /// Child: [AttachmentType]-[EntryID] '1005 - Faturalar - Faturalar Talebi - Belgeler' 
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestAttachment>> InvoiceRequestAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Reads only rows with IsDeleted = 0 and at most 100 of them. sqlFilter is appended
            // after the EntryID condition, so it has to start with AND, ORDER BY or similar; for
            // example, EntryID 7 with "ORDER BY [EntryID]" gives "... WHERE [AttachmentType] = 7
            // ORDER BY [EntryID]".
            return DTO.InvoiceRequestAttachment_X("WITH InvoiceRequestAttachment AS (SELECT 'InvoiceRequestAttachment' [_ModelName], 'tbInvoiceRequestAttachment' [_TableName], [EntryID], [InvoiceRequestFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [tbInvoiceRequestAttachment] WHERE [IsDeleted] = 0) SELECT TOP 100 * FROM InvoiceRequestAttachment WHERE [AttachmentType] = " + EntryID.ToString() + " " + sqlFilter);
        }
        #endregion

        #region - Method SP List -
        /// <summary>
        /// The text stops right after the page size value, with no closing braces. With the
        /// defaults it ends in {"_sysPageNo",1},{"_sysPageSize",25.
        /// </summary>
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

        /// <summary>
        /// Search text passes through Utils.valNull, but the id is written raw with invariant
        /// digits.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the same text as RowFirst; nothing in the string tells the two apart.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the same text as RowFirst; only the id and search values vary.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") + "}," +
                "{\"_sysSearch\"," + Utils.valNull(search) + "}," +
                "{\"_sysID\"," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the same text as RowFirst, so the stored procedure receives no direction marker.
        /// </summary>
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

        /// <summary>
        /// These plain properties hold the table columns that the serializer and _SelectSQL read.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string InvoiceRequestAttachmentTypeName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Written as a quoted number, so 42 becomes "SysRowVersion":"42".
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    public partial class InvoiceRequestAttachmentType_Search
    {
        #region - Search Filter Fields -

        /// <summary>
        /// Per-instance copy of the stored procedure name that the search text starts with.
        /// </summary>
        private string _SysDataSP = "spInvoiceRequestAttachmentType";

        #endregion

        #region - Search Method -
        /// <summary>
        /// The fixed prefix holds only the procedure name and the caller values. A filter adds its
        /// pair only when it is set: a null nullable filter or a null name adds nothing, while an
        /// empty name is still sent. For example, with only EntryID_1 = 5 set, the text gets
        /// ,{"_EntryID_1", followed by what Utils.valNull returns for "5".
        /// </summary>
        public string Search()
        {
            return "Parameters = new Dictionary<string, object>{" +
                "{\"_sysDataSP\"," + _SysDataSP + "}," +
                "{\"_sysCallerEntryID\"," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "}," +
                "{\"_sysCallerGuid\"," + Utils.GetSessionValue(Sessions.SessionID, "1") +
                (!EntryID_1.HasValue ? "" : ",{\"_EntryID_1\"," + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",{\"_EntryID_2\"," + Utils.valNull(EntryID_2.ToString(), true)) +
                (InvoiceRequestAttachmentTypeName_1 == null ? "" : ",{\"_InvoiceRequestAttachmentTypeName_1\"," + Utils.valNull(InvoiceRequestAttachmentTypeName_1, false)) +
                (!IsRequired_1.HasValue ? "" : ",{\"_IsRequired_1\"," + Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endregion

        /// <summary>
        /// Each bound is sent as its own parameter, _EntryID_1 or _EntryID_2, and only when it has
        /// a value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string InvoiceRequestAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// Sent through bool.ToString, so a true filter is passed to Utils.valNull as "True".
        /// </summary>
        public bool? IsRequired_1 { get; set; }
    }
// ReSharper restore InconsistentNaming
}
