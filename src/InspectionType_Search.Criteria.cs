using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InspectionType_Search
    {
        public string SysDataSP { private get; set; } = "sp2_InspectionType";
        public InspectionType_Search () { }
        #if REPEAT // built in InspectionType_Search.cs
        public string Search ()
        {
            return @"exec " + SysDataSP + @" 'SEARCH', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        (EntryID_1.HasValue ? @", @EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), raw: true) : @"") +
                        (EntryID_2.HasValue ? @", @EntryIDEnd = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), raw: true) : @"") +
                        (InspectionTypeName_1 != null ? @", @InspectionTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(InspectionTypeName_1, raw: false) : @"");
        }
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "InspectionTypeName")]
        public string InspectionTypeName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "InspectionTypeName")]
        public string InspectionTypeName_2 { get; set; }

    }
}
