using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft;
using Newtonsoft.Json;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class Equipment_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EquipmentName")]
        [MaxLength(250)]
        public string EquipmentName_1 { get; set; }

        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GoodsReceivedNotesFK_1 { get; set; }


        [Display(Name = "SerialNumber")]
        [MaxLength(100)]
        public string SerialNumber_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "EquipmentName")]
        public string EquipmentName_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? GoodsReceivedNotesFK_2 { get; set; }


        [Display(Name = "SerialNumber")]
        [MaxLength(100)]
        public string SerialNumber_2 { get; set; }

        private string _SysDataSP = "USP_EquipmentSearch";
        #if REPEAT // built in Equipment.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string where = "";
            where += " Exec " + SysDataSP;
            where += " 1, ";
            where += ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
            where += ", 2, ";
            where += ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true);
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true);
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(EquipmentName_1, false);
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_1?.ToString(), true);
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_2?.ToString(), true);
            where += ", " + ErpWeb.Services.MyCode.Utils.valNull(SerialNumber_1, false);
            return where;
        }
    }
}
