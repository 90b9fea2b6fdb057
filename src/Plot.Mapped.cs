/*
 * Maps one row of dbo.tbPlot, a plot within a land layout with its grant, area and audit fields,
 * and supplies helpers built on it. ToStringUrlParameters writes the non-empty fields as
 * query-string pairs, and ToString, ToStringJson and ToStringUrl rewrite that text.
 * LandLayoutLandLayoutFK loads the parent layout on first use. Nine child-collection methods each
 * check an optional SQL filter, join it to this plot's EntryID and pass it to a DTO loader. The
 * static members build exec strings for a paging and bookmark procedure whose name is held in a
 * static property shared by every caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbPlot", Schema = "dbo")]
    public partial class Plot
    {
        /// <summary>
        /// No field is set here, so the bools start false and EntryID and LandLayoutFK start at 0.
        /// ToStringUrlParameters skips both ids until they are assigned.
        /// </summary>
        public Plot()
        {
        }

        /// <summary>
        /// PK
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// FK - LandLayout
        /// </summary>
        [Display(Name = "Land Layout")]
        [ForeignKey("LandLayoutLandLayoutFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int LandLayoutFK { get; set; }

        /// <summary>
        /// Required, at most 50 characters. An empty PlotNo is left out by ToStringUrlParameters.
        /// </summary>
        [MaxLength(50)]
        [Required]
        [Display(Name = "Plot No")]
        public string PlotNo { get; set; }

        /// <summary>
        /// Areas are shown with six decimals, so 250.5 renders as 250.500000.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [Display(Name = "Plot Area Sq Ft")]
        public decimal? PlotAreaSqFt { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [Display(Name = "Plot Area Sq M")]
        public decimal? PlotAreaSqM { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [Display(Name = "Date Of Grant")]
        public DateTime? DateOfGrant { get; set; }

        /// <summary>
        /// The grant period is split into whole years and months. The digits-only pattern rejects
        /// negative text.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Period Of Grant Years")]
        public int? PeriodOfGrantYears { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Period Of Grant Months")]
        public int? PeriodOfGrantMonths { get; set; }

        [MaxLength(150)]
        [Display(Name = "File Ref")]
        public string FileRef { get; set; }

        /// <summary>
        /// has value for special instructions for service providers
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// FK - Person
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// FK - Person
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// marked record as deleted without needing cascade delete
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// to detect stale updates
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// something meaningful to be displayed instead of just numbers
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// IsLeasehold and IsFreehold are separate required flags; nothing shown here ties one to
        /// the other. Both are written by ToStringUrlParameters even when false.
        /// </summary>
        [Required()]
        [Display(Name = "Leasehold?")]
        public bool IsLeasehold { get; set; }

        [Required()]
        [Display(Name = "Freehold?")]
        public bool IsFreehold { get; set; }

        // extra fields - but can only be calculated ONLY if sql sp returns these extra fields
        public string _ModelName
        {
            get { return "Plot"; } // must match exactly case sensitive the class name
        }

        public string _TableName
        {
            get { return "tbPlot"; } // must match exactly case sensitive the name in the database
        }

        public string _SelectSQL
        {
            get { return "LandRegister_Plot_Select"; }
        }

        /// <summary>
        /// catch all alternative to ToStringUrlParameters() when a calling method was expecting ToString to be overridden
        /// </summary>
        public override string ToString()
        {
            // Rewrites the unexpanded parameter string into a quoted key/value list.
            // "&EntryID=7&PlotNo=A1" becomes "', EntryID: '7', PlotNo: 'A1". Parents are not
            // expanded, so no layout lookup runs.
            return this.ToStringUrlParameters(false).Replace("&", "', ").Replace("=", ": '");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same rewrite as ToString, but withParents defaults to true, so the parent layout is
            // loaded and nested under a LandLayout[] key. The last Replace renames any
            // "clsPlot_XChild[]: " key to "PlotModelJSON: ".
            return ToStringUrlParameters(withParents).Replace("&", "', ").Replace("=", ": '").Replace("clsPlot_XChild[]: ", "PlotModelJSON: ");
        }

        /// <summary>
        /// exported method that creates hyperlink friendly querystring of this instance object
        /// Sharable and Bookmarkable format becomes: loc=Entry&EntryID=1&SysRowVersion=1
        /// </summary>
        /// <param name="withParents">false==ignores FK lookups else true==attempts FK lookup</param>
        /// <returns>string of am FK lookup as either id or full captured object string separated by a vlin character: 1|loc=Entry&EntryID=1</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present field adds its own leading "&", so any non-empty result starts with
            // "&". Example: EntryID 7, PlotNo "A1", SysRowVersion 3 and everything else null or
            // false gives
            // "&EntryID=7&PlotNo=A1&IsDeleted=False&SysRowVersion=3&IsLeasehold=False&IsFreehold=False".
            string s = "";

            // Ids below 1 are treated as unsaved and left out.
            s += (EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString();
            // With withParents set, the key becomes LandLayout[] and the value is the parent's own
            // parameter string. Reading LandLayoutLandLayoutFK for this may run its query. Without
            // it, only the number is written.
            s += (LandLayoutFK < 1) ? "" : (withParents ? "&LandLayout[]=" + this.LandLayoutLandLayoutFK.ToStringUrlParameters(withParents) + "" : "&LandLayoutFK=" + LandLayoutFK.ToString());
            s += (string.IsNullOrEmpty(PlotNo)) ? "" : "&PlotNo=" + PlotNo;
            s += (PlotAreaSqFt == null) ? "" : "&PlotAreaSqFt=" + PlotAreaSqFt.ToString();
            s += (PlotAreaSqM == null) ? "" : "&PlotAreaSqM=" + PlotAreaSqM.ToString();
            // DateOfGrant, CreatedOn and UpdatedOn use the default ToString of the date, so their
            // text follows the current culture.
            s += (DateOfGrant == null) ? "" : "&DateOfGrant=" + DateOfGrant.ToString();
            s += (PeriodOfGrantYears == null) ? "" : "&PeriodOfGrantYears=" + PeriodOfGrantYears.ToString();
            s += (PeriodOfGrantMonths == null) ? "" : "&PeriodOfGrantMonths=" + PeriodOfGrantMonths.ToString();
            s += (string.IsNullOrEmpty(FileRef)) ? "" : "&FileRef=" + FileRef;
            s += (string.IsNullOrEmpty(Notes)) ? "" : "&Notes=" + Notes;
            s += (CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy.ToString();
            s += (CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn.ToString();
            s += (UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy.ToString();
            s += (UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn.ToString();
            // IsDeleted, SysRowVersion and the two freehold/leasehold flags are written even when
            // false or zero. Bool text is "True" or "False".
            s += "&IsDeleted=" + IsDeleted.ToString();
            s += "&SysRowVersion=" + SysRowVersion.ToString();
            s += (string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=" + SysRef;
            s += "&IsLeasehold=" + IsLeasehold.ToString();
            s += "&IsFreehold=" + IsFreehold.ToString();
            return s;
        }

        public string ToStringUrl()
        {
            // Removes every "&" and every "EntryID=" from the unexpanded parameter string. For
            // EntryID 7 and PlotNo "A1", the result begins "7PlotNo=A1IsDeleted=".
            return ToStringUrlParameters(false).Replace("&", "").Replace("EntryID=", "");
        }

        /// <summary>
        /// Loads the AddressBuilding rows for this plot, and each child loader below repeats the
        /// same three steps. First it rejects a filter that CRUD.IsFilterCondition refuses. Then it
        /// prefixes " AND " when the trimmed filter is non-empty and does not already begin with
        /// "and" in any letter case. Finally it passes EntryID followed by the filter to the
        /// matching DTO method.
        /// </summary>
        public virtual async Task<ICollection<AddressBuilding>> AddressBuildingPlotFKs(string sqlFilter = "")
        {
            // Throws a plain Exception before any query runs, so callers passing user-built
            // filters must be ready to catch it.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                // Example: with EntryID 7, the filter "IsDeleted = 0" reaches DTO.AddressBuilding
                // as "7 AND IsDeleted = 0". An empty filter sends just "7".
                sqlFilter = " AND " + sqlFilter;
            }
            // The List result is returned as ICollection. The method is virtual, so a subclass can
            // replace how the rows are loaded.
            List<AddressBuilding> clsAddress_BuildinglxPlotFK = await DTO.AddressBuilding($"{this.EntryID}" + sqlFilter);
            return clsAddress_BuildinglxPlotFK;
        }

        /// <summary>
        /// Same steps, loading AddressLocation rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<AddressLocation> clsAddress_LocationlxPlotFK = await DTO.AddressLocation($"{this.EntryID}" + sqlFilter);
            return clsAddress_LocationlxPlotFK;
        }

        /// <summary>
        /// Same steps, loading Building rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<Building>> BuildingPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<Building> clsBuildinglxPlotFK = await DTO.Building($"{this.EntryID}" + sqlFilter);
            return clsBuildinglxPlotFK;
        }

        /// <summary>
        /// Same steps, loading LandFeeHeader rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<LandFeeHeader>> LandFeeHeaderPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<LandFeeHeader> clsLand_Fee_HeaderlxPlotFK = await DTO.LandFeeHeader($"{this.EntryID}" + sqlFilter);
            return clsLand_Fee_HeaderlxPlotFK;
        }

        /// <summary>
        /// Same steps, loading PlotAttachment rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<PlotAttachment>> PlotAttachmentPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<PlotAttachment> clsLand_PlotlxPlotFK = await DTO.PlotAttachment($"{this.EntryID}" + sqlFilter);
            return clsLand_PlotlxPlotFK;
        }

        /// <summary>
        /// Same steps, loading PlotEncumberance rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<PlotEncumberance>> PlotEncumberancePlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<PlotEncumberance> clsLand_Plot_EncumberancelxPlotFK = await DTO.PlotEncumberance($"{this.EntryID}" + sqlFilter);
            return clsLand_Plot_EncumberancelxPlotFK;
        }

        /// <summary>
        /// Same steps, loading PlotOwnerShip rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnerShip>> PlotOwnerShipPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<PlotOwnerShip> clsLand_Plot_OwnerShiplxPlotFK = await DTO.PlotOwnerShip($"{this.EntryID}" + sqlFilter);
            return clsLand_Plot_OwnerShiplxPlotFK;
        }

        /// <summary>
        /// Same steps, loading PlotOwnershipChange rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangePlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<PlotOwnershipChange> clsLand_Plot_Ownership_ChangelxPlotFK = await DTO.PlotOwnershipChange($"{this.EntryID}" + sqlFilter);
            return clsLand_Plot_Ownership_ChangelxPlotFK;
        }

        /// <summary>
        /// Same steps, loading PlotSurvey rows for this plot.
        /// </summary>
        public virtual async Task<ICollection<PlotSurvey>> PlotSurveyPlotFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            List<PlotSurvey> clsLand_Plot_SurveylxPlotFK = await DTO.PlotSurvey($"{this.EntryID}" + sqlFilter);
            return clsLand_Plot_SurveylxPlotFK;
        }


        /// <summary>
        /// FK LandLayout - LandLayout
        /// </summary>
        [ForeignKey("LandLayoutFK")]
        [InverseProperty("PlotLandLayoutFKs")]
        public virtual LandLayout LandLayoutLandLayoutFK
        {
            // Returns null without a query when LandLayoutFK is below 1. Otherwise the first read
            // runs the SELECT on tbLandLayout for that EntryID through DTO.LandLayout_X and keeps
            // the first row in _LandLayoutLandLayoutFK. Later reads return the kept object. If no
            // row matched, the field stays null and the next read queries again.
            get { return (LandLayoutFK < 1) ? null : _LandLayoutLandLayoutFK == null ? _LandLayoutLandLayoutFK = DTO.LandLayout_X("SELECT * FROM tbLandLayout WHERE EntryID = " + LandLayoutFK.ToString()).FirstOrDefault() : _LandLayoutLandLayoutFK; }
        }
        /// <summary>
        /// Cache behind LandLayoutLandLayoutFK. The property has no setter, so only this class
        /// writes the field.
        /// </summary>
        private LandLayout _LandLayoutLandLayoutFK;


        #region "Lookup optimizer Save(),Delete() and ALL"

        /// <summary>
        /// used only for legacy sql sp to support ALL(a,b,c,d) parameters. All new sql sp have a and b only. Others set StoredProc = "" or leave this alone on "Plot"
        /// </summary>
        public static string SysDataSP { private get; set; } = "[LandSp].[Plot_ALL]";
        private static string QuoteLiteral(string value)
        {
            // Doubles each single quote so the search text stays inside one T-SQL string literal:
            // it's becomes it''s. Null passes through as null.
            return value?.Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{"exec "}{SysDataSP} @pRequestingUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @pRequestingSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @pSearch ={Utils.valNull(QuoteLiteral(search))}, @pPageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pPageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"{"exec "}{SysDataSP} @pRequestingUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @pRequestingSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @pSearch ={Utils.valNull(QuoteLiteral(search))}, @pBookmarkEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"{"exec "}{SysDataSP} @pRequestingUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @pRequestingSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @pSearch ={Utils.valNull(QuoteLiteral(search))}, @pBookmarkEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"{"exec "}{SysDataSP} @pRequestingUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @pRequestingSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @pSearch ={Utils.valNull(QuoteLiteral(search))}, @pBookmarkEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"{"exec "}{SysDataSP} @pRequestingUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @pRequestingSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @pSearch ={Utils.valNull(QuoteLiteral(search))}, @pBookmarkEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        #endregion

    }

}
