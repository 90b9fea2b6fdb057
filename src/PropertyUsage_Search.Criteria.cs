using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyUsage_Search {
        #if REPEAT // built in PropertyUsage_Search.cs
        public PropertyUsage_Search() {
        }
        #endif
        private int? __EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {
            get {
                return __EntryID_1;
            }
            set {
                __EntryID_1 = value;
            }
        }
        private string __PropertyUsageName_1;
        [MaxLength(150)]
        [Display(Name = "PropertyUsageName")]
        public string PropertyUsageName_1 {
            get {
                return __PropertyUsageName_1;
            }
            set {
                __PropertyUsageName_1 = value;
            }
        }
        private decimal? __MillRate_1;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "MillRate")]
        public decimal? MillRate_1 {
            get {
                return __MillRate_1;
            }
            set {
                __MillRate_1 = value;
            }
        }
        private int? __ParentFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 {
            get {
                return __ParentFK_1;
            }
            set {
                __ParentFK_1 = value;
            }
        }
        private int? __EntryID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 {
            get {
                return __EntryID_2;
            }
            set {
                __EntryID_2 = value;
            }
        }
        private string __PropertyUsageName_2;
        [MaxLength(150)]
        [Display(Name = "PropertyUsageName")]
        public string PropertyUsageName_2 {
            get {
                return __PropertyUsageName_2;
            }
            set {
                __PropertyUsageName_2 = value;
            }
        }
        private decimal? __MillRate_2;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MillRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MillRate")]
        public decimal? MillRate_2 {
            get {
                return __MillRate_2;
            }
            set {
                __MillRate_2 = value;
            }
        }
        private int? __ParentFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 {
            get {
                return __ParentFK_2;
            }
            set {
                __ParentFK_2 = value;
            }
        }
        private string __SysDataSP = "PropertyUsage_Search";
        public string SysDataSP {
            private get {
                return __SysDataSP;
            }
            set {
                __SysDataSP = value;
            }
        }
        #if REPEAT // built in PropertyUsage_Search.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue == false ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2.HasValue == false ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (PropertyUsageName_1 == null ? "" : ", @PropertyUsageName_1 = " + Utils.valNull(PropertyUsageName_1, false)) + (MillRate_1.HasValue == false ? "" : ", @MillRate_1 = " + Utils.valNull(MillRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (MillRate_2.HasValue == false ? "" : ", @MillRate_2 = " + Utils.valNull(MillRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (ParentFK_1.HasValue == false ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)) + (ParentFK_2.HasValue == false ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true));
        }
        #endif
    }
}
