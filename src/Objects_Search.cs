/*
 * Builds a search filter string from this object's filter properties and the current user's
 * session. Search joins quoted keys and their values into one text. The first three entries are
 * fixed: SysDataSP, then the user and session identifiers read from session state at call time.
 * After them comes one entry for each filter property that is not null. Values are formatted
 * through Utils helpers, and date properties go through Utils.ToDateString first. Each call
 * rebuilds the whole string from the current property values and session.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class Objects_Search
    {
        /// <summary>
        /// Returns text in the form 'Key' : value, with pairs joined by ", " and no enclosing
        /// braces. Each key is the property name written literally in single quotes. For UserID and
        /// SessionID, "NULL" is passed to Utils.GetSessionValue as the default for when the session
        /// holds no value.
        /// </summary>
        public String Search()
        {
            // The three fixed entries always come first, so every optional piece can start with
            // its own ", " separator. A null property adds an empty string and leaves no stray
            // comma. An empty string is not null, so it still produces an entry. Text fields pass
            // false to Utils.valNull. Numeric and flag fields are converted with ToString and pass
            // true. Date fields pass the Utils.ToDateString result to the one-argument valNull.
            // SysDataSP is appended directly, without valNull. Example: with only ObjectName_1 and
            // SecLevel_2 set, the result is the three fixed entries, then ", 'ObjectName_1' : "
            // plus Utils.valNull(ObjectName_1,false), then ", 'SecLevel_2' : " plus
            // Utils.valNull(SecLevel_2.ToString(), true). The _1 and _2 entries are independent,
            // so either one can appear without the other. Keys always appear in the order written
            // here. Adding a property means adding one more conditional piece in the same pattern,
            // with the flag that matches its type.
            string MySearch = ("'SysDataSP': " + SysDataSP
            + ", 'UserID' : " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
            + ", 'SessionID' : " + Utils.GetSessionValue(Sessions.SessionID, "NULL")
            + (EntryID_1 == null ? "" : ", 'EntryID_1' : " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", 'EntryID_2' : " + Utils.valNull(EntryID_2.ToString(), true))
            + (ObjectName_1 == null ? "" : ", 'ObjectName_1' : " + Utils.valNull(ObjectName_1,false))
            + (DisplayName_1 == null ? "" : ", 'DisplayName_1' : " + Utils.valNull(DisplayName_1,false))
            + (SortOrder_1 == null ? "" : ", 'SortOrder_1' : " + Utils.valNull(SortOrder_1,false))
            + (SecLevel_1 == null ? "" : ", 'SecLevel_1' : " + Utils.valNull(SecLevel_1.ToString(), true))
            + (SecLevel_2 == null ? "" : ", 'SecLevel_2' : " + Utils.valNull(SecLevel_2.ToString(), true))
            + (IsInAdminMenu_1 == null ? "" : ", 'IsInAdminMenu_1' : " + Utils.valNull(IsInAdminMenu_1.ToString(), true))
            + (IsInUserMenu_1 == null ? "" : ", 'IsInUserMenu_1' : " + Utils.valNull(IsInUserMenu_1.ToString(), true))
            + (IsInCorporateMenu_1 == null ? "" : ", 'IsInCorporateMenu_1' : " + Utils.valNull(IsInCorporateMenu_1.ToString(), true))
            + (UserFilter_1 == null ? "" : ", 'UserFilter_1' : " + Utils.valNull(UserFilter_1,false))
            + (AdminFilter_1 == null ? "" : ", 'AdminFilter_1' : " + Utils.valNull(AdminFilter_1,false))
            + (CategoryFK_1 == null ? "" : ", 'CategoryFK_1' : " + Utils.valNull(CategoryFK_1.ToString(), true))
            + (CategoryFK_2 == null ? "" : ", 'CategoryFK_2' : " + Utils.valNull(CategoryFK_2.ToString(), true))
            + (CodingStarted_1 == null ? "" : ", 'CodingStarted_1' : " + Utils.valNull(Utils.ToDateString(CodingStarted_1)))
            + (CodingStarted_2 == null ? "" : ", 'CodingStarted_2' : " + Utils.valNull(Utils.ToDateString(CodingStarted_2)))
            + (CodingCompleted_1 == null ? "" : ", 'CodingCompleted_1' : " + Utils.valNull(Utils.ToDateString(CodingCompleted_1)))
            + (CodingCompleted_2 == null ? "" : ", 'CodingCompleted_2' : " + Utils.valNull(Utils.ToDateString(CodingCompleted_2)))
            + (SysLastRefresh_1 == null ? "" : ", 'SysLastRefresh_1' : " + Utils.valNull(Utils.ToDateString(SysLastRefresh_1)))
            + (SysLastRefresh_2 == null ? "" : ", 'SysLastRefresh_2' : " + Utils.valNull(Utils.ToDateString(SysLastRefresh_2)))
            + (SysLastUpdate_1 == null ? "" : ", 'SysLastUpdate_1' : " + Utils.valNull(Utils.ToDateString(SysLastUpdate_1)))
            + (SysLastUpdate_2 == null ? "" : ", 'SysLastUpdate_2' : " + Utils.valNull(Utils.ToDateString(SysLastUpdate_2)))
            + (IsEmailNotifyEmployee_1 == null ? "" : ", 'IsEmailNotifyEmployee_1' : " + Utils.valNull(IsEmailNotifyEmployee_1.ToString(), true))
            + (IsSmsNotifyEmployee_1 == null ? "" : ", 'IsSmsNotifyEmployee_1' : " + Utils.valNull(IsSmsNotifyEmployee_1.ToString(), true))
            + (IsEmailNotifyCustomer_1 == null ? "" : ", 'IsEmailNotifyCustomer_1' : " + Utils.valNull(IsEmailNotifyCustomer_1.ToString(), true))
            + (IsSmsNotifyCustomer_1 == null ? "" : ", 'IsSmsNotifyCustomer_1' : " + Utils.valNull(IsSmsNotifyCustomer_1.ToString(), true))
            + (EmailTemplateEmployee_1 == null ? "" : ", 'EmailTemplateEmployee_1' : " + Utils.valNull(EmailTemplateEmployee_1,false))
            + (EmailTemplateCustomer_1 == null ? "" : ", 'EmailTemplateCustomer_1' : " + Utils.valNull(EmailTemplateCustomer_1,false))
            + (SmsTemplateEmployee_1 == null ? "" : ", 'SmsTemplateEmployee_1' : " + Utils.valNull(SmsTemplateEmployee_1,false))
            + (SmsTemplateCustomer_1 == null ? "" : ", 'SmsTemplateCustomer_1' : " + Utils.valNull(SmsTemplateCustomer_1,false))
            + (SmsDelayMinutes_1 == null ? "" : ", 'SmsDelayMinutes_1' : " + Utils.valNull(SmsDelayMinutes_1.ToString(), true))
            + (SmsDelayMinutes_2 == null ? "" : ", 'SmsDelayMinutes_2' : " + Utils.valNull(SmsDelayMinutes_2.ToString(), true))
            + (EmailDelayMinutes_1 == null ? "" : ", 'EmailDelayMinutes_1' : " + Utils.valNull(EmailDelayMinutes_1.ToString(), true))
            + (EmailDelayMinutes_2 == null ? "" : ", 'EmailDelayMinutes_2' : " + Utils.valNull(EmailDelayMinutes_2.ToString(), true))
            + (DashboardDelayMinutes_1 == null ? "" : ", 'DashboardDelayMinutes_1' : " + Utils.valNull(DashboardDelayMinutes_1.ToString(), true))
            + (DashboardDelayMinutes_2 == null ? "" : ", 'DashboardDelayMinutes_2' : " + Utils.valNull(DashboardDelayMinutes_2.ToString(), true))
            + (Notes_1 == null ? "" : ", 'Notes_1' : " + Utils.valNull(Notes_1,false))
            + (AllowAdmin_1 == null ? "" : ", 'AllowAdmin_1' : " + Utils.valNull(AllowAdmin_1.ToString(), true))
            + (AllowAcl_1 == null ? "" : ", 'AllowAcl_1' : " + Utils.valNull(AllowAcl_1.ToString(), true))
            + (AllowPublic_1 == null ? "" : ", 'AllowPublic_1' : " + Utils.valNull(AllowPublic_1.ToString(), true))
            + (AllowNone_1 == null ? "" : ", 'AllowNone_1' : " + Utils.valNull(AllowNone_1.ToString(), true))
            + (IsDataChangeRequestRequired_1 == null ? "" : ", 'IsDataChangeRequestRequired_1' : " + Utils.valNull(IsDataChangeRequestRequired_1.ToString(), true))
            + (AllowEmployee_1 == null ? "" : ", 'AllowEmployee_1' : " + Utils.valNull(AllowEmployee_1.ToString(), true))
            + (AllowCustomer_1 == null ? "" : ", 'AllowCustomer_1' : " + Utils.valNull(AllowCustomer_1.ToString(), true))
            + (WillInsert_1 == null ? "" : ", 'WillInsert_1' : " + Utils.valNull(WillInsert_1.ToString(), true))
            + (WillUpdate_1 == null ? "" : ", 'WillUpdate_1' : " + Utils.valNull(WillUpdate_1.ToString(), true))
            + (WillDelete_1 == null ? "" : ", 'WillDelete_1' : " + Utils.valNull(WillDelete_1.ToString(), true))
            + (WillUpsert_1 == null ? "" : ", 'WillUpsert_1' : " + Utils.valNull(WillUpsert_1.ToString(), true))
            + (WillExec_1 == null ? "" : ", 'WillExec_1' : " + Utils.valNull(WillExec_1.ToString(), true))
            + (IsInconsistent_1 == null ? "" : ", 'IsInconsistent_1' : " + Utils.valNull(IsInconsistent_1.ToString(), true))
            + (DisplayFields_1 == null ? "" : ", 'DisplayFields_1' : " + Utils.valNull(DisplayFields_1,false))
            + (sqlAction_1 == null ? "" : ", 'sqlAction_1' : " + Utils.valNull(sqlAction_1,false))
            + (IsReportMenu_1 == null ? "" : ", 'IsReportMenu_1' : " + Utils.valNull(IsReportMenu_1.ToString(), true))
            + (SysDataSProc_1 == null ? "" : ", 'SysDataSProc_1' : " + Utils.valNull(SysDataSProc_1,false))
            + (Controller_1 == null ? "" : ", 'Controller_1' : " + Utils.valNull(Controller_1,false))
            + (ViewObject_1 == null ? "" : ", 'ViewObject_1' : " + Utils.valNull(ViewObject_1,false))
            + (Url_1 == null ? "" : ", 'Url_1' : " + Utils.valNull(Url_1,false))
            + (IconPath_1 == null ? "" : ", 'IconPath_1' : " + Utils.valNull(IconPath_1,false))
            + (IconPath2_1 == null ? "" : ", 'IconPath2_1' : " + Utils.valNull(IconPath2_1,false))
            + (IsMultipleUpdateAllowed_1 == null ? "" : ", 'IsMultipleUpdateAllowed_1' : " + Utils.valNull(IsMultipleUpdateAllowed_1.ToString(), true))
            );

            // The string is returned exactly as concatenated, with no trimming or escaping.
            // Building it only reads this object's properties and the session; nothing on the
            // object is changed.
            return MySearch;
        }
    }
}
