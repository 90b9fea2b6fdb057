/*
 * Maps the dbo.tbVehiclesInvolvedAttachmentType table and builds text forms of a record and SQL
 * command strings for it. ToStringUrlParameters is the base serializer, and ToString, ToStringJson
 * and ToStringUrl each rewrite its output. The static ALL and Row* methods build EXEC text for a
 * stored procedure whose name is the shared SysDataSP field followed by _SEARCH, passing session
 * values and paging or navigation ids. VehiclesInvolvedAttachmentAttachmentTypes uses EntryID as
 * the AttachmentType filter when fetching related attachment rows.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;

    [Table("tbVehiclesInvolvedAttachmentType", Schema = "dbo")]
    public class VehiclesInvolvedAttachmentType
    { 
        /// <summary>
        /// EntryID is the key. Values below 1 are written as an empty value by
        /// ToStringUrlParameters, and the value is placed directly into the attachment lookup
        /// query.
        /// </summary>
        [Required][Key][Display(Name = "")][DataType(DataTypeExt.PK)][ColumnAttributeDox(Description = "VehiclesInvolvedAttachmentTypePK database PK field. Unique; part of composite index.  EntryID INT database field. Key; unique; part of composite index. ")] public int EntryID { get; set; }
        [Required()][Display(Name = "Name")][DataType(DataType.Text)][StringLength(255, ErrorMessage = "Name is too long")][ColumnAttributeDox(Description = "VehiclesInvolvedAttachmentTypeName CHAR(255). Required= True; Max Length= 255.")] public string VehiclesInvolvedAttachmentTypeName { get; set; } = $"";
        /// <summary>
        /// Defaults to true by parsing the text of true.
        /// </summary>
        [Required()][Display(Name = "Required?")][ColumnAttributeDox(Description = "IsRequired CHAR(255)Determines if attachment is required before allowing case to close to inactive.. Required= True; Default = True;")] public bool IsRequired { get; set; } = bool.Parse($"{true}");
        [Display(Name = "Created By")][DataType(DataTypeExt.CreatedDate)][ForeignKey("CreatedBy")][ColumnAttributeDox(Description = "CreatedBy INT NULL. Display Name= Created By;")] public Nullable<int> CreatedBy { get; set; }
        [Display(Name = "Created On")][DataType(DataTypeExt.CreatedDate)][ColumnAttributeDox(Description = "Writes the datetime when the record was added. CreatedOn DATETIME NULL.")] public Nullable<System.DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")][DataType(DataTypeExt.UpdatedDate)][ForeignKey("UpdatedBy")][ColumnAttributeDox(Description = "UpdatedBy INT NULL. Display Name= Updated By;")] public Nullable<int> UpdatedBy { get; set; }
        [Required()][Display(Name = "Updated On")][DataType(DataTypeExt.UpdatedDate)][ColumnAttributeDox(Description = "Writes the datetime when the record was modified. UpdatedOn DATETIME NULL.")] public Nullable<System.DateTime> UpdatedOn { get; set; }
        /// <summary>
        /// Defaults to false the same way IsDeleted's neighbours are initialised, by parsing the
        /// text form of the literal.
        /// </summary>
        [Required()][Display(Name = "Is Deleted")][DataType(DataTypeExt.LabelAlert)][ColumnAttributeDox(Description = "IsDeleted BIT Required= True; Default = False;")] public bool IsDeleted { get; set; } = bool.Parse($"{false}");
        /// <summary>
        /// The Timestamp attribute marks this as the row version used to detect concurrent changes.
        /// </summary>
        [Required()][Timestamp()][Display(Name = "Row Version")][ColumnAttributeDox(Description = "The record version used for DB checks on locked records. SysRowVersion BIGINT . Key;")] public long SysRowVersion { get; set; }

        /// <summary>
        /// Static, so all instances and all the ALL and Row* builders share one procedure-name
        /// prefix.
        /// </summary>
        private static string SysDataSP = "";

        public string _ModelName
        {
            get { return "VehiclesInvolvedAttachmentType"; }
        }
        public string _TableName
        {
            get { return "tbVehiclesInvolvedAttachmentType"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT  A.* FROM  tbVehiclesInvolvedAttachmentType AS A ";
        }
        }
        public override string ToString()
        {
            // Replaces & with ξ and ? with ǂ and strips double quotes, so the result holds none of
            // those three characters.
            return ToStringUrlParameters().Replace("&", "ξ").Replace("?", "ǂ").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Swaps the same separators as ToString but escapes quotes and square brackets with a
            // backslash. The withParents flag is passed through, although this class's serializer
            // writes the same fields either way.
            return ToStringUrlParameters(withParents).Replace("&", "ξ").Replace("?", "ǂ").Replace("\"", "\\\"").Replace("[", "\\[").Replace("]", "\\]");
        }

        /// <summary>
        /// Writes every field as name=value in a fixed order, with empty values for EntryID below
        /// 1, an empty name or null fields. Nullable dates use the current culture's format. For
        /// EntryID 5 named Photo it yields
        /// ?EntryID=5&amp;VehiclesInvolvedAttachmentTypeName=Photo&amp;IsRequired=True&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;schemaName=.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "?" +
            (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
            (string.IsNullOrEmpty(VehiclesInvolvedAttachmentTypeName) ? "VehiclesInvolvedAttachmentTypeName=&" : "VehiclesInvolvedAttachmentTypeName=" + VehiclesInvolvedAttachmentTypeName + "&") +
            "IsRequired=" + IsRequired.ToString() + "&" +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() +
            "&schemaName=" +
            "";
        }
        public string ToStringUrl()
        {
            // "schemaName=" is removed before "&", so the trailing "&schemaName=" vanishes
            // entirely. The remaining pairs are joined with no separator, as in
            // EntryID=5VehiclesInvolvedAttachmentTypeName=Photo….
            return ToStringUrlParameters().Replace("?", "").Replace("schemaName=", "").Replace("&", "");
        }
        /// <summary>
        /// Returns null rather than throwing when the lookup fails, so callers must check for null.
        /// </summary>
        public async virtual Task<ICollection<VehiclesInvolvedAttachment>> VehiclesInvolvedAttachmentAttachmentTypes(string sqlFilter = "")
        {
            try
            {
                // The caller's filter is joined to the type condition with AND. An empty filter
                // gives WHERE A.AttachmentType = 3 for EntryID 3, and a filter X gives WHERE X AND
                // A.AttachmentType = 3.
                return DTO.VehiclesInvolvedAttachment_X("SELECT * FROM tbVehiclesInvolvedAttachment A WHERE "+(string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter + " AND ")+"A.AttachmentType = " + EntryID + "");
            } catch (Exception) { return null; }
        }

        /// <summary>Gets the paged search command for VehiclesInvolvedAttachmentType records</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id and session id are read from the session with "-1" as the fallback
            // argument. Page values use the invariant culture, so pageNo 2 and pageSize 25 always
            // appear as ,@pageNo=2,@pageSize=25.
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the first VehiclesInvolvedAttachmentType record</summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same command as ALL, except that the id is sent as @FirstID in place of the paging
            // values.
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the last VehiclesInvolvedAttachmentType record</summary>
        public static string RowLast(int id, string search = "")
        {
            // Sends the id as @LastID.
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@LastID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the previous VehiclesInvolvedAttachmentType record</summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Sends the id as @PreviousID.
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the next VehiclesInvolvedAttachmentType record</summary>
        public static string RowNext(int id, string search = "")
        {
            // Sends the id as @NextID.
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@NextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
