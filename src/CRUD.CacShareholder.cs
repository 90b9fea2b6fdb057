/*
 * Reads CacShareholder rows in three ways: by id, through the CacShareholderPaged procedure, or
 * from CacShareholder.ALL with optional filters and ordering. It also creates and updates
 * CacShareholdersMeeting rows. ValidateCacShareholderUpdate reloads a shareholder by EntryID and
 * rejects a changed SysRowVersion. When the editor is not the creator, it runs role, session and
 * crm queries before it allows the edit. Create builds matching column and value lists for
 * Utils.I. Update takes the stored row from ValidateCacShareholdersMeetingUpdate and sends only
 * the changed columns to Utils.U.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// EntryID is formatted with InvariantCulture, so the condition holds only the digits of
        /// the int.
        /// </summary>
        public static async Task<List<CacShareholder>> CacShareholder(int EntryID)
        {
            var SQ = "select * from CacShareholder where entryid=" + EntryID.ToString(CultureInfo.InvariantCulture);
            return DTO.CacShareholder(await Utils.V(SQ));
        }

        public static async Task<List<CacShareholder>> GetCacShareholdersPaged(string CompanyID, string Page, string RecordLimit)
        {
            int number;
            if (CompanyID.ToLower() != "null" && !int.TryParse(CompanyID, out number)) { throw new Exception("Invalid company id"); }
            if (Page.ToLower() != "null" && !int.TryParse(Page, out number)) { throw new Exception("Invalid page"); }
            if (RecordLimit.ToLower() != "null" && !int.TryParse(RecordLimit, out number)) { throw new Exception("Invalid record limit"); }

            var SQ = "exec CacShareholderPaged @CompanyID=" + CompanyID + ", @Page=" + Page + ", @RecordLimit=" + RecordLimit + ";";
            return DTO.CacShareholder(await Utils.V(SQ));
        }

        /// <summary>
        /// The filters text is appended directly after the query from ALL, so it must already begin
        /// with its own connector.
        /// </summary>
        public static async Task<List<CacShareholder>> GetCacShareholdersFiltered(string Status, int Page, int PageSize, string filters)
        {
            var SQ = Models.CacShareholder.ALL(Status, Page, PageSize) + filters;
            return DTO.CacShareholder(await Utils.V(SQ));
        }

        /// <summary>
        /// Order must pass IsFilterCondition before it is placed after "Order by". For Order "Name"
        /// and Limit 10, the text ends with " Order by Name 10".
        /// </summary>
        public static async Task<List<CacShareholder>> GetCacShareholdersOrdered(string Status, string Order, int Limit, int Page, int RecordLimit)
        {
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            var SQ = Models.CacShareholder.ALL(Status, Page, RecordLimit) + " Order by " + Order + " " + Limit.ToString(CultureInfo.InvariantCulture);
            return DTO.CacShareholder(await Utils.V(SQ));
        }

        public static async Task<List<CacShareholder>> GetCacShareholders(string Status, int Page, int RecordLimit)
        {
            var SQ = Models.CacShareholder.ALL(Status, Page, RecordLimit);
            return DTO.CacShareholder(await Utils.V(SQ));
        }


        /// <summary>
        /// Uses the default page number and page size from Utils with an empty status.
        /// </summary>
        public static async Task<List<CacShareholder>> GetCacShareholders()
        {
            var SQ = Models.CacShareholder.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            return DTO.CacShareholder(await Utils.V(SQ));
        }

     

        /// <summary>
        /// Returns the stored row for o.EntryID once the existence, version and permission rules
        /// pass. In every other case it throws.
        /// </summary>
        public static async Task<CacShareholder> ValidateCacShareholderUpdate(CacShareholder o)
        {
            var chk = await CacShareholder(o.EntryID);
            // Both zero rows and several rows for the id count as a missing record.
            if (chk == null || chk.Count != 1) { throw new Exception("Record does not exist"); }
            CacShareholder cs = chk[0];


            // A different SysRowVersion means the row changed after the caller read it, so the
            // edit is refused.
            if (cs.SysRowVersion != o.SysRowVersion) { throw new Exception("Record has been modified by another user"); }
            // The permission checks apply only when both UpdatedBy and the stored CreatedBy are
            // set and differ.
            if (o.UpdatedBy != null && cs.CreatedBy != null && cs.CreatedBy.Value != o.UpdatedBy.Value)
            {

                // Any row here means the editor is an active, non-deleted user with the SubAdmin
                // role, and the remaining checks are skipped.
                var re = await DTO.Config("select id from z_users where IsDeleted=0 and id=" + o.UpdatedBy.Value + " and Isactive=1 and id in(select id from z_usersroles where IsDeleted=0 and role ='SubAdmin')");
                if (re == null || re.Count == 0)
                {
                    // This lookup uses the session user and session id together with the creator.
                    // If it finds no active, non-deleted row, the method falls through and allows
                    // the edit.
                    List<UserData> ud = await DTO.UserData("select * from z_usersroles where IsDeleted=0 and RoleEntityFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " and sessionfk=" + Utils.GetSessionValue(Sessions.SessionID) + " and UserFK = " + cs.CreatedBy.Value + " and isactive = " + 1 + " and priority > " + 1);
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {

                        // The edit is allowed only when this query returns a row whose first cell
                        // is not "0". The query matches the editor against the crm value of the
                        // creator.
                        DataTable DT = await Utils.GetDTAsync("select 1 from z_users where id=" + o.UpdatedBy.Value + " and crm =(select crm from z_users where id=" + cs.CreatedBy.Value + " and IsDeleted=0 ) and IsDeleted=0 and Isactive =1", false);
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You Do Not Have A Sufficient Priority.");
                        }
                    }

                }



            }
            return cs;

        }


        public static async Task<List<CacShareholdersMeeting>> CreateCacShareholdersMeeting(CacShareholdersMeeting o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);


            string SQx = ""; string SQy = ""; string fld = ""; string fld2 = ""; string fld3 = "";

            fld = Utils.valNull(o.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            SQy += ",CacCompanyFK"; SQx += "," + fld;
            fld3 += ",CacCompanyFK" + fld;
            // At the end of each line, fld is loaded with the next column's value. That value is
            // then used by the following line, so the order of these lines must match the column
            // order.
            fld2 += "@@CacCompanyFK" + fld; fld = Utils.valNull(o.CacMeetingTypeFK.ToString(), true);


            SQy += ",CacMeetingTypeFK"; SQx += "," + fld;
            fld3 += ",CacMeetingTypeFK" + fld;
            fld2 += "@@CacMeetingTypeFK" + fld; fld = Utils.valNull(Utils.ToDateString(o.MeetingDate));
            SQy += ",MeetingDate"; SQx += "," + fld;
            fld2 += "@@MeetingDate" + fld; fld = Utils.valNull(o.MeetingVenue.ToString(), true);
            SQy += ",MeetingVenue"; SQx += "," + fld;
            fld2 += "@@MeetingVenue" + fld; fld = Utils.valNull(Utils.ToDateString(o.NextMeetingDate));
            SQy += ",NextMeetingDate"; SQx += "," + fld;
            fld2 += "@@NextMeetingDate" + fld; fld = Utils.valNull(Utils.ToDateString(o.FilingDate));
            SQy += ",FilingDate"; SQx += "," + fld;
            fld2 += "@@FilingDate" + fld; fld = Utils.valNull(o.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            SQy += ",FiledBy"; SQx += "," + fld;
            fld2 += "@@FiledBy" + fld; fld = Utils.valNull(Utils.ToDateString(o.DateConfirmed));
            SQy += ",DateConfirmed"; SQx += "," + fld;
            fld2 += "@@DateConfirmed" + fld; fld = Utils.valNull(o.ConfirmedBy.ToString(), true);
            SQy += ",ConfirmedBy"; SQx += "," + fld;
            fld2 += "@@ConfirmedBy" + fld; fld = Utils.valNull(o.BillDetailsFK.ToString(), true);
            // Once all columns are added, SQy reads
            // ",CacCompanyFK,CacMeetingTypeFK,...,CreatedBy", and Substring(1) removes the first
            // comma.
            SQy += ",BillDetailsFK"; SQx += "," + fld; fld2 += "@@BillDetailsFK" + fld; fld = Utils.valNull(o.CreatedBy.ToString(), true);
            SQy += ",CreatedBy"; SQx += "," + fld; fld2 += "@@CreatedBy" + fld;
            fld = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            // UpdatedBy and UpdatedOn are written as the fixed text "1", and isDeleted as "0",
            // whatever o holds.
            SQy += ",CreatedOn"; SQx += "," + fld; fld2 += "@@CreatedOn" + fld; fld = "1";
            SQy += ",UpdatedBy"; SQx += "," + fld; fld2 += "@@UpdatedBy" + fld; fld = "1";
            SQy += ",UpdatedOn"; SQx += "," + fld; fld2 += "@@UpdatedOn" + fld;
            fld = "0";
            SQy += ",isDeleted"; SQx += "," + fld; fld2 += "@@isDeleted" + fld;



            // fld2 starts with "@@", so Substring(2) removes only that first marker. fld3 starts
            // with a comma, so Substring(1) is used for it.
            var SQ = Utils.I("CacShareholdersMeeting", SQy.Substring(1), SQx.Substring(1), fld2.Substring(2), fld3.Substring(1).Replace("@@", "v."));
            return DTO.CacShareholdersMeeting(await SQ);
        }


        /// <summary>
        /// Validates o for Update and fetches the stored row. It then collects only the columns
        /// that differ into three parallel lists: SQ with "Name=value", SQq with names and SQv with
        /// values, each starting with a comma.
        /// </summary>
        public static async Task<List<CacShareholdersMeeting>> UpdateCacShareholdersMeeting(CacShareholdersMeeting o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Update);

            string SQ = "", SQq = "", SQv = "";  //SQ = what you are updating, SQq = the qualifier, SQv = Value 



            CacShareholdersMeeting cs = await ValidateCacShareholdersMeetingUpdate(o);



            if (o.EntryID != cs.EntryID) { SQ += ",EntryID=" + Utils.valNull(o.EntryID.ToString()); SQq += ",EntryID"; SQv += "," + Utils.valNull(o.EntryID.ToString()); }
            // CacCompanyFK, FiledBy and BillDetailsFK are wrapped in single quotes. The other
            // columns are added without quotes.
            if (o.CacCompanyFK != cs.CacCompanyFK) { SQ += ",CacCompanyFK='" + Utils.valNull(o.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true) + "'"; SQq += ",CacCompanyFK"; SQv += ",'" + Utils.valNull(o.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true) + "'"; }
            if (o.CacMeetingTypeFK != cs.CacMeetingTypeFK) { SQ += ",CacMeetingTypeFK=" + Utils.valNull(o.CacMeetingTypeFK.ToString()); SQq += ",CacMeetingTypeFK"; SQv += "," + Utils.valNull(o.CacMeetingTypeFK.ToString()); }
            if (o.MeetingDate != cs.MeetingDate) { SQ += ",MeetingDate=" + Utils.valNull(Utils.ToDateString(o.MeetingDate)); SQq += ",MeetingDate"; SQv += "," + Utils.valNull(Utils.ToDateString(o.MeetingDate)); }
            if (o.MeetingVenue != cs.MeetingVenue) { SQ += ",MeetingVenue=" + Utils.valNull(o.MeetingVenue.ToString()); SQq += ",MeetingVenue"; SQv += "," + Utils.valNull(o.MeetingVenue.ToString()); }
            if (o.NextMeetingDate != cs.NextMeetingDate) { SQ += ",NextMeetingDate=" + Utils.valNull(Utils.ToDateString(o.NextMeetingDate)); SQq += ",NextMeetingDate"; SQv += "," + Utils.valNull(Utils.ToDateString(o.NextMeetingDate)); }
            if (o.FilingDate != cs.FilingDate) { SQ += ",FilingDate=" + Utils.valNull(Utils.ToDateString(o.FilingDate)); SQq += ",FilingDate"; SQv += "," + Utils.valNull(Utils.ToDateString(o.FilingDate)); }
            if (o.FiledBy != cs.FiledBy) { SQ += ",FiledBy='" + Utils.valNull(o.FiledBy.ToString(CultureInfo.InvariantCulture), true) + "'"; SQq += ",FiledBy"; SQv += ",'" + Utils.valNull(o.FiledBy.ToString(CultureInfo.InvariantCulture), true) + "'"; }
            if (o.DateConfirmed != cs.DateConfirmed) { SQ += ",DateConfirmed=" + Utils.valNull(Utils.ToDateString(o.DateConfirmed)); SQq += ",DateConfirmed"; SQv += "," + Utils.valNull(Utils.ToDateString(o.DateConfirmed)); }
            if (o.ConfirmedBy != cs.ConfirmedBy) { SQ += ",ConfirmedBy=" + Utils.valNull(o.ConfirmedBy.ToString()); SQq += ",ConfirmedBy"; SQv += "," + Utils.valNull(o.ConfirmedBy.ToString()); }
            // A null BillDetailsFK is written as 0.
            if (o.BillDetailsFK != cs.BillDetailsFK) { SQ += ",BillDetailsFK='" + Utils.valNull((o.BillDetailsFK ?? 0).ToString(CultureInfo.InvariantCulture), true) + "'"; SQq += ",BillDetailsFK"; SQv += ",'" + Utils.valNull((o.BillDetailsFK ?? 0).ToString(CultureInfo.InvariantCulture), true) + "'"; }
            if (o.CreatedBy != cs.CreatedBy) { SQ += ",CreatedBy=" + Utils.valNull(o.CreatedBy.ToString()); SQq += ",CreatedBy"; SQv += "," + Utils.valNull(o.CreatedBy.ToString()); }
            if (o.CreatedOn != cs.CreatedOn) { SQ += ",CreatedOn=" + Utils.valNull(Utils.ToDateString(o.CreatedOn)); SQq += ",CreatedOn"; SQv += "," + Utils.valNull(Utils.ToDateString(o.CreatedOn)); }
            // UpdatedBy comes from the session user, not from o. It is written whenever it differs
            // from the stored value as text.
            if (Utils.GetSessionValue(Sessions.UserEntryID) != cs.UpdatedBy.ToString()) { SQ += ",UpdatedBy=" + Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID)); SQq += ",UpdatedBy"; SQv += "," + Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID)); }
            // UpdatedOn comes from the session value DOctoday and is compared with the text of the
            // stored UpdatedOn.
            if (Utils.GetSessionValue(Sessions.DOctoday) != cs.UpdatedOn.ToString()) { SQ += ",UpdatedOn=" + Utils.valNull(Utils.GetSessionValue(Sessions.DOctoday)); SQq += ",UpdatedOn"; SQv += "," + Utils.valNull(Utils.GetSessionValue(Sessions.DOctoday)); }
            // When IsDeleted differs, the value written is the fixed "0", not o.IsDeleted.
            if (o.IsDeleted != cs.IsDeleted) { SQ += ",isDeleted=" + Utils.valNull("0"); SQq += ",isDeleted"; SQv += "," + Utils.valNull("0"); }




            // Substring(1) removes the first comma of each list before they are passed to Utils.U
            // with "entryid" and o.EntryID.
            var qry = Utils.U("CacShareholdersMeeting", SQ.Substring(1), "entryid", o.EntryID.ToString(), SQq.Substring(1), SQv.Substring(1));
            return DTO.CacShareholdersMeeting(await Utils.U(qry));
        }
    }
}
