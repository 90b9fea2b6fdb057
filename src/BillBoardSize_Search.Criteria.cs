using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillBoardSize_Search
    {
        #region PK / FK 
        
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
		{
			get;
			set;
		}
		
		[Display(Name = "SizeName")]
        [MaxLength(150)]
        public string SizeName_1
		{
			get;
			set;
		}
		
		[Display(Name = "HeightInCm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HeightInCm_1
		{
			get;
			set;
		}
		
		[Display(Name = "WidthInCm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WidthInCm_1
		{
			get;
			set;
		}

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
		{
			get;
			set;
		}
		
		[Display(Name = "SizeName")]
        [MaxLength(150)]
        public string SizeName_2
		{
			get;
			set;
		}
		
		[GenericCompare(CompareToPropertyName = "HeightInCm_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "HeightInCm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HeightInCm_2
		{
			get;
			set;
		}
		
		[GenericCompare(CompareToPropertyName = "WidthInCm_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WidthInCm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WidthInCm_2
		{
			get;
			set;
		}
        #endregion
        
        #region SYS DATA - REPORT SQL COMMAND
        string _sysDataSP = "BillBoardSize_List"; 
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
        
        #if REPEAT // built in BillBoardSize_Search.cs
        public string Search()
        {
            return "EXEC " + 
                SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? ", null" : ", " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? ", null" : ", " + Utils.valNull(EntryID_2.ToString(), true))
                + (SizeName_1 == null ? ", null" : ", " + Utils.valNull(SizeName_1))
                + (!HeightInCm_1.HasValue ? ", null" : ", " + Utils.valNull(HeightInCm_1.ToString(), true))
                + (!HeightInCm_2.HasValue ? ", null" : ", " + Utils.valNull(HeightInCm_2.ToString(), true))
                + (!WidthInCm_1.HasValue ? ", null" : ", " + Utils.valNull(WidthInCm_1.ToString(), true))
                + (!WidthInCm_2.HasValue ? ", null" : ", " + Utils.valNull(WidthInCm_2.ToString(), true))
                ;
        }
        #endif
        #endregion
    }
}
