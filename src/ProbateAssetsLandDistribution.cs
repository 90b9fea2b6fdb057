/*
 * Maps one row of tbProbateAssetsLandDistribution, which links a ProbateAssetsLand row to a
 * ProbateRelatives row and carries an AmountDue, and turns it into text. ToStringUrlParameters is
 * the only builder of that text; ToString, ToStringJson and ToStringUrl just rewrite its output by
 * replacing characters. The two parent properties load their rows through DTO on first use and
 * cache them on the instance, so asking for parents in the text can run database queries. The
 * static methods execute nothing: they return exec statements for listing and record navigation in
 * the schema held by the shared SysDataSP.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using ErpWeb.Services.MyCode;

    [Table(name: "tbProbateAssetsLandDistribution", Schema = "dbo")]
    public partial class ProbateAssetsLandDistribution
    {
        public ProbateAssetsLandDistribution() { }

        /// <summary>
        /// Per-instance parent caches; each stays null until its navigation property first finds a
        /// row.
        /// </summary>
        private ProbateAssetsLand _ProbateAssetsLandProbateAssetsLandFK;
        private ProbateRelatives _ProbateRelativesProbateRelativesFK;

        public string _ModelName { get { return "PROBATE_ASSETS_LAND_DISTRIBUTION"; } }
        public string _TableName { get { return "tbProbateAssetsLandDistribution"; } }
        /// <summary>
        /// Has no filter, so it selects every row of the table, including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }

        public override string ToString()
        {
            // Uses the key-only form and removes every '&', so the fields run together after the
            // leading '?', e.g. "?EntryID=5ProbateAssetsLandFK=3IsDeleted=False...".
            return ToStringUrlParameters().Replace("PROBATE_ASSETS_LAND_DISTRIBUTION?", "").Replace("ProbateAssetsLandDistribution?", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true) 
        {
            // Includes parents by default. It maps '&' to ',' and '=' to ':' and renames every
            // "EntryID" to "model_id", including inside nested parent text, so
            // "?&EntryID=5&AmountDue=100" becomes "?,model_id:5,AmountDue:100".
            return ToStringUrlParameters(withParents).Replace("PROBATE_ASSETS_LAND_DISTRIBUTION?", "").Replace("ProbateAssetsLandDistribution?", "?").Replace("EntryID", "model_id").Replace("&", ",").Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Leaves out keys below 1, a zero AmountDue, null audit fields and an empty SysRef,
            // but always writes IsDeleted and SysRowVersion. For example, EntryID 5, keys 3 and 9,
            // AmountDue 100 and row version 7 give
            // "?&EntryID=5&ProbateAssetsLandFK=3&ProbateRelativesFK=9&AmountDue=100&IsDeleted=False&SysRowVersion=7".
            // With withParents set, each key is replaced by the parent's own text, so a missing
            // parent row gives a null property and the nested call throws.
            return "?" // This ensures the output starts with '?'
                 + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString())
                 + (ProbateAssetsLandFK < 1 ? "" : (withParents ? "&ProbateAssetsLandProbateAssetsLandFK=" + ProbateAssetsLandProbateAssetsLandFK.ToStringUrlParameters(withParents) + "" : "&ProbateAssetsLandFK=" + ProbateAssetsLandFK.ToString()))
                 + (ProbateRelativesFK < 1 ? "" : (withParents ? "&ProbateRelativesProbateRelativesFK=" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "" : "&ProbateRelativesFK=" + ProbateRelativesFK.ToString()))
                 + (AmountDue == 0 ? "" : "&AmountDue=" + AmountDue.ToString())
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
            // Removes every '?' and '&', including those in nested text, so
            // "?&EntryID=5&IsDeleted=False" becomes "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("ProbateAssetsLandDistributionProbateAssetsLandFKs"), ForeignKey("ProbateAssetsLandFK")]
        public virtual ProbateAssetsLand ProbateAssetsLandProbateAssetsLandFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without a query.
                if (ProbateAssetsLandFK < 1) return null;
                // Caches the first row found. A null result is not cached, so the next read
                // queries again. Once a parent is cached it is returned even if
                // ProbateAssetsLandFK changes later.
                return _ProbateAssetsLandProbateAssetsLandFK ?? (_ProbateAssetsLandProbateAssetsLandFK = DTO.ProbateAssetsLand_X("SELECT * FROM tbProbateAssetsLand WHERE EntryID=" + ProbateAssetsLandFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("ProbateAssetsLandDistributionProbateRelativesFKs"), ForeignKey("ProbateRelativesFK")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get
            {
                if (ProbateRelativesFK < 1) return null;
                // Loads and caches the relative's row by ProbateRelativesFK in the same way as the
                // land parent.
                return _ProbateRelativesProbateRelativesFK ?? (_ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + ProbateRelativesFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static, so one schema name is shared by every instance of this class in the process.
        /// Setting it changes every statement built afterwards, and only this class can read it.
        /// </summary>
        private static string _SysDataSP = "SysDataSP";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns the exec text only. The user and session values are read from the current
            // session when the method is called, and paging defaults to page 1 of 25 rows.
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_DISTRIBUTION_ALL] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @PageNo		= " + pageNo.ToString()
            + "\n	, @PageSize		= " + pageSize.ToString();
        }

        public static string RowFirst(int id, string search = "")
        {
            // The id is the current record's EntryID. The FIRST, LAST, PREV and NEXT builders
            // differ only in the procedure name, so a parameter change must be made in all four.
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_DISTRIBUTION_FIRST] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_DISTRIBUTION_LAST] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_DISTRIBUTION_PREV] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "].[PROBATE_ASSETS_LAND_DISTRIBUTION_NEXT] "
            + "\n 	  @UserEntryID	= " + Utils.GetSessionValue(Sessions.UserEntryID)
            + "\n	, @SessionID	= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + "\n	, @Search		= " + Utils.valNull(search)
            + "\n	, @EntryID		= " + id.ToString();
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountDue { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int ProbateAssetsLandFK { get; set; }
        public int ProbateRelativesFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
