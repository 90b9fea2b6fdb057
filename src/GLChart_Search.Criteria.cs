/*
 * Holds the filters for a search over chart-of-accounts rows and turns them into a stored
 * procedure call. Each field comes in pairs, with _1 as the start value and _2 as the end value,
 * and data-annotation attributes check them during model binding. Search reads the session user
 * and session id, then appends one named parameter for each filter that has a value, and returns
 * the EXEC text for the procedure named by SysDataSP.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GLChart_Search
    {
        /// <summary>
        /// Start value of the EntryID range, and EntryID_2 is the end value; either may be null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }


        [Display(Name = "AccountCode")]
        [MaxLength(50)]
        public string AccountCode_1 { get; set; }


        [Display(Name = "AccountName")]
        [MaxLength(250)]
        public string AccountName_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ClosedDate")]
        public DateTime? ClosedDate_1 { get; set; }


        [MaxLength(50)]
        [Display(Name = "DetailsTable")]
        public string DetailsTable_1 { get; set; }


        /// <summary>
        /// The nullable bool has three states: null leaves this flag out of the search, while true
        /// or false adds it as a parameter.
        /// </summary>
        [Display(Name = "IsPostingAllowed")]
        public bool? IsPostingAllowed_1 { get; set; }


        [Display(Name = "IsExpense")]
        public bool? IsExpense_1 { get; set; }


        [Display(Name = "IsRevenue")]
        public bool? IsRevenue_1 { get; set; }


        [Display(Name = "IsAsset")]
        public bool? IsAsset_1 { get; set; }


        [Display(Name = "IsLiability")]
        public bool? IsLiability_1 { get; set; }








        /// <summary>
        /// GenericCompare rejects an end value that is smaller than EntryID_1, so EntryID_1 = 10
        /// with EntryID_2 = 5 fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }


        /// <summary>
        /// Unlike the numeric and date end values, this one has no GenericCompare attribute, so its
        /// order against AccountCode_1 is not checked.
        /// </summary>
        [Display(Name = "AccountCode")]
        [MaxLength(50)]
        public string AccountCode_2 { get; set; }


        [Display(Name = "AccountName")]
        [MaxLength(250)]
        public string AccountName_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ClosedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ClosedDate")]
        public DateTime? ClosedDate_2 { get; set; }


        [MaxLength(50)]
        [Display(Name = "DetailsTable")]
        public string DetailsTable_2 { get; set; }


        [Display(Name = "IsPostingAllowed")]
        public bool? IsPostingAllowed_2 { get; set; }


        [Display(Name = "IsExpense")]
        public bool? IsExpense_2 { get; set; }


        [Display(Name = "IsRevenue")]
        public bool? IsRevenue_2 { get; set; }


        [Display(Name = "IsAsset")]
        public bool? IsAsset_2 { get; set; }


        [Display(Name = "IsLiability")]
        public bool? IsLiability_2 { get; set; }
        #region Extra Code Area
        /// <summary>
        /// The Bind attribute on the class excludes SysDataSP, so posted form values cannot replace
        /// this procedure name.
        /// </summary>
        string _SysDataSP = "SP_GLChart_handler";
        public string SysDataSP
        {
            // Only members of this class can read the name, while any caller can set it before
            // calling Search.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            string rtn = "EXEC " + SysDataSP + "   ";
            // UserEntryID is written without quotes, while SessionID goes through
            // SingleQuotesExceptNull.
            rtn += " @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID);
            rtn += ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            // A numeric bound is appended only when it has a value. For example, EntryID_1 = 5
            // with EntryID_2 null adds ", @EntryID_1 =" followed by Utils.valNull("5", true), and
            // adds nothing for EntryID_2.
            rtn += EntryID_1.HasValue ? ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true) : "";
            rtn += EntryID_2.HasValue ? ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true) : "";
            rtn += ParentFK_1.HasValue ? ", @ParentFK_1 =" + Utils.valNull(ParentFK_1.ToString(), true) : "";
            rtn += ParentFK_2.HasValue ? ", @ParentFK_2 =" + Utils.valNull(ParentFK_2.ToString(), true) : "";
            // Text filters are tested against null rather than empty, so an empty string is still
            // passed on as a parameter.
            rtn += AccountCode_1 != null ? ", @AccountCode_1 =" + Utils.valNull(AccountCode_1) : "";
            rtn += AccountName_1 != null ? ", @AccountName_1 =" + Utils.valNull(AccountName_1) : "";
            // A date is first turned into text by Utils.ToDateString, then passed to valNull
            // without the true flag that the numeric values use.
            rtn += ClosedDate_1.HasValue ? ", @ClosedDate_1 = " + Utils.valNull(Utils.ToDateString(ClosedDate_1)) : "";
            rtn += ClosedDate_2.HasValue ? ", @ClosedDate_2 = " + Utils.valNull(Utils.ToDateString(ClosedDate_2)) : "";
            rtn += DetailsTable_1 != null ? ", @DetailsTable_1 =" + Utils.valNull(DetailsTable_1) : "";
            // bool.ToString gives "True" or "False", and that text is what valNull receives.
            rtn += IsPostingAllowed_1.HasValue ? ", @IsPostingAllowed_1 =" + Utils.valNull(IsPostingAllowed_1.ToString(), true) : "";
            rtn += IsExpense_1.HasValue ? ", @IsExpense_1 =" + Utils.valNull(IsExpense_1.ToString(), true) : "";
            rtn += IsRevenue_1.HasValue ? ", @IsRevenue_1 =" + Utils.valNull(IsRevenue_1.ToString(), true) : "";
            rtn += IsAsset_1.HasValue ? ", @IsAsset_1 =" + Utils.valNull(IsAsset_1.ToString(), true) : "";
            rtn += IsLiability_1.HasValue ? ", @IsLiability_1 =" + Utils.valNull(IsLiability_1.ToString(), true) : "";
            return rtn;
        }
        #endregion
    }
}
