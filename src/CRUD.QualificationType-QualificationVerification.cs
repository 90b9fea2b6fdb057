/*
 * Holds one read overload for QualificationType and the insert, update, delete and default read
 * for QualificationVerification. Inserts build a column list, value list, assignment list and a
 * condition from three key fields, then call Utils.I. Updates and deletes first await
 * GetOriginalRecord, which re-reads the row, demands a matching SysRowVersion and checks edit
 * rights when the updater isn't the creator. Updates send only fields whose formatted value
 * differs from the stored one, through Utils.K, and deletes use Utils.M with an EntryID condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Read master records.
        /// </summary>
        /// <param name="recordState">The record(s) to return.</param>
        /// <param name="pageNum">The result page number to return.</param>
        /// <param name="pageSize">The results page size.</param>
        /// <param name="sqlSuffix">Text appended to the generated query.</param>
        /// <returns>Fetched record or records.</returns>
        public static async Task<List<QualificationType>> QualificationType(string recordState, int pageNum, int pageSize, string sqlSuffix)
        {
            // IsFilterCondition must accept sqlSuffix, or "Invalid filter" is thrown and no query
            // runs.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader oRdr = await MyCode.Utils.V(ErpWeb.Services.Models.QualificationType.ALL(recordState, pageNum, pageSize) + sqlSuffix);
            return ErpWeb.Services.Models.DTO.QualificationType(oRdr);   
        }

        /// <summary>
        /// Insert new detail record(s) into backend DB.
        /// </summary>
        /// <param name="varRec">Record(s) to be inserted in backend DB.</param>
        /// <returns></returns>
        public static async Task<List<QualificationVerification>> QualificationVerification(QualificationVerification varRec)
        {
            await BusinessLogic.ValidateBeforePost(varRec, MyCode.Utils.CrudAction.Create);
            string vF2 = "", wF = "", vF = "", uF = "";
            System.Data.SqlClient.SqlDataReader oRdr;
            string inputVal;
            inputVal = MyCode.Utils.valNull(varRec.QualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only QualificationFK, VerifiedByFK and VerifiedOn enter the condition, so Utils.I
            // receives a condition over these three fields.
            wF += " and addRec.QualificationFK=" + inputVal;
            vF += ", " + inputVal;
            vF2 += OTWB.B(2820167);
            uF += OTWB.B(2820202) + inputVal;

            inputVal = MyCode.Utils.valNull(varRec.VerifiedByFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            wF += " and addRec.VerifiedByFK=" + inputVal;
            vF += ", " + inputVal;
            vF2 += OTWB.B(2040389);
            uF += OTWB.B(2040418) + inputVal;

            inputVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(varRec.VerifiedOn));
            wF += " and addRec.VerifiedOn=" + inputVal;
            vF += ", " + inputVal;
            vF2 += OTWB.B(2040490);
            uF += OTWB.B(2040515) + inputVal;

            // From here on, fields go only into the values, columns and assignments, not into the
            // condition.
            inputVal = MyCode.Utils.valNull(varRec.IsVerifiedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vF += ", " + inputVal;
            vF2 += OTWB.B(2040634);
            uF += OTWB.B(2040663) + inputVal;

            inputVal = MyCode.Utils.valNull(varRec.Notes);
            vF += ", " + inputVal;
            vF2 += OTWB.B(1493949);
            uF += OTWB.B(1493964) + inputVal;

            inputVal = MyCode.Utils.valNull(varRec.CreatedBy.ToString(), true);
            vF += ", " + inputVal;
            vF2 += ", CreatedBy";
            uF += OTWB.B(1492308) + inputVal;

            inputVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(varRec.CreatedOn));
            vF += ", " + inputVal;
            vF2 += ", CreatedOn";
            uF += OTWB.B(1492360) + inputVal;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // incoming record holds.
            inputVal = "null";
            vF += ", " + inputVal;
            vF2 += ", UpdatedBy";
            uF += OTWB.B(1492412) + inputVal;

            inputVal = "null";
            vF += ", " + inputVal;
            vF2 += ", UpdatedOn";
            uF += OTWB.B(1492464) + inputVal;

            inputVal = "0";
            vF += ", " + inputVal;
            vF2 += ", IsDeleted";
            uF += OTWB.B(1492516) + inputVal;

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " and " from the condition. If the three key values format as a, b and c,
            // the condition becomes addRec.QualificationFK=a and addRec.VerifiedByFK=b and
            // addRec.VerifiedOn=c, with any "|" removed.
            oRdr = await MyCode.Utils.I("QualificationVerification", vF2.Substring(2), vF.Substring(2), uF.Substring(2), wF.Substring(5).Replace("|", ""));
            return DTO.QualificationVerification(oRdr);
        }

        /// <summary>
        /// Update detail record in backend MyERP DB.
        /// </summary>
        /// <param name="varRec">Record to update in backend DB.</param>
        /// <returns></returns>
        public static async Task<List<QualificationVerification>> QualificationVerification_Update(QualificationVerification varRec)
        {
            await BusinessLogic.ValidateBeforePost(varRec, MyCode.Utils.CrudAction.Edit);
            string sF = "", uF = "", inputVal = "", originalVal = "";
            var originalRec = await GetOriginalRecord(varRec);
            inputVal = MyCode.Utils.valNull(varRec.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // In this method uF is the WHERE text, built only from EntryID; its leading " and " is
            // removed before Utils.K.
            uF += " and EntryID=" + inputVal;

            inputVal = MyCode.Utils.valNull(varRec.QualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            originalVal = MyCode.Utils.valNull(originalRec.QualificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Values are compared after valNull formatting, so two values that format to the same
            // text count as unchanged.
            if (inputVal != originalVal) {sF += OTWB.B(2820202) + inputVal;}

            inputVal = MyCode.Utils.valNull(varRec.VerifiedByFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            originalVal = MyCode.Utils.valNull(originalRec.VerifiedByFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (inputVal != originalVal) {sF += OTWB.B(2040418) + inputVal;}

            inputVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(varRec.VerifiedOn));
            originalVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(originalRec.VerifiedOn));
            if (inputVal != originalVal) {sF += OTWB.B(2040515) + inputVal;}

            inputVal = MyCode.Utils.valNull(varRec.IsVerifiedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            originalVal = MyCode.Utils.valNull(originalRec.IsVerifiedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (inputVal != originalVal) {sF += OTWB.B(2040663) + inputVal;}

            inputVal = MyCode.Utils.valNull(varRec.Notes);
            originalVal = MyCode.Utils.valNull(originalRec.Notes);
            if (inputVal != originalVal) {sF += OTWB.B(1493964) + inputVal;}

            inputVal = MyCode.Utils.valNull(varRec.UpdatedBy.ToString(), true);
            originalVal = MyCode.Utils.valNull(originalRec.UpdatedBy.ToString(), true);
            if (inputVal != originalVal) {sF += OTWB.B(1492412) + inputVal;}

            inputVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(varRec.UpdatedOn));
            originalVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(originalRec.UpdatedOn));
            if (inputVal != originalVal) {sF += OTWB.B(1492464) + inputVal;}

            inputVal = MyCode.Utils.valNull(varRec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            originalVal = MyCode.Utils.valNull(originalRec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (inputVal != originalVal) {sF += OTWB.B(1492516) + inputVal;}

            // With nothing changed, no statement runs and null is returned instead of a list, so
            // callers must handle null.
            if (sF == "") {return null;}

            // Utils.K receives the table name, the assignments without their leading two
            // characters, and the EntryID condition.
            System.Data.SqlClient.SqlDataReader oRdr = await MyCode.Utils.K("QualificationVerification", sF.Substring(2), uF.Substring(5).Replace("|", ""));
            return ErpWeb.Services.Models.DTO.QualificationVerification(oRdr);
        }

        /// <summary>
        /// Delete detail record from backend MyERP DB.
        /// </summary>
        /// <param name="varRec">Record to delete in backend DB.</param>
        /// <returns></returns>
        public static async Task<int> QualificationVerification_Delete(QualificationVerification varRec)
        {
            await BusinessLogic.ValidateBeforePost(varRec, MyCode.Utils.CrudAction.Delete);
            string dF = "";
            var originalRec = await GetOriginalRecord(varRec);
            string originalRecPK = null;
            originalRecPK = varRec.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(originalRecPK)) {originalRecPK = "null";}
            // With EntryID 42, dF is " and EntryID=42", and after Substring(5) Utils.M receives
            // "EntryID=42".
            dF += " and EntryID=" + originalRecPK;

            int i = await MyCode.Utils.M("QualificationVerification", dF.Substring(5).Replace("|",""));
            return i;
        }

        /// <summary>
        /// Read detail records.
        /// </summary>
        /// <returns>Fetched record or records of the first page of 25.</returns>
        public static async Task<List<QualificationVerification>> QualificationVerification()
        {
            System.Data.SqlClient.SqlDataReader oRdr = await MyCode.Utils.V(ErpWeb.Services.Models.QualificationVerification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return ErpWeb.Services.Models.DTO.QualificationVerification(oRdr);   
        }

        /// <summary>
        /// Re-reads the row by EntryID and requires exactly one result with an equal SysRowVersion,
        /// otherwise it throws. Update and delete both call this before touching the table, and it
        /// returns the stored row that update compares against.
        /// </summary>
        private static async Task<QualificationVerification> GetOriginalRecord(QualificationVerification varRec)
        {
            System.Collections.Generic.List<Config> globalEditRights;
            System.Collections.Generic.List<UserData> creators;
            System.Collections.Generic.List<QualificationVerification> originalRecs = await QualificationVerification(varRec.EntryID);
            if (originalRecs == null || !(originalRecs.Count == 1)) { throw new System.Exception(OTWB.B(1492669)); }
            QualificationVerification originalRec = null;
            originalRec = originalRecs[0];
            if (!(originalRec.SysRowVersion == varRec.SysRowVersion)) { throw new System.Exception(OTWB.B(1492740)); }
            // The rights checks run only when both ids are set and the updater differs from the
            // creator.
            if (varRec.UpdatedBy.HasValue && originalRec.CreatedBy.HasValue && !(originalRec.CreatedBy.Value == varRec.UpdatedBy.Value))
            {
                // A GlobalEditRights row under GeneralSettings whose value equals the updater id
                // lets the change through immediately.
                globalEditRights = await DTO.Config("Select ConfigValue from Config where Application='GeneralSettings' and ConfigName='GlobalEditRights' and ConfigValue='" + varRec.UpdatedBy.Value.ToString() + "'");
                if (globalEditRights != null && globalEditRights.Count > 0) { return originalRec; }
                creators = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + OTWB.B(393186) + originalRec.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted creator triggers the final query. Otherwise the
                // stored row is returned without it.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable oDT = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + varRec.UpdatedBy.Value.ToString() + ", " + originalRec.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell of "0" refuses the change.
                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "0") { throw new System.Exception(OTWB.B(1492988)); }
                }
            }
            return originalRec;
        }
    }
}
