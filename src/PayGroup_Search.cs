using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayGroup_Search
    {
        #if REPEAT // built in PayGroup.cs
        private int? _EntryID_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _ParentFK_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1
        {
            get { return _ParentFK_1; }
            set { _ParentFK_1 = value; }
        } 


        private string _PayGroupName;
        [Display(Name = "PayGroupName")]
        [MaxLength(150)]
        public string PayGroupName_1
        {
            get { return _PayGroupName; }
            set { _PayGroupName = value; }
        } 


        private string _Email;
        [Display(Name = "Email")]
        [MaxLength(150)]
        public string Email_1
        {
            get { return _Email; }
            set { _Email = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _DepartmentFK_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        public int? DepartmentFK_1
        {
            get { return _DepartmentFK_1; }
            set { _DepartmentFK_1 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _UserdataFK_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserdataFK")]
        public int? UserdataFK_1
        {
            get { return _UserdataFK_1; }
            set { _UserdataFK_1 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _EntryID_2;
        #endif
        [GenericCompare(CompareToPropertyName = "EntryID_1",
                      OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
                       ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _ParentFK_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1",
                      OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
                       ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2
        {
            get { return _ParentFK_2; }
            set { _ParentFK_2 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private string _PayGroupName_2;
        #endif
        [Display(Name = "PayGroupName")]
        [MaxLength(150)]
        public string PayGroupName_2
        {
            get { return _PayGroupName_2; }
            set { _PayGroupName_2 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private string _Email_2;
        #endif
        [Display(Name = "Email")]
        [MaxLength(150)]
        public string Email_2
        {
            get { return _Email_2; }
            set { _Email_2 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _DepartmentFK_2;
        #endif
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1",
                      OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
                       ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_2
        {
            get { return _DepartmentFK_2; }
            set { _DepartmentFK_2 = value; }
        } 


        #if REPEAT // built in PayGroup.cs
        private int? _UserdataFK_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserdataFK")]
        [GenericCompare(CompareToPropertyName = "UserdataFK_1",
                      OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
                       ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserdataFK_2
        {
            get { return _UserdataFK_2; }
            set { _UserdataFK_2 = value; }
        } 



        private string _SysDataSP = "PayGroup_Select";
        public string SysDataSP 
        {
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return "Exec " + SysDataSP + " " +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
            " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
 
            (EntryID_1 == null ? "" : (" ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) +
            (EntryID_2 == null ? "" : (" ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) +
            (ParentFK_1 == null ? "" : (" ,@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true))) +
            (ParentFK_2 == null ? "" : (" ,@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true))) +
            (PayGroupName_1 == null ? "" : (" ,@PayGroupName_1 = " + Utils.valNull(PayGroupName_1, false))) +
            (Email_1 == null ? "" : (" ,@Email_1 = " + Utils.valNull(Email_1, false))) +
            (DepartmentFK_1 == null ? "" : (" ,@DepartmentFK_1 = " + Utils.valNull(DepartmentFK_1.ToString(), true))) +
            (DepartmentFK_2 == null ? "" : (" ,@DepartmentFK_2 = " + Utils.valNull(DepartmentFK_2.ToString(), true))) +
            (UserdataFK_1 == null ? "" : (" ,@UserdataFK_1 = " + Utils.valNull(UserdataFK_1.ToString(), true))) +
            (UserdataFK_2 == null ? "" : (" ,@UserdataFK_2 = " + Utils.valNull(UserdataFK_2.ToString(), true)));
        }
    }
}
