/*
 * Holds insurance rating item search criteria, which arrive from a request and are checked by
 * data-annotation rules, including that EntryID_2 is not below EntryID_1. Search turns them into
 * one stored-procedure call string. It names the procedure held in SysDataSP, passes the current
 * session's user and session IDs, then adds a named parameter for each filled criterion, so an
 * unset filter is simply not passed.
 */
namespace ErpWeb.Services.Models {
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.Web;

    /// <summary>
    /// MVC model binding excludes SysDataSP, so values posted with the search form never replace
    /// the procedure name it defaults to.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceRatingItem_Search{
        ///<summary>
        ///Display Name: Entry ID
        ///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }



        ///<summary>
        ///Display Name: Insurance Rating Item Name
        ///</summary>
        [MaxLength(250)]
        [Display(Name = "InsuranceRatingItemName")]
        public string InsuranceRatingItemName_1 { get; set; }



        ///<summary>
        ///Display Name: Entry ID
        ///</summary>
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }



        ///<summary>
        ///Display Name: Insurance Rating Item Name
        ///</summary>
        [MaxLength(250)]
        [Display(Name = "InsuranceRatingItemName")]
        public string InsuranceRatingItemName_2 { get; set; }



        // ***************************************************
        public string SysDataSP { private get; set; } = Sys.InsuranceRatingItem_Search;





        // ***************************************************
        public string Search() {
            // Each parameter after the two login values is added only when its property is
            // non-null, led by a comma. For example, EntryID_1 = 5 with the rest null gives "exec
            // <procedure> @LoginEntryID = <user>, @LoginSessionID = <session>, @EntryID_1 = "
            // followed by Utils.valNull("5", true).
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))


                    + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")

                    + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")

                    + (InsuranceRatingItemName_1 != null ? ", @InsuranceRatingItemName_1 = " + Utils.valNull(InsuranceRatingItemName_1, false) : "");


        }



    }



}
