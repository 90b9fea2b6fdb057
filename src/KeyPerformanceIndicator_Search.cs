using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// these properties are used only when we need to dispaly search form to the user so we can filter our data
    /// and if we don't need to show search form so dont't use this class
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class KeyPerformanceIndicator_Search
    {

        //Primary Key
        #if REPEAT // built in KeyPerformanceIndicator.Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }
        [Display(Name = "IndicatorName")]
        [MaxLength(500)]
        public String IndicatorName_1 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }
        #endif
        [Display(Name = "IndicatorName")]
        [MaxLength(500)]
        public String IndicatorName_2 { get; set; }
        private string sysDataSP = ModelConfig.GV.a("9624>C");

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7="))
    //prmaryKey
    +(EntryID_1.HasValue ? ModelConfig.GV.a("£à„$«¥àÎ(") + Utils.valNull(EntryID_1.ToString(), true) : "")
        + (EntryID_2.HasValue ? ModelConfig.GV.a("£à„$À¥àÎ(") + Utils.valNull(EntryID_2.ToString(), true) : "")
    //Other Keys
        + (IndicatorName_1 == null ? "" : ModelConfig.GV.a("£à„°¥àÎ(") + Utils.valNull(IndicatorName_1, false))

    ;
        }
}
}
