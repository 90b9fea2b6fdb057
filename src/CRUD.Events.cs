/*
 * Instance methods on CRUD that read Events rows and create, update and delete EventsActivity
 * rows. Reads append SQL text to fromDB or to Events.ALL and turn the reader into a list with
 * DTO.Events. Every write validates with BusinessLogic.ValidateBeforePost first, and all three
 * address the table through InsertINTOPREFIX. U and D then call EventActivity before any SQL is
 * built; it throws on a missing or changed row or a refused cross-user edit.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<Events>> INFO(int ID)
        {
            // The ID is appended to fromDB as invariant-culture text with no separator.
            SqlDataReader DR = await Utils.V(fromDB + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.Events(DR);
        }

        public async Task<List<Events>> Events(string orderBy)
        {
            // The value "null", in any case, skips the 150-character limit; a null orderBy throws
            // at ToLower.
            if (orderBy.ToLower() != "null" && orderBy.Length > 150)
            {
                throw new Exception("Invalid Params");
            }

            // Two spaces separate fromDB from the value produced by SingleQuotesExceptNull.
            SqlDataReader DR = await Utils.V(fromDB + "  " + Utils.SingleQuotesExceptNull(orderBy));
            return DTO.Events(DR);
        }

        public async Task<List<Events>> Events(string orderBy, int skip, int take)
        {
            SqlDataReader DR = await Utils.V(Models.Events.ALL(orderBy, skip, take));
            return DTO.Events(DR);
        }

        public async Task<List<Events>> Events(string orderBy, string wherePredicat, int offset, int skip, int take)
        {
            if (!IsFilterCondition(wherePredicat)) throw new Exception("Invalid filter");
            // take serves both as the ALL page argument and as the FETCH NEXT count, while offset,
            // not skip, sets OFFSET. Example: offset 20 with take 10 appends " OFFSET 20 ROWS
            // FETCH NEXT 10 ROWS ONLY" after " and " and the predicate.
            SqlDataReader DR = await Utils.V(Models.Events.ALL(orderBy, skip, take) + " and " + wherePredicat + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + take.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            return DTO.Events(DR);
        }

        public async Task<List<Events>> Events(string orderBy, int skip, int take, string wherePredicat)
        {
            if (!IsFilterCondition(wherePredicat)) throw new Exception("Invalid filter");
            // wherePredicat is appended with no separator, so it must bring its own leading space
            // and must pass IsFilterCondition.
            SqlDataReader DR = await Utils.V(Models.Events.ALL(orderBy, skip, take) + wherePredicat);
            return DTO.Events(DR);
        }

        public async Task<List<EventsActivity>> C(EventsActivity X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);
            // Ps is the match condition, SQLcsv the values, Columns the column names and PsUpdate
            // the "column = value" pairs; leading separators are trimmed at the call.
            string Columns, Ps, XValue, SQLcsv, PsUpdate;
            Columns = "";
            Ps = "";
            XValue = ""; SQLcsv = ""; PsUpdate = "";
            XValue = Utils.valNull(X.EventsFK.ToString(CultureInfo.InvariantCulture), true);
            // Only EventsFK and EventDate enter the match condition.
            Ps += " and EventsFK = " + XValue;
            SQLcsv += " ," + XValue;
            Columns += " ,EventsFK";
            PsUpdate += " ,EventsFK = " + XValue;
            XValue = Utils.valNull(Utils.ToDateString(X.EventDate)); Ps += " and EventDate = " + XValue;
            SQLcsv += " ," + XValue;
            Columns += " ,EventDate";
            PsUpdate += " ,EventDate = " + XValue;
            XValue = Utils.valNull(X.CreatedBy.ToString(), true);
            SQLcsv += " ," + XValue;
            Columns += " ,CreatedBy";
            PsUpdate += " ,CreatedBy = " + XValue;
            XValue = Utils.valNull(Utils.ToDateString(X.CreatedOn));
            SQLcsv += " ," + XValue;
            Columns += " ,CreatedOn";
            PsUpdate += " ,CreatedOn = " + XValue;
            XValue = "NULL";
            SQLcsv += " ," + XValue;
            Columns += " ,UpdatedBy";
            PsUpdate += " ,UpdatedBy = " + XValue;
            XValue = "NULL";
            SQLcsv += " ," + XValue;
            Columns += " ,UpdatedOn";
            PsUpdate += " ,UpdatedOn = " + XValue;
            // Here IsDeleted is written as the quoted literal 'N', and UpdatedBy and UpdatedOn as
            // NULL.
            XValue = "'N'";
            SQLcsv += " ," + XValue;
            Columns += " ,IsDeleted";
            PsUpdate += " ,IsDeleted = " + XValue;
            // After Substring drops the leading " and ", the Replace upper-cases any joiner that
            // follows a value ending in a single quote.
            SqlDataReader DR = await Utils.I(InsertINTOPREFIX, Columns.Substring(2), SQLcsv.Substring(2), PsUpdate.Substring(2), Ps.Substring(5).Replace("' and ", "' AND "));
            return DTO.EventsActivity(DR);
        }
        public async Task<List<EventsActivity>> U(EventsActivity Y)
        {
            await BusinessLogic.ValidateBeforePost(Y, Utils.CrudAction.Edit);
            string Ps, Columns, XValue, XValueINIT;
            Ps = "";
            Columns = "";
            // EventActivity supplies the stored row and throws first if it is gone, has another
            // SysRowVersion or the editor is refused.
            EventsActivity X = await EventActivity(Y);
            XValueINIT = Utils.valNull(Y.EntryID.ToString(CultureInfo.InvariantCulture), true); Ps += " and EntryID = " + XValueINIT;
            XValueINIT = Utils.valNull(Y.EventsFK.ToString(CultureInfo.InvariantCulture), true);
            XValue = Utils.valNull(X.EventsFK.ToString(CultureInfo.InvariantCulture), true);
            // Only fields whose formatted new value differs from the stored one are set; CreatedBy
            // and CreatedOn are never changed here.
            if (XValueINIT != XValue) Columns += " ,EventsFK = " + XValueINIT;

            XValueINIT = Utils.valNull(Utils.ToDateString(Y.EventDate));
            XValue = Utils.valNull(Utils.ToDateString(X.EventDate));
            if (XValueINIT != XValue) Columns += " ,EventDate = " + XValueINIT;

            XValueINIT = Utils.valNull(Y.UpdatedBy.ToString(), true);
            XValue = Utils.valNull(X.UpdatedBy.ToString(), true);
            if (XValueINIT != XValue) Columns += " ,UpdatedBy = " + XValueINIT;

            XValueINIT = Utils.valNull(Utils.ToDateString(Y.UpdatedOn));
            XValue = Utils.valNull(Utils.ToDateString(X.UpdatedOn));
            if (XValueINIT != XValue) Columns += " ,UpdatedOn = " + XValueINIT;

            XValueINIT = Utils.valNull(Y.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            XValue = Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (XValueINIT != XValue) Columns += " ,IsDeleted = " + XValueINIT;
            // When nothing changed, no SQL is sent and null is returned.
            if (Columns == "")
                return null;
            SqlDataReader DR = await Utils.K(InsertINTOPREFIX, Columns.Substring(2), Ps.Substring(5).Replace("' and ", "' AND "));
            return DTO.EventsActivity(DR);
        }

        public async Task<int> D(EventsActivity D)
        {
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);
            string Ps, ForDel;
            Ps = "";
            ForDel = "";
            // EventActivity is called for its checks only; a failure throws before the delete.
            EventsActivity X = await EventActivity(D);
            ForDel = D.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ForDel))
                ForDel = "NULL";
            Ps += " and EntryID = " + ForDel;
            // Returns the int from Utils.M for a condition such as "EntryID = 9".
            int S = await Utils.M(InsertINTOPREFIX, Ps.Substring(5).Replace("' and ", "' AND "));
            return S;
        }
    }
}
