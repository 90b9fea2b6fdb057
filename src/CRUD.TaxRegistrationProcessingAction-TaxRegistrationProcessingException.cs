using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns one page of processing actions; inString, page and pageSize go to ALL unchanged,
        /// and the filter is appended directly after the SQL text that ALL builds.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(
            string inString, int page, int pageSize, string filter)
        {
            // The filter must pass IsFilterCondition before it is joined to the query text;
            // otherwise nothing runs and the call throws.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.TaxRegistrationProcessingAction(
                await MyCode.Utils.V(
                    Models.TaxRegistrationProcessingAction.ALL(inString, page, pageSize) + filter));
        }

        /// <summary>
        /// Lists exceptions with an empty search string and the default page number and size from
        /// MyCode.Utils, with no filter appended.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRegistrationProcessingException>> TaxRegistrationProcessingException()
        {
            return DTO.TaxRegistrationProcessingException(
                await MyCode.Utils.V(
                Models.TaxRegistrationProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns the stored copy of P for Edit and Delete to compare against, or throws when the
        /// row is missing, duplicated, stale or the change is refused.
        /// </summary>
        public static async System.Threading.Tasks.Task<TaxRegistrationProcessingException>
            CheckTaxRegistrationProcessingException(TaxRegistrationProcessingException P)
        {
            List<TaxRegistrationProcessingException> Obj;
            TaxRegistrationProcessingException Result;

            // Loads by EntryID through the parameterised overload; zero rows and more than one row
            // both throw.
            Obj = await TaxRegistrationProcessingException(P.EntryID);
            if (Obj == null ||
                Obj.Count != 1) throw new Exception(B(1492669));
            Result = Obj[0];
            // A SysRowVersion that differs from the stored one means the row changed after P was
            // read, so the caller has to reload before trying again.
            if (Result.SysRowVersion !=
                    P.SysRowVersion) throw new Exception(B(1492740));
            // The extra test runs only when UpdatedBy and CreatedBy are both set and differ; a
            // user changing their own row, or a null on either side, goes straight to returning
            // Result.
            if (P.UpdatedBy != null &&
                Result.CreatedBy != null &&
                Result.CreatedBy.Value != P.UpdatedBy.Value)
            {
                // Any config row found for the updating user ends the check early and returns
                // Result without the user lookups below.
                var Configobj = await DTO.Config(B(14533) + P.UpdatedBy.Value.ToString() + B(14705));
                if (Configobj != null && Configobj.Count > 0)
                    return Result;

                // Looks up the creator's user data, with the query text also carrying the current
                // session's user entry ID and session ID and two literal 1 values.
                var UserDataObj = await DTO.UserData(
                    B(393123)
                    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) +
                    B(16392)
                    + MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) +
                    B(393186)
                    + Result.CreatedBy.Value.ToString() +
                    B(16452)
                    + 1.ToString() +
                    B(16477)
                    + 1.ToString());

                // Only an active, not-deleted creator leads to the relation query; a creator who
                // is missing, inactive or deleted lets the change through.
                if (UserDataObj != null &&
                    UserDataObj.Count > 0 &&
                    UserDataObj[0].IsActive == true &&
                    UserDataObj[0].IsDeleted == false)
                {

                    var DT = await MyCode.Utils.GetDTAsync(
                        B(1492892) +
                        P.UpdatedBy.Value.ToString() +
                        B(2226) +
                        Result.CreatedBy.Value.ToString() +
                        B(1492969),
                        false, "", "");

                    // Throws when the query returns no rows or its first cell equals B(1534); any
                    // other first value allows the change.
                    if (DT == null ||
                        DT.Rows.Count == 0 ||
                        DT.Rows[0][0].ToString() == B(1534))
                        throw new Exception(
                            B(1492988));
                }
            }
            return Result;
        }

        /// <summary>
        /// Inserts P after validation. The columns, values and pairs strings carry eleven column
        /// entries each, while keys carries only CustomerTaxAuthorityFK, ExceptionTypeFK and
        /// DateRaised.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRegistrationProcessingException>>
            CreateTaxRegistrationProcessingException(TaxRegistrationProcessingException P)
        {
            string columns, keys, value, values, pairs;

            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Create);
            columns = "";
            keys = "";
            value = "";
            values = "";
            pairs = "";

            // Integers are formatted with InvariantCulture so the digits in the SQL text do not
            // depend on the thread's culture.
            int c104514 = P.CustomerTaxAuthorityFK;
            value = MyCode.Utils.valNull(
                c104514.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            keys += B(1594185) + value;
            values += B(2226) + value;
            columns += B(1594246);
            pairs += B(1594295) + value;

            int c104528 = P.ExceptionTypeFK;
            value = MyCode.Utils.valNull(
                c104528.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            keys += B(1590279) + value;
            values += B(2226) + value;
            columns += B(1590326);
            pairs += B(1590361) + value;

            // Dates pass through ToDateString before valNull, the same formatting Edit uses, so
            // create and edit produce matching text for the same value.
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.DateRaised));
            keys += B(1590402) + value;
            values += B(2226) + value;
            columns += B(1590439);
            pairs += B(1590464) + value;

            // From DateResolved on, fields are added to values, columns and pairs only; they are
            // not part of keys.
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.DateResolved));
            values += B(2226) + value;
            columns += B(1590495);
            pairs += B(1590524) + value;

            value = MyCode.Utils.valNull(
                P.ExceptionNotes);
            values += B(2226) + value;
            columns += B(1590559);
            pairs += B(1590592) + value;

            value = MyCode.Utils.valNull(
                P.ResolutionNotes);
            values += B(2226) + value;
            columns += B(1590631);
            pairs += B(1590666) + value;

            value = MyCode.Utils.valNull(
                P.CreatedBy.ToString(), true);
            values += B(2226) + value;
            columns += B(1492285);
            pairs += B(1492308) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.CreatedOn));
            values += B(2226) + value;
            columns += B(1492337);
            pairs += B(1492360) + value;

            // The last three columns take fixed values rather than values from P: two get B(1525)
            // and one gets B(1534).
            value = B(1525);
            values += B(2226) + value;
            columns += B(1492389);
            pairs += B(1492412) + value;

            value = B(1525);
            values += B(2226) + value;
            columns += B(1492441);
            pairs += B(1492464) + value;

            value = B(1534);
            values += B(2226) + value;
            columns += B(1492493);
            pairs += B(1492516) + value;

            // Substring(2) on columns, values and pairs and Substring(5) on keys cut away the
            // prefix added before the first field, so the first fragment of each string must keep
            // that prefix length; keys also has B(1492606) replaced by B(1492621).
            return DTO.TaxRegistrationProcessingException(
                await MyCode.Utils.I(
                    B(1604488), columns.Substring(2), values.Substring(2), pairs.Substring(2),
                    keys.Substring(5).Replace(B(1492606), B(1492621)))
                );
        }

        /// <summary>
        /// Updates only the columns whose formatted new value differs from the stored one, and
        /// returns null when nothing differs.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRegistrationProcessingException>>
            EditTaxRegistrationProcessingException(TaxRegistrationProcessingException P)
        {
            string changes, keys, value, oldValue;
            TaxRegistrationProcessingException C;

            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Edit);
            changes = "";
            keys = "";
            value = "";
            oldValue = "";
            // Runs after validation and before any comparison. C is the stored row, and Check
            // throws on a stale SysRowVersion or a refused change, so no update is sent in those
            // cases.
            C = await CRUD.CheckTaxRegistrationProcessingException(P);
            int c104510 = P.EntryID;
            value = MyCode.Utils.valNull(
                c104510.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            keys += B(1492638) + value;

            int c104514 = P.CustomerTaxAuthorityFK;
            value = MyCode.Utils.valNull(
                c104514.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            int c104518 = C.CustomerTaxAuthorityFK;
            oldValue = MyCode.Utils.valNull(
                c104518.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            // Example: a stored CustomerTaxAuthorityFK of 7 and a new value of 8 format to
            // different strings, so this column's assignment is appended; 7 against 7 adds
            // nothing.
            if (value != oldValue) changes += B(1594295) + value;

            int c104528 = P.ExceptionTypeFK;
            value = MyCode.Utils.valNull(
                c104528.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            int c104532 = C.ExceptionTypeFK;
            oldValue = MyCode.Utils.valNull(
                c104532.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes += B(1590361) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.DateRaised));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                C.DateRaised));
            if (value != oldValue) changes += B(1590464) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.DateResolved));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                C.DateResolved));
            if (value != oldValue) changes += B(1590524) + value;

            value = MyCode.Utils.valNull(
                P.ExceptionNotes);
            oldValue = MyCode.Utils.valNull(
                C.ExceptionNotes);
            if (value != oldValue) changes += B(1590592) + value;

            value = MyCode.Utils.valNull(
                P.ResolutionNotes);
            oldValue = MyCode.Utils.valNull(
                C.ResolutionNotes);
            if (value != oldValue) changes += B(1590666) + value;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, so a changed
            // UpdatedOn alone is enough to send an update; CreatedBy and CreatedOn are never part
            // of changes.
            value = MyCode.Utils.valNull(
                P.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(
                C.UpdatedBy.ToString(), true);
            if (value != oldValue) changes += B(1492412) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                P.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(
                C.UpdatedOn));
            if (value != oldValue) changes += B(1492464) + value;

            // IsDeleted is compared as its invariant string, True or False, on both sides.
            bool c105001 = P.IsDeleted;
            value = MyCode.Utils.valNull(
                c105001.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            bool c105004 = C.IsDeleted;
            oldValue = MyCode.Utils.valNull(
                c105004.ToString(
                System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes += B(1492516) + value;

            // Null rather than an empty list tells the caller that no update was sent, so callers
            // have to handle null.
            if (changes == "") return null;

            return DTO.TaxRegistrationProcessingException(
                await MyCode.Utils.K(
                    B(1604488), changes.Substring(2), keys.Substring(5).Replace(B(1492606), B(1492621)))
                );
        }

        /// <summary>
        /// Deletes by EntryID alone after the same validation and Check as Edit, and passes back
        /// the integer that M returns.
        /// </summary>
        public static async System.Threading.Tasks.Task<int>
            DeleteTaxRegistrationProcessingException(TaxRegistrationProcessingException P)
        {
            string keys, value;
            TaxRegistrationProcessingException C;
            int Result;

            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Delete);
            keys = "";
            value = "";
            // Called for its checks: it throws on a missing, stale or refused row, which stops the
            // delete before M runs.
            C = await CRUD.CheckTaxRegistrationProcessingException(P);
            value = P.EntryID.ToString(
                System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = B(1525);
            keys += B(1492638) + value;

            Result = await MyCode.Utils.M(
    B(1604488), keys.Substring(5).Replace(B(1492606), B(1492621))
    );
            return Result;
        }

        /// <summary>
        /// Passes EntryID as a SqlParameter instead of joining it into the text, and returns a list
        /// so Check can count the matches.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxRegistrationProcessingException>> TaxRegistrationProcessingException(int EntryID)
        {
            return DTO.TaxRegistrationProcessingException(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxRegistrationProcessingException] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
