/*
 * Carries optional start and end bounds for searching land size units and renders them as a
 * where-clause string. Search starts with user and session conditions, then appends " and "
 * comparisons for each non-null bound, using >= for the _1 properties and <= for the _2 ones.
 * Validation attributes limit names to 50 characters, allow only digits for ids and require
 * EntryID_2 to be at least EntryID_1.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generated Model for 
    /// </summary> 
    /// <returns>A LandSizeUnit class</returns>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class LandSizeUnit_Search
    {
        public LandSizeUnit_Search()
        {
        }
        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
           public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        private string _LandSizeUnitName_1;
        [MaxLength(50)]
        [Display(Name = "LandSizeUnitName")]
           public string LandSizeUnitName_1
        {
            get { return _LandSizeUnitName_1; }
            set { _LandSizeUnitName_1 = value; }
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
        private string _LandSizeUnitName_2;
        [Display(Name = "LandSizeUnitName")]
        [MaxLength(50)]
           public string LandSizeUnitName_2
        {
            get { return _LandSizeUnitName_2; }
            set { _LandSizeUnitName_2 = value; }
        }

        /// <summary>
        /// The trailing space separates this name from Sessions.UserEntryID when Search joins them.
        /// </summary>
        private string _SysDataSP = @"spLandSizeUnit ";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            string search;
            // The mandatory user and session conditions come first, so each optional bound can be
            // added with a leading " and ".
            search = " Where ";
            search += "%Y (none%) " + SysDataSP + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) " + " and ";
            search += "%Y (none%) " + Sessions.SessionID + " = " + Utils.GetSessionValue(Sessions.SessionID);

            search += EntryID_1 == null ? "" : " and  %Y (none%) spLandSizeUnit EntryID >= " + Utils.valNull(EntryID_1.ToString(), true);
            search += EntryID_2 == null ? "" : " and  %Y (none%) spLandSizeUnit EntryID <= " + Utils.valNull(EntryID_2.ToString(), true);
            // Name bounds are compared as text via Utils.valNull with false; an empty string is
            // not null, so it still adds a condition.
            search += LandSizeUnitName_1 == null ? "" : " and  %Y (none%) spLandSizeUnit LandSizeUnitName >= " + Utils.valNull(LandSizeUnitName_1, false);
            search += LandSizeUnitName_2 == null ? "" : " and  %Y (none%) spLandSizeUnit LandSizeUnitName <= " + Utils.valNull(LandSizeUnitName_2, false);

            return search;
        }

    }
}
