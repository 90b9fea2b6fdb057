using U = ErpWeb.Services.MyCode.Utils;
using S = System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [S.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillProcess_Search
    {
        #if REPEAT // built in BillProcess_Search.cs
        private int? _EntryID_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private string _BillProcessName_1;
        #endif
        [Display(Name = "BillProcessName")]
        [MaxLength(50)]
        public string BillProcessName_1
        {
            get { return _BillProcessName_1; }
            set { _BillProcessName_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private int? _BillGroupFK_1;
        #endif
        [Display(Name = "BillGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1
        {
            get { return _BillGroupFK_1; }
            set { _BillGroupFK_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private short? _BillYear_1;
        #endif
        [Display(Name = "BillYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short? BillYear_1
        {
            get { return _BillYear_1; }
            set { _BillYear_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private byte? _BillMonth_1;
        #endif
        [Display(Name = "BillMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? BillMonth_1
        {
            get { return _BillMonth_1; }
            set { _BillMonth_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private bool? _IsClosed_1;
        #endif
        [Display(Name = "IsClosed")]
        public bool? IsClosed_1
        {
            get { return _IsClosed_1; }
            set { _IsClosed_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private S.DateTime? _ClosedDate_1;
        #endif
        [Display(Name = "ClosedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public S.DateTime? ClosedDate_1
        {
            get { return _ClosedDate_1; }
            set { _ClosedDate_1 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private int? _EntryID_2;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private string _BillProcessName_2;
        #endif
        [Display(Name = "BillProcessName")]
        [MaxLength(50)]
        public string BillProcessName_2
        {
            get { return _BillProcessName_2; }
            set { _BillProcessName_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private int? _BillGroupFK_2;
        #endif
        [Display(Name = "BillGroupFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillGroupFK_2
        {
            get { return _BillGroupFK_2; }
            set { _BillGroupFK_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private short? _BillYear_2;
        #endif
        [Display(Name = "BillYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public short? BillYear_2
        {
            get { return _BillYear_2; }
            set { _BillYear_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private byte? _BillMonth_2;
        #endif
        [Display(Name = "BillMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? BillMonth_2
        {
            get { return _BillMonth_2; }
            set { _BillMonth_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private bool? _IsClosed_2;
        #endif
        [Display(Name = "IsClosed")]
        public bool? IsClosed_2
        {
            get { return _IsClosed_2; }
            set { _IsClosed_2 = value; }
        }
        #if REPEAT // built in BillProcess_Search.cs
        private S.DateTime? _ClosedDate_2;
        #endif
        [Display(Name = "ClosedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ClosedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public S.DateTime? ClosedDate_2
        {
            get { return _ClosedDate_2; }
            set { _ClosedDate_2 = value; }
        }

        private string _SysDataSP = U.ConfigVariable.SYSTEM_DATAQUERY;
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #region C.SearchClass
        public string Search()
        {
            string Parameter = "";
            Parameter = SysDataSP + "@Parameter = " + "UserEntryID=" + U.GetSessionValue(Sessions.UserEntryID) + ",SessionID=" + U.GetSessionValue(Sessions.SessionID)
                                                    + (EntryID_1.HasValue ? ",EntryID_1=" + U.valNull(EntryID_1.ToString(), true) : "")
                                                    + (EntryID_2.HasValue ? ",EntryID_2=" + U.valNull(EntryID_2.ToString(), true) : "")
                                                    + (BillProcessName_1 != null ? ",BillProcessName_1=" + U.valNull(BillProcessName_1, false) : "")
                                                    + (BillGroupFK_1.HasValue ? ",BillGroupFK_1=" + U.valNull(BillGroupFK_1.ToString(), true) : "")
                                                    + (BillGroupFK_2.HasValue ? ",BillGroupFK_2=" + U.valNull(BillGroupFK_2.ToString(), true) : "")
                                                    + (BillYear_1.HasValue ? ",BillYear_1=" + U.valNull(BillYear_1.ToString(), true) : "")
                                                    + (BillYear_2.HasValue ? ",BillYear_2=" + U.valNull(BillYear_2.ToString(), true) : "")
                                                    + (BillMonth_1.HasValue ? ",BillMonth_1=" + U.valNull(BillMonth_1.ToString(), true) : "")
                                                    + (BillMonth_2.HasValue ? ",BillMonth_2=" + U.valNull(BillMonth_2.ToString(), true) : "")
                                                    + (IsClosed_1.HasValue ? ",IsClosed_1=" + U.valNull(IsClosed_1.ToString(), true) : "")
                                                    + (ClosedDate_1.HasValue ? ",ClosedDate_1=" + U.valNull(U.ToDateString(ClosedDate_1)) : "")
                                                    + (ClosedDate_2.HasValue ? ",ClosedDate_2=" + U.valNull(U.ToDateString(ClosedDate_2)) : "");
            return Parameter;
        }
        #endregion
    }
}
