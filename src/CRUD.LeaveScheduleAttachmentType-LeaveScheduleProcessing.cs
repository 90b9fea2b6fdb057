using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Passes the text from LeaveScheduleAttachmentType.ALL, built from the criteria and two
        /// keys, to V and maps the reader into a list; criteria is not checked here.
        /// </summary>
        public static async Task<List<LeaveScheduleAttachmentType>> GetLeaveScheduleAttachmentTypes(string criteria, int firstKey, int secondKey)
        {
            SqlDataReader dataReader = await MyCode.Utils.V(Models.LeaveScheduleAttachmentType.ALL(criteria, firstKey, secondKey));
            return DTO.LeaveScheduleAttachmentType(dataReader);
        }

        /// <summary>
        /// Narrows the ALL query by one integer column. fieldName must pass IsColumnName, or an
        /// ArgumentException is thrown before any query runs. fieldValue is written with the
        /// invariant culture, so 1500 becomes "1500" with no group separator whatever the server
        /// locale.
        /// </summary>
        public static async Task<List<LeaveScheduleAttachmentType>> GetLeaveScheduleAttachmentTypes(string criteria, string fieldName, int fieldValue, int firstKey, int secondKey)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dataReader = await MyCode.Utils.V(Models.LeaveScheduleAttachmentType.ALL(criteria, firstKey, secondKey)
                + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.LeaveScheduleAttachmentType(dataReader);
        }

        public static async Task<List<LeaveScheduleAttachmentType>> GetLeaveScheduleAttachmentTypes(string criteria, int firstKey, int secondKey, string additionalFilter)
        {
            // additionalFilter is appended after the ALL text as it stands, so IsFilterCondition
            // must accept it first; unlike the column overload, a rejected filter throws a plain
            // Exception rather than an ArgumentException.
            if (!IsFilterCondition(additionalFilter)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await MyCode.Utils.V(Models.LeaveScheduleAttachmentType.ALL(criteria, firstKey, secondKey) + additionalFilter);
            return DTO.LeaveScheduleAttachmentType(dataReader);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<LeaveScheduleProcessing> getDBData(LeaveScheduleProcessing item)
        {
            // Looks the row up by EntryID through a SqlParameter, so the key goes in as a value
            // rather than as spliced text. Returns the first mapped row, or null when no row
            // matches.
            System.Collections.Generic.List<LeaveScheduleProcessing> rows = DTO.LeaveScheduleProcessing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM LeaveScheduleProcessing WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Validates with CrudAction.Delete, reads the stored row, then builds a single EntryID
        /// condition and returns the int that M yields. A validation exception ends the call before
        /// the filter exists.
        /// </summary>
        public static async Task<int> D(
           LeaveScheduleProcessing _LeaveScheduleProcessing)
        {
            //validate data before any save
            await BusinessLogic.ValidateBeforePost(_LeaveScheduleProcessing, MyCode.Utils.CrudAction.Delete);

            string SQLFilter = "";
            LeaveScheduleProcessing _DBLeaveScheduleProcessing = await getDBData(_LeaveScheduleProcessing);

            string EntryIDString = _LeaveScheduleProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDString)) EntryIDString = global::A.OTWB.B(1525);
            // Every condition is built with a leading " AND " so all conditions share one shape;
            // for EntryID 12 the text is " AND EntryID = 12".
            SQLFilter += $" AND EntryID = {EntryIDString}";

            // Substring(5) removes the five-character " AND " lead, so "EntryID = 12" reaches M
            // after the B replacement has run over it.
            return await MyCode.Utils.M("LeaveScheduleProcessing", SQLFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

        }

        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessingCreate(
            LeaveScheduleProcessing _LeaveScheduleProcessing)
        {
            //validate data before any save
            await BusinessLogic.ValidateBeforePost(_LeaveScheduleProcessing, MyCode.Utils.CrudAction.Create);


            // SQLFields, SQLValues and postData each gain ", " before every entry, so they stay
            // aligned position by position; SQLFilter gains a B fragment before each entry
            // instead.
            string SQLFields = "";
            string SQLFilter = "";
            string SQLValues = "";
            string postData = "";
            string xString = "";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            // Only LeaveScheduleFK, LeaveScheduleProcessingActionFK, ActionBy and DateStarted are
            // added to SQLFilter. The later fields reach the column, value and assignment lists
            // but not the filter.
            SQLFilter += global::A.OTWB.B(1597891) + xString;
            SQLFields += ", LeaveScheduleFK";
            SQLValues += $", {xString}";
            postData += $", LeaveScheduleFK = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.LeaveScheduleProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            SQLFilter += global::A.OTWB.B(2722971) + xString;
            SQLFields += ", LeaveScheduleProcessingActionFK";
            SQLValues += $", {xString}";
            postData += $", LeaveScheduleProcessingActionFK = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            SQLFilter += global::A.OTWB.B(1588574) + xString;
            SQLFields += ", ActionBy";
            SQLValues += $", {xString}";
            postData += $", ActionBy = {xString}";

            // Dates pass through ToDateString before valNull, so the value list, the assignment
            // list and the filter all carry the same text form.
            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.DateStarted));
            SQLFilter += global::A.OTWB.B(1494544) + xString;
            SQLFields += ", DateStarted";
            SQLValues += $", {xString}";
            postData += $", DateStarted = {xString}";

            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.DateCompleted));
            SQLFields += ", DateCompleted";
            SQLValues += $", {xString}";
            postData += $", DateCompleted = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.Notes);
            SQLFields += ", Notes";
            SQLValues += $", {xString}";
            postData += $", Notes = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.CreatedBy.ToString(), true);
            SQLFields += ", CreatedBy";
            SQLValues += $", {xString}";
            postData += global::A.OTWB.B(1492308) + xString;

            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.CreatedOn));
            SQLFields += ", CreatedOn";
            SQLValues += $", {xString}";
            postData += global::A.OTWB.B(1492360) + xString;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed B values rather than anything from the
            // item, so the caller's values for these three have no effect on create.
            xString = global::A.OTWB.B(1525);
            SQLFields += ", UpdatedBy";
            SQLValues += $", {xString}";
            postData += $", UpdatedBy = {xString}";

            xString = global::A.OTWB.B(1525);
            SQLFields += ", UpdatedOn";
            SQLValues += $", {xString}";
            postData += $", UpdatedOn = {xString}";

            xString = global::A.OTWB.B(1534);
            SQLFields += ", IsDeleted";
            SQLValues += $", {xString}";
            postData += $", IsDeleted = {xString}";

            // Substring(2) drops the leading ", " from each list; for example ", LeaveScheduleFK,
            // ..." becomes "LeaveScheduleFK, ...". The filter loses its first five characters.
            // None of the lists can be empty here, because every step above appends without a
            // condition.
            SqlDataReader dataReader = await MyCode.Utils.I("LeaveScheduleProcessing",
                SQLFields.Substring(2),
                SQLValues.Substring(2),
                postData.Substring(2),
                SQLFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.LeaveScheduleProcessing(dataReader);

        }

        /// <summary>
        /// Reads the stored row and compares each editable field with it, formatting both sides the
        /// same way. Only the differing assignments go to K, together with an EntryID filter.
        /// </summary>
        public static async Task<List<LeaveScheduleProcessing>> U(
            LeaveScheduleProcessing _LeaveScheduleProcessing)
        {
            //validate data before any save
            await BusinessLogic.ValidateBeforePost(_LeaveScheduleProcessing, MyCode.Utils.CrudAction.Edit);



            string SQLFilter = "";
            string xString = "";
            string postData = "";
            string valStr = "";

            // The stored row is the baseline that every comparison below reads.
            LeaveScheduleProcessing _DBLeaveScheduleProcessing = await getDBData(_LeaveScheduleProcessing);



            string EntryIDString = _LeaveScheduleProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            xString = MyCode.Utils.valNull(EntryIDString, true);
            // EntryID identifies the row. It goes into the filter only and never into postData, so
            // this method cannot change it.
            SQLFilter += $" AND EntryID = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through identical valNull calls, so equality is decided on the
            // formatted text. A LeaveScheduleFK of 9 on both sides adds nothing, while 9 against a
            // stored 8 adds a LeaveScheduleFK assignment carrying the new value.
            if (!string.Equals(xString, valStr)) postData += $", LeaveScheduleFK = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.LeaveScheduleProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.LeaveScheduleProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (!string.Equals(xString, valStr)) postData += $", LeaveScheduleProcessingActionFK = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (!string.Equals(xString, valStr)) postData += $", ActionBy = {xString}";

            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.DateStarted));
            valStr = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DBLeaveScheduleProcessing.DateStarted));
            if (!string.Equals(xString, valStr)) postData += $", DateStarted = {xString}";

            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.DateCompleted));
            valStr = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DBLeaveScheduleProcessing.DateCompleted));
            if (!string.Equals(xString, valStr)) postData += $", DateCompleted = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.Notes);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.Notes);
            if (!string.Equals(xString, valStr)) postData += $", Notes = {xString}";

            // CreatedBy and CreatedOn are never compared, so an edit cannot alter them. Of the
            // audit fields, only UpdatedBy, UpdatedOn and IsDeleted are considered.
            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.UpdatedBy.ToString(), true);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.UpdatedBy.ToString(), true);
            if (!string.Equals(xString, valStr)) postData += $", UpdatedBy = {xString}";

            xString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_LeaveScheduleProcessing.UpdatedOn));
            valStr = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DBLeaveScheduleProcessing.UpdatedOn));
            if (!string.Equals(xString, valStr)) postData += $", UpdatedOn = {xString}";

            xString = MyCode.Utils.valNull(_LeaveScheduleProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valStr = MyCode.Utils.valNull(_DBLeaveScheduleProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!string.Equals(xString, valStr)) postData += $", IsDeleted = {xString}";


            // When nothing differs, no statement is sent and null is returned instead of a list.
            // This return also keeps postData.Substring(2) from throwing
            // ArgumentOutOfRangeException on an empty string.
            if (postData == "") return null;

            // Trims as the create path does: ", " comes off the assignment list and the first five
            // characters come off the filter.
            SqlDataReader dataReader = await MyCode.Utils.K("LeaveScheduleProcessing", postData.Substring(2), SQLFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.LeaveScheduleProcessing(dataReader);

        }
    }


}
