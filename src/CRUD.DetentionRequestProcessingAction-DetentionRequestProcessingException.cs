/*
 * Reads DetentionRequestProcessingAction rows and creates, edits and deletes
 * DetentionRequestProcessingException rows, with SQL fragments, table names and messages supplied
 * by OTWB.B from the imported namespace A. Reads hand SQL to Utils.V and map the reader through
 * DTO.DetentionRequestProcessingAction. Create, edit and delete each start with
 * BusinessLogic.ValidateBeforePost. Edit and delete then call
 * CheckDetentionRequestProcessingException, whose returned record is the baseline an edit is
 * compared against. Writes pass the table fragment OTWB.B(1754663) to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ====CONTRACT====

        /*<<=====RETRIEVE/VIEW=====>>*/
        public static async Task<List<DetentionRequestProcessingAction>> D(int ID)
        {
            // ID is appended as invariant-culture digits after a fixed fragment.
            SqlDataReader DAR = await Utils.V(OTWB.B(1754337) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.DetentionRequestProcessingAction(DAR);
        }
        public static async Task<List<DetentionRequestProcessingAction>> D(string DetentionRequestFK, string CreatedBy, string ActionTypeFK)
        {

            // Each argument may equal, lowercased, the fragment OTWB.B(1525); otherwise it must
            // parse as an int, and the first failure throws its own message. Null arguments throw
            // at ToLower.
            if (DetentionRequestFK.ToLower() != OTWB.B(1525) && !int.TryParse(DetentionRequestFK, out int _))
            {
                throw new Exception(OTWB.B(1589804));
            }

            if (CreatedBy.ToLower() != OTWB.B(1525) && !int.TryParse(CreatedBy, out int _))
            {
                throw new Exception(OTWB.B(1516294));
            }

            if (ActionTypeFK.ToLower() != OTWB.B(1525) && !int.TryParse(ActionTypeFK, out int _))
            {
                throw new Exception(OTWB.B(1588935));
            }

            // The three validated strings are appended as given, in the order DetentionRequestFK,
            // CreatedBy, ActionTypeFK.
            SqlDataReader DAR = await Utils.V(OTWB.B(1754489) + DetentionRequestFK + OTWB.B(1516751) + CreatedBy + OTWB.B(1590073) + ActionTypeFK);
            return DTO.DetentionRequestProcessingAction(DAR);
        }
        public static async Task<List<DetentionRequestProcessingAction>> DetentionRequestProcessingAction(string DetentionRequestFK, int CreatedBy, int ActionTypeFK)
        {
            SqlDataReader DAR = await Utils.V(Models.DetentionRequestProcessingAction.ALL(DetentionRequestFK, CreatedBy, ActionTypeFK));
            return DTO.DetentionRequestProcessingAction(DAR);

        }
        public static async Task<List<DetentionRequestProcessingAction>> D(string DetentionRequestFK, string Field, int FieldValue, int CreatedBy, int ActionTypeFK)
        {
            // Field is placed in the SQL as a bare identifier, so it must pass IsColumnName or an
            // ArgumentException is thrown before any query; FieldValue follows as
            // invariant-culture digits.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader DAR = await Utils.V(Models.DetentionRequestProcessingAction.ALL(DetentionRequestFK, CreatedBy, ActionTypeFK) + OTWB.B(1493668) + Field + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.DetentionRequestProcessingAction(DAR);
        }
        public static async Task<List<DetentionRequestProcessingAction>> DetentionRequestProcessingAction(string DetentionRequestFK, int CreatedBy, int ActionTypeFK, string EntrySQL)
        {
            // EntrySQL is appended after the ALL output only when IsFilterCondition accepts it;
            // otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(EntrySQL)) throw new Exception("Invalid filter");
            SqlDataReader DAR = await Utils.V(Models.DetentionRequestProcessingAction.ALL(DetentionRequestFK, CreatedBy, ActionTypeFK) + EntrySQL);


            return DTO.DetentionRequestProcessingAction(DAR);
        }

        /*<<=====CREATE=====>>*/
        public static async Task<List<DetentionRequestProcessingException>> C(DetentionRequestProcessingException DetentionRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(DetentionRequestProcessingException, Utils.CrudAction.Create);

           

            // Going by the code, NewValue gathers the value list, OldValue the column-assignment
            // list, Columns the column list and Key the key conditions; each fragment starts with
            // a separator trimmed once before the call.
            string Key;
            string Value, Columns, NewValue = null, OldValue = null;

            Key = "";
            Value = "";
            Columns = "";
            NewValue = "";
            OldValue = "";

            Value = Utils.valNull(DetentionRequestProcessingException.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // Only DetentionRequestFK, ExceptionTypeFK and DateRaised enter Key; the remaining
            // fields go only into the column, value and assignment lists.
            Key = Key + OTWB.B(1753376) + Value;
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1751103);
            OldValue = OldValue + OTWB.B(1751144) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Key = Key + OTWB.B(1590279) + Value;
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1590326);
            OldValue = OldValue + OTWB.B(1590361) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.DateRaised));
            Key = Key + OTWB.B(1590402) + Value;
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1590439);
            OldValue = OldValue + OTWB.B(1590464) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.DateResolved));
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1590495);
            OldValue = OldValue + OTWB.B(1590524) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ExceptionNotes);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1590559);
            OldValue = OldValue + OTWB.B(1590592) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ResolutionNotes);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1590631);
            OldValue = OldValue + OTWB.B(1590666) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.CreatedBy.ToString(), true);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1492285);
            OldValue = OldValue + OTWB.B(1492308) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.CreatedOn));
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1492337);
            OldValue = OldValue + OTWB.B(1492360) + Value;

            // The last three columns get fixed fragments, OTWB.B(1525) twice and then
            // OTWB.B(1534), instead of values from the incoming record.
            Value = OTWB.B(1525);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1492389);
            OldValue = OldValue + OTWB.B(1492412) + Value;

            Value = OTWB.B(1525);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1492441);
            OldValue = OldValue + OTWB.B(1492464) + Value;

            Value = OTWB.B(1534);
            NewValue = NewValue + OTWB.B(2226) + Value;
            Columns = Columns + OTWB.B(1492493);
            OldValue = OldValue + OTWB.B(1492516) + Value;

            // Substring(2) drops the two-character leading separator from the column, value and
            // assignment lists and Substring(5) the wider one from Key, in which each
            // OTWB.B(1492606) is then replaced by OTWB.B(1492621).
            SqlDataReader DAR = await Utils.I(OTWB.B(1754663), Columns.Substring(2), NewValue.Substring(2), OldValue.Substring(2), Key.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.DetentionRequestProcessingException(DAR);
        }

        /*<<=====EDIT=====>>*/
        public static async Task<List<DetentionRequestProcessingException>> DetentionRequestProcessingExceptionUpdate(DetentionRequestProcessingException DetentionRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(DetentionRequestProcessingException, Utils.CrudAction.Edit);

            string Key;
            string Value, Columns, OldValue, ValueOld, NewValue;
            DetentionRequestProcessingException _Old;

            Key = "";
            Value = "";
            Columns = "";
            OldValue = "";
            ValueOld = "";
            NewValue = "";



            Value = Utils.valNull(DetentionRequestProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Key holds only the EntryID condition; changed columns are gathered into OldValue.
            Key = Key + OTWB.B(1492638) + Value;


            // Must come before the comparisons: its returned record supplies the stored values,
            // and if it throws no update is sent.
            _Old = await CheckDetentionRequestProcessingException(DetentionRequestProcessingException);

            Value = Utils.valNull(DetentionRequestProcessingException.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(_Old.DetentionRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through valNull alike, so a column is added only when the texts
            // differ; e.g. DetentionRequestFK stored as 3 and sent as 4 adds OTWB.B(1751144)
            // followed by the formatted 4.
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1751144) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(_Old.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1590361) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.DateRaised));
            ValueOld = Utils.valNull(Utils.ToDateString(_Old.DateRaised));
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1590464) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.DateResolved));
            ValueOld = Utils.valNull(Utils.ToDateString(_Old.DateResolved));
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1590524) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ExceptionNotes);
            ValueOld = Utils.valNull(_Old.ExceptionNotes);
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1590592) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.ResolutionNotes);
            ValueOld = Utils.valNull(_Old.ResolutionNotes);
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1590666) + Value;

            // CreatedBy and CreatedOn are not compared, so an edit here never changes them.
            Value = Utils.valNull(DetentionRequestProcessingException.UpdatedBy.ToString(), true);
            ValueOld = Utils.valNull(_Old.UpdatedBy.ToString(), true);
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1492412) + Value;

            Value = Utils.valNull(Utils.ToDateString(DetentionRequestProcessingException.UpdatedOn));
            ValueOld = Utils.valNull(Utils.ToDateString(_Old.UpdatedOn));
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1492464) + Value;

            Value = Utils.valNull(DetentionRequestProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(_Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != ValueOld) OldValue = OldValue + OTWB.B(1492516) + Value;

            // When nothing differs no update is sent and null is returned instead of a list, so
            // callers must allow for null.
            if (OldValue == "") return null;
            // Only the assignments and the key go to Utils.K, trimmed and replaced as on create.
            SqlDataReader DAR = await Utils.K(OTWB.B(1754663), OldValue.Substring(2), Key.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.DetentionRequestProcessingException(DAR);
        }
        /*<<=====DELETE=====>>*/
        public static async Task<int> DetentionRequestProcessingExceptionDelete(DetentionRequestProcessingException DetentionRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(DetentionRequestProcessingException, Utils.CrudAction.Delete);

            string Key, EntryID;
            int OutCome;
            DetentionRequestProcessingException _Old;

            Key = "";
            EntryID = "";


            // Runs before the key is used, so if it throws Utils.M is never reached.
            _Old = await CheckDetentionRequestProcessingException(DetentionRequestProcessingException);

            EntryID = DetentionRequestProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);
            Key = Key + OTWB.B(1492638) + EntryID;

            // The key is trimmed and rewritten as in the edit, and the integer from Utils.M is
            // returned unchanged.
            OutCome = await Utils.M(OTWB.B(1754663), Key.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return OutCome;
        }

        #endregion CONTRACT
    }
}
