using System;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Object "ObjectMenu" based on Table:"ObjectMenu"
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ObjectMenu_Search
    {
        
        #region Field Declarations
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ObjectsFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MenuName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SortOrder_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SecLevel_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInAdminMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInUserMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInCorporateMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInPublicMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInCustomerMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UserFilter_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AdminFilter_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CorporateFilter_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PublicFilter_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerFilter_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _DisplayFields_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _sqlAction_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CategoryFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsReportMenu_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysDataSProc_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Controller_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ViewObject_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Url_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _IconPath_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _IconPath2_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CodingStarted_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CodingCompleted_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SmsDelayMinutes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EmailDelayMinutes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _DashboardDelayMinutes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ObjectsFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MenuName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SortOrder_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SecLevel_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInAdminMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInUserMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInCorporateMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInPublicMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsInCustomerMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UserFilter_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AdminFilter_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CorporateFilter_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PublicFilter_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerFilter_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _DisplayFields_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _sqlAction_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CategoryFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsReportMenu_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysDataSProc_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Controller_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ViewObject_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Url_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _IconPath_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _IconPath2_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CodingStarted_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CodingCompleted_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SmsDelayMinutes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EmailDelayMinutes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _DashboardDelayMinutes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        private string _SysDataSP = Common.GlobalSettings.DbSp_ReturnDataOpenQuery;
        
        #endregion
        
        #region Constructors
        
        #if REPEAT // built in ObjectMenu_Search.cs
        public ObjectMenu_Search()
        {
        }
        #endif
        
        #endregion
        
        #region Public Properties
                
        
        /// <summary>
        /// Search Property for "EntryID"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get { return this._EntryID_1; } set { this._EntryID_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "ObjectsFK"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")]
        public int? ObjectsFK_1 { get { return this._ObjectsFK_1; } set { this._ObjectsFK_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "MenuName"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MenuName")]
        public string MenuName_1 { get { return this._MenuName_1; } set { this._MenuName_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "SortOrder"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(5)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        public string SortOrder_1 { get { return this._SortOrder_1; } set { this._SortOrder_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "SecLevel"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SecLevel")]
        public int? SecLevel_1 { get { return this._SecLevel_1; } set { this._SecLevel_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsInAdminMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInAdminMenu")]
        public bool? IsInAdminMenu_1 { get { return this._IsInAdminMenu_1; } set { this._IsInAdminMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsInUserMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInUserMenu")]
        public bool? IsInUserMenu_1 { get { return this._IsInUserMenu_1; } set { this._IsInUserMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsInCorporateMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInCorporateMenu")]
        public bool? IsInCorporateMenu_1 { get { return this._IsInCorporateMenu_1; } set { this._IsInCorporateMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsInPublicMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInPublicMenu")]
        public bool? IsInPublicMenu_1 { get { return this._IsInPublicMenu_1; } set { this._IsInPublicMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsInCustomerMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInCustomerMenu")]
        public bool? IsInCustomerMenu_1 { get { return this._IsInCustomerMenu_1; } set { this._IsInCustomerMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "UserFilter"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "UserFilter")]
        public string UserFilter_1 { get { return this._UserFilter_1; } set { this._UserFilter_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "AdminFilter"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AdminFilter")]
        public string AdminFilter_1 { get { return this._AdminFilter_1; } set { this._AdminFilter_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "CorporateFilter"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFilter")]
        public string CorporateFilter_1 { get { return this._CorporateFilter_1; } set { this._CorporateFilter_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "PublicFilter"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PublicFilter")]
        public string PublicFilter_1 { get { return this._PublicFilter_1; } set { this._PublicFilter_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "CustomerFilter"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerFilter")]
        public string CustomerFilter_1 { get { return this._CustomerFilter_1; } set { this._CustomerFilter_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "DisplayFields"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DisplayFields")]
        public string DisplayFields_1 { get { return this._DisplayFields_1; } set { this._DisplayFields_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "sqlAction"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "sqlAction")]
        public string sqlAction_1 { get { return this._sqlAction_1; } set { this._sqlAction_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "CategoryFK"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CategoryFK")]
        public int? CategoryFK_1 { get { return this._CategoryFK_1; } set { this._CategoryFK_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IsReportMenu"
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsReportMenu")]
        public bool? IsReportMenu_1 { get { return this._IsReportMenu_1; } set { this._IsReportMenu_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "SysDataSProc"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SysDataSProc")]
        public string SysDataSProc_1 { get { return this._SysDataSProc_1; } set { this._SysDataSProc_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "Controller"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Controller")]
        public string Controller_1 { get { return this._Controller_1; } set { this._Controller_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "ViewObject"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ViewObject")]
        public string ViewObject_1 { get { return this._ViewObject_1; } set { this._ViewObject_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "Url"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Url")]
        public string Url_1 { get { return this._Url_1; } set { this._Url_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IconPath"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "IconPath")]
        public string IconPath_1 { get { return this._IconPath_1; } set { this._IconPath_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "IconPath2"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "IconPath2")]
        public string IconPath2_1 { get { return this._IconPath2_1; } set { this._IconPath2_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "CodingStarted"
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CodingStarted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CodingStarted_1 { get { return this._CodingStarted_1; } set { this._CodingStarted_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "CodingCompleted"
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CodingCompleted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CodingCompleted_1 { get { return this._CodingCompleted_1; } set { this._CodingCompleted_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "SmsDelayMinutes"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SmsDelayMinutes")]
        public int? SmsDelayMinutes_1 { get { return this._SmsDelayMinutes_1; } set { this._SmsDelayMinutes_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "EmailDelayMinutes"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailDelayMinutes")]
        public int? EmailDelayMinutes_1 { get { return this._EmailDelayMinutes_1; } set { this._EmailDelayMinutes_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "DashboardDelayMinutes"
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DashboardDelayMinutes")]
        public int? DashboardDelayMinutes_1 { get { return this._DashboardDelayMinutes_1; } set { this._DashboardDelayMinutes_1 = value; } }
        
        
        /// <summary>
        /// Search Property for "Notes"
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(450)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get { return this._Notes_1; } set { this._Notes_1 = value; } }
        

        /// <summary>
        /// Search Property for "EntryID" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return this._EntryID_2; } set { this._EntryID_2 = value; } }
        

        /// <summary>
        /// Search Property for "ObjectsFK" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2 { get { return this._ObjectsFK_2; } set { this._ObjectsFK_2 = value; } }
        

        /// <summary>
        /// Search Property for "MenuName" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MenuName")]
        public string MenuName_2 { get { return this._MenuName_2; } set { this._MenuName_2 = value; } }
        

        /// <summary>
        /// Search Property for "SortOrder" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(5)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        public string SortOrder_2 { get { return this._SortOrder_2; } set { this._SortOrder_2 = value; } }
        

        /// <summary>
        /// Search Property for "SecLevel" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SecLevel")]
        [GenericCompare(CompareToPropertyName = "SecLevel_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SecLevel_2 { get { return this._SecLevel_2; } set { this._SecLevel_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsInAdminMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInAdminMenu")]
        public bool? IsInAdminMenu_2 { get { return this._IsInAdminMenu_2; } set { this._IsInAdminMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsInUserMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInUserMenu")]
        public bool? IsInUserMenu_2 { get { return this._IsInUserMenu_2; } set { this._IsInUserMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsInCorporateMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInCorporateMenu")]
        public bool? IsInCorporateMenu_2 { get { return this._IsInCorporateMenu_2; } set { this._IsInCorporateMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsInPublicMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInPublicMenu")]
        public bool? IsInPublicMenu_2 { get { return this._IsInPublicMenu_2; } set { this._IsInPublicMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsInCustomerMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsInCustomerMenu")]
        public bool? IsInCustomerMenu_2 { get { return this._IsInCustomerMenu_2; } set { this._IsInCustomerMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "UserFilter" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "UserFilter")]
        public string UserFilter_2 { get { return this._UserFilter_2; } set { this._UserFilter_2 = value; } }
        

        /// <summary>
        /// Search Property for "AdminFilter" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AdminFilter")]
        public string AdminFilter_2 { get { return this._AdminFilter_2; } set { this._AdminFilter_2 = value; } }
        

        /// <summary>
        /// Search Property for "CorporateFilter" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFilter")]
        public string CorporateFilter_2 { get { return this._CorporateFilter_2; } set { this._CorporateFilter_2 = value; } }
        

        /// <summary>
        /// Search Property for "PublicFilter" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PublicFilter")]
        public string PublicFilter_2 { get { return this._PublicFilter_2; } set { this._PublicFilter_2 = value; } }
        

        /// <summary>
        /// Search Property for "CustomerFilter" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerFilter")]
        public string CustomerFilter_2 { get { return this._CustomerFilter_2; } set { this._CustomerFilter_2 = value; } }
        

        /// <summary>
        /// Search Property for "DisplayFields" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DisplayFields")]
        public string DisplayFields_2 { get { return this._DisplayFields_2; } set { this._DisplayFields_2 = value; } }
        

        /// <summary>
        /// Search Property for "sqlAction" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "sqlAction")]
        public string sqlAction_2 { get { return this._sqlAction_2; } set { this._sqlAction_2 = value; } }
        

        /// <summary>
        /// Search Property for "CategoryFK" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CategoryFK")]
        [GenericCompare(CompareToPropertyName = "CategoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CategoryFK_2 { get { return this._CategoryFK_2; } set { this._CategoryFK_2 = value; } }
        

        /// <summary>
        /// Search Property for "IsReportMenu" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsReportMenu")]
        public bool? IsReportMenu_2 { get { return this._IsReportMenu_2; } set { this._IsReportMenu_2 = value; } }
        

        /// <summary>
        /// Search Property for "SysDataSProc" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SysDataSProc")]
        public string SysDataSProc_2 { get { return this._SysDataSProc_2; } set { this._SysDataSProc_2 = value; } }
        

        /// <summary>
        /// Search Property for "Controller" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Controller")]
        public string Controller_2 { get { return this._Controller_2; } set { this._Controller_2 = value; } }
        

        /// <summary>
        /// Search Property for "ViewObject" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ViewObject")]
        public string ViewObject_2 { get { return this._ViewObject_2; } set { this._ViewObject_2 = value; } }
        

        /// <summary>
        /// Search Property for "Url" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Url")]
        public string Url_2 { get { return this._Url_2; } set { this._Url_2 = value; } }
        

        /// <summary>
        /// Search Property for "IconPath" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "IconPath")]
        public string IconPath_2 { get { return this._IconPath_2; } set { this._IconPath_2 = value; } }
        

        /// <summary>
        /// Search Property for "IconPath2" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "IconPath2")]
        public string IconPath2_2 { get { return this._IconPath2_2; } set { this._IconPath2_2 = value; } }
        

        /// <summary>
        /// Search Property for "CodingStarted" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CodingStarted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CodingStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? CodingStarted_2 { get { return this._CodingStarted_2; } set { this._CodingStarted_2 = value; } }
        

        /// <summary>
        /// Search Property for "CodingCompleted" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CodingCompleted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CodingCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? CodingCompleted_2 { get { return this._CodingCompleted_2; } set { this._CodingCompleted_2 = value; } }
        

        /// <summary>
        /// Search Property for "SmsDelayMinutes" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SmsDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "SmsDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SmsDelayMinutes_2 { get { return this._SmsDelayMinutes_2; } set { this._SmsDelayMinutes_2 = value; } }
        

        /// <summary>
        /// Search Property for "EmailDelayMinutes" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "EmailDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmailDelayMinutes_2 { get { return this._EmailDelayMinutes_2; } set { this._EmailDelayMinutes_2 = value; } }
        

        /// <summary>
        /// Search Property for "DashboardDelayMinutes" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DashboardDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "DashboardDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DashboardDelayMinutes_2 { get { return this._DashboardDelayMinutes_2; } set { this._DashboardDelayMinutes_2 = value; } }
        

        /// <summary>
        /// Search Property for "Notes" (2)
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(450)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get { return this._Notes_2; } set { this._Notes_2 = value; } }
        

        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        
        #endregion
        
        #region Public Methods
                
        /// <summary>
        /// Search (uses the search fields provided) for ObjectMenu_B
        /// </summary>
        public string Search()
        {
            return
            "EXEC " + SysDataSP + " 'ObjectMenu', 'EntryID Desc' " +
            ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +

            (EntryID_1 == null ? "" : @", ""EntryID"" >= " + Utils.valNull(EntryID_1.ToString(), true)) + 
            (EntryID_2 == null ? "" : @", ""EntryID"" <= " + Utils.valNull(EntryID_2.ToString(), true)) + 
            (ObjectsFK_1 == null ? "" : @", ""ObjectsFK"" >= " + Utils.valNull(ObjectsFK_1.ToString(), true)) + 
            (ObjectsFK_2 == null ? "" : @", ""ObjectsFK"" <= " + Utils.valNull(ObjectsFK_2.ToString(), true)) + 
            (MenuName_1 == null ? "" : @", ""MenuName"" >= " + Utils.valNull(MenuName_1, false)) + 
            (SortOrder_1 == null ? "" : @", ""SortOrder"" >= " + Utils.valNull(SortOrder_1, false)) + 
            (SecLevel_1 == null ? "" : @", ""SecLevel"" >= " + Utils.valNull(SecLevel_1.ToString(), true)) + 
            (SecLevel_2 == null ? "" : @", ""SecLevel"" <= " + Utils.valNull(SecLevel_2.ToString(), true)) + 
            (IsInAdminMenu_1 == null ? "" : @", ""IsInAdminMenu"" = " + Utils.valNull(IsInAdminMenu_1.ToString(), true)) + 
            (IsInUserMenu_1 == null ? "" : @", ""IsInUserMenu"" = " + Utils.valNull(IsInUserMenu_1.ToString(), true)) + 
            (IsInCorporateMenu_1 == null ? "" : @", ""IsInCorporateMenu"" = " + Utils.valNull(IsInCorporateMenu_1.ToString(), true)) + 
            (IsInPublicMenu_1 == null ? "" : @", ""IsInPublicMenu"" = " + Utils.valNull(IsInPublicMenu_1.ToString(), true)) + 
            (IsInCustomerMenu_1 == null ? "" : @", ""IsInCustomerMenu"" = " + Utils.valNull(IsInCustomerMenu_1.ToString(), true)) + 
            (UserFilter_1 == null ? "" : @", ""UserFilter"" >= " + Utils.valNull(UserFilter_1, false)) + 
            (AdminFilter_1 == null ? "" : @", ""AdminFilter"" >= " + Utils.valNull(AdminFilter_1, false)) + 
            (CorporateFilter_1 == null ? "" : @", ""CorporateFilter"" >= " + Utils.valNull(CorporateFilter_1, false)) + 
            (PublicFilter_1 == null ? "" : @", ""PublicFilter"" >= " + Utils.valNull(PublicFilter_1, false)) + 
            (CustomerFilter_1 == null ? "" : @", ""CustomerFilter"" >= " + Utils.valNull(CustomerFilter_1, false)) + 
            (DisplayFields_1 == null ? "" : @", ""DisplayFields"" >= " + Utils.valNull(DisplayFields_1, false)) + 
            (sqlAction_1 == null ? "" : @", ""sqlAction"" >= " + Utils.valNull(sqlAction_1, false)) + 
            (CategoryFK_1 == null ? "" : @", ""CategoryFK"" >= " + Utils.valNull(CategoryFK_1.ToString(), true)) + 
            (CategoryFK_2 == null ? "" : @", ""CategoryFK"" <= " + Utils.valNull(CategoryFK_2.ToString(), true)) + 
            (IsReportMenu_1 == null ? "" : @", ""IsReportMenu"" = " + Utils.valNull(IsReportMenu_1.ToString(), true)) + 
            (SysDataSProc_1 == null ? "" : @", ""SysDataSProc"" >= " + Utils.valNull(SysDataSProc_1, false)) + 
            (Controller_1 == null ? "" : @", ""Controller"" >= " + Utils.valNull(Controller_1, false)) + 
            (ViewObject_1 == null ? "" : @", ""ViewObject"" >= " + Utils.valNull(ViewObject_1, false)) + 
            (Url_1 == null ? "" : @", ""Url"" >= " + Utils.valNull(Url_1, false)) + 
            (IconPath_1 == null ? "" : @", ""IconPath"" >= " + Utils.valNull(IconPath_1, false)) + 
            (IconPath2_1 == null ? "" : @", ""IconPath2"" >= " + Utils.valNull(IconPath2_1, false)) + 
            (CodingStarted_1 == null ? "" : @", ""CodingStarted"" >= " + Utils.valNull(Utils.ToDateString(CodingStarted_1))) + 
            (CodingStarted_2 == null ? "" : @", ""CodingStarted"" <= " + Utils.valNull(Utils.ToDateString(CodingStarted_2))) + 
            (CodingCompleted_1 == null ? "" : @", ""CodingCompleted"" >= " + Utils.valNull(Utils.ToDateString(CodingCompleted_1))) + 
            (CodingCompleted_2 == null ? "" : @", ""CodingCompleted"" <= " + Utils.valNull(Utils.ToDateString(CodingCompleted_2))) + 
            (SmsDelayMinutes_1 == null ? "" : @", ""SmsDelayMinutes"" >= " + Utils.valNull(SmsDelayMinutes_1.ToString(), true)) + 
            (SmsDelayMinutes_2 == null ? "" : @", ""SmsDelayMinutes"" <= " + Utils.valNull(SmsDelayMinutes_2.ToString(), true)) + 
            (EmailDelayMinutes_1 == null ? "" : @", ""EmailDelayMinutes"" >= " + Utils.valNull(EmailDelayMinutes_1.ToString(), true)) + 
            (EmailDelayMinutes_2 == null ? "" : @", ""EmailDelayMinutes"" <= " + Utils.valNull(EmailDelayMinutes_2.ToString(), true)) + 
            (DashboardDelayMinutes_1 == null ? "" : @", ""DashboardDelayMinutes"" >= " + Utils.valNull(DashboardDelayMinutes_1.ToString(), true)) + 
            (DashboardDelayMinutes_2 == null ? "" : @", ""DashboardDelayMinutes"" <= " + Utils.valNull(DashboardDelayMinutes_2.ToString(), true)) + 
            (Notes_1 == null ? "" : @", ""Notes"" >= " + Utils.valNull(Notes_1, false));
        }
        
        #endregion
        
    }
    
}
