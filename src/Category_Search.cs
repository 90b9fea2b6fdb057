/*
 * Collects optional category search filters from a bound form and turns them into the text of a
 * stored-procedure call, with each _1 property paired with a _2 property for the same column.
 * Search() starts with the current user's entry ID and the quoted session ID, both read from
 * session state. It then appends a named parameter only for each listed filter that is non-null,
 * so unset filters are left to the procedure's defaults.
 */
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Configuration; // System.Configuration.dll
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Category_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range. When this is null, the bound is left out of the call.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// Validation limits this to 150 characters. Search passes it to valNull with false, unlike
        /// the numeric and boolean filters, which pass true.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "CategoryName")]
        public string CategoryName_1 { get; set; }

        [Display(Name = "IsHidden")]
        public bool? IsHidden_1 { get; set; }

        [Display(Name = "IsDashboard")]
        public bool? IsDashboard_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range, checked to be greater than or equal to EntryID_1. So a
        /// range of 5 to 3 is rejected, while 5 to 5 passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CategoryName")]
        public string CategoryName_2 { get; set; }

        [Display(Name = "IsHidden")]
        public bool? IsHidden_2 { get; set; }

        [Display(Name = "IsDashboard")]
        public bool? IsDashboard_2 { get; set; }

        /// <summary>
        /// Supplies the middle of the procedure name, so the default produces sp_Category_Search.
        /// </summary>
        private string _SysDataSP = "Category";
        /// <summary>
        /// The class's Bind attribute excludes this property from model binding, so posted form
        /// data cannot change the procedure name.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        public string Search()
        {
            // With only EntryID_1 = 5 set, the text is the user ID and the quoted session ID,
            // followed by ", @EntryID_1=" and valNull's rendering of "5". Boolean filters go
            // through ToString first, so valNull receives True or False.
            return "sp_" + SysDataSP + "_Search " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1==null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2==null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (ParentFK_1==null ? "" : ", @ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
                (ParentFK_2==null ? "" : ", @ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
                (CategoryName_1 ==null ? "" : ", @CategoryName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CategoryName_1, false)) +
                (IsHidden_1==null ? "" : ", @IsHidden_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsHidden_1.ToString(), true)) +
                (IsDashboard_1==null ? "" : ", @IsDashboard_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsDashboard_1.ToString(), true));
        }
    }
}
