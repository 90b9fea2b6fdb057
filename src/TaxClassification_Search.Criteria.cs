using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxClassification_Search
    {
        #region Primitive properties
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "ClassName")]
        [MaxLength(250)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ClassName_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "ClassName")]
        [MaxLength(250)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ClassName_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Notes_2 { get; set; }
        #endregion
		public string SysDataSP { private get; set; } = "SysData";  
        #region Partial methods
        #if REPEAT // built in TaxClassification_Search.cs
        public string Search()
        {
            return "call "+SysDataSP+"('TaxClassification', 'SELECT * FROM [dbo].[tavTaxClassification]', 'UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "; SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ""
            + (!EntryID_1.HasValue ? "" : "; EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : "; EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!ParentFK_1.HasValue ? "" : "; ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
            + (!ParentFK_2.HasValue ? "" : "; ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))
            + (ClassName_1 == null ? "" : "; ClassName_1=" + Utils.valNull(ClassName_1, false))
            + (Notes_1 == null ? "" : "; Notes_1=" + Utils.valNull(Notes_1, false)) + "')";
        }
        #endif
        #endregion
    }
}
