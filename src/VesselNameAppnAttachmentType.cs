/*
 * Maps one attachment-type row, renders it in several quasi-JSON string forms, and builds SQL text
 * for a `sysdata` select function. Every query string carries the session user ID and session ID,
 * with "0" used when the session lacks them. The SQL is returned for the caller to run, except for
 * the child-attachment query, which goes through `DTO`. The companion search class builds the same
 * function call from optional range and equality criteria.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselNameAppnAttachmentType", Schema = "dbo")]
    public partial class VesselNameAppnAttachmentType
    {
        public VesselNameAppnAttachmentType()
        {
        }


        public string _ModelName { get => "VesselNameAppnAttachmentType"; }

        public string _TableName { get => "tbVesselNameAppnAttachmentType"; }

        public string _SelectSQL { get => "SELECT [dbo].[tbVesselNameAppnAttachmentType].[EntryID], [VesselNameAppnAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbVesselNameAppnAttachmentType]"; }


        /// <summary>
        /// Turns double quotes into single quotes and drops "{" and every comma, so
        /// `{"EntryID":"5", ...}` becomes `'EntryID':'5' ...}`, with the closing brace still
        /// present.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "").Replace(",", "");
        }

        /// <summary>
        /// Renames every "EntryID" key to "id", turns quotes into single quotes and removes the
        /// opening brace; unlike `ToString`, it keeps the commas.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("EntryID", "id").Replace("VesselNameAppnVesselNameAppnFK", "vesselNameAppn").Replace("VesselNameAppnAttachmentTypeAttachmentType", "attachmentType");
        }

        /// <summary>
        /// Quotes every value as a string. An `EntryID` below 1 and null or empty fields become "".
        /// Booleans print as "True" or "False", and dates use the current culture's format. For
        /// example, a new row gives `{"EntryID":"", "VesselNameAppnAttachmentTypeName":"",
        /// "IsRequired":"False", ...`.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + (EntryID >= 1 ? @"""EntryID"":""" + EntryID + @""", " : @"""EntryID"":"""", ") + (string.IsNullOrEmpty(VesselNameAppnAttachmentTypeName) ? @"""VesselNameAppnAttachmentTypeName"":""""" : @"""VesselNameAppnAttachmentTypeName"":""" + VesselNameAppnAttachmentTypeName + @"""") + @", " + @"""IsRequired"":""" + IsRequired + @""", " + (!CreatedBy.HasValue ? @"""CreatedBy"":"""", " : @"""CreatedBy"":""" + CreatedBy + @""", ") + (!CreatedOn.HasValue ? @"""CreatedOn"":"""", " : @"""CreatedOn"":""" + CreatedOn + @""", ") + (!UpdatedBy.HasValue ? @"""UpdatedBy"":"""", " : @"""UpdatedBy"":""" + UpdatedBy + @""", ") + (!UpdatedOn.HasValue ? @"""UpdatedOn"":"""", " : @"""UpdatedOn"":""" + UpdatedOn + @""", ") + @"""IsDeleted"":""" + IsDeleted + @""", " + @"""SysRowVersion"":""" + SysRowVersion + @"""" + @"}";
        }

        /// <summary>
        /// Keeps the double quotes but strips both braces and all commas, leaving space-separated
        /// `"key":"value"` pairs.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }

        /// <summary>
        /// Selects attachments whose `AttachmentType` equals this row's `EntryID` and wraps any
        /// filter in parentheses after AND. For example, `EntryID` 7 with the filter "IsDeleted =
        /// 0" gives `... WHERE [AttachmentType] = 7 AND (IsDeleted = 0)`.
        /// </summary>
        public virtual async Task<ICollection<VesselNameAppnAttachment>> VesselNameAppnAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.VesselNameAppnAttachment_X("SELECT * FROM tbVesselNameAppnAttachment WHERE [AttachmentType] = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Static, so a value assigned through `SysDataSP` applies to every later query built by
        /// this class in the process.
        /// </summary>
        static string _SysDataSP = "sysdata.tbVesselNameAppnAttachmentType_SEL";

        /// <summary>
        /// The public setter lets callers redirect queries to another function, and the private
        /// getter keeps them from reading it back.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// The page number and size are formatted with the invariant culture, so `ALL("", 2, 25)`
        /// ends with `, 2, 25)` whatever the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The navigation builders pass page 0, then 1 for first/last or 2 for previous/next. Each
        /// then pads with zeros so the id lands in a different argument slot: sixth for `RowFirst`,
        /// seventh for `RowLast` and `RowPrevious`, eighth for `RowNext`. For example,
        /// `RowNext(42)` ends with `, 0, 2, 0, 0, 42)`.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 1, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 2, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 2, 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// `ToStringUrlParameters` treats a value below 1 as having no ID and prints it empty.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VesselNameAppnAttachmentTypeName { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselNameAppnAttachmentType_Search
    {
        public VesselNameAppnAttachmentType_Search()
        {
        }

        string _SysDataSP = "sysdata.tbVesselNameAppnAttachmentType_SEL";
        /// <summary>
        /// The `Bind(Exclude)` on the class stops MVC model binding from filling this from request
        /// data. The backing field is per instance here, unlike the entity's static one.
        /// </summary>
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// Appends one `, column op value` argument for each criterion that is set, and passes
        /// nothing else when none is set. `EntryID_1` and `EntryID_2` give inclusive lower and
        /// upper bounds. The name and `IsRequired` use equality, and `IsRequired_1` of true is sent
        /// as "True".
        /// </summary>
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? ", EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (VesselNameAppnAttachmentTypeName_1 != null ? ", VesselNameAppnAttachmentTypeName = " + Utils.valNull(VesselNameAppnAttachmentTypeName_1, false) : "") + (IsRequired_1.HasValue ? ", IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true) : "") + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VesselNameAppnAttachmentTypeName_1 { get; set; }
    }
}
