/*
 * Holds range criteria for searching movable-item distributions and builds a call that passes them
 * as positional arguments to a generic search procedure. The procedure name is read from the
 * session when the object is created. The criteria come from model binding and are checked by
 * digits-only patterns and by GenericCompare rules that an end is not below its start. Search
 * emits each set start as a column, '>=' and value triple, and each set end the same way with
 * '<='.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsMovableItemsDistribution_Search
    {
	    
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProbateAssetsMovableItemsFK")]
        public int? ProbateAssetsMovableItemsFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProbateRelativesFK")]
        public int? ProbateRelativesFK_1 { get; set; }
        
        /// <summary>
        /// Shows two decimals even in edit mode. There is no digits-only pattern, so amounts may
        /// have fractions.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_1{ get; set; }
        
        
        
        
        /// <summary>
        /// End of the range. GenericCompare against EntryID_1 with GreaterThanOrEqual rejects an
        /// end below the start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 { get; set; }
        
        [Display(Name = "ProbateAssetsMovableItemsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "ProbateAssetsMovableItemsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? ProbateAssetsMovableItemsFK_2 { get; set; }
        
        [Display(Name = "ProbateRelativesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "ProbateRelativesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? ProbateRelativesFK_2 { get; set; }
        
        [Display(Name = "AmountDue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public decimal? AmountDue_2{ get; set; }
        
        
        /// <summary>
        /// Read once per instance from the session's SysData entry. It is null when there is no
        /// current HTTP context or session, or when the stored value is not a string, and a null
        /// name concatenates as empty text in Search. Binding cannot set it, but code can.
        /// </summary>
        public string SysDataSP { private get; set; } = HttpContext.Current?.Session?[Sessions.SysData] as string;
        

        public string Search()
        {
            // Argument order matters because nothing is named: search name, user id, session id,
            // then the triples. With EntryID_1 = 3 and AmountDue_2 = 12.5, the tail is
            // ,'EntryID','>=', then valNull of "3", then ,'AmountDue','<=', then valNull of
            // "12.5". InvariantCulture keeps the dot whatever the server culture is. Missing
            // session values default to "0".
            return @"EXEC " + SysDataSP  +" 'ec_ProbateAssetsMovableItemsDistribution_Search'," 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1 != null ? ",'EntryID','>='," + Utils.valNull(EntryID_1?.ToString(), true) : "" )
                + (EntryID_2 != null ? ",'EntryID','<='," + Utils.valNull(EntryID_2?.ToString(), true) : "" )
                + (ProbateAssetsMovableItemsFK_1 != null ? ",'ProbateAssetsMovableItemsFK','>='," + Utils.valNull(ProbateAssetsMovableItemsFK_1?.ToString(), true) : "" )
                + (ProbateAssetsMovableItemsFK_2 != null ? ",'ProbateAssetsMovableItemsFK','<='," + Utils.valNull(ProbateAssetsMovableItemsFK_2?.ToString(), true) : "" )
                + (ProbateRelativesFK_1 != null ? ",'ProbateRelativesFK','>='," + Utils.valNull(ProbateRelativesFK_1?.ToString(), true) : "" )
                + (ProbateRelativesFK_2 != null ? ",'ProbateRelativesFK','<='," + Utils.valNull(ProbateRelativesFK_2?.ToString(), true) : "" )
                + (AmountDue_1 != null ? ",'AmountDue','>='," + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture), true) : "" )
                + (AmountDue_2 != null ? ",'AmountDue','<='," + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture), true) : "" )
            ;
        }        
        
    }
}
