/*
 * Inserts, updates and deletes duty-payment rows, and reads duty-assessment rows, by building SQL
 * fragments from the entity's fields. Each write first calls BusinessLogic.ValidateBeforePost.
 * Updates and deletes then call CRUD.FormqDutyPayment(myClass), which reloads the stored row and
 * throws on a version or ownership mismatch before Utils.K or Utils.M runs. Fragments are built by
 * prefixing every item with Lit.Comma or Lit.AND and cutting off the first prefix with
 * Substring(2) or Substring(5), so those separators must stay two and five characters long. The
 * reads concatenate the query only after each argument passes a numeric, column-name or filter
 * check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Globalization;


using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.Config;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FormqDutyPayment

        /// <summary>
        /// Builds four strings in step: WHAT_FIELDS holds the column names, WHAT_VALUES the
        /// matching values in the same order, WHAT the "column=value" pairs, and WHAT_EQUALS a
        /// condition on FormqDutyAssessmentFK alone. All four are passed to Utils.I with
        /// Tables.FormqDutyPayment.
        /// </summary>
        public static async Task<List<FormqDutyPayment>> PostFormqDutyPayment(FormqDutyPayment myClass)
        {
            await BusinessLogic.ValidateBeforePost(myClass, Utils.CrudAction.Create);

            // x is dynamic, so each ToString call is bound at run time to whatever type the
            // assigned property has.
            dynamic x;

            string WHAT;
            string WHAT_FIELDS;
            string WHAT_VALUES;
            string WHAT_EQUALS;
            string sValue;


            WHAT = "";
            WHAT_FIELDS = "";
            WHAT_VALUES = "";
            WHAT_EQUALS = "";
            sValue = "";
            // Only FormqDutyAssessmentFK feeds WHAT_EQUALS; every other field goes only into the
            // column, value and pair lists.
            x = myClass.FormqDutyAssessmentFK; sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            WHAT_EQUALS = WHAT_EQUALS + Lit.AND + "FormqDutyAssessmentFK=" + sValue;
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "FormqDutyAssessmentFK";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "FormqDutyAssessmentFK=" + sValue;
            x = myClass.AmountPaid; sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "AmountPaid";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "AmountPaid=" + sValue;
            // Dates go through Utils.ToDateString first, and Utils.valNull is then called without
            // the second argument that the numeric fields pass.
            x = Utils.ToDateString(myClass.DatePaid); sValue = Utils.valNull(x);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "DatePaid";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "DatePaid=" + sValue;
            x = myClass.PayerBankAccountFK; sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "PayerBankAccountFK";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "PayerBankAccountFK=" + sValue;
            x = myClass.PayeeBankAccountFK; sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "PayeeBankAccountFK";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "PayeeBankAccountFK=" + sValue;
            x = myClass.CreatedBy; sValue = Utils.valNull(x.ToString(), true);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "CreatedBy";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "CreatedBy=" + sValue;
            x = Utils.ToDateString(myClass.CreatedOn); sValue = Utils.valNull(x);
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "CreatedOn";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "CreatedOn=" + sValue;
            // A new row always gets Lit.Null for UpdatedBy and UpdatedOn, whatever the caller
            // sent.
            sValue = Lit.Null;
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "UpdatedBy";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "UpdatedBy=" + sValue;
            sValue = Lit.Null;
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "UpdatedOn";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "UpdatedOn=" + sValue;
            // IsDeleted is always set to Tables.N on insert, whatever the caller sent.
            sValue = Tables.N;
            WHAT_FIELDS = WHAT_FIELDS + Lit.Comma + "IsDeleted";
            WHAT_VALUES = WHAT_VALUES + Lit.Comma + sValue;
            WHAT = WHAT + Lit.Comma + "IsDeleted=" + sValue;

            // With one condition, Substring(5) strips the only Lit.AND, so Lit.AND +
            // "FormqDutyAssessmentFK=7" becomes "FormqDutyAssessmentFK=7"; the three comma lists
            // lose their first Lit.Comma through Substring(2).
            var dr = await Utils.I(Tables.FormqDutyPayment, WHAT_FIELDS.Substring(2), WHAT_VALUES.Substring(2), WHAT.Substring(2), WHAT_EQUALS.Substring(5).Replace(Lit.AND, "")); 
            return DTO.FormqDutyPayment(dr);
        }


        /// <summary>
        /// Writes only the fields whose text differs from the stored row, comparing the caller's
        /// value (sValue) with the stored one (s2Value) as Utils.valNull renders them.
        /// </summary>
        public static async Task<List<FormqDutyPayment>> PutFormqDutyPayment(FormqDutyPayment myClass)
        {
            await BusinessLogic.ValidateBeforePost(myClass, Utils.CrudAction.Edit);

            dynamic x;

            string WHAT;
            string WHEREPK;
            string sValue;
            string s2Value;
            FormqDutyPayment myOldClass;

            WHAT = "";
            WHEREPK = "";
            sValue = "";
            s2Value = "";

            // myOldClass comes from the FormqDutyPayment(FormqDutyPayment) overload, which throws
            // when the row is missing, its SysRowVersion differs, or the editor may not change
            // another user's record.
            myOldClass = await CRUD.FormqDutyPayment(myClass);

            x = myClass.EntryID;
            x = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            // WHEREPK holds only the EntryID condition, which is the key of the update.
            WHEREPK = WHEREPK + Lit.AND + "EntryID=" + x;
            x = myClass.FormqDutyAssessmentFK;
            sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            x = myOldClass.FormqDutyAssessmentFK;
            s2Value = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "FormqDutyAssessmentFK=" + sValue;
            x = myClass.AmountPaid;
            sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            x = myOldClass.AmountPaid;
            s2Value = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "AmountPaid=" + sValue;
            x = Utils.ToDateString(myClass.DatePaid);
            sValue = Utils.valNull(x);
            x = Utils.ToDateString(myOldClass.DatePaid);
            s2Value = Utils.valNull(x);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "DatePaid=" + sValue;
            x = myClass.PayerBankAccountFK;
            sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            x = myOldClass.PayerBankAccountFK;
            s2Value = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "PayerBankAccountFK=" + sValue;
            x = myClass.PayeeBankAccountFK;
            sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            x = myOldClass.PayeeBankAccountFK;
            s2Value = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "PayeeBankAccountFK=" + sValue;
            // UpdatedBy and UpdatedOn are compared like data fields, so the update carries new
            // audit values only when the caller supplies values that differ from the stored row.
            x = myClass.UpdatedBy;
            sValue = Utils.valNull(x.ToString(), true);
            x = myOldClass.UpdatedBy;
            s2Value = Utils.valNull(x.ToString(), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "UpdatedBy=" + sValue;
            x = Utils.ToDateString(myClass.UpdatedOn);
            sValue = Utils.valNull(x);
            x = Utils.ToDateString(myOldClass.UpdatedOn);
            s2Value = Utils.valNull(x);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "UpdatedOn=" + sValue;
            x = myClass.IsDeleted;
            sValue = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            x = myOldClass.IsDeleted;
            s2Value = Utils.valNull(x.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != s2Value) WHAT = WHAT + Lit.Comma + "IsDeleted=" + sValue;

            // Returns null when nothing differs, without calling Utils.K.
            if (WHAT == "")
            {
                return null;
            }
            else
            {
                // Changing only AmountPaid gives WHAT = Lit.Comma + "AmountPaid=<value>", and
                // Substring(2) leaves "AmountPaid=<value>".
                var dr = await Utils.K(Tables.FormqDutyPayment, WHAT.Substring(2), WHEREPK.Substring(5).Replace(Lit.AND, ""));
                return DTO.FormqDutyPayment(dr);
            }
        }

        public static async Task<int> DeleteFormqDutyPayment(FormqDutyPayment myClass)
        {
            await BusinessLogic.ValidateBeforePost(myClass, Utils.CrudAction.Delete);

            string WHEREPK;
            string sValue;
            FormqDutyPayment myOldClass;

            WHEREPK = "";

            // The stored row is loaded for its checks: a stale version or refused ownership throws
            // here, before Utils.M deletes anything.
            myOldClass = await CRUD.FormqDutyPayment(myClass);

            sValue = myClass.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) sValue = Lit.Null;
            WHEREPK = WHEREPK + Lit.AND + "EntryID=" + sValue;

            // Returns the integer that Utils.M yields for the EntryID condition.
            var dr = await Utils.M(Tables.FormqDutyPayment, WHEREPK.Substring(5).Replace(Lit.AND, "")); return dr;
        }

        #endregion 
        #region FormqDutyAssessment

        public static async Task<List<FormqDutyAssessment>> GetFormqDutyAssessment(string sEntryID, string sFormqDutyAssessmentFK)
        {
            int idummy;

            // Each argument must be either the Lit.Null text (compared after lowering the
            // argument's case) or text that parses as an int. Anything else throws
            // Msg.ForeignKeyError with the column name appended.
            if (sEntryID.ToLower() != Lit.Null && !int.TryParse(sEntryID, out idummy))
            {
                throw new Exception(Msg.ForeignKeyError + Tables.FormqDutyPayment + ".EntryID");
            }

            if (sFormqDutyAssessmentFK.ToLower() != Lit.Null && !int.TryParse(sFormqDutyAssessmentFK, out idummy))
            {
                throw new Exception(Msg.ForeignKeyError + Tables.FormqDutyPayment + ".FormqDutyAssessmentFK");
            }

            // The checked texts are joined as given: "12" and "7" produce "SELECT * FROM " +
            // Tables.FormqDutyAssessment + " WHERE EntryID=12 AND FormqDutyAssessmentFK=7".
            var dr = await Utils.V(
                "SELECT * FROM " + Tables.FormqDutyAssessment +
                " WHERE EntryID=" + sEntryID +
                " AND FormqDutyAssessmentFK=" + sFormqDutyAssessmentFK);

            return DTO.FormqDutyAssessment(dr);
        }

        public static async Task<List<FormqDutyAssessment>> GetFormqDutyAssessment(string branchFilter, int lo, int hi)
        {
            // branchFilter, lo and hi go straight to FormqDutyAssessment.ALL, which builds the
            // whole query.
            var dr = await Utils.V(FormqDutyAssessment.ALL(branchFilter, lo, hi));
            return DTO.FormqDutyAssessment(dr);

        }
        public static async Task<List<FormqDutyAssessment>> GetFormqDutyAssessmentByFK(string branchFilter, string column, int value, int lo, int hi)
        {
            // column is concatenated into the SQL, so it must pass IsColumnName first. The value
            // is an int written as invariant digits, so column "EntryID" with value 5 adds " AND
            // EntryID=5" after the ALL query.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var dr = await Utils.V(
                FormqDutyAssessment.ALL(branchFilter, lo, hi) +
                " AND " +
                column + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqDutyAssessment(dr);

        }
        public static async Task<List<FormqDutyAssessment>> GetFormqDutyAssessment(string branchFilter, int lo, int hi, string wh)
        {
            // wh is appended verbatim after the ALL query and is accepted only when
            // IsFilterCondition approves it.
            if (!IsFilterCondition(wh)) throw new Exception("Invalid filter");
            var dr = await Utils.V(FormqDutyAssessment.ALL(branchFilter, lo, hi) + wh);
            return DTO.FormqDutyAssessment(dr);

        }

        #endregion

    }   // Class CRUD
}       // Namespace
