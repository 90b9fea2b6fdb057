using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class OperationalArea_Search
    {
        /// <summary>
        /// Entry ID إدخال
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Operational Area Name إسم المنطقة التشغيلية
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "OperationalAreaName")]
        public string OperationalAreaName_1 { get; set; }

        /// <summary>
        /// Entry ID إدخال
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Operational Area Name إسم المنطقة التشغيلية
        /// </summary>
        [Display(Name = "OperationalAreaName")]
        [MaxLength(250)]
        public string OperationalAreaName_2 { get; set; }
        private string _SysDataSP = "DFT_SYS_OperationalArea_Get";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in OperationalArea_Search.cs
        public string Search()
        {
            string sqlCondition = "EXEC [" + SysDataSP +
                "] @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                        ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 ==  null? "" : @",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))+
                (EntryID_2 ==  null? "" : @",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))+
                (OperationalAreaName_1 ==  null? "" : @",@OperationalAreaName_1 = " + MyCode.Utils.valNull(OperationalAreaName_1, false))+
                (OperationalAreaName_2 ==  null? "" : @",@OperationalAreaName_2 = " + MyCode.Utils.valNull(OperationalAreaName_2, false))
                ;

            return sqlCondition;
        }
        #endif
    }


}
