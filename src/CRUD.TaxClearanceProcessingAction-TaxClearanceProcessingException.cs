/*
 * Reads tax clearance processing exceptions, lists processing actions under a caller filter, and
 * writes exception rows by building SQL fragments from a model. Insert, update and delete each
 * call BusinessLogic.ValidateBeforePost first. Update and delete then load the stored row through
 * GetTaxClearanceProcessingExceptionForChange, which requires a matching SysRowVersion and passes
 * a cross-user edit check before any SQL is sent. Column lists, values and conditions are built as
 * strings whose pieces each start with a separator, and the first separator is cut off just before
 * the call. Reads turn the returned reader into a list through DTO.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string Search, int Page, int PageSize, string Filter)
        {
            // The filter is appended directly after the paged query text, so it is checked with
            // IsFilterCondition first; a rejected filter throws before any query is run.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.TaxClearanceProcessingAction.ALL(Search, Page, PageSize) + Filter);
            return DTO.TaxClearanceProcessingAction(dr);
        }

        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(int EntryID)
        {
            // The id is passed as the SqlParameter @EntryID rather than written into the text. The
            // list holds the matching row when the id exists and is empty otherwise.
            SqlDataReader dr = await Utils.V("SELECT * FROM tbTaxClearanceProcessingException WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.TaxClearanceProcessingException(dr);
        }

        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException()
        {
            // Passes an empty search with the default page number and size from Utils, so only
            // that first page is returned, not every row.
            SqlDataReader dr = await Utils.V(Models.TaxClearanceProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxClearanceProcessingException(dr);
        }

        /// <summary>
        /// Returns the stored row that m is about to replace, or throws. It requires exactly one
        /// row for m.EntryID and an equal SysRowVersion, so a copy read before another user's save
        /// is refused.
        /// </summary>
        private static async Task<TaxClearanceProcessingException> GetTaxClearanceProcessingExceptionForChange
            (TaxClearanceProcessingException m)
        {
            List<TaxClearanceProcessingException> list = await CRUD.TaxClearanceProcessingException(m.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The record no longer exists.");

            TaxClearanceProcessingException old = list[0];
            if (!(old.SysRowVersion == m.SysRowVersion)) throw new Exception("The record was changed by another user.");

            // The permission checks run only when both UpdatedBy and CreatedBy are set and differ.
            // A user changing their own record, or a record with no creator, goes straight to the
            // return.
            if (m.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE UserFK = " + m.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the updating user lets the change through without
                // looking at the creator.
                if (config != null && config.Count > 0) return old;

                // Looks up the creator as a single row (page 1, size 1) using the current
                // session's user and session id. When a session value is missing, the text NULL is
                // sent in its place.
                List<UserData> users = await DTO.UserData("EXEC UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID = " + old.CreatedBy.Value.ToString()
                    + ", @Page = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // The edit-right query runs only while the creator is active and not deleted. If
                // the creator is not found, is inactive or is deleted, no check is made and the
                // old row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + m.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result, or a first cell of 0 from dbo.CanEditRecordOf, blocks the
                    // change; any other value lets it pass.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return old;
        }

        public async static Task<List<TaxClearanceProcessingException>> InsertTaxClearanceProcessingException
            (TaxClearanceProcessingException m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);

            // Fields, Values and Updates gather every column, while Where gathers only
            // TaxClearanceFK, ExceptionTypeFK and DateRaised, the columns used to match an
            // existing row.
            string Fields = "", Where = "", Value = "", Values = "", Updates = "";

            #region Table Fields
            Value = Utils.valNull(m.TaxClearanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " AND TaxClearanceFK = " + Value; Values += ", " + Value;
            Fields += ", TaxClearanceFK"; Updates += ", TaxClearanceFK = " + Value;
            Value = Utils.valNull(m.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " AND ExceptionTypeFK = " + Value; Values += ", " + Value;
            Fields += ", ExceptionTypeFK"; Updates += ", ExceptionTypeFK = " + Value;
            Value = Utils.valNull(Utils.ToDateString(m.DateRaised));
            Where += " AND DateRaised = " + Value; Values += ", " + Value;
            Fields += ", DateRaised"; Updates += ", DateRaised = " + Value;
            Value = Utils.valNull(Utils.ToDateString(m.DateResolved));
            Values += ", " + Value; Fields += ", DateResolved"; Updates += ", DateResolved = " + Value;
            Value = Utils.valNull(m.ExceptionNotes);
            Values += ", " + Value; Fields += ", ExceptionNotes"; Updates += ", ExceptionNotes = " + Value;
            Value = Utils.valNull(m.ResolutionNotes);
            Values += ", " + Value; Fields += ", ResolutionNotes"; Updates += ", ResolutionNotes = " + Value;
            // CreatedBy is nullable; a null value converts to an empty string before valNull
            // receives it.
            Value = Utils.valNull(m.CreatedBy.ToString(), true);
            Values += ", " + Value; Fields += ", CreatedBy"; Updates += ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(m.CreatedOn));
            Values += ", " + Value; Fields += ", CreatedOn"; Updates += ", CreatedOn = " + Value;
            // A new row always starts with UpdatedBy and UpdatedOn set to NULL and IsDeleted set
            // to 0, whatever the model holds.
            Value = "NULL";
            Values += ", " + Value; Fields += ", UpdatedBy"; Updates += ", UpdatedBy = " + Value;
            Value = "NULL";
            Values += ", " + Value; Fields += ", UpdatedOn"; Updates += ", UpdatedOn = " + Value;
            Value = "0";
            Values += ", " + Value; Fields += ", IsDeleted"; Updates += ", IsDeleted = " + Value;
            #endregion

            // Each list begins with the two-character ", " or the five-character " AND ", so
            // Substring(2) and Substring(5) drop only that first separator. For example, " AND
            // TaxClearanceFK = 7 AND ExceptionTypeFK = 3" becomes "TaxClearanceFK = 7 AND
            // ExceptionTypeFK = 3", and any WHERE word inside it is then removed.
            SqlDataReader dr = await Utils.I(Models.TaxClearanceProcessingException.TableName,	//[TableName]
                Fields.Substring(2), //[Fields] - User Table Fields
                Values.Substring(2), //[Values]
                Updates.Substring(2), //[Updates]
                Where.Substring(5).Replace("WHERE", "")); //[Where]

            return DTO.TaxClearanceProcessingException(dr);
        }

        public async static Task<List<TaxClearanceProcessingException>> UpdateTaxClearanceProcessingException
            (TaxClearanceProcessingException m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            string Updates = "", Where = "";
            string Value1 = "", Value2 = "";

            // Loads the stored row first. This throws if the row is gone, was changed since m was
            // read, or may not be changed by m.UpdatedBy.
            TaxClearanceProcessingException oldTaxClearanceProcessingException = await GetTaxClearanceProcessingExceptionForChange(m);

            #region Table Fields
            // Only EntryID goes into the condition; every column below feeds Updates instead.
            Value1 = Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); //Table must be pointing to the PK         
            Where += " AND EntryID = " + Value1;
            // Each column is formatted the same way for its new and stored value, and only a
            // differing pair is added to Updates. If only ResolutionNotes changed, Updates is ",
            // ResolutionNotes = <new text>". CreatedBy and CreatedOn are never compared, so they
            // are not rewritten here.
            Value1 = Utils.valNull(m.TaxClearanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.TaxClearanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Updates += ", TaxClearanceFK = " + Value1;
            Value1 = Utils.valNull(m.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Updates += ", ExceptionTypeFK = " + Value1;
            Value1 = Utils.valNull(Utils.ToDateString(m.DateRaised));
            Value2 = Utils.valNull(Utils.ToDateString(oldTaxClearanceProcessingException.DateRaised));
            if (Value1 != Value2) Updates += ", DateRaised = " + Value1;
            Value1 = Utils.valNull(Utils.ToDateString(m.DateResolved));
            Value2 = Utils.valNull(Utils.ToDateString(oldTaxClearanceProcessingException.DateResolved));
            if (Value1 != Value2) Updates += ", DateResolved = " + Value1;
            Value1 = Utils.valNull(m.ExceptionNotes);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.ExceptionNotes);
            if (Value1 != Value2) Updates += ", ExceptionNotes = " + Value1;
            Value1 = Utils.valNull(m.ResolutionNotes);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.ResolutionNotes);
            if (Value1 != Value2) Updates += ", ResolutionNotes = " + Value1;
            Value1 = Utils.valNull(m.UpdatedBy.ToString(), true);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.UpdatedBy.ToString(), true);
            if (Value1 != Value2) Updates += ", UpdatedBy = " + Value1;
            Value1 = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            Value2 = Utils.valNull(Utils.ToDateString(oldTaxClearanceProcessingException.UpdatedOn));
            if (Value1 != Value2) Updates += ", UpdatedOn = " + Value1;
            Value1 = Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(oldTaxClearanceProcessingException.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Updates += ", IsDeleted = " + Value1;
            #endregion

            // When nothing changed, no SQL is sent and the caller receives null instead of a list.
            if (Updates == "") return null;

            SqlDataReader dr = await Utils.K(Models.TaxClearanceProcessingException.TableName,  //[TableName]
                Updates.Substring(2), //[Updates] - Table fields with the new data
                Where.Substring(5).Replace("WHERE","")); //[Where]

            return DTO.TaxClearanceProcessingException(dr);
        }

        public async static Task<int> DeleteTaxClearanceProcessingException
            (TaxClearanceProcessingException m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string Where = "";
            // The stored row is not read afterwards; the call is made for the SysRowVersion and
            // permission checks it throws on.
            TaxClearanceProcessingException oldTaxClearanceProcessingException = await GetTaxClearanceProcessingExceptionForChange(m);

            // Once the leading " AND " is cut, the condition is just "EntryID = <id>", for example
            // EntryID = 42.
            string tableValue = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(tableValue)) tableValue = "NULL";
            Where += " AND EntryID = " + tableValue;

            int i = await Utils.M(Models.TaxClearanceProcessingException.TableName,  //[TableName]
                Where.Substring(5).Replace("WHERE", "")); //[Where]
            // The integer result of M is passed back to the caller unchanged.
            return i;
        }
    }
    //EOF
}
