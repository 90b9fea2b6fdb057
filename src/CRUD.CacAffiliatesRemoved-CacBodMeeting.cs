/*
 * Checks, reads and searches CacAffiliatesRemoved records, and creates CacBodMeeting records. The
 * model overload of CacAffiliatesRemoved re-reads the record through the int overload and throws
 * resource messages when it is missing, has a different SysRowVersion, or the settings lookups
 * made for a different updater fail. The search overloads either use literal SELECTs on
 * dbo.tbCacAffiliatesRemoved that start with "WHERE 1=1" so conditions can be added with "And", or
 * start from the ALL text and append conditions. CacBodMeetingCreate validates the model, then
 * builds matching column, value, assignment and condition strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Checks a CacAffiliatesRemoved record against the stored copy before it is changed.
        /// </summary>
        /// <param name="model">The record as submitted.</param>
        /// <exception cref="Exception">Thrown if the record is missing or changed, or the required settings are incomplete.</exception>
        public static async Task<CacAffiliatesRemoved> CacAffiliatesRemoved(CacAffiliatesRemoved model)
        {
            // Calls the int overload, which reads the row with a parameterized EntryID.
            var d = await CacAffiliatesRemoved(model.EntryID);
            // Zero rows or more than one row for the EntryID throws MSGTAMPEREDRECORD.
            if (d == null || d.Count != 1) throw new Exception(Resources.Resource.MSGTAMPEREDRECORD);
            var data = d[0]; //make sure that this is the only record we have with this PKID
            // A differing SysRowVersion throws MSGDIRTYRECORD, because the stored row changed
            // after the caller read it.
            if (data.SysRowVersion != model.SysRowVersion) throw new Exception(Resources.Resource.MSGDIRTYRECORD);
            // The lookups below run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (model.UpdatedBy != null && data.CreatedBy != null && data.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // DTO.Config receives a complete SELECT that joins Config to UserData on
                // DataOwnerFK = DataGroupFK for the updater and ConfigName equal to
                // Models.Config.EMAILSIGNATURE. Any row found returns the stored record and skips
                // the later checks.
                var c = await DTO.Config("Select EmailAddress,ConfigValue From Config C inner Join UserData U on C.DataOwnerFK=U.DataGroupFK where U.EntryID=" + model.UpdatedBy.Value.ToString() + " and ConfigName='" + Models.Config.EMAILSIGNATURE + "' ");
                if (c != null && c.Count > 0) return data;
                // The session user entry and session ID, or SearchAllValue when missing, are
                // written into the select list. The rows are filtered by the stored creator and by
                // IsNull(IsActive, 1)=1 and IsNull(IsDeleted, 0)=1.
                var u = await DTO.UserData("Select EntryID,UserName,EmailAddress,['" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.SearchAllValue) + "'] UserEntryID,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ErpWeb.Services.MyCode.Utils.SearchAllValue) + "' SessionID From UserData where EntryID=" + data.CreatedBy.Value.ToString() + " and IsNull(IsActive, 1)=" + 1.ToString() + " and IsNull(IsDeleted, 0)=" + 1.ToString());
                // Only an active, not deleted first row leads to the settings check; otherwise the
                // stored record is returned without throwing.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    // Reads configValue for ConfigName 'SENDENG_SHA' or 'SENDENGPW_SHA' where
                    // DataOwnerFK equals the DataGroupFK returned by the union of the updater's
                    // and the creator's UserData rows.
                    DataTable dtMsg = await MyCode.Utils.GetDTAsync("Select configValue From CONFIG Where ( configName='SENDENG_SHA' or configName='SENDENGPW_SHA') and DataOwnerFK=(Select DataGroupFK From UserData Where EntryID=" + model.UpdatedBy.Value.ToString() + " union Select DataGroupFK From UserData Where EntryID=" + data.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows or a first value equal to the MSGPROCFAIL text throws
                    // MSGWRONGCONFIG and MSGPROCFAIL joined by ". ".
                    if (dtMsg == null || dtMsg.Rows.Count == 0 || dtMsg.Rows[0][0].ToString() == Resources.Resource.MSGPROCFAIL)
                    {
                        throw new Exception(Resources.Resource.MSGWRONGCONFIG + ". " + Resources.Resource.MSGPROCFAIL);
                    }
                    dtMsg = null;
                }
                c = null;
                u = null;
            }
            return data;
        }

        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(int EntryID)
        {
            // EntryID travels as the @EntryID SqlParameter, and the result stays a list so the
            // checker above can require exactly one row.
            return DTO.CacAffiliatesRemoved(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCacAffiliatesRemoved] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }

        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved()
        {
            // An empty search value and the Utils page defaults go to ALL, so no caller input
            // reaches this query.
            SqlDataReader reader = await MyCode.Utils.V(Models.CacAffiliatesRemoved.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CacAffiliatesRemoved(reader);
        }
        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(string SearchValue, int PageNumber, int RowsOfPage)
        {
            SqlDataReader reader = await MyCode.Utils.V(Models.CacAffiliatesRemoved.ALL(SearchValue, PageNumber, RowsOfPage));
            return DTO.CacAffiliatesRemoved(reader);
        }
        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemovedEntryFK(int CacAffiliatesRemovedFK)
        {
            // The int key is formatted with the invariant culture, so only digits and an optional
            // minus sign follow the equals sign.
            SqlDataReader reader = await MyCode.Utils.V("SELECT * FROM dbo.tbCacAffiliatesRemoved CacAffiliatesRemoved WHERE 1=1 And CacAffiliatesRemoved.CacAffiliatesRemovedFK=" + CacAffiliatesRemovedFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacAffiliatesRemoved(reader);
        }
        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(string SearchStatus, string SearchReasonForRemovedFK, string SearchDateChecked)
        {
            // Each search value must equal SearchAllValue after ToLower or parse as its type.
            // Otherwise the call throws MSGPROPERTYVALUEREQUIRED with PROPERTY_TOKEN replaced by
            // the parameter name, e.g. "SearchStatus".
            if (SearchStatus.ToLower() != ErpWeb.Services.MyCode.Utils.SearchAllValue && !int.TryParse(SearchStatus, out _)) throw new Exception(Resources.Resource.MSGPROPERTYVALUEREQUIRED.Replace(ErpWeb.Services.MyCode.Utils.PROPERTY_TOKEN, "SearchStatus"));
            if (SearchReasonForRemovedFK.ToLower() != ErpWeb.Services.MyCode.Utils.SearchAllValue && !int.TryParse(SearchReasonForRemovedFK, out _)) throw new Exception(Resources.Resource.MSGPROPERTYVALUEREQUIRED.Replace(ErpWeb.Services.MyCode.Utils.PROPERTY_TOKEN, "SearchReasonForRemovedFK"));
            if (SearchDateChecked.ToLower() != ErpWeb.Services.MyCode.Utils.SearchAllValue && !DateTime.TryParse(SearchDateChecked, out _)) throw new Exception(Resources.Resource.MSGPROPERTYVALUEREQUIRED.Replace(ErpWeb.Services.MyCode.Utils.PROPERTY_TOKEN, "SearchDateChecked"));
            // The three strings are concatenated as the caller passed them, not as parsed values,
            // and each follows " And ". Example: "2", "5", SearchAllValue give "...Status=2 And
            // ...ReasonForRemovedFK=5 And ...DateChecked=" followed by SearchAllValue.
            SqlDataReader reader = await MyCode.Utils.V("SELECT * FROM dbo.tbCacAffiliatesRemoved CacAffiliatesRemoved WHERE 1=1 And CacAffiliatesRemoved.Status=" + SearchStatus + " And CacAffiliatesRemoved.ReasonForRemovedFK=" + SearchReasonForRemovedFK + " And CacAffiliatesRemoved.DateChecked=" + SearchDateChecked);
            return DTO.CacAffiliatesRemoved(reader);
        }
        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(string SearchValue, string SearchStatus, int SearchReasonForRemovedFK, int PageNumber, int RowsOfPage)
        {
            // Only SearchStatus is checked; SearchReasonForRemovedFK is an int, so the appended
            // text can only be digits and an optional minus sign.
            if (SearchStatus.ToLower() != ErpWeb.Services.MyCode.Utils.SearchAllValue && !int.TryParse(SearchStatus, out _)) throw new Exception(Resources.Resource.MSGPROPERTYVALUEREQUIRED.Replace(ErpWeb.Services.MyCode.Utils.PROPERTY_TOKEN, "SearchStatus"));
            // Both conditions are appended after the text ALL returns, each led by " And ".
            SqlDataReader reader = await MyCode.Utils.V(Models.CacAffiliatesRemoved.ALL(SearchValue, PageNumber, RowsOfPage) + " And CacAffiliatesRemoved.Status=" + SearchStatus + " And CacAffiliatesRemoved.ReasonForRemovedFK=" + SearchReasonForRemovedFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacAffiliatesRemoved(reader);
        }
        public static async Task<List<CacAffiliatesRemoved>> CacAffiliatesRemoved(string SearchValue, int PageNumber, int RowsOfPage, string Filter)
        {
            // Filter is appended verbatim, so IsFilterCondition must accept it; otherwise the call
            // throws "Invalid filter".
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(Models.CacAffiliatesRemoved.ALL(SearchValue, PageNumber, RowsOfPage) + Filter);
            return DTO.CacAffiliatesRemoved(reader);
        }

        public static async Task<List<CacBodMeeting>> CacBodMeetingCreate(CacBodMeeting model)
        {
            // Validation with CrudAction.Create runs before any string is built, so its exception
            // stops the insert.
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";
            // where gathers " And col=value" only for CacCompanyFK and CacMeetingTypeFK. columns,
            // values and updates receive a piece for every field in the same order, so the i-th
            // column matches the i-th value.
            value = MyCode.Utils.valNull(model.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + " And CacCompanyFK=" + value;
            values = values + ", " + value;
            columns += ", CacCompanyFK";
            updates = updates + ", CacCompanyFK=" + value;
            value = MyCode.Utils.valNull(model.CacMeetingTypeFK.ToString(), true);
            where = where + " And CacMeetingTypeFK=" + value;
            values = values + ", " + value;
            columns += ", CacMeetingTypeFK";
            updates = updates + ", CacMeetingTypeFK=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.MeetingDate));
            values = values + ", " + value;
            columns += ", MeetingDate";
            updates = updates + ", MeetingDate=" + value;
            value = MyCode.Utils.valNull(model.MeetingVenue.ToString(), true);
            values = values + ", " + value;
            columns += ", MeetingVenue";
            updates = updates + ", MeetingVenue=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.NextMeetingDate));
            values = values + ", " + value;
            columns += ", NextMeetingDate";
            updates = updates + ", NextMeetingDate=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.FilingDate));
            values = values + ", " + value;
            columns += ", FilingDate";
            updates = updates + ", FilingDate=" + value;
            value = MyCode.Utils.valNull(model.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", FiledBy";
            updates = updates + ", FiledBy=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateConfirmed));
            values = values + ", " + value;
            columns += ", DateConfirmed";
            updates = updates + ", DateConfirmed=" + value;
            value = MyCode.Utils.valNull(model.ConfirmedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", ConfirmedBy";
            updates = updates + ", ConfirmedBy=" + value;
            value = MyCode.Utils.valNull(model.BillDetailsFK.ToString(), true);
            values = values + ", " + value;
            columns += ", BillDetailsFK";
            updates = updates + ", BillDetailsFK=" + value;
            value = MyCode.Utils.valNull(model.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn=" + value;
            // UpdatedBy and UpdatedOn receive SearchAllValue and IsDeleted receives "0", whatever
            // the model holds.
            value = ErpWeb.Services.MyCode.Utils.SearchAllValue;
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy=" + value;
            value = ErpWeb.Services.MyCode.Utils.SearchAllValue;
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn=" + value;
            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            updates = updates + ", IsDeleted=" + value;
            // Substring(2) drops the first ", " and Substring(5) the first " And ". Replace then
            // turns "=NULL" into " IS NULL", so a NULL key value is compared with IS NULL, which
            // SQL can match, instead of =.
            SqlDataReader reader = await MyCode.Utils.I("CacBodMeeting", columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CacBodMeeting(reader);
        }
    }
}
