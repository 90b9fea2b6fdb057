/*
 * Represents one row of a database table and turns it into text and into query command strings.
 * ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and only rewrite its
 * output with string replacements, so a format change there reaches all three. ALL and the Row
 * methods build a command from the static SysDataSP plus the current session's user and session
 * IDs. The attachment list is fetched through DTO, filtered by EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselOwnershipAttachmentType", Schema= "dbo")]
    public partial class VesselOwnershipAttachmentType
    {
        /// <summary>
        /// Initializes a blank record
        /// </summary>
        public VesselOwnershipAttachmentType()
        {
        }

#region Properties
        /// <summary>
        /// Model name
        /// </summary>
        public string _ModelName => OTWB.B(972944);
        /// <summary>
        /// Table name in the database.
        /// </summary>
        public string _TableName => OTWB.B(973003);

        /// <summary>
        /// Base SQL used to execute queries.
        /// </summary>
        public string _SelectSQL => OTWB.B(973066);
        /// <summary>
        /// Static, so one assignment changes the procedure name in ALL and every Row method for all
        /// instances, and the private getter means only this class reads it. The search class keeps
        /// its own per-instance copy, which starts from the same value but is not linked to this
        /// one.
        /// </summary>
        public static string SysDataSP { private get; set; } = OTWB.B(973323);

#endregion

#region BasicMethods
        /// <summary>
        /// Renders the record as readable text
        /// </summary>
		/// <returns></returns>
        public override string ToString()
        {
            // Always passes false, so parents never appear. Each Replace works on the result of
            // the one before, so reordering them can change the text.
            return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(169385));
        }

        /// <summary>
        /// Renders all strings url friendly for json
        /// </summary>
        /// <param name="withParents">Flag to include parents tables as well</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // ToStringUrlParameters here never reads withParents, so true and false give the same
            // text.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        /// <summary>
        /// Converts all data fields to a url friendly string
        /// </summary>
        /// <param name="withParents">Flag to include parent tables as well.</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with a fixed opening, then for each column appends a labelled value and a
            // separator, or a fixed alternative when the value is missing. EntryID counts as
            // present only from 1 up: EntryID 7 yields the label, 7 and a separator, while 0 takes
            // the alternative. A null or empty name is treated as missing. IsRequired, IsDeleted
            // and SysRowVersion are always written. Dates use their default ToString, so they
            // follow the current culture.
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID + OTWB.B(6461) : OTWB.B(15109)) + (string.IsNullOrEmpty(VesselOwnershipAttachmentTypeName) ? OTWB.B(973244) : OTWB.B(973167) + VesselOwnershipAttachmentTypeName + OTWB.B(6461)) + OTWB.B(24846) + IsRequired + OTWB.B(6461) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(24877);
        }

        /// <summary>
        /// Converts all data fields to a url friendly string
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), OTWB.B(15689)).Replace(OTWB.B(16224), OTWB.B(15689)).Replace(OTWB.B(6461), OTWB.B(15689));
        }

#endregion BasicMethods
#region 1-M
        /// <summary>
        /// Puts this record's EntryID into the filter and appends sqlFilter as given only when it
        /// has non-whitespace text, so null, empty or blank input adds nothing. Nothing is stored
        /// on the instance, so every call fetches again.
        /// </summary>
        public virtual async Task<ICollection<VesselOwnershipAttachment>> VesselOwnershipAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.VesselOwnershipAttachment_X(OTWB.B(27837) + EntryID + OTWB.B(6461) + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : sqlFilter));
        }
#endregion

#region SQL_Select_Statements
        /// <summary>
        /// User and session IDs are read at call time, so the same arguments give a different
        /// command in each session. Page number and size use the invariant culture and are passed
        /// on unchecked, so 0 or negative values go through.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix as ALL but without paging. RowFirst, RowLast, RowPrevious and RowNext differ
        /// only in the fragment placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

#endregion SQL_Select_Statements
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters and the child lookup both use this value, and it counts as unset
        /// below 1.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VesselOwnershipAttachmentTypeName { get; set; }
    }
}
