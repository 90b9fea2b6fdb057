using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region ObjectMenu_Search
    public partial class ObjectMenu_Search
    {
        #region Base parameter fields
        #region EntryID_1 field
        private int? _entryID_1;
        #endregion

        #region EntryID_2 field
        private int? _entryID_2;
        #endregion

        #region ObjectsFK_1 field
        private int? _objectsFK_1;
        #endregion

        #region ObjectsFK_2 field
        private int? _objectsFK_2;
        #endregion

        #region MenuName_1 field
        private string _menuName_1;
        #endregion

        #region MenuName_2 field
        private string _menuName_2;
        #endregion

        #region SortOrder_1 field
        private string _sortOrder_1;
        #endregion

        #region SortOrder_2 field
        private string _sortOrder_2;
        #endregion

        #region SecLevel_1 field
        private int? _secLevel_1;
        #endregion

        #region SecLevel_2 field
        private int? _secLevel_2;
        #endregion

        #region IsInAdminMenu_1 field
        private bool? _isInAdminMenu_1;
        #endregion

        #region IsInAdminMenu_2 field
        private bool? _isInAdminMenu_2;
        #endregion

        #region IsInUserMenu_1 field
        private bool? _isInUserMenu_1;
        #endregion

        #region IsInUserMenu_2 field
        private bool? _isInUserMenu_2;
        #endregion

        #region IsInCorporateMenu_1 field
        private bool? _isInCorporateMenu_1;
        #endregion

        #region IsInCorporateMenu_2 field
        private bool? _isInCorporateMenu_2;
        #endregion

        #region IsInPublicMenu_1 field
        private bool? _isInPublicMenu_1;
        #endregion

        #region IsInPublicMenu_2 field
        private bool? _isInPublicMenu_2;
        #endregion

        #region IsInCustomerMenu_1 field
        private bool? _isInCustomerMenu_1;
        #endregion

        #region IsInCustomerMenu_2 field
        private bool? _isInCustomerMenu_2;
        #endregion

        #region UserFilter_1 field
        private string _userFilter_1;
        #endregion

        #region UserFilter_2 field
        private string _userFilter_2;
        #endregion

        #region AdminFilter_1 field
        private string _adminFilter_1;
        #endregion

        #region AdminFilter_2 field
        private string _adminFilter_2;
        #endregion

        #region CorporateFilter_1 field
        private string _corporateFilter_1;
        #endregion

        #region CorporateFilter_2 field
        private string _corporateFilter_2;
        #endregion

        #region PublicFilter_1 field
        private string _publicFilter_1;
        #endregion

        #region PublicFilter_2 field
        private string _publicFilter_2;
        #endregion

        #region CustomerFilter_1 field
        private string _customerFilter_1;
        #endregion

        #region CustomerFilter_2 field
        private string _customerFilter_2;
        #endregion

        #region DisplayFields_1 field
        private string _displayFields_1;
        #endregion

        #region DisplayFields_2 field
        private string _displayFields_2;
        #endregion

        #region SqlAction_1 field
        #if REPEAT // built in ObjectMenu_Search.Criteria.cs
        private string _sqlAction_1;
        #endif
        #endregion

        #region SqlAction_2 field
        #if REPEAT // built in ObjectMenu_Search.Criteria.cs
        private string _sqlAction_2;
        #endif
        #endregion

        #region CategoryFK_1 field
        private int? _categoryFK_1;
        #endregion

        #region CategoryFK_2 field
        private int? _categoryFK_2;
        #endregion

        #region IsReportMenu_1 field
        private bool? _isReportMenu_1;
        #endregion

        #region IsReportMenu_2 field
        private bool? _isReportMenu_2;
        #endregion

        #region SysDataSProc_1 field
        private string _sysDataSProc_1;
        #endregion

        #region SysDataSProc_2 field
        private string _sysDataSProc_2;
        #endregion

        #region Controller_1 field
        private string _controller_1;
        #endregion

        #region Controller_2 field
        private string _controller_2;
        #endregion

        #region ViewObject_1 field
        private string _viewObject_1;
        #endregion

        #region ViewObject_2 field
        private string _viewObject_2;
        #endregion

        #region Url_1 field
        private string _url_1;
        #endregion

        #region Url_2 field
        private string _url_2;
        #endregion

        #region IconPath_1 field
        private string _iconPath_1;
        #endregion

        #region IconPath_2 field
        private string _iconPath_2;
        #endregion

        #region IconPath2_1 field
        private string _iconPath2_1;
        #endregion

        #region IconPath2_2 field
        private string _iconPath2_2;
        #endregion

        #region CodingStarted_1 field
        private DateTime? _codingStarted_1;
        #endregion

        #region CodingStarted_2 field
        private DateTime? _codingStarted_2;
        #endregion

        #region CodingCompleted_1 field
        private DateTime? _codingCompleted_1;
        #endregion

        #region CodingCompleted_2 field
        private DateTime? _codingCompleted_2;
        #endregion

        #region SmsDelayMinutes_1 field
        private int? _smsDelayMinutes_1;
        #endregion

        #region SmsDelayMinutes_2 field
        private int? _smsDelayMinutes_2;
        #endregion

        #region EmailDelayMinutes_1 field
        private int? _emailDelayMinutes_1;
        #endregion

        #region EmailDelayMinutes_2 field
        private int? _emailDelayMinutes_2;
        #endregion

        #region DashboardDelayMinutes_1 field
        private int? _dashboardDelayMinutes_1;
        #endregion

        #region DashboardDelayMinutes_2 field
        private int? _dashboardDelayMinutes_2;
        #endregion

        #region Notes_1 field
        private string _notes_1;
        #endregion

        #region Notes_2 field
        private string _notes_2;
        #endregion

        private string FormName = "ObjectMenu";

        public ObjectMenu_Search()
        {

        }
        #endregion

        #region Search
        #if REPEAT // built in ObjectMenu_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP
                + "\r\n@EntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + "\r\n@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (this.EntryID_1 != null ? "\r\n, @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) + "" : "")
                + (this.EntryID_2 != null ? "\r\n, @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) + "" : "")
                + (this.ObjectsFK_1 != null ? "\r\n, @ObjectsFK_1 = " + Utils.valNull(this.ObjectsFK_1.ToString(), true) + "" : "")
                + (this.ObjectsFK_2 != null ? "\r\n, @ObjectsFK_2 = " + Utils.valNull(this.ObjectsFK_2.ToString(), true) + "" : "")
                + (this.MenuName_1 != null ? "\r\n, @MenuName_1 = " + Utils.valNull(this.MenuName_1, false) + "" : "")
                + (this.SortOrder_1 != null ? "\r\n, @SortOrder_1 = " + Utils.valNull(this.SortOrder_1, false) + "" : "")
                + (this.SecLevel_1 != null ? "\r\n, @SecLevel_1 = " + Utils.valNull(this.SecLevel_1.ToString(), true) + "" : "")
                + (this.SecLevel_2 != null ? "\r\n, @SecLevel_2 = " + Utils.valNull(this.SecLevel_2.ToString(), true) + "" : "")
                + (this.IsInAdminMenu_1 != null ? "\r\n, @IsInAdminMenu_1 = " + Utils.valNull(this.IsInAdminMenu_1.ToString(), true) + "" : "")
                + (this.IsInUserMenu_1 != null ? "\r\n, @IsInUserMenu_1 = " + Utils.valNull(this.IsInUserMenu_1.ToString(), true) + "" : "")
                + (this.IsInCorporateMenu_1 != null ? "\r\n, @IsInCorporateMenu_1 = " + Utils.valNull(this.IsInCorporateMenu_1.ToString(), true) + "" : "")
                + (this.IsInPublicMenu_1 != null ? "\r\n, @IsInPublicMenu_1 = " + Utils.valNull(this.IsInPublicMenu_1.ToString(), true) + "" : "")
                + (this.IsInCustomerMenu_1 != null ? "\r\n, @IsInCustomerMenu_1 = " + Utils.valNull(this.IsInCustomerMenu_1.ToString(), true) + "" : "")
                + (this.UserFilter_1 != null ? "\r\n, @UserFilter_1 = " + Utils.valNull(this.UserFilter_1, false) + "" : "")
                + (this.AdminFilter_1 != null ? "\r\n, @AdminFilter_1 = " + Utils.valNull(this.AdminFilter_1, false) + "" : "")
                + (this.CorporateFilter_1 != null ? "\r\n, @CorporateFilter_1 = " + Utils.valNull(this.CorporateFilter_1, false) + "" : "")
                + (this.PublicFilter_1 != null ? "\r\n, @PublicFilter_1 = " + Utils.valNull(this.PublicFilter_1, false) + "" : "")
                + (this.CustomerFilter_1 != null ? "\r\n, @CustomerFilter_1 = " + Utils.valNull(this.CustomerFilter_1, false) + "" : "")
                + (this.DisplayFields_1 != null ? "\r\n, @DisplayFields_1 = " + Utils.valNull(this.DisplayFields_1, false) + "" : "")
                + (this.SqlAction_1 != null ? "\r\n, @sqlAction_1 = " + Utils.valNull(this.SqlAction_1, false) + "" : "")
                + (this.CategoryFK_1 != null ? "\r\n, @CategoryFK_1 = " + Utils.valNull(this.CategoryFK_1.ToString(), true) + "" : "")
                + (this.CategoryFK_2 != null ? "\r\n, @CategoryFK_2 = " + Utils.valNull(this.CategoryFK_2.ToString(), true) + "" : "")
                + (this.IsReportMenu_1 != null ? "\r\n, @IsReportMenu_1 = " + Utils.valNull(this.IsReportMenu_1.ToString(), true) + "" : "")
                + (this.SysDataSProc_1 != null ? "\r\n, @SysDataSProc_1 = " + Utils.valNull(this.SysDataSProc_1, false) + "" : "")
                + (this.Controller_1 != null ? "\r\n, @Controller_1 = " + Utils.valNull(this.Controller_1, false) + "" : "")
                + (this.ViewObject_1 != null ? "\r\n, @ViewObject_1 = " + Utils.valNull(this.ViewObject_1, false) + "" : "")
                + (this.Url_1 != null ? "\r\n, @Url_1 = " + Utils.valNull(this.Url_1, false) + "" : "")
                + (this.IconPath_1 != null ? "\r\n, @IconPath_1 = " + Utils.valNull(this.IconPath_1, false) + "" : "")
                + (this.IconPath2_1 != null ? "\r\n, @IconPath2_1 = " + Utils.valNull(this.IconPath2_1, false) + "" : "")
                + (this.CodingStarted_1 != null ? "\r\n, @CodingStarted_1 = " + Utils.valNull(Utils.ToDateString(this.CodingStarted_1)) + "" : "")
                + (this.CodingStarted_2 != null ? "\r\n, @CodingStarted_2 = " + Utils.valNull(Utils.ToDateString(this.CodingStarted_2)) + "" : "")
                + (this.CodingCompleted_1 != null ? "\r\n, @CodingCompleted_1 = " + Utils.valNull(Utils.ToDateString(this.CodingCompleted_1)) + "" : "")
                + (this.CodingCompleted_2 != null ? "\r\n, @CodingCompleted_2 = " + Utils.valNull(Utils.ToDateString(this.CodingCompleted_2)) + "" : "")
                + (this.SmsDelayMinutes_1 != null ? "\r\n, @SmsDelayMinutes_1 = " + Utils.valNull(this.SmsDelayMinutes_1.ToString(), true) + "" : "")
                + (this.SmsDelayMinutes_2 != null ? "\r\n, @SmsDelayMinutes_2 = " + Utils.valNull(this.SmsDelayMinutes_2.ToString(), true) + "" : "")
                + (this.EmailDelayMinutes_1 != null ? "\r\n, @EmailDelayMinutes_1 = " + Utils.valNull(this.EmailDelayMinutes_1.ToString(), true) + "" : "")
                + (this.EmailDelayMinutes_2 != null ? "\r\n, @EmailDelayMinutes_2 = " + Utils.valNull(this.EmailDelayMinutes_2.ToString(), true) + "" : "")
                + (this.DashboardDelayMinutes_1 != null ? "\r\n, @DashboardDelayMinutes_1 = " + Utils.valNull(this.DashboardDelayMinutes_1.ToString(), true) + "" : "")
                + (this.DashboardDelayMinutes_2 != null ? "\r\n, @DashboardDelayMinutes_2 = " + Utils.valNull(this.DashboardDelayMinutes_2.ToString(), true) + "" : "")
                + (this.Notes_1 != null ? "\r\n, @Notes_1 = " + Utils.valNull(this.Notes_1, false) + "" : "");
        }
        #endif
        #endregion
    }
    #endregion
}
