using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class PropertyOwnershipChangeTo_Search
    {
        #region Fields ( 8 )

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            set { _EntryID_1 = value; }
            get { return _EntryID_1; }
        }
        private int? _EntryID_1;

        [Display(Name = "PropertyOwnershipChange")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyOwnershipChange_1
        {
            set { _PropertyOwnershipChange_1 = value; }
            get { return _PropertyOwnershipChange_1; }
        }
        private int? _PropertyOwnershipChange_1;

        [Display(Name = "OwnerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OwnerFK_1
        {
            set { _OwnerFK_1 = value; }
            get { return _OwnerFK_1; }
        }
        private int? _OwnerFK_1;

        [Display(Name = "OwnershipInterestPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? OwnershipInterestPercent_1
        {
            set { _OwnershipInterestPercent_1 = value; }
            get { return _OwnershipInterestPercent_1; }
        }
        private decimal? _OwnershipInterestPercent_1;

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            set { _EntryID_2 = value; }
            get { return _EntryID_2; }
        }
        private int? _EntryID_2;

        [Display(Name = "PropertyOwnershipChange")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PropertyOwnershipChange_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PropertyOwnershipChange_2
        {
            set { _PropertyOwnershipChange_2 = value; }
            get { return _PropertyOwnershipChange_2; }
        }
        private int? _PropertyOwnershipChange_2;

        [Display(Name = "OwnerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OwnerFK_2
        {
            set { _OwnerFK_2 = value; }
            get { return _OwnerFK_2; }
        }
        private int? _OwnerFK_2;

        [Display(Name = "OwnershipInterestPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "OwnershipInterestPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? OwnershipInterestPercent_2
        {
            set { _OwnershipInterestPercent_2 = value; }
            get { return _OwnershipInterestPercent_2; }
        }
        private decimal? _OwnershipInterestPercent_2;

        #endregion Fields

        #region Properties ( 1 )

        #if REPEAT // built in PropertyOwnershipChangeTo_Search.cs
        public string SysDataSP { private get; set; } = "Code.spPropertyOwnershipChange_s";
        #endif

        #endregion Properties

        #region Methods ( 1 )

        // Public Methods ( 1 )

        #if REPEAT // built in PropertyOwnershipChangeTo_Search.cs
        public string Search()
        {
            return SysDataSP + " "
            +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "2")
            + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "2")
                + (EntryID_1 != null ? (",@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (EntryID_2 != null ? (",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                + (PropertyOwnershipChange_1 != null ? (",@PropertyOwnershipChange=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnershipChange_1.ToString(), true)) : "")
                + (PropertyOwnershipChange_2 != null ? (",@PropertyOwnershipChange_2=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnershipChange_2.ToString(), true)) : "")
                + (OwnerFK_1 != null ? (",@OwnerFK=" + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_1.ToString(), true)) : "")
                + (OwnerFK_2 != null ? (",@OwnerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_2.ToString(), true)) : "")
                + (OwnershipInterestPercent_1 != null ? (",@OwnershipInterestPercent=" + ErpWeb.Services.MyCode.Utils.valNull(OwnershipInterestPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                + (OwnershipInterestPercent_2 != null ? (",@OwnershipInterestPercent_2=" + ErpWeb.Services.MyCode.Utils.valNull(OwnershipInterestPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            ;
        }
        #endif

        #endregion Methods
    }
}
