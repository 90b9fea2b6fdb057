using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CmsHtml_Search
    {

		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

		[Display(Name = "HtmlName")]
        [MaxLength(800)]
        public String HtmlName_1 { get; set; }

		[Display(Name = "CmsFileFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CmsFileFK_1 { get; set; }

		[Display(Name = "CmsSiteFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CmsSiteFK_1 { get; set; }

		[Display(Name = "CmsClientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CmsClientFK_1 { get; set; }

		[Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ParentFK_1 { get; set; }

		[Display(Name = "HtmlContent")]
        public String HtmlContent_1 { get; set; }

		[Display(Name = "Notes")]
        [MaxLength(800)]
        public String Notes_1 { get; set; }

		[Display(Name = "StartDisplay")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? StartDisplay_1 { get; set; }

		[Display(Name = "StopDisplay")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? StopDisplay_1 { get; set; }

		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

		[Display(Name = "HtmlName")]
        [MaxLength(800)]
        public String HtmlName_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsFileFK")]
        [GenericCompare(CompareToPropertyName = "CmsFileFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CmsFileFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsSiteFK")]
        [GenericCompare(CompareToPropertyName = "CmsSiteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CmsSiteFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsClientFK")]
        [GenericCompare(CompareToPropertyName = "CmsClientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CmsClientFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ParentFK_2 { get; set; }

		[Display(Name = "HtmlContent")]
        public String HtmlContent_2 { get; set; }

		[Display(Name = "Notes")]
        [MaxLength(800)]
        public String Notes_2 { get; set; }

		[Display(Name = "StartDisplay")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "StartDisplay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDisplay_2 { get; set; }

		[DataType(DataType.Date)]
        [Display(Name = "StopDisplay")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "StopDisplay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StopDisplay_2 { get; set; }

        private string sSysDataSP = "CmsHtmlListSearch";
        #if REPEAT // built in CmsFile.CmsHtml.cs
        public string SysDataSP
        {
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }
        #endif



        #if REPEAT // built in CmsFile.CmsHtml.cs
        public string Search()
        {
            return 
            "" + SysDataSP
            + " @EntryID=-9"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
            + ",@DinaChi=''"
            + ",@SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
            + 
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
            (HtmlName_1 == null ? "" : ",@HtmlName_1=" + MyCode.Utils.valNull(HtmlName_1, false)) +
            (!CmsFileFK_1.HasValue ? "" : ",@CmsFileFK_1=" + MyCode.Utils.valNull(CmsFileFK_1.ToString(), true)) + 
            (!CmsFileFK_2.HasValue ? "" : ",@CmsFileFK_2=" + MyCode.Utils.valNull(CmsFileFK_2.ToString(), true)) + 
            (!CmsSiteFK_1.HasValue ? "" : ",@CmsSiteFK_1=" + MyCode.Utils.valNull(CmsSiteFK_1.ToString(), true)) + 
            (!CmsSiteFK_2.HasValue ? "" : ",@CmsSiteFK_2=" + MyCode.Utils.valNull(CmsSiteFK_2.ToString(), true)) + 
            (!CmsClientFK_1.HasValue ? "" : ",@CmsClientFK_1=" + MyCode.Utils.valNull(CmsClientFK_1.ToString(), true)) + 
            (!CmsClientFK_2.HasValue ? "" : ",@CmsClientFK_2=" + MyCode.Utils.valNull(CmsClientFK_2.ToString(), true)) + 
            (!ParentFK_1.HasValue ? "" : ",@ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + 
            (!ParentFK_2.HasValue ? "" : ",@ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) + 
            (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false)) +
            (!StartDisplay_1.HasValue ? "" : ",@StartDisplay_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDisplay_1))) + 
            (!StartDisplay_2.HasValue ? "" : ",@StartDisplay_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDisplay_2))) + 
            (!StopDisplay_1.HasValue ? "" : ",@StopDisplay_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDisplay_1))) + 
            (!StopDisplay_2.HasValue ? "" : ",@StopDisplay_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDisplay_2)));
        }
        #endif
    }
}
