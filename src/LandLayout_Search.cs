/*
 * Holds optional start and end bounds for a land layout search form and turns them into a
 * where-clause string. Each _1 property serves as a lower bound and each _2 as an upper bound.
 * Validation attributes check digit-only ids, text length and that an end value is not below its
 * start. Search always begins with conditions on the current user and session values read through
 * Utils.GetSessionValue, then appends one " and " condition for each non-null bound it checks.
 * SysDataSP is excluded from MVC binding and is read only in the user condition.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generated Model for 
    /// </summary> 
    /// <returns>A LandLayout class</returns>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class LandLayout_Search
    {
        public LandLayout_Search()
        {
        }
        private int? _EntryID_1;
        /// <summary>
        /// Lower bound for EntryID; the regular expression accepts only digit strings, so a value
        /// such as -3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
           public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        private string _LayoutName_1;
        [MaxLength(50)]
        [Display(Name = "LayoutName")]
           public string LayoutName_1
        {
            get { return _LayoutName_1; }
            set { _LayoutName_1 = value; }
        }
        private decimal? _PlotAreaSqFt_1;
        /// <summary>
        /// Areas are shown and edited with six decimal places, for example 12.5 displays as
        /// 12.500000.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PlotAreaSqFt")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
           public decimal? PlotAreaSqFt_1
        {
            get { return _PlotAreaSqFt_1; }
            set { _PlotAreaSqFt_1 = value; }
        }
        private decimal? _PlotAreaSqM_1;
        [Display(Name = "PlotAreaSqM")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
           public decimal? PlotAreaSqM_1
        {
            get { return _PlotAreaSqM_1; }
            set { _PlotAreaSqM_1 = value; }
        }
        private string _FileRef_1;
        [Display(Name = "FileRef")]
        [MaxLength(150)]
        public string FileRef_1
        {
            get { return _FileRef_1; }
            set { _FileRef_1 = value; }
        }
        private string _Notes_1;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }
        private int? _EntryID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
           public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        private string _LayoutName_2;
        [MaxLength(50)]
        [Display(Name = "LayoutName")]
           public string LayoutName_2
        {
            get { return _LayoutName_2; }
            set { _LayoutName_2 = value; }
        }
        private decimal? _PlotAreaSqFt_2;
        /// <summary>
        /// Same end-not-below-start rule as EntryID_2, applied to the square-foot area range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "PlotAreaSqFt_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "PlotAreaSqFt")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
           public decimal? PlotAreaSqFt_2
        {
            get { return _PlotAreaSqFt_2; }
            set { _PlotAreaSqFt_2 = value; }
        }
        private decimal? _PlotAreaSqM_2;
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PlotAreaSqM_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PlotAreaSqM")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
           public decimal? PlotAreaSqM_2
        {
            get { return _PlotAreaSqM_2; }
            set { _PlotAreaSqM_2 = value; }
        }
        private string _FileRef_2;
        [Display(Name = "FileRef")]
        [MaxLength(150)]
        public string FileRef_2
        {
            get { return _FileRef_2; }
            set { _FileRef_2 = value; }
        }
        private string _Notes_2;
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        /// <summary>
        /// The trailing space matters because Search concatenates this value directly with
        /// Sessions.UserEntryID.
        /// </summary>
        private string _SysDataSP = @"spLandLayout ";
        public string SysDataSP
        {
            // The getter is private, so only Search reads this value, and the Bind attribute keeps
            // request data from setting it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            string search;
            // The two mandatory conditions come first so that every optional filter can safely
            // begin with " and ".
            search = " Where ";
            // Only this condition uses SysDataSP; the per-field conditions below hard-code the
            // spLandLayout prefix, so changing SysDataSP does not change them.
            search += "%Y (none%) " + SysDataSP + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) " + " and ";
            search += "%Y (none%) " + Sessions.SessionID + " = " + Utils.GetSessionValue(Sessions.SessionID);

            // A null bound adds nothing; with EntryID_1 = 5 and EntryID_2 null, only " and  %Y
            // (none%) spLandLayout EntryID >= " plus Utils.valNull("5", true) is appended. The
            // second argument is true for numeric bounds and false for text ones.
            search += EntryID_1 == null ? "" : " and  %Y (none%) spLandLayout EntryID >= " + Utils.valNull(EntryID_1.ToString(), true);
            search += EntryID_2 == null ? "" : " and  %Y (none%) spLandLayout EntryID <= " + Utils.valNull(EntryID_2.ToString(), true);
            // Text bounds are tested against null only, so an empty string still adds a condition.
            search += LayoutName_1 == null ? "" : " and  %Y (none%) spLandLayout LayoutName >= " + Utils.valNull(LayoutName_1, false);
            // InvariantCulture keeps the decimal point as a period on any server culture, so
            // 1234.5 is written as "1234.5" rather than "1234,5".
            search += PlotAreaSqFt_1 == null ? "" : " and  %Y (none%) spLandLayout PlotAreaSqFt >= " + Utils.valNull(PlotAreaSqFt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            search += PlotAreaSqFt_2 == null ? "" : " and  %Y (none%) spLandLayout PlotAreaSqFt <= " + Utils.valNull(PlotAreaSqFt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            search += PlotAreaSqM_1 == null ? "" : " and  %Y (none%) spLandLayout PlotAreaSqM >= " + Utils.valNull(PlotAreaSqM_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            search += PlotAreaSqM_2 == null ? "" : " and  %Y (none%) spLandLayout PlotAreaSqM <= " + Utils.valNull(PlotAreaSqM_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            search += FileRef_1 == null ? "" : " and  %Y (none%) spLandLayout FileRef >= " + Utils.valNull(FileRef_1, false);
            search += Notes_1 == null ? "" : " and  %Y (none%) spLandLayout Notes >= " + Utils.valNull(Notes_1, false);

            // The result is a fragment starting with " Where ", not a complete statement.
            return search;
        }
    }
}
