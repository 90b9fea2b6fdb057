/*
 * Reads FormqWireTransfer rows and creates, edits, deletes and reads AttendanceType rows by
 * building SQL text fragments and passing them to Utils helpers, with the returned readers mapped
 * by DTO methods. Create, Edit and Delete each await BusinessLogic.ValidateBeforePost before
 * anything else. Edit and Delete then load the stored row through ValidateToCorrectData. That
 * check requires exactly one row for the EntryID and a matching SysRowVersion, and may also check
 * access when the updater is not the creator. Edit compares each field with the stored row and
 * sends only the changed ones.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FormqWireTransfer>> FormqWireTransfer(string Condition, int UserContactEntryID, int ApplicationTypeFormEntryID)
        {
            // The text from FormqWireTransfer.ALL, built from the condition and the user and form
            // ids, goes to Utils.V, and DTO maps the returned SqlDataReader into a list.
            SqlDataReader DR = await Utils.V(Models.FormqWireTransfer.ALL(Condition, UserContactEntryID, ApplicationTypeFormEntryID));
            return DTO.FormqWireTransfer(DR);
        }

        public static async Task<List<FormqWireTransfer>> FormqWireTransfer(string Condition, string WhereCondition, int Value, int UserContactEntryID, int ApplicationTypeFormEntryID)
        {
            // WhereCondition and Value are appended with single spaces between them, and Value
            // uses the invariant culture. For example, "and EntryID =" with 42 gives "... and
            // EntryID = 42".
            SqlDataReader DR = await Utils.V(Models.FormqWireTransfer.ALL(Condition, UserContactEntryID, ApplicationTypeFormEntryID) + " " + WhereCondition + " " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqWireTransfer(DR);
        }

        public static async Task<List<FormqWireTransfer>> FormqWireTransferPostByPost(string Condition, int UserContactEntryID, int ApplicationTypeFormEntryID, string PostID)
        {
            // PostID is appended directly after the base text with no separator, so it must first
            // pass IsFilterCondition. Otherwise "Invalid filter" is thrown before any query text
            // is sent.
            if (!IsFilterCondition(PostID)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.FormqWireTransfer.ALL(Condition, UserContactEntryID, ApplicationTypeFormEntryID) + PostID);
            return DTO.FormqWireTransfer(DR);
        }

        public static async Task<List<AttendanceType>> Create(AttendanceType oT)
        {
            // Columns collects column names, sv the values in the same order, and svv "name =
            // value" pairs. svp gets only the AttendanceTypeName pair. Every fragment starts with
            // ", ", which Substring(2) strips later.
            string Columns = "", sv = "", svv = "", svp = "";
            string svalue;
            // Validation runs before the try block, so its exceptions propagate without reaching
            // the cleanup in the catch.
            await BusinessLogic.ValidateBeforePost(oT, Utils.CrudAction.Create);
            try
            {
                // AttendanceTypeName is the only field added to svp, so svp ends up holding a
                // single pair.
                svalue = Utils.valNull(oT.AttendanceTypeName); svp += ", AttendanceTypeName = " + svalue; sv += ", " + svalue; Columns += ", AttendanceTypeName"; svv += ", AttendanceTypeName = " + svalue;
                svalue = Utils.valNull(oT.RankFK.ToString(), true); sv += ", " + svalue; Columns += ", RankFK"; svv += ", RankFK = " + svalue;
                svalue = Utils.valNull(oT.CreatedBy.ToString(), true); sv += ", " + svalue; Columns += ", CreatedBy"; svv += ", CreatedBy = " + svalue;
                svalue = Utils.valNull(Utils.ToDateString(oT.CreatedOn)); sv += ", " + svalue; Columns += ", CreatedOn"; svv += ", CreatedOn = " + svalue;
                // A new row is always written with null UpdatedBy and UpdatedOn and with IsDeleted
                // set to 0, whatever the incoming object holds.
                svalue = "null"; sv += ", " + svalue; Columns += ", UpdatedBy"; svv += ", UpdatedBy = " + svalue;
                svalue = "null"; sv += ", " + svalue; Columns += ", UpdatedOn"; svv += ", UpdatedOn = " + svalue;
                svalue = "0"; sv += ", " + svalue; Columns += ", IsDeleted"; svv += ", IsDeleted = " + svalue;
                // Each accumulator has at least one fragment by this point, so Substring(2) cannot
                // fail. In svp only, doubled quotes are rewritten as a quote, a space and a quote.
                return DTO.AttendanceType(await Utils.I("AttendanceType", Columns.Substring(2), sv.Substring(2), 
						svv.Substring(2), svp.Substring(2).Replace("''", "' '")));
            }
            catch (Exception ex)
            {
                Columns = null; sv = null; svv = null; svp = null;
                throw ex;
            }
        }
        public static async Task<List<AttendanceType>> Edit(AttendanceType oT)
        {
            string sv = "", svp = "";
            string svalue;
            AttendanceType obj;
            AttendanceType defaultOT = null;
            await BusinessLogic.ValidateBeforePost(oT, Utils.CrudAction.Edit);
            try
            {
                // The stored row becomes the baseline for the comparisons below. This call throws
                // if the row is missing, if its version differs or if access is refused.
                obj = await ValidateToCorrectData(oT);
                defaultOT = obj;
                obj = null;

                // svp holds only the "EntryID = n" pair, which is the key passed to Utils.K.
                svalue = Utils.valNull(oT.EntryID.ToString(), true); svp += ", EntryID = " + svalue;
                // Each field is compared as formatted text with the stored value and added only if
                // it differs. For example, if only RankFK changes from 3 to 5, sv ends up as ",
                // RankFK = 5".
                svalue = Utils.valNull(oT.AttendanceTypeName); var defaultValue = Utils.valNull(defaultOT.AttendanceTypeName); if (svalue != defaultValue) { sv += ", AttendanceTypeName = " + svalue; }
                svalue = Utils.valNull(oT.RankFK.ToString(), true); defaultValue = Utils.valNull(defaultOT.RankFK.ToString(), true); if (svalue != defaultValue) { sv += ", RankFK = " + svalue; }
                svalue = Utils.valNull(oT.UpdatedBy.ToString(), true); defaultValue = Utils.valNull(defaultOT.UpdatedBy.ToString(), true); if (svalue != defaultValue) { sv += ", UpdatedBy = " + svalue; }
                svalue = Utils.valNull(Utils.ToDateString(oT.UpdatedOn)); defaultValue = Utils.valNull(Utils.ToDateString(defaultOT.UpdatedOn)); if (svalue != defaultValue) { sv += ", UpdatedOn = " + svalue; }
                svalue = Utils.valNull(oT.IsDeleted.ToString(), true); defaultValue = Utils.valNull(defaultOT.IsDeleted.ToString(), true); if (svalue != defaultValue) { sv += ", IsDeleted = " + svalue; }
                // When nothing differs, null is returned rather than an empty list, so callers
                // must handle null.
                if (sv == "") return null;
                else return DTO.AttendanceType(await Utils.K("AttendanceType", sv.Substring(2), svp.Substring(2).Replace("''", "' '")));
            }
            catch (Exception ex)
            {
                sv = null; svp = null;
                defaultOT = null;
                throw ex;
            }

        }
        public static async Task<int> Delete(AttendanceType oT)
        {
            string sv = "", countX = "";
            AttendanceType obj;
            AttendanceType defaultOT = null;
            int Result;
            await BusinessLogic.ValidateBeforePost(oT, Utils.CrudAction.Delete);
            try
            {
                // The same existence, version and access check as Edit runs before the delete is
                // sent.
                obj = await ValidateToCorrectData(oT);
                defaultOT = obj;
                obj = null;

                countX = oT.EntryID.ToString();
                if (string.IsNullOrEmpty(countX)) { countX = "null"; }
                sv += ", EntryID = " + countX;
                // The key text "EntryID = n" is the only argument besides the table name.
                Result = await Utils.M("AttendanceType", sv.Substring(2).Replace("''", "' '"));

                sv = null; countX = null; defaultOT = null;
                return Result;
            }
            catch (Exception ex)
            {
                sv = null; countX = null; defaultOT = null; 
                throw ex;
            }


        }
        /// <summary>
        /// Loads the stored AttendanceType for oT.EntryID and returns it once it passes these
        /// checks. Exactly one row must exist, and its SysRowVersion must equal the incoming one.
        /// When UpdatedBy and the stored CreatedBy are both set and differ, a matching
        /// IgnoreUserAccessToRecord config row for the updater returns at once. Otherwise a
        /// session-user query tied to a creator in CEOTypeUserGroup is run. If it yields an active,
        /// undeleted user, the EmployeeFK lookup must give a non-zero first value or the method
        /// throws. If that query yields nothing, the row is returned unchecked.
        /// </summary>
        private static async Task<AttendanceType> ValidateToCorrectData(AttendanceType oT)
        {
            List<AttendanceType> obj; AttendanceType defaultOT;
            obj = await CRUD.AttendanceType(oT.EntryID);
            // Count != 1 rejects both a missing row and duplicate rows for the same EntryID.
            if (obj == null || obj.Count != 1) throw new Exception("ValidationFailed_281011400218");
            defaultOT = obj[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // write is refused.
            if (defaultOT.SysRowVersion != oT.SysRowVersion) throw new Exception("ValidationFailed_281011435309");
            else if (oT.UpdatedBy.HasValue && defaultOT.CreatedBy.HasValue && defaultOT.CreatedBy.Value != oT.UpdatedBy.Value)
            {
                // The updater id is compared with value1 cast to int. Any matching row skips the
                // remaining access checks.
                var _obj = await DTO.Config(" Name='IgnoreUserAccessToRecord' And Count1>0 And cast(value1 as int)=" + oT.UpdatedBy.Value.ToString() + " ");
                if (_obj != null && _obj.Count > 0)
                    return defaultOT;

                var result = await DTO.UserData(
                        " Count1>0 And EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " And SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "' And exists (select 1/1 from UserContact t1,UserGroup t2 Where t1.UserGroupFK = t2.EntryID And t2.Name='CEOTypeUserGroup' and t1.EntryID=" + defaultOT.CreatedBy.Value.ToString() +
                        ") And IsActive=" + 1.ToString() +
                        " And Count2=" + 1.ToString());

                // The EmployeeFK check runs only when the first returned user is active and not
                // deleted.
                if (result != null && result.Count > 0 && result[0].IsActive && !result[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("Select isnull(EmployeeFK,0) From UserContact Where EntryID in (" + oT.UpdatedBy.Value.ToString() + ", " + defaultOT.CreatedBy.Value.ToString() + ") ", false, "", "");
                    // Only the first row's first column is examined; a missing table, zero rows or
                    // "0" there all throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("ValidationFailed_281011445709");
                    dt = null;
                }

                _obj = null;
                result = null;
            }

            return defaultOT;
        }
        /// <summary>
        /// Uses Utils.PageNumberDefault and Utils.PageSizeDefault with an empty condition.
        /// </summary>
        public static async Task<List<AttendanceType>> AttendanceType()
        {
            SqlDataReader DR = await Utils.V(Models.AttendanceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AttendanceType(DR);
        }

        public static async Task<List<AttendanceType>> AttendanceType(int EntryID)
        {
            // EntryID is bound as the @EntryID SqlParameter rather than written into the text.
            return DTO.AttendanceType(await Utils.V("SELECT * FROM tbAttendanceType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
