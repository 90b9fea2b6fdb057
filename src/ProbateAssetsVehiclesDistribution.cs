/*
 * Represents one row of the vehicle-distribution table and turns it into query strings.
 * ToStringUrlParameters is the single builder: ToString, ToStringUrl and ToStringJson call it and
 * then rewrite its separators with text replacements. The static ALL and Row* methods build
 * request strings from the shared static SysDataSP and the current session values. Two getter-only
 * navigation properties load the parent vehicle and relative on first use and keep them in private
 * fields. ToStringUrlParameters reads those properties when withParents is true.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateAssetsVehiclesDistribution", Schema = "dbo")]
    public partial class ProbateAssetsVehiclesDistribution
    {
        public ProbateAssetsVehiclesDistribution()
        {
        }

        // Properties

        public static string SysDataSP { private get; set; } = "spViewTableRecords @MyUserID='1',@MySession='5999999'";

        public string _ModelName => "ProbateAssetsVehiclesDistribution";

        public string _TableName => "tbProbateAssetsVehiclesDistribution";

        /// <summary>
        /// Selects every view column plus an _AutoLookup column, which the function computes for
        /// each row from its EntryID with NULL as the second argument.
        /// </summary>
        public string _SelectSQL =>
            "SELECT *, dbo.fnProbateAssetsVehiclesDistribution_AutoLookup(EntryID,NULL) As _AutoLookup FROM dbo.vwProbateAssetsVehiclesDistribution";

        // Methods

        public override string ToString()
        {
            // Only the comma removal changes the text, so the result is the parameter string
            // without parents, for example "&&EntryID=5&IsDeleted=False&SysRowVersion=0".
            return ToStringUrlParameters()
                .Replace("=", "=")
                .Replace("&", "&")
                .Replace(",", "");
        }

        /// <summary>
        /// Unlike the other formatters, this one includes parents by default.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order, so the last one also affects colons produced by the
            // earlier steps. For example, "&AmountDue=3" ends up as ",AmountDue\":3".
            return ToStringUrlParameters(withParents)
                .Replace("=", ":")
                .Replace("&", ",")
                .Replace(",IsDeleted:", ",\"IsDeleted\":")
                .Replace(",_", ",\"_")
                .Replace(":", "\":");
        }

        /// <summary>
        /// Starts with a lone "&amp;" and prefixes each emitted field with another, so the output
        /// begins "&amp;&amp;". Fields are left out when EntryID or a foreign key is below 1,
        /// AmountDue is zero, an audit field is null or SysRef is empty. IsDeleted and
        /// SysRowVersion are always written. Decimals and dates follow the current culture through
        /// plain concatenation. With withParents, each set foreign key is replaced by the parent's
        /// own parameters, which reads the lazy property.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
                   (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") +
                   (ProbateAssetsVehiclesFK < 1
                       ? ""
                       : withParents
                           ? "&" + ProbateAssetsVehiclesProbateAssetsVehiclesFK
                               .ToStringUrlParameters(withParents) + ""
                           : "&ProbateAssetsVehiclesFK=" + ProbateAssetsVehiclesFK + "") +
                   (ProbateRelativesFK < 1
                       ? ""
                       : withParents
                           ? "&" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + ""
                           : "&ProbateRelativesFK=" + ProbateRelativesFK + "") +
                   (AmountDue == 0 ? "" : "&AmountDue=" + AmountDue + "") +
                   (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
                   (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
                   (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                   (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                   "&IsDeleted=" + IsDeleted + "" +
                   "&SysRowVersion=" + SysRowVersion + "" +
                   (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef}") +
                   "";
        }

        /// <summary>
        /// Drops every "&amp;" and comma, so the fields run together: EntryID 5 and IsDeleted false
        /// give "EntryID=5IsDeleted=False...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("&", "")
                .Replace(",", "");
        }

        /// <summary>
        /// SysDataSP is static, so assigning it changes what this method and every Row* builder
        /// send. Only search is URL-escaped. Page values use the invariant culture, so they carry
        /// no culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "&QuerySP=" + SysDataSP +
                   "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                   "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the key
        /// of the final parameter, which carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "&QuerySP=" + SysDataSP +
                   "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "&QuerySP=" + SysDataSP +
                   "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "&QuerySP=" + SysDataSP +
                   "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "&QuerySP=" + SysDataSP +
                   "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "&MySessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                   "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        // AssociationEnds

        // ProbateAssetsVehiclesProbateAssetsVehiclesFK
        private ProbateAssetsVehicles _probateAssetsVehicles;

        /// <summary>
        /// ForeignKey ties this property to ProbateAssetsVehiclesFK, and InverseProperty names the
        /// matching collection on ProbateAssetsVehicles.
        /// </summary>
        [ForeignKey("ProbateAssetsVehiclesFK")]
        [InverseProperty("ProbateAssetsVehiclesDistributionProbateAssetsVehiclesFKs")]
        public virtual ProbateAssetsVehicles ProbateAssetsVehiclesProbateAssetsVehiclesFK
        {
            get
            {
                // A foreign key below 1 returns null without a lookup. The first non-null result
                // is kept and returned on later reads while the foreign key stays positive, even
                // if its value changes. A null result is not kept, so the next read runs the
                // lookup again.
                if (ProbateAssetsVehiclesFK >= 1)
                {
                    return _probateAssetsVehicles
                           ?? (_probateAssetsVehicles =
                               DTO.ProbateAssetsVehicles_X(
                                   "dbo.fnProbateAssetsVehicles_X(" +
                                   ProbateAssetsVehiclesFK + "").FirstOrDefault());
                }

                return null;
            }
        }

        // ProbateRelativesProbateRelativesFK
        private ProbateRelatives _probateRelatives;

        /// <summary>
        /// Uses the same lazy pattern as the vehicle parent, keyed by ProbateRelativesFK and cached
        /// in _probateRelatives.
        /// </summary>
        [ForeignKey("ProbateRelativesFK")]
        [InverseProperty("ProbateAssetsVehiclesDistributionProbateRelativesFKs")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get
            {
                if (ProbateRelativesFK >= 1)
                {
                    return _probateRelatives
                           ?? (_probateRelatives =
                               DTO.ProbateRelatives_X("dbo.fnProbateRelatives_X(" +
                                                      ProbateRelativesFK + "").FirstOrDefault());
                }

                return null;
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountDue { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as unset and are left out of the parameter string.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int ProbateAssetsVehiclesFK { get; set; }
        public int ProbateRelativesFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter string, even when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
