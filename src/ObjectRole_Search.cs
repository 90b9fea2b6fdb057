using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ObjectRole_Search
    {
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ACLRoleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ACLRoleFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_1 { get; set; }
        [Display(Name = "CanRead")]
        public bool? CanRead_1 { get; set; }
        [Display(Name = "CanReadAll")]
        public bool? CanReadAll_1 { get; set; }
        [Display(Name = "CanInsert")]
        public bool? CanInsert_1 { get; set; }
        [Display(Name = "CanUpdate")]
        public bool? CanUpdate_1 { get; set; }
        [Display(Name = "CanDelete")]
        public bool? CanDelete_1 { get; set; }
        [Display(Name = "CanExecute")]
        public bool? CanExecute_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ACLRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ACLRoleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ACLRoleFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_2 { get; set; }
        [Display(Name = "CanRead")]
        public bool? CanRead_2 { get; set; }
        [Display(Name = "CanReadAll")]
        public bool? CanReadAll_2 { get; set; }
        [Display(Name = "CanInsert")]
        public bool? CanInsert_2 { get; set; }
        [Display(Name = "CanUpdate")]
        public bool? CanUpdate_2 { get; set; }
        [Display(Name = "CanDelete")]
        public bool? CanDelete_2 { get; set; }
        [Display(Name = "CanExecute")]
        public bool? CanExecute_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        private string mSysDataSP = "Sys_Data_sp";

        public string SysDataSP
        {
            private get
            {
                return mSysDataSP;
            }
            set
            {
                mSysDataSP = value;
            }
        }

        #if REPEAT // built in ObjectRole.cs
        public string Search()
        {
            string SearchQuery =
                                SysDataSP +
                                " @@@Fun='Src'" +
                                ", @@@UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                                ", @@@TblName='ObjectRole'" +
                                ", @@@UsrLng=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                (EntryID_1.HasValue == false ? "" : ", @@@EntryID_1=" + EntryID_1.ToString().valNull(true)) +
                                (EntryID_2.HasValue == false ? "" : ", @@@EntryID_2=" + EntryID_2.ToString().valNull(true)) +
                                (ACLRoleFK_1.HasValue == false ? "" : ", @@@ACLRoleFK_1=" + ACLRoleFK_1.ToString().valNull(true)) +
                                (ACLRoleFK_2.HasValue == false ? "" : ", @@@ACLRoleFK_2=" + ACLRoleFK_2.ToString().valNull(true)) +
                                (ObjectsFK_1.HasValue == false ? "" : ", @@@ObjectsFK_1=" + ObjectsFK_1.ToString().valNull(true)) +
                                (ObjectsFK_2.HasValue == false ? "" : ", @@@ObjectsFK_2=" + ObjectsFK_2.ToString().valNull(true)) +
                                (CanRead_1.HasValue == false ? "" : ", @@@v14_1=" + CanRead_1.ToString().valNull(true)) +
                                (CanReadAll_1.HasValue == false ? "" : ", @@@v15_1=" + CanReadAll_1.ToString().valNull(true)) +
                                (CanInsert_1.HasValue == false ? "" : ", @@@v16_1=" + CanInsert_1.ToString().valNull(true)) +
                                (CanUpdate_1.HasValue == false ? "" : ", @@@v17_1=" + CanUpdate_1.ToString().valNull(true)) +
                                (CanDelete_1.HasValue == false ? "" : ", @@@v18_1=" + CanDelete_1.ToString().valNull(true)) +
                                (CanExecute_1.HasValue == false ? "" : ", @@@v19_1=" + CanExecute_1.ToString().valNull(true)) +
                                (Notes_1 == null ? "" : ", @@@v9_1=" + Notes_1.valNull())
                                ;
            return SearchQuery;
        }
        #endif
    }
}
