/*
 * Maps one life-insurance policy row of the probate assets and renders it as text.
 * ToStringUrlParameters does the serializing: it writes '?' and then name=value& pairs. It skips
 * an EntryID below 1, foreign keys below 1 or null, a zero CurrentValuation and empty strings, but
 * always writes IsDeleted and SysRowVersion. ToString, ToStringJson and ToStringUrl rewrite that
 * output by replacing characters. The three parent properties load the related Probate, Corporate
 * and ProbateAttachment rows on first read and cache them, and the static methods build parameter
 * strings around a procedure name that every caller shares.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateAssetsLifeInsurancePolicy", Schema = "dbo")]
    public partial class ProbateAssetsLifeInsurancePolicy
    {
        /// <summary>
        /// This field and the two below cache the parents loaded by the navigation properties; each
        /// is filled on the first read that finds a row and is never cleared.
        /// </summary>
        private Probate _probateProbateFK;

        private Corporate _corporateCorporateFK;

        private ProbateAttachment _probateAttachmentProbateAttachmentFK;

        public ProbateAssetsLifeInsurancePolicy()
        {
        }

        public string _ModelName
        {
            get
            {
                return "ProbateAssetsLifeInsurancePolicy";
            }
        }

        /// <summary>
        /// Holds the same text as the Table attribute and _TableName.
        /// </summary>
        public const string TABLE_NAME = "tbProbateAssetsLifeInsurancePolicy";

        public string _TableName
        {
            get
            {
                return "tbProbateAssetsLifeInsurancePolicy";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT tbProbateAssetsLifeInsurancePolicy.* FROM tbProbateAssetsLifeInsurancePolicy;";
            }
        }

        /// <summary>
        /// Turns every '&amp;' into ',' and the leading '?' into '{'. Using the example under
        /// ToStringUrlParameters, the result is
        /// "{EntryID=5,ProbateFK=3,IsDeleted=False,SysRowVersion=7,".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace('&', ',').Replace('?', '{').Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, unlike in ToStringUrlParameters, so each set parent
        /// is written as its own nested serialization. After the '&amp;' replacement, that nested
        /// text is followed by "¬,". Three marker characters are then swapped for quote, space and
        /// colon sequences.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace('&', ',').Replace('?', '{').Replace("ÿ", " '").Replace("Þ", "' ").Replace("Ý", ": ");
        }

        /// <summary>
        /// Example: EntryID 5, ProbateFK 3, CorporateFK 0, CurrentValuation 0, SysRowVersion 7 and
        /// everything else unset gives
        /// "?EntryID=5&amp;ProbateFK=3&amp;IsDeleted=False&amp;SysRowVersion=7&amp;". Notes and
        /// SysRef are written as-is without escaping. With withParents, a parent's whole
        /// serialization replaces its key and ends with "¬&amp;", which makes parents recurse.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + ((this.EntryID >= 1) ? ("EntryID=" + this.EntryID.ToString() + "&") : "") + ((this.ProbateFK < 1) ? "" : (withParents ? "ProbateProbateFK=" + this.ProbateProbateFK.ToStringUrlParameters(withParents) + "¬&" : "ProbateFK=" + this.ProbateFK.ToString() + "&")) + ((this.CorporateFK < 1) ? "" : (withParents ? "CorporateCorporateFK=" + this.CorporateCorporateFK.ToStringUrlParameters(withParents) + "¬&" : "CorporateFK=" + this.CorporateFK.ToString() + "&")) + ((this.CurrentValuation == 0m) ? "" : "CurrentValuation=" + this.CurrentValuation.ToString() + "&") + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") + ((!this.ProbateAttachmentFK.HasValue) ? "" : (withParents ? "ProbateAttachmentProbateAttachmentFK=" + this.ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "¬&" : "ProbateAttachmentFK=" + this.ProbateAttachmentFK.ToString() + "&")) + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") + "";
        }

        /// <summary>
        /// Removes every '?' and '&amp;', so the pairs run together; the example above gives
        /// "EntryID=5ProbateFK=3IsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ""); }

        [InverseProperty("ProbateAssetsLifeInsurancePolicyProbateFKs")]
        [ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                // Returns null without querying when ProbateFK is below 1. A query that finds no
                // row yields null and leaves the cache empty, so the next read queries again. A
                // cached parent is kept even if ProbateFK is changed later.
                return this.ProbateFK < 1 ? null : (this._probateProbateFK == null ? this._probateProbateFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE tbProbate.EntryID = " + this.ProbateFK.ToString()).FirstOrDefault() : this._probateProbateFK);
            }
        }

        [InverseProperty("ProbateAssetsLifeInsurancePolicyCorporateFKs")]
        [ForeignKey("CorporateFK")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // Follows the same rules as ProbateProbateFK, with CorporateFK below 1 giving
                // null.
                return this.CorporateFK < 1 ? null : (this._corporateCorporateFK == null ? this._corporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE tbCorporate.EntryID = " + this.CorporateFK.ToString()).FirstOrDefault() : this._corporateCorporateFK);
            }
        }

        [InverseProperty("ProbateAssetsLifeInsurancePolicyProbateAttachmentFKs")]
        [ForeignKey("ProbateAttachmentFK")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
        {
            get
            {
                // The guard here is null rather than below 1, so a ProbateAttachmentFK of 0 still
                // runs a query.
                return this.ProbateAttachmentFK == null ? null : (this._probateAttachmentProbateAttachmentFK == null ? this._probateAttachmentProbateAttachmentFK = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE tbProbateAttachment.EntryID = " + this.ProbateAttachmentFK.ToString()).FirstOrDefault() : this._probateAttachmentProbateAttachmentFK);
            }
        }


        /// <summary>
        /// Because this is static, assigning SysDataSP changes the procedure name for every
        /// instance and for every later call of the methods below. The getter is private, so only
        /// this class reads it.
        /// </summary>
        private static string _sysDataSP = "spProbateAssetsLifeInsurancePolicySet";
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { ProbateAssetsLifeInsurancePolicy._sysDataSP = value; }
        }

        /// <summary>
        /// Search text passes through valNull and is then URI-escaped. Page numbers use invariant
        /// culture, so pageNo 2 and pageSize 10 end the string with
        /// "&amp;pageNo=2&amp;pageSize=10". Unlike the Search() strings, this one has no leading
        /// '&amp;'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical strings from the same id and
        /// search, so which method was called does not show in the output.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "SysDataSP=" + SysDataSP + "&UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CorporateFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal CurrentValuation { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int ProbateFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
