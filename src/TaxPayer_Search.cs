using System;
using System.ComponentModel.DataAnnotations;using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxPayer_Search{ 
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateRegistered")]         
        public DateTime? DateRegistered_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateDefunct")]         
        public DateTime? DateDefunct_1 { get; set; }

        [MaxLength(50)]       [Display(Name = "TaxID")]
        public string TaxID_1 { get; set; }

        [MaxLength(150)]       [Display(Name = "Notes")]
        public string Notes_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateRegistered")]
        [GenericCompare(CompareToPropertyName = "DateRegistered_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? DateRegistered_2 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateDefunct")]
        [GenericCompare(CompareToPropertyName = "DateDefunct_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? DateDefunct_2 { get; set; }

        [MaxLength(50)]       [Display(Name = "TaxID")]
        public string TaxID_2 { get; set; }

        [MaxLength(150)]       [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        private string _sysDataSP = "dal.TaxPayer_SEL_tran";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }               
        #if REPEAT // built in TaxPayer.cs
        public string Search()
        {
            return
 @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", " +   ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), AddComma: true) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), AddComma: true) + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), AddComma: true) + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), AddComma: true) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRegistered_1)) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRegistered_2)) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateDefunct_1)) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateDefunct_2)) + ErpWeb.Services.MyCode.Utils.valNull(TaxID_1, AddComma: false) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1);
        }
        #endif
    }
}
