/*
 * Holds search criteria for dealer plate number detail records and turns them into one stored
 * procedure call string. MVC binds posted values into the _1 and _2 properties, and the attributes
 * check digits, lengths and that each _2 bound is not below its _1 bound. Search then joins the
 * procedure prefix, the session user, the session id and one named parameter for each criterion
 * that is set. SysDataSP is excluded from binding, so only code can set the prefix.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DealerPlateNumberDetails_Search
    {
        #region Declarations
        /// <summary>
        /// Lower bound of the Id range; EntryID_2 holds the upper bound.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "DealerPlateNumberFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DealerPlateNumberFK_1 { get; set; }
        [Display(Name = "PlateNumberFull")]
        [MaxLength(50)]
        public string PlateNumberFull_1 { get; set; }
        [MaxLength(10)]
        [Display(Name = "PlateNumberPrefix")]
        public string PlateNumberPrefix_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlateNumber")]
        public int? PlateNumber_1 { get; set; }
        [Display(Name = "PlateNumberSuffix")]
        [MaxLength(10)]
        public string PlateNumberSuffix_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1: 5 to 10 passes, 5 to 5 passes, 10
        /// to 5 fails.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "DealerPlateNumberFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DealerPlateNumberFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DealerPlateNumberFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "PlateNumberFull")]
        public string PlateNumberFull_2 { get; set; }
        [MaxLength(10)]
        [Display(Name = "PlateNumberPrefix")]
        public string PlateNumberPrefix_2 { get; set; }
        [Display(Name = "PlateNumber")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlateNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlateNumber_2 { get; set; }
        [Display(Name = "PlateNumberSuffix")]
        [MaxLength(10)]
        public string PlateNumberSuffix_2 { get; set; }
        private string sysSP = "";
        public string SysDataSP { private get { return this.sysSP; } set { this.sysSP = value; } }
        #endregion
        #region search

        public string Search()
        {
            var sSql = "";
            // The @Method literal is fixed to this class name, and the session user and session id
            // are always appended after it.
            sSql = SysDataSP + "Search @Method = 'DealerPlateNumberDetails_Search'";
            sSql += ",@UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
            sSql += ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));
            // Each criterion is appended only when it is non-null, so an empty form sends only the
            // three fixed parameters. With EntryID_1 = 5 and EntryID_2 = 9, the clauses
            // ",@EntryID_1 = " and ",@EntryID_2= " follow, each with what valNull returns for "5"
            // or "9".
            sSql += EntryID_1 == null ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true);
            sSql += EntryID_2 == null ? "" : ",@EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true);
            sSql += DealerPlateNumberFK_1 == null ? "" : ",@DealerPlateNumberFK_1 = " + MyCode.Utils.valNull(DealerPlateNumberFK_1.ToString(), true);
            sSql += DealerPlateNumberFK_2 == null ? "" : ",@DealerPlateNumberFK_2= " + MyCode.Utils.valNull(DealerPlateNumberFK_2.ToString(), true);
            // Text criteria are tested only against null, so an empty string still adds its
            // parameter.
            sSql += PlateNumberFull_1 == null ? "" : ",@PlateNumberFull_1 = " + MyCode.Utils.valNull(PlateNumberFull_1, false);
            sSql += PlateNumberPrefix_1 == null ? "" : ",@PlateNumberPrefix_1 = " + MyCode.Utils.valNull(PlateNumberPrefix_1, false);
            sSql += PlateNumber_1 == null ? "" : ",@PlateNumber_1 = " + MyCode.Utils.valNull(PlateNumber_1.ToString(), true);
            sSql += PlateNumber_2 == null ? "" : ",@PlateNumber_2= " + MyCode.Utils.valNull(PlateNumber_2.ToString(), true);
            sSql += PlateNumberSuffix_1 == null ? "" : ",@PlateNumberSuffix_1 = " + MyCode.Utils.valNull(PlateNumberSuffix_1, false);
            return sSql;
        }

	    #endregion
    }
}
