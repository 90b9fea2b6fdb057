/*
 * Reads beneficiary rows for tax audit payments, and creates, edits, deletes and re-checks
 * TaxAuditProcessing rows, as part of the partial CRUD class. The two beneficiary overloads guard
 * a caller-supplied SQL piece, append it to the ALL text and map the reader through DTO. ACreate,
 * ASaveEdit and ADelete start with BusinessLogic.ValidateBeforePost. Edit and delete then call
 * ValidateEntry, which reloads the row through the EntryID reader at the end. Only after that do
 * the assembled fragments go to Utils.I, Utils.K or Utils.M.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region " TaxAuditPaymentsBeneficiaries"

        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(string strUid, string strFieldName, int intFieldValue, int intSessionID, int intCachedSearchResultEntryID)
        {
            // The column name is spliced into the SQL text, so it must pass IsColumnName first. A
            // rejected name throws ArgumentException before any query runs.
            if (!IsColumnName(strFieldName)) throw new ArgumentException("Invalid column name.", nameof(strFieldName));
            // With strFieldName TaxAuditFK and intFieldValue 42, the text is the ALL query, a
            // fragment, TaxAuditFK, a second fragment and 42. Invariant formatting keeps -42 as
            // -42 under any thread culture.
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditPaymentsBeneficiaries.ALL(strUid, intSessionID, intCachedSearchResultEntryID) + OTWB.B(1493668) + strFieldName + OTWB.B(1493675) + intFieldValue.ToString(CultureInfo.InvariantCulture)));
            List<TaxAuditPaymentsBeneficiaries> taxAuditPaymentsBeneficiaries = DTO.TaxAuditPaymentsBeneficiaries(dr);
            return taxAuditPaymentsBeneficiaries;
        }
        public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(string strUid, int intSessionID, int intCachedSearchResultEntryID, string strWHERE)
        {
            // strWHERE is appended verbatim after the ALL text, so it must pass IsFilterCondition.
            // Here a failure throws a plain Exception, not an ArgumentException as in the column
            // overload.
            if (!IsFilterCondition(strWHERE)) throw new Exception("Invalid filter");
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditPaymentsBeneficiaries.ALL(strUid, intSessionID, intCachedSearchResultEntryID) + strWHERE));

            List<TaxAuditPaymentsBeneficiaries> taxAuditPaymentsBeneficiaries = DTO.TaxAuditPaymentsBeneficiaries(dr);
            return taxAuditPaymentsBeneficiaries;
        }

        #endregion

        #region " TaxAuditProcessing"

        /// <summary>
        /// Creates a new TaxAuditProcessing.
        /// </summary>
        public static async Task<List<TaxAuditProcessing>> ACreate(TaxAuditProcessing obj)
        {
            //## Business
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            //## SQL
            string fieldList = "";
            // Four lists grow side by side, one entry per column, and each entry starts with a
            // fragment. The Substring calls at the end drop the leading characters of each list.
            string valueList = "";
            string auditFieldList = "";
            string auditValueList = "";
            string strField;

            // Numbers go through valNull with true, dates go first through ToDateString, and Notes
            // goes in as it is. Each column taken from obj uses one of these three forms.
            strField = ErpWeb.Services.MyCode.Utils.valNull(obj.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the first four columns (TaxAuditFK, TaxAuditProcessingActionFK, ActionBy,
            // DateStarted) reach fieldList, which becomes the last argument to Utils.I. Later
            // columns go only to the other three lists.
            fieldList += OTWB.B(1602066) + strField;
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1602103);
            auditValueList += OTWB.B(1602128) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(obj.TaxAuditProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            fieldList += OTWB.B(2872761) + strField;
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(2872830);
            auditValueList += OTWB.B(2872887) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            fieldList += OTWB.B(1588574) + strField;
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1529909);
            auditValueList += OTWB.B(1529930) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateStarted));
            fieldList += OTWB.B(1494544) + strField;
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1494583);
            auditValueList += OTWB.B(1494610) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateCompleted));
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1508966);
            auditValueList += OTWB.B(1508997) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(obj.Notes);
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1493949);
            auditValueList += OTWB.B(1493964) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1492285);
            auditValueList += OTWB.B(1492308) + strField;

            strField = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1492337);
            auditValueList += OTWB.B(1492360) + strField;

            // The last three columns take fixed fragments instead of values from obj. A new row
            // therefore gets these values whatever the caller set; two of them share one fragment.
            strField = OTWB.B(1525);
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1492389);
            auditValueList += OTWB.B(1492412) + strField;

            strField = OTWB.B(1525);
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1492441);
            auditValueList += OTWB.B(1492464) + strField;

            strField = OTWB.B(1534);
            auditFieldList += OTWB.B(2226) + strField;
            valueList += OTWB.B(1492493);
            auditValueList += OTWB.B(1492516) + strField;
            // fieldList loses five leading characters and has one fragment replaced by another;
            // the other lists lose two. The table fragment passed first is the same one ASaveEdit
            // and ADelete use.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2872950), valueList.Substring(2), auditFieldList.Substring(2), auditValueList.Substring(2), fieldList.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<TaxAuditProcessing> TaxAuditProcessing = DTO.TaxAuditProcessing(dr);
            return TaxAuditProcessing;
        }

        /// <summary>
        /// Edits a TaxAuditProcessing
        /// </summary>
        public static async Task<List<TaxAuditProcessing>> ASaveEdit(TaxAuditProcessing obj)
        {
            //## Business
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            //## CONCURRENCY CHECKING
            string strData = "";
            string auditFieldList = "";
            string strValueNew;
            string strValueOld;

            // ValidateEntry must run before any comparison. A missing or stale row, or a refused
            // creator check, throws before anything is written, and its result holds the stored
            // values compared below.
            TaxAuditProcessing objOld = await CRUD.ValidateEntry(obj);

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            auditFieldList += OTWB.B(1492638) + strValueNew;

            // Values are compared in formatted form, so two nulls or two equal dates match. A
            // changed column is added with the same fragment ACreate pairs with it in
            // auditValueList. If only Notes differs, strData holds just the Notes entry.
            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) strData += OTWB.B(1602128) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.TaxAuditProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.TaxAuditProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) strData += OTWB.B(2872887) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) strData += OTWB.B(1529930) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateStarted));
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.DateStarted));
            if (strValueNew != strValueOld) strData += OTWB.B(1494610) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateCompleted));
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.DateCompleted));
            if (strValueNew != strValueOld) strData += OTWB.B(1508997) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.Notes);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.Notes);
            if (strValueNew != strValueOld) strData += OTWB.B(1493964) + strValueNew;

            // CreatedBy and CreatedOn are not compared here, so an edit never sends them.
            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (strValueNew != strValueOld) strData += OTWB.B(1492412) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.UpdatedOn));
            if (strValueNew != strValueOld) strData += OTWB.B(1492464) + strValueNew;

            strValueNew = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) strData += OTWB.B(1492516) + strValueNew;

            // When nothing changed, the method returns null rather than an empty list and does not
            // call Utils.K, so callers must handle null.
            if (strData == "") return null;//no Change

            // strData loses two leading characters. The EntryID condition loses five and gets the
            // same replacement as ACreate's fieldList.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2872950), strData.Substring(2), auditFieldList.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<TaxAuditProcessing> TaxAuditProcessing = DTO.TaxAuditProcessing(dr);
            return TaxAuditProcessing;
        }

        /// <summary>
        /// Deletes a TaxAuditProcessing
        /// </summary>
        public static async Task<int> ADelete(TaxAuditProcessing obj)
        {
            //## Business
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            //## DELETE
            string strData;
            string auditFieldList;

            //## CONCURRENCY CHECKING
            TaxAuditProcessing objOld = await CRUD.ValidateEntry(obj);

            strData = "";
            auditFieldList = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(auditFieldList)) auditFieldList = OTWB.B(1525);
            strData += OTWB.B(1492638) + auditFieldList;
            // The key condition is trimmed and rewritten as in ASaveEdit, and the count from
            // Utils.M is returned unchanged.
            var intRowsAffected = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2872950), strData.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return intRowsAffected;
        }

        public static async Task<TaxAuditProcessing> ValidateEntry(TaxAuditProcessing t)
        {
            //## VALIDATE ENTRY EXISTS
            List<TaxAuditProcessing> ol = await CRUD.TaxAuditProcessing(t.EntryID);
            // Exactly one row must come back for the EntryID. None or several throw, so a row
            // removed elsewhere is caught here, before the write.
            if (ol == null || ol.Count != 1) throw new System.Exception(OTWB.B(1492669));
            TaxAuditProcessing o = ol[0];

            //## VALIDATE SYSROWVERSION (Concurrancy) 
            if (o.SysRowVersion != t.SysRowVersion) throw new System.Exception(OTWB.B(1492740));

            //## VALIDATE SPECIAL SECURITY REQUIREMENTS
            bool strTest = ((t.UpdatedBy != null) && (o.CreatedBy != null));
            if ((strTest && (o.CreatedBy.Value != t.UpdatedBy.Value)))
            {
                // Any Config row found for the updater's id returns the stored row immediately,
                // skipping the user and role checks below.
                List<Config> configList = await DTO.Config(OTWB.B(14533) + t.UpdatedBy.Value.ToString() + OTWB.B(14705));
                //-- NonUser Service Configuration
                if ((!(configList == null || configList.Count == 0)))
                {
                    return o;
                }
                // The query combines the session's user id and session id, each with a fixed
                // fragment given as fallback. It then adds the creator's id and two literal 1
                // values.
                List<UserData> userDataList = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + o.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                // The role lookup runs only when the first user returned is active and not
                // deleted. Otherwise the stored row is returned without it.
                bool strTest2 = (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted);
                if ((strTest2))
                {
                    // For UpdatedBy 7 and CreatedBy 3, the lookup text holds 7, a separator
                    // fragment and 3. GetDTAsync gets false as its second argument.
                    System.Data.DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + t.UpdatedBy.Value.ToString() + OTWB.B(2226) + o.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                    // No table, no rows, or a first cell equal to a fixed fragment each count as a
                    // refusal and throw.
                    if ((DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == OTWB.B(1534)))
                    {
                        //-- Credential is not the creator
                        throw new System.Exception(OTWB.B(1492988));
                    }
                }
            }

            return o;
        }

        #endregion

        /// <summary>
        /// EntryID is sent as a SQL parameter rather than as text. ValidateEntry relies on this
        /// read to get the stored row.
        /// </summary>
        public static async Task<List<TaxAuditProcessing>> TaxAuditProcessing(int EntryID)
        {
            return DTO.TaxAuditProcessing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbTaxAuditProcessing WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
