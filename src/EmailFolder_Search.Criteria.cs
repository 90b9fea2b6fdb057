using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailFolder_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        private string _sysDataSP = "ServicesGetSQL";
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

        [MaxLength(150)]
        [Display(Name = "FolderName")]
        public string FolderName_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "FolderName")]
        public string FolderName_2 { get; set; }
        [GenericCompare(CompareToPropertyName = nameof(ParentFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }

        #if REPEAT // built in EmailFolder_Search.cs
        public string Search()
        {
            return $"EXEC {SysDataSP} @_UserEntryID = {GetSessionValue(Sessions.UserEntryID, intVal: true)}, @_SessionID = {GetSessionValue(Sessions.SessionID, intVal: true)}{(EntryID_1.HasValue ? $", @_EntryID_1 = {valNull(EntryID_1.ToString(), true)}" : "")}{(!EntryID_2.HasValue ? "" : $", @_EntryID_2 = {valNull(EntryID_2.ToString(), true)}")}{(FolderName_1 == null ? "" : $", @_FolderName_1 = {valNull(FolderName_1)}")}{(!ParentFK_1.HasValue ? "" : $", @_ParentFK_1 = {valNull(ParentFK_1.ToString(), true)}")}{(!ParentFK_2.HasValue ? "" : $", @_ParentFK_2 = {valNull(ParentFK_2.ToString(), true)}")}{(!NoncorporateFK_1.HasValue ? "" : $", @_NoncorporateFK_1 = {valNull(NoncorporateFK_1.ToString(), true)}")}{(!NoncorporateFK_2.HasValue ? "" : $", @_NoncorporateFK_2 = {valNull(NoncorporateFK_2.ToString(), true)}")}";
        }
        #endif
    }
}
