/*
 * Reads PayerPayeeTrans rows and creates, updates, deletes and confirms PaymentGateway records
 * inside the shared CRUD class. Each read starts from the query text built by PayerPayeeTrans.ALL,
 * sometimes extended by a checked column or filter, and maps the reader from Utils.V through
 * DTO.PayerPayeeTrans. Every write first awaits BusinessLogic.ValidateBeforePost. It then
 * assembles its field and value lists as strings from fragments returned by global::A.OTWB.B and
 * passes them to Utils.I, Utils.K or Utils.M. Update and delete both await doConfirmPaymentGateway
 * first, which rereads the row, compares SysRowVersion and may refuse the change on permission
 * grounds before any write is sent.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes the text from PayerPayeeTrans.ALL on unchanged, built from the criteria and both
        /// branch keys, so the result contains whatever rows that text selects.
        /// </summary>
        public static async Task<List<PayerPayeeTrans>> PayerPayeeTransALL(string selectCriteria, int MainBranchFK, int BranchFK)
        {
            SqlDataReader drs = await Utils.V(Models.PayerPayeeTrans.ALL(selectCriteria, MainBranchFK, BranchFK));
            return DTO.PayerPayeeTrans(drs);
        }
        public static async Task<List<PayerPayeeTrans>> PayerPayeeTransSelectByField(string selectCriteria, string FieldName, int FieldValue, int MainBranchFK, int BranchFK)
        {
            // FieldName is spliced into the query text, so it must pass IsColumnName first; a
            // rejected name throws ArgumentException before any query text is built. FieldValue is
            // an int formatted with the invariant culture, so 1234 is appended as "1234" with no
            // group separator.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader drs = await Utils.V(Models.PayerPayeeTrans.ALL(selectCriteria, MainBranchFK, BranchFK) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PayerPayeeTrans(drs);
        }
        public static async Task<List<PayerPayeeTrans>> PayerPayeeTransSelectByCondition(string selectCriteria, int MainBranchFK, int BranchFK, string Condition)
        {
            // Condition is appended verbatim after the ALL text, so it has to pass
            // IsFilterCondition; otherwise a plain Exception is thrown and no query runs.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader drs = await Utils.V(Models.PayerPayeeTrans.ALL(selectCriteria, MainBranchFK, BranchFK) + Condition);
            return DTO.PayerPayeeTrans(drs);
        }

        /// <summary>
        /// Each field step sets sqlValue once and appends it to three strings in parallel:
        /// sqlFieldsValues gets the value, sqlFields a column fragment and sqlFieldsValuesPreview a
        /// name-and-value fragment. This keeps the three lists aligned by position, so a new column
        /// must be added to all three in the same step.
        /// </summary>
        public static async Task<List<PaymentGateway>> doCreatePaymentGateway(PaymentGateway O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
            string sqlFields = "", sqlFieldsValues = "", sqlValue = "", sqlFieldsValuesPreview = "", emp_name = "";
            // emp_name receives only the gateway name; it is later trimmed and passed as the last
            // argument to Utils.I.
            sqlValue = Utils.valNull(O.PaymentGatewayName); emp_name = emp_name + global::A.OTWB.B(1960787) + sqlValue; sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1960840); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1960881) + sqlValue;
            sqlValue = Utils.valNull(O.CreatedBy.ToString(), true); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1492285); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1492308) + sqlValue;
            sqlValue = Utils.valNull(Utils.ToDateString(O.CreatedOn)); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1492337); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1492360) + sqlValue;
            // These three columns take fixed fragments rather than anything from O, so a create
            // ignores whatever the caller put in those properties.
            sqlValue = global::A.OTWB.B(1525); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1492389); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1492412) + sqlValue;
            sqlValue = global::A.OTWB.B(1525); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1492441); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1492464) + sqlValue;
            sqlValue = global::A.OTWB.B(1534); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1492493); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1492516) + sqlValue;
            // bool.ToString yields "True" or "False" in any culture; the invariant-culture
            // argument keeps the text stable.
            sqlValue = Utils.valNull(O.IsAccountBased.ToString(CultureInfo.InvariantCulture), true); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1960928); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1960961) + sqlValue;
            sqlValue = Utils.valNull(O.IsCardBased.ToString(CultureInfo.InvariantCulture), true); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1961000); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1961027) + sqlValue;
            sqlValue = Utils.valNull(O.IsWallet.ToString(CultureInfo.InvariantCulture), true); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1961060); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1961081) + sqlValue;
            sqlValue = Utils.valNull(O.IppFundingAccountFK.ToString(), true); sqlFieldsValues = sqlFieldsValues + global::A.OTWB.B(2226) + sqlValue;
            sqlFields = sqlFields + global::A.OTWB.B(1547865); sqlFieldsValuesPreview = sqlFieldsValuesPreview + global::A.OTWB.B(1547908) + sqlValue;

            // Substring(2) and Substring(5) drop a fixed number of leading characters. Those
            // counts must equal the lengths of the leading separator fragments, or the first
            // column, value or name would be clipped.
            SqlDataReader drs = await Utils.I(global::A.OTWB.B(1961108), sqlFields.Substring(2), sqlFieldsValues.Substring(2), sqlFieldsValuesPreview.Substring(2), emp_name.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PaymentGateway(drs);

        }

        /// <summary>
        /// Only columns whose new value, after valNull, differs textually from the reread row are
        /// added to sqlFields. An unchanged record therefore yields an empty list and no write.
        /// </summary>
        public static async Task<List<PaymentGateway>> doUpdatePaymentGateway(PaymentGateway O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);
            string sqlFields = "", sqlWhere = "", sqlValue = "", Values = "";

            // Awaited before any SQL is built, so a missing row, a stale SysRowVersion or a
            // refused permission throws and nothing is sent. The returned row supplies the old
            // values for the comparisons below.
            PaymentGateway oldPaymentGateway = await doConfirmPaymentGateway(O);

            // EntryID alone forms the where-clause; the comparisons that follow build only the SET
            // part.
            sqlValue = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true); sqlWhere = sqlWhere + global::A.OTWB.B(1492638) + sqlValue;
            sqlValue = Utils.valNull(O.PaymentGatewayName); Values = Utils.valNull(oldPaymentGateway.PaymentGatewayName);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1960881) + sqlValue;
            sqlValue = Utils.valNull(O.UpdatedBy.ToString(), true); Values = Utils.valNull(oldPaymentGateway.UpdatedBy.ToString(), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1492412) + sqlValue;
            sqlValue = Utils.valNull(Utils.ToDateString(O.UpdatedOn)); Values = Utils.valNull(Utils.ToDateString(oldPaymentGateway.UpdatedOn));
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1492464) + sqlValue;
            sqlValue = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Values = Utils.valNull(oldPaymentGateway.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1492516) + sqlValue;
            sqlValue = Utils.valNull(O.IsAccountBased.ToString(CultureInfo.InvariantCulture), true); Values = Utils.valNull(oldPaymentGateway.IsAccountBased.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1960961) + sqlValue;
            sqlValue = Utils.valNull(O.IsCardBased.ToString(CultureInfo.InvariantCulture), true); Values = Utils.valNull(oldPaymentGateway.IsCardBased.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1961027) + sqlValue;
            sqlValue = Utils.valNull(O.IsWallet.ToString(CultureInfo.InvariantCulture), true); Values = Utils.valNull(oldPaymentGateway.IsWallet.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1961081) + sqlValue;
            sqlValue = Utils.valNull(O.IppFundingAccountFK.ToString(), true); Values = Utils.valNull(oldPaymentGateway.IppFundingAccountFK.ToString(), true);
            if (sqlValue != Values) sqlFields = sqlFields + global::A.OTWB.B(1547908) + sqlValue;

            // Returns null rather than an empty list when nothing changed, so callers must test
            // for null.
            if (sqlFields == "") { return null; }
            SqlDataReader drs = await Utils.K(global::A.OTWB.B(1961108), sqlFields.Substring(2), sqlWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PaymentGateway(drs);

        }

        public static async Task<int> doDeletePaymentGateway(PaymentGateway O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);
            string sqlFields = "", Values = "";
            // Called for the exceptions it raises; a delete of a missing, stale or forbidden
            // record stops here.
            PaymentGateway oldPaymentGateway = await doConfirmPaymentGateway(O);
            Values = O.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values)) Values = global::A.OTWB.B(1525);
            sqlFields = sqlFields + global::A.OTWB.B(1492638) + Values;
            // The int produced by Utils.M is returned as is.
            return await Utils.M(global::A.OTWB.B(1961108), sqlFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }


        /// <summary>
        /// Rereads the record through getApiById and returns it only when exactly one row comes
        /// back and its SysRowVersion equals the caller's. Both failures throw, with different
        /// messages.
        /// </summary>
        public static async Task<PaymentGateway> doConfirmPaymentGateway(PaymentGateway P)
        {
            List<PaymentGateway> l = await CRUD.getApiById(P.EntryID);
            if (l == null || l.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));
            PaymentGateway O = l[0];

            if (!(O.SysRowVersion == P.SysRowVersion)) throw new System.Exception(global::A.OTWB.B(1492740));

            // The permission lookups run only when UpdatedBy and CreatedBy are both set and
            // differ. A user editing their own record, or a record with either value missing,
            // skips them and gets O back.
            if (P.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> lc = await DTO.Config(global::A.OTWB.B(14533) + P.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any row found for the editor ends the check; O is returned without the user and
                // access lookups.
                if (lc == null || lc.Count == 0)
                {
                    // The session user ID and session ID are spliced into the lookup; when a
                    // session value is absent, the fallback fragment is used in its place.
                    List<UserData> auld = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The access function is queried only when the user row exists, is active and
                    // is not deleted. Otherwise the method falls through and returns O without a
                    // refusal.
                    if (auld != null && auld.Count > 0 && auld[0].IsActive && !auld[0].IsDeleted)
                    {
                        System.Data.DataTable db = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + P.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                        // Throws when the access query returns no row or when its first cell
                        // equals the fragment from B(1534); any other value lets the change
                        // proceed.
                        if (db == null || db.Rows.Count == 0 || db.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new System.Exception(global::A.OTWB.B(1492988));
                        db = null;
                    }
                    auld = null;
                }
                lc = null;
            }
            return O;
        }


    }
}
