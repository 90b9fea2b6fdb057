/*
 * Reads SchoolFeesMain rows and creates, edits and deletes SchoolFeesScheduled rows; unlike the
 * other CRUD methods shown, these are instance methods. Each reader builds query text from
 * SchoolFeesMain.ALL or a B prefix, sends it through Utils.V and maps the result with
 * DTO.SchoolFeesMain. The write methods run BusinessLogic.ValidateBeforePost first. Edit and
 * Delete then call CheckSchoolFeesScheduled, whose returned record supplies the old values that
 * Edit compares against. Create and Edit build their strings field by field for Utils.I or
 * Utils.K, and Delete passes only an id condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Create Read Update Delete
    /// </summary>
    public partial class CRUD
    {

        #region SchoolFeesMain
        /// <summary>
        /// Get the first page of the table data
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain() => DTO.SchoolFeesMain(await Utils.V(ErpWeb.Services.Models.SchoolFeesMain.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Get the table data for supplied StudentFK
        /// </summary>
        /// <param name="StudentFK"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain(int StudentFK) => DTO.SchoolFeesMain(await Utils.V(OTWB.B(2209734) + StudentFK.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Get the table data for supplied data range filter
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain(string Filter, int start, int end) => DTO.SchoolFeesMain(await Utils.V(ErpWeb.Services.Models.SchoolFeesMain.ALL(Filter, start, end)));

        /// <summary>
        /// Get the table data for supplied data range filter, followed by an additional clause
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="Clause"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain(string Filter, int start, int end, string Clause) => DTO.SchoolFeesMain(await Utils.V(ErpWeb.Services.Models.SchoolFeesMain.ALL(Filter, start, end) + (IsFilterCondition(Clause) ? Clause : throw new Exception("Invalid filter"))));

        /// <summary>
        /// Get the table data for supplied data range filter and field value
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="Field"></param>
        /// <param name="Value"></param>
        /// <param name="start">Starting index</param>
        /// <param name="end">Ending index</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain(string Filter, string Field, int Value, int start, int end) => DTO.SchoolFeesMain(await Utils.V(ErpWeb.Services.Models.SchoolFeesMain.ALL(Filter, start, end) + OTWB.B(1493668) + (IsColumnName(Field) ? Field : throw new ArgumentException("Invalid column name.", nameof(Field))) + OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Get the table data for supplied search values
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="StudentFK"></param>
        /// <param name="DateDueFrom"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesMain>> SchoolFeesMain(string EntryID, string StudentFK, string DateDueFrom)
        {
            // Each argument must either equal B(1525) after lowercasing or parse as the stated
            // type. The checks run in order and the first failure throws with its own message. A
            // null argument fails at ToLower before its check.
            if ((EntryID.ToLower() != OTWB.B(1525)) && (!int.TryParse(EntryID,out _))) throw new Exception("EntryID must be an integer");
            if ((StudentFK.ToLower() != OTWB.B(1525)) && (!int.TryParse(StudentFK, out _))) throw new Exception("StudentFK must be an integer");
            
            if ((DateDueFrom.ToLower() != OTWB.B(1525)) && (!DateTime.TryParse(DateDueFrom,out _))) throw new Exception("DateDueFrom must be a valid date");
            // The three checked texts are joined unquoted between B separators after a fixed
            // prefix, and the result is mapped by DTO.SchoolFeesMain.
            return DTO.SchoolFeesMain(await Utils.V(OTWB.B(2209849) + EntryID + OTWB.B(1520474) + StudentFK + OTWB.B(1494544) + DateDueFrom));
        }

        #endregion

        #region SchoolFeesScheduled
        /// <summary>
        /// Creates a SchoolFeesScheduled record
        /// </summary>
        /// <param name="SchoolFeesScheduled"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesScheduled>> SchoolFeesScheduledCreate(SchoolFeesScheduled SchoolFeesScheduled)
        {
            // Validation runs before any text is built, so a rejected entity throws before Utils.I
            // is called.
            await BusinessLogic.ValidateBeforePost(SchoolFeesScheduled, Utils.CrudAction.Create);
            // Fields lists the column names, Data_ the values, CreateLog the name=value pairs and
            // Data the key condition. Each piece starts with a separator that is cut off at the
            // call.
            string Fields = "";
            string Data = "";
            string value = "";
            string Data_ = "";
            string CreateLog = "";

            // StudentFK, BillItemFK and DateDue also add to Data, so the key condition tests those
            // three. Amount, CreatedBy and CreatedOn go only into the other three strings.
            value = Utils.valNull(SchoolFeesScheduled.StudentFK.ToString(CultureInfo.InvariantCulture), true); Data += OTWB.B(1699530) + value; Data_ += ", " + value; Fields += ", StudentFK"; CreateLog += ", StudentFK=" + value;
            value = Utils.valNull(SchoolFeesScheduled.BillItemFK.ToString(CultureInfo.InvariantCulture), true); Data += OTWB.B(1520474) + value; Data_ += ", " + value; Fields += ", BillItemFK"; CreateLog += ", BillItemFK=" + value;

            value = Utils.valNull(SchoolFeesScheduled.Amount.ToString(CultureInfo.InvariantCulture), true); Data_ += ", " + value; Fields += ", Amount"; CreateLog += ", Amount=" + value;
            value = Utils.valNull(Utils.ToDateString(SchoolFeesScheduled.DateDue));
            Data += OTWB.B(2209966) + value; Data_ += ", " + value; Fields += ", DateDue"; CreateLog += ", DateDue=" + value;
            value = Utils.valNull(SchoolFeesScheduled.CreatedBy.ToString(), true); Data_ += ", " + value; Fields += ", CreatedBy"; CreateLog += ", CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(SchoolFeesScheduled.CreatedOn));
            Data_ += ", " + value; Fields += ", CreatedOn"; CreateLog += ", CreatedOn=" + value;
            // UpdatedBy, UpdatedOn and IsDeleted take constant B values rather than the entity's,
            // so a caller cannot set them on create.
            value = OTWB.B(1525); Data_ += ", " + value; Fields += ", UpdatedBy"; CreateLog += ", UpdatedBy=" + value;
            value = OTWB.B(1525);
            Data_ += ", " + value; Fields += ", UpdatedOn"; CreateLog += ", UpdatedOn=" + value;
            value = OTWB.B(1534);
            Data_ += ", " + value; Fields += ", IsDeleted"; CreateLog += ", IsDeleted=" + value;
            // Fields, Data_ and CreateLog lose their leading ", " and Data its first five
            // characters. Example: Fields ", StudentFK, BillItemFK" would become "StudentFK,
            // BillItemFK".
            return DTO.SchoolFeesScheduled(await Utils.I(OTWB.B(2210041), Fields.Substring(2), Data_.Substring(2), CreateLog.Substring(2), Data.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// Updates the changed fields of the SchoolFeesScheduled with the SchoolFeesScheduled.PK
        /// </summary>
        /// <param name="SchoolFeesScheduled">An instance of the DB entity</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<SchoolFeesScheduled>> SchoolFeesScheduledEdit(SchoolFeesScheduled SchoolFeesScheduled)
        {
            // Sends only the fields whose formatted value differs from the record returned by
            // CheckSchoolFeesScheduled. It returns null without calling Utils.K when none differ.
            await BusinessLogic.ValidateBeforePost(SchoolFeesScheduled, Utils.CrudAction.Edit);
            string Fields = "";
            string Data = "";
            string newValue = "";
            string oldValue = "";
            // An exception from CheckSchoolFeesScheduled stops the edit before any comparison. Its
            // result supplies every old value below.
            var OriginalSchoolFeesScheduled = await CheckSchoolFeesScheduled(SchoolFeesScheduled);

            // The key condition holds only the entry id, which never appears among the set fields.
            newValue = Utils.valNull(SchoolFeesScheduled.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Data += OTWB.B(1492638) + newValue;
            newValue = Utils.valNull(SchoolFeesScheduled.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(OriginalSchoolFeesScheduled.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way before the string compare. Example: if only
            // Amount and DateDue changed, Fields becomes ", Amount=<new>, DateDue=<new>", and
            // Substring(2) below passes "Amount=<new>, DateDue=<new>".
            if (newValue != oldValue) Fields += ", StudentFK=" + newValue;

            newValue = Utils.valNull(SchoolFeesScheduled.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(OriginalSchoolFeesScheduled.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) Fields += ", BillItemFK=" + newValue;

            newValue = Utils.valNull(SchoolFeesScheduled.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(OriginalSchoolFeesScheduled.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) Fields += ", Amount=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(SchoolFeesScheduled.DateDue));
            oldValue = Utils.valNull(Utils.ToDateString(OriginalSchoolFeesScheduled.DateDue));
            if (newValue != oldValue) Fields += ", DateDue=" + newValue;

            newValue = Utils.valNull(SchoolFeesScheduled.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(OriginalSchoolFeesScheduled.UpdatedBy.ToString(), true);
            if (newValue != oldValue) Fields += ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(SchoolFeesScheduled.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(OriginalSchoolFeesScheduled.UpdatedOn));
            if (newValue != oldValue) Fields += ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(SchoolFeesScheduled.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(OriginalSchoolFeesScheduled.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) Fields += ", IsDeleted=" + newValue;
            // An unchanged record returns null rather than an empty list, so callers must handle
            // null.
            if (Fields == "") return null;
            // Data loses its first five characters before Utils.K receives the table, the set list
            // and the key condition.
            return DTO.SchoolFeesScheduled(await Utils.K(OTWB.B(2210041), Fields.Substring(2), Data.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// Deletes the SchoolFeesScheduled record
        /// </summary>
        /// <param name="SchoolFeesScheduled">An instance of the DB entity to delete</param>
        /// <returns>Rows affected. Should be '1' if succesful, otherwise '0'</returns>
        public async System.Threading.Tasks.Task<int> SchoolFeesScheduledDelete(SchoolFeesScheduled SchoolFeesScheduled)
        {
            // Returns the integer Utils.M yields for the table and id condition. Validation and
            // CheckSchoolFeesScheduled run first, so an exception from either stops the delete.
            int rows;
            await BusinessLogic.ValidateBeforePost(SchoolFeesScheduled, Utils.CrudAction.Delete);
            string Data = "";
            string EntryID = "";
            var OriginalSchoolFeesScheduled = await CheckSchoolFeesScheduled(SchoolFeesScheduled);
            EntryID = SchoolFeesScheduled.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);
            // The condition is the id alone, prefixed the same way as in Edit, so the same
            // Substring(5) trims it.
            Data += OTWB.B(1492638) + EntryID;
            rows = await Utils.M(OTWB.B(2210041), Data.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));return rows;
        }

        #endregion
    }
}
