/*
 * Maps one row of dbo.tbExpertiseArea, with validation and display attributes, and builds the text
 * commands used to read such rows through a stored procedure. A parent area is loaded lazily
 * through ParentFK and cached, and child collections are fetched asynchronously by appending a
 * caller's filter to a key condition. Static builders compose "exec" strings for paging and
 * first/last/previous/next navigation, passing the current user and session values read from the
 * session. The ToString variants all start from one fixed-order serialization of the columns and
 * then replace markers for plain, JSON or URL use. ExpertiseArea_Search builds a search command
 * from optional range bounds.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;


#region Model

namespace ErpWeb.Services.Models
{
    [Table("tbExpertiseArea", Schema = "dbo")]
    public class ExpertiseArea
    {
        #region Columns

        /// <summary>
        /// Identity column, so it stays 0 until the row is saved; ToStringUrlParameters writes any
        /// value below 1 as the null token.
        /// </summary>
        [Display(Name = @"Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = @"Expertise Area Name")]
        [Required]
        [MaxLength(150)]
        public string ExpertiseAreaName { get; set; }

        /// <summary>
        /// A null value marks a top-level area, and ExpertiseAreaParentFK then returns null without
        /// running a query.
        /// </summary>
        [Display(Name = @"Parent")]
        [ForeignKey("ExpertiseAreaParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        [Display(Name = @"Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = @"Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = @"Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = @"Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = @"Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region Meta

        /// <summary>
        /// _TableName repeats the name in the Table attribute, so the two must change together.
        /// </summary>
        public string _ModelName
        {
            get { return "ExpertiseArea"; }
        }

        public string _TableName
        {
            get { return "tbExpertiseArea"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT_SQL_PLACEHOLDER"; }
        }

        #endregion

        #region Foreign Keys

        [ForeignKey("ParentFK")]
        [InverseProperty("ExpertiseAreaParentFKs")]
        public virtual ExpertiseArea ExpertiseAreaParentFK
        {
            get
            {
                // The first read with a non-null ParentFK runs one lookup, and FirstOrDefault
                // yields null when no row matches. A null result is not cached, so the next read
                // queries again. A found parent stays cached even if ParentFK is later changed.
                return ParentFK == null ? null : _expertiseAreaParentFK ?? (_expertiseAreaParentFK = DTO.ExpertiseArea_X(SP.WhereClause.ExpertiseArea.GetRow + ParentFK).FirstOrDefault());
            }
        }

        public async virtual Task<ICollection<Expertise>> ExpertiseExpertiseAreaFKs(string sqlFilter = "")
        {
            // A non-empty filter that does not already start with SP.WhereClause.AND gets it as a
            // prefix, so "IsDeleted = 0" joins the key condition as AND + "IsDeleted = 0". A null
            // filter throws at Trim.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(SP.WhereClause.AND)) sqlFilter = SP.WhereClause.AND + sqlFilter;

            // The filter must come after the key condition and before ORDER BY, so it only narrows
            // this area's rows.
            var list = await DTO.Expertise(SP.WhereClause.Expertise.ExpertiseAreaFK + EntryID + sqlFilter + SP.WhereClause.ORDER_BY + Expertise.Columns.Id);

            return list;
        }

        public async virtual Task<ICollection<ExpertiseArea>> ExpertiseAreaParentFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(SP.WhereClause.AND)) sqlFilter = SP.WhereClause.AND + sqlFilter;

            // Children are the areas whose ParentFK equals this EntryID. The filter is prefixed
            // the same way as above.
            var list = await DTO.ExpertiseArea(SP.WhereClause.ExpertiseArea.ParentFK + EntryID + sqlFilter + SP.WhereClause.ORDER_BY + Expertise.Columns.Id);

            return list;
        }

        public async virtual Task<ICollection<VacancyExpertise>> VacancyExpertiseExpertiseAreaFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(SP.WhereClause.AND)) sqlFilter = SP.WhereClause.AND + sqlFilter;

            // Uses the same filter handling, keyed on this EntryID.
            var list = await DTO.VacancyExpertise(SP.WhereClause.VacancyExpertise.ExpertiseAreaFK + EntryID + sqlFilter + SP.WhereClause.ORDER_BY + VacancyExpertise.Columns.EntryID);

            return list;
        }

        #endregion

        #region Public Static Methods



        /// <summary>
        /// Static, so a new value changes the procedure named by every builder below for the whole
        /// process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spWeb_ExpertiseArea";

        /// <summary>
        /// Arguments are positional: action clause, user id, quoted session id, search text, page
        /// number, page size. Numbers use the invariant culture, so pageNo 2 and pageSize 25 always
        /// end the command with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + SP.Clause.DoAll + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row builders share one shape and differ only in the clause constant; id is the
        /// row to move from.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + SP.Clause.GetFirstRow + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + SP.Clause.GetLastRow + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + SP.Clause.GetPreviousRow + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + SP.Clause.GetNextRow + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Escapes slashes and backslashes, then drops the separators, so values run together.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Common.SLASH, Common.ESCAPED_SLASH).Replace(Common.BACK_SLASH, Common.ESCAPED_BACK_SLASH).Replace(Common.UrlParamSeparator.ToString(), "");
        }

        /// <summary>
        /// The quote substitution runs before parameter quotes become single quotes, so those
        /// single quotes are left as they are. Separators become spaces. withParents defaults to
        /// true here, unlike ToStringUrlParameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Common.SLASH, Common.ESCAPED_SLASH).Replace(Common.BACK_SLASH, Common.ESCAPED_BACK_SLASH).Replace(Common.JSON_QUOTE, Common.JSON_QUOTE_SUBSTITUTION).Replace(Common.UrlParamQuote, Common.SINGLE_QUOTE).Replace(Common.UrlParamSeparator, Common.WHITE_SPACE);
        }

        /// <summary>
        /// Columns are written in declaration order, each as quote, value and separator, or as the
        /// null token. With withParents the parent is serialized recursively down the chain, and a
        /// ParentFK that matches no row throws because the parent is null. Dates are concatenated,
        /// so they follow the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return Common.UrlParamBegin
                + (EntryID >= 1 ? Common.UrlParamQuote + EntryID + Common.UrlParamSeparator : Common.UrlParamQuoteAndNullAndSeparator) // Integer type.
                + (string.IsNullOrEmpty(ExpertiseAreaName) ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + ExpertiseAreaName + Common.UrlParamSeparator) // NOT numeric, and NOT boolean.
                + (!ParentFK.HasValue ? Common.UrlParamQuoteAndNullAndSeparator : withParents ? Common.UrlParamQuote + ExpertiseAreaParentFK.ToStringUrlParameters(withParents) + Common.UrlParamQuoteNoSeparator : Common.UrlParamQuote + ParentFK + Common.UrlParamSeparator) // Integer type.
                + (!CreatedBy.HasValue ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + CreatedBy + Common.UrlParamSeparator) // Integer type.
                + (!CreatedOn.HasValue ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + CreatedOn + Common.UrlParamSeparator) // NOT numeric, and NOT boolean.
                + (!UpdatedBy.HasValue ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + UpdatedBy + Common.UrlParamSeparator) // Integer type.
                + (!UpdatedOn.HasValue ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + UpdatedOn + Common.UrlParamSeparator) // NOT numeric, and NOT boolean.
                + Common.UrlParamQuote + IsDeleted + Common.UrlParamSeparator // Boolean type.
                + Common.UrlParamQuote + SysRowVersion + Common.UrlParamSeparator // Bin type.
                + (string.IsNullOrEmpty(SysRef) ? Common.UrlParamQuoteAndNullAndSeparator : Common.UrlParamQuote + SysRef + Common.UrlParamSeparator) // NOT numeric, and NOT boolean.
                + Common.UrlParamQuote
                ;
        }

        /// <summary>
        /// Strips the begin marker, quotes and separators, leaving only the values and any null
        /// tokens.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Common.UrlParamBegin, "").Replace(Common.UrlParamQuote, "").Replace(Common.UrlParamSeparator, "");
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Backing cache for ExpertiseAreaParentFK. It is filled only by that getter.
        /// </summary>
        private ExpertiseArea _expertiseAreaParentFK;
        #endregion
    }
}

#endregion

#region Miscellaneous Classes

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Bind attribute keeps model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ExpertiseArea_Search
    {
        #region Columns

        /// <summary>
        /// Fields ending in _1 are lower bounds and those ending in _2 are upper bounds of the same
        /// column.
        /// </summary>
        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = @"ExpertiseAreaName")]
        [MaxLength(150)]
        public string ExpertiseAreaName_1 { get; set; }

        [Display(Name = @"ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an upper bound below EntryID_1, such as 3 after 5.
        /// </summary>
        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = @"EntryID_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = @"ExpertiseAreaName")]
        [MaxLength(150)]
        public string ExpertiseAreaName_2 { get; set; }

        /// <summary>
        /// Same rule as EntryID_2, compared against ParentFK_1.
        /// </summary>
        [Display(Name = @"ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = @"ParentFK_1", ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        #endregion

        /// <summary>
        /// An instance property, separate from the static one on ExpertiseArea, so changing one
        /// does not affect the other.
        /// </summary>
        public string SysDataSP { private get; set; } = "spWeb_ExpertiseArea";

        public string Search()
        {
            // Each non-null bound is appended in a fixed order, EntryID, ExpertiseAreaName,
            // ParentFK, lower bound before upper. Null bounds are left out entirely, so a
            // criterion's position depends on which bounds are set. Numbers pass true to valNull
            // and names pass false. An empty name is not null, so it is still appended.
            return "exec " + SysDataSP
                + " " + SP.Clause.Search
                + ", " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : SP.WhereClause.AND + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : SP.WhereClause.AND + Utils.valNull(EntryID_2.ToString(), true))
                + (ExpertiseAreaName_1 == null ? "" : SP.WhereClause.AND + Utils.valNull(ExpertiseAreaName_1, false))
                + (ExpertiseAreaName_2 == null ? "" : SP.WhereClause.AND + Utils.valNull(ExpertiseAreaName_2, false))
                + (ParentFK_1 == null ? "" : SP.WhereClause.AND + Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : SP.WhereClause.AND + Utils.valNull(ParentFK_2.ToString(), true))
             ;
        }
    }
}

#endregion
