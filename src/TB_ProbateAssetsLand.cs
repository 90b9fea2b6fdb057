/*
 * Maps rows of the dbo table tbProbateAssetsLand to an entity and builds SQL text for reading
 * them. The entity writes itself out as URL-style key/value text and loads its Probate, Plot and
 * ProbateAttachment parent rows on demand through DTO query helpers. Static methods build exec
 * strings for stored procedures in the schema named by SysDataSP, and a companion search class
 * turns optional filter values into parameters for a search procedure. ToString, ToStringJson and
 * ToStringUrl are all derived from ToStringUrlParameters by string replacement, so renaming a key
 * there changes all three outputs.
 */
using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Web;
    using ErpWeb.Services.MyCode;

    [Table(name: "tbProbateAssetsLand", Schema = "dbo")]
    public partial class ProbateAssetsLand
    {
        public ProbateAssetsLand() { }

        /// <summary>
        /// Caches for the lazily loaded parent rows; each stays null until its navigation property
        /// first finds a row, and is then returned for the life of the instance.
        /// </summary>
        private Probate _ProbateProbateFK;
        private Plot _PlotPlotFK;
        private ProbateAttachment _ProbateAttachmentProbateAttachmentFK;

        public string _ModelName { get { return "PROBATE_ASSETS_LAND"; } }
        public string _TableName { get { return "tbProbateAssetsLand"; } }
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }

        public override string ToString()
        {
            // Removes every '&', so keys run together:
            // "?&EntryID=5&ProbateFK=2&IsDeleted=False&SysRowVersion=7" becomes
            // "?EntryID=5ProbateFK=2IsDeleted=FalseSysRowVersion=7".
            return ToStringUrlParameters().Replace("PROBATE_ASSETS_LAND?", "").Replace("ProbateAssetsLand?", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true) 
        {
            // Defaults to including parents, renames every "EntryID" substring (nested parent keys
            // included) to model_id, and turns separators into commas and colons, e.g.
            // "?,model_id:5,IsDeleted:False,SysRowVersion:7".
            return ToStringUrlParameters(withParents).Replace("PROBATE_ASSETS_LAND?", "").Replace("ProbateAssetsLand?", "?").Replace("EntryID", "model_id").Replace("&", ",").Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key is left out when an int foreign key is below 1, CurrentValuation is 0, a
            // string is null or empty, or a nullable has no value; IsDeleted and SysRowVersion are
            // written every time. With withParents, a set foreign key is replaced by the parent's
            // own parameter string, which loads that parent from the database. Dates are formatted
            // with the current culture.
            return "?" // This ensures the output starts with '?'
                 + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString())
                 + (ProbateFK < 1 ? "" : (withParents ? "&ProbateProbateFK=" + ProbateProbateFK.ToStringUrlParameters(withParents) + "" : "&ProbateFK=" + ProbateFK.ToString()))
                 + (PlotFK < 1 ? "" : (withParents ? "&PlotPlotFK=" + PlotPlotFK.ToStringUrlParameters(withParents) + "" : "&PlotFK=" + PlotFK.ToString()))
                 + (CurrentValuation == 0 ? "" : "&CurrentValuation=" + CurrentValuation.ToString())
                 + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes)
                 + (!ProbateAttachmentFK.HasValue ? "" : (withParents ? "&ProbateAttachmentProbateAttachmentFK=" + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "" : "&ProbateAttachmentFK=" + ProbateAttachmentFK.ToString()))
                 + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString())
                 + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString())
                 + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString())
                 + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString())
                 + "&IsDeleted=" + IsDeleted.ToString()
                 + "&SysRowVersion=" + SysRowVersion.ToString()
                 + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef)
                 + "";
        }

        public string ToStringUrl()
        {
            // Removes every '?' and '&', including any inside Notes or SysRef, and never expands
            // parents.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("ProbateAssetsLandProbateFKs"), ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                // A key below 1 means no parent, so no query is run.
                if (ProbateFK < 1) return null;
                // If no row matches, null is cached, and the query runs again on the next read.
                return _ProbateProbateFK ?? (_ProbateProbateFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("ProbateAssetsLandPlotFKs"), ForeignKey("PlotFK")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                // Same rule as the Probate parent: keys below 1 give null without a query.
                if (PlotFK < 1) return null;
                return _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID=" + PlotFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("ProbateAssetsLandProbateAttachmentFKs"), ForeignKey("ProbateAttachmentFK")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
        {
            get
            {
                // Only a missing value counts as no parent; 0 or a negative key still runs a
                // query, unlike the int keys above.
                if (ProbateAttachmentFK == null) return null;
                return _ProbateAttachmentProbateAttachmentFK ?? (_ProbateAttachmentProbateAttachmentFK = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID=" + ProbateAttachmentFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static, so setting it changes the schema for every procedure string built afterwards in
        /// the process; the getter is private, so only this class reads it.
        /// </summary>
        private static string _SysDataSP = "SysDataSP";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_ALL] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @PageNo		= " + pageNo.ToString()
            + "\n	, @PageSize		= " + pageSize.ToString();
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_FIRST] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_LAST] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_PREV] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_NEXT] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        #region Virtual Access Methods

        // 1 to Many
        public virtual async Task<ICollection<ProbateAssetsLandDistribution>> ProbateAssetsLandDistributionProbateAssetsLandFKs(string sqlFilter = "")
        {
            // Loads children whose ProbateAssetsLandFK equals this EntryID. With no await, the
            // query runs synchronously and the result is wrapped in a completed task.
            return DTO.ProbateAssetsLandDistribution_X("SELECT * FROM tbProbateAssetsLandDistribution WHERE ProbateAssetsLandFK=" + this.EntryID + (sqlFilter == "" ? "" : "&" + sqlFilter));
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value of 0 is left out of the parameter strings.
        /// </summary>
        public decimal CurrentValuation { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Values below 1 mean no plot, and PlotPlotFK returns null for them.
        /// </summary>
        public int PlotFK { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        /// <summary>
        /// Values below 1 mean no probate, and ProbateProbateFK returns null for them.
        /// </summary>
        public int ProbateFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written to the parameter string even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsLand_Search
    {
        public ProbateAssetsLand_Search() { }

        /// <summary>
        /// Per instance here, unlike the static one on the entity; the Bind attribute on the class
        /// keeps model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "SysDataSP";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Only filters that have a value are added, so unset ones are absent from the call;
            // e.g. with only PlotFK_1 = 3, the text gains one line, "@PlotFK_1 = " plus
            // valNull("3", true).
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_SEARCH] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : "\n	, @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : "\n	, @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (!ProbateFK_1.HasValue ? "" : "\n	, @ProbateFK_1 = " + Utils.valNull(ProbateFK_1.ToString(), true))
            + (!ProbateFK_2.HasValue ? "" : "\n	, @ProbateFK_2 = " + Utils.valNull(ProbateFK_2.ToString(), true))
            + (!PlotFK_1.HasValue ? "" : "\n	, @PlotFK_1 = " + Utils.valNull(PlotFK_1.ToString(), true))
            + (!PlotFK_2.HasValue ? "" : "\n	, @PlotFK_2 = " + Utils.valNull(PlotFK_2.ToString(), true))
            + (!CurrentValuation_1.HasValue ? "" : "\n	, @CurrentValuation_1 = " + Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!CurrentValuation_2.HasValue ? "" : "\n	, @CurrentValuation_2 = " + Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Notes_1 == null ? "" : "\n	, @Notes_1 = " + Utils.valNull(Notes_1, false))
            + (!ProbateAttachmentFK_1.HasValue ? "" : "\n	, @ProbateAttachmentFK_1 = " + Utils.valNull(ProbateAttachmentFK_1.ToString(), true))
            + (!ProbateAttachmentFK_2.HasValue ? "" : "\n	, @ProbateAttachmentFK_2 = " + Utils.valNull(ProbateAttachmentFK_2.ToString(), true))
            + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? CurrentValuation_1 { get; set; }
        public decimal? CurrentValuation_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? PlotFK_1 { get; set; }
        public int? PlotFK_2 { get; set; }
        public int? ProbateAttachmentFK_1 { get; set; }
        public int? ProbateAttachmentFK_2 { get; set; }
        public int? ProbateFK_1 { get; set; }
        public int? ProbateFK_2 { get; set; }
    }
}
