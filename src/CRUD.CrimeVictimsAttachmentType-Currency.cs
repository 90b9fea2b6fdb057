/*
 * Provides static data-access routines on the partial CRUD class: reading and deleting
 * CrimeVictimsAttachmentType records, and inserting Currency records. Each read sends a query
 * string to Utils.V and maps the returned SqlDataReader into a list with the matching DTO method.
 * The query is either a model's ALL(criteria, page, size) text, optionally with a suffix, or a
 * string built from B(...) pieces. Deletion runs BusinessLogic.ValidateBeforePost, then
 * CrimeVictimsAttachmentTypeCheck, and only then calls Utils.M, so any failed check stops the
 * delete. The Currency insert builds four parallel fragments (columns, values, SET pairs and match
 * criteria) in lockstep and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;
using System.Globalization;
using System.Threading.Tasks;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation, then the stored-row check, then building the criteria: this order means a
        /// stale copy or a failed ownership test throws before Utils.M is reached. The check's
        /// result is not needed here; the call is made for the exceptions it can raise.
        /// </summary>
        public static async Task<int> DeleteCrimeVictimsAttachmentType(CrimeVictimsAttachmentType pObjCrimeVictimsAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(pObjCrimeVictimsAttachmentType, Utils.CrudAction.Delete);

            string strSQL_UPDT = "";
            string strEntryID = "";
            CrimeVictimsAttachmentType objCrimeVictimsAttachmentType = await CrimeVictimsAttachmentTypeCheck(pObjCrimeVictimsAttachmentType);

            strEntryID = pObjCrimeVictimsAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID))
            {
                strEntryID = B(1525);
            }
            // The criteria starts with a joining fragment, and Substring(5) below drops its first
            // five characters so the condition can stand alone. Whatever B(1492638) yields must
            // therefore be at least five characters long.
            strSQL_UPDT = strSQL_UPDT + B(1492638) + strEntryID;

            int Ret = await Utils.M(B(2622946), strSQL_UPDT.Substring(5).Replace(B(1492606), B(1492621)));

            return Ret;
        }

        /// <summary>
        /// Re-reads the stored row by EntryID and compares it with the caller's copy. Exactly one
        /// row must come back. SysRowVersion must match. When the updater differs from the stored
        /// creator, the checks run in order: a config hit for the updater allows the change; a
        /// missing, inactive or deleted creator user also allows it; otherwise a scalar query on
        /// both ids decides. Returns the stored row, not the caller's object.
        /// </summary>
        public static async Task<CrimeVictimsAttachmentType> CrimeVictimsAttachmentTypeCheck(CrimeVictimsAttachmentType pObjCrimeVictimsAttachmentType)
        {
            List<CrimeVictimsAttachmentType> lstCrimeVictimsAttachmentType = await CrimeVictimsAttachmentType(pObjCrimeVictimsAttachmentType.EntryID);
            // Zero rows and duplicate rows are treated the same way, and both throw.
            if (lstCrimeVictimsAttachmentType == null || lstCrimeVictimsAttachmentType.Count != 1)
                throw new Exception(B(1492669));

            CrimeVictimsAttachmentType ObjCrimeVictimsAttachmentType = lstCrimeVictimsAttachmentType[0];
            // A mismatch means the row changed after the caller read it, so the caller must
            // re-read before retrying.
            if (ObjCrimeVictimsAttachmentType.SysRowVersion != pObjCrimeVictimsAttachmentType.SysRowVersion)
                throw new Exception(B(1492740));

            // The ownership gate runs only when both ids are present and differ. For example,
            // UpdatedBy 7 against CreatedBy 5 enters the gate, while 5 against 5, or a null on
            // either side, skips it.
            if (pObjCrimeVictimsAttachmentType.UpdatedBy != null && ObjCrimeVictimsAttachmentType.CreatedBy != null &&
          ObjCrimeVictimsAttachmentType.CreatedBy != pObjCrimeVictimsAttachmentType.UpdatedBy)
            {
                List<Config> ObjConfig = await DTO.Config(B(14533) + pObjCrimeVictimsAttachmentType.UpdatedBy.Value.ToString() +
                                         B(14705));
                // Any config row for the updater returns at once, skipping the user lookup and the
                // scalar query.
                if (ObjConfig != null && ObjConfig.Count > 0)
                    return ObjCrimeVictimsAttachmentType;

                // Both session values fall back to B(1525) when they are absent from the session,
                // so the lookup still runs without a session.
                List<UserData> lstUsers = await DTO.UserData(B(393123) + GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) +
                   GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + ObjCrimeVictimsAttachmentType.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                // If no usable creator record is found, the row is returned without the final
                // scalar check.
                if (lstUsers == null || lstUsers.Count <= 0 || lstUsers[0].IsActive == false || lstUsers[0].IsDeleted == true)
                    return ObjCrimeVictimsAttachmentType;

                DataTable objResult = await Utils.GetDTAsync(B(1492892) + pObjCrimeVictimsAttachmentType.UpdatedBy.Value.ToString() +
                                      B(2226) + ObjCrimeVictimsAttachmentType.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                // Throws when the scalar query returns nothing, or when its first cell equals
                // B(1534). Any other value lets the change through.
                if (objResult == null || objResult.Rows.Count == 0 || objResult.Rows[0][0].ToString() == B(1534))
                    throw new Exception(B(1492988));
            }

            return ObjCrimeVictimsAttachmentType;
        }

        /// <summary>
        /// Unfiltered read that returns only the default page number at the default page size.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        /// <summary>
        /// Single-row lookup. The id is formatted with the invariant culture, so the digits never
        /// pick up local group separators.
        /// </summary>
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(int pEntryID)
        {
            SqlDataReader sdr = await Utils.V(B(2623011) + pEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        //return all/many based on criteria
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(string pstrCriteria)
        {

            // Criteria longer than 150 characters are rejected unless their lowercase form equals
            // B(1525). A null pstrCriteria throws at ToLower before any query is built.
            if (pstrCriteria.ToLower() != B(1525) && pstrCriteria.Length > 150)
                throw new Exception(B(2623104));

            // The criteria goes through SingleQuotesExceptNull before it is appended to the query
            // text.
            SqlDataReader sdr = await Utils.V(B(2623260) + Utils.SingleQuotesExceptNull(pstrCriteria));

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        //return paged and filtered
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(string pstrCriteria, int pintPageSize, int pintPageNumber)
        {
            // This overload takes page size before page number, while ALL takes number before
            // size. Callers must follow this overload's order.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachmentType.ALL(pstrCriteria, pintPageNumber, pintPageSize));

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(string pstrCriteria, string pstrWhere, int pintOrderBy, int pintPageSize, int pintPageNumber)
        {
            // pstrWhere and the ordering integer are spliced between two fixed fragments after the
            // paged query.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachmentType.ALL(pstrCriteria, pintPageNumber, pintPageSize) + B(1493668) + pstrWhere + B(1493675) + pintOrderBy.ToString(CultureInfo.InvariantCulture));

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        //return paged, sorted and filtered
        public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(string pstrCriteria, int pintPageSize, int pintPageNumber, string pstrOrderBy)
        {
            // The suffix must pass IsFilterCondition, otherwise the method throws "Invalid filter"
            // without querying.
            if (!IsFilterCondition(pstrOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CrimeVictimsAttachmentType.ALL(pstrCriteria, pintPageNumber, pintPageSize) + pstrOrderBy);

            return DTO.CrimeVictimsAttachmentType(sdr);
        }

        /// <summary>
        /// Each field adds to the values, columns and updates fragments in the same order, so the
        /// three stay aligned position by position. Only CurrencyName is added to strCriteria, so
        /// Utils.I receives a match condition based on the name alone.
        /// </summary>
        public static async Task<List<Currency>> InsertCurrency(Currency pObjCurrency)
        {
            await BusinessLogic.ValidateBeforePost(pObjCurrency, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string strColums = "";
            string strCriteria = "";
            string strTemp = "";
            string strValues = "";
            string strUpdates = "";

            // Text fields pass through valNull with a single argument before being joined to the
            // value and update lists.
            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyName);
            strCriteria = strCriteria + B(1876240) + strTemp;
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1876281);
            strUpdates = strUpdates + B(1876310) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.Code);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623446);
            strUpdates = strUpdates + B(2623459) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMajor);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623478);
            strUpdates = strUpdates + B(2623509) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMinor);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623546);
            strUpdates = strUpdates + B(2623577) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMajorSymbol);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623614);
            strUpdates = strUpdates + B(2623657) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMinorSymbol);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623706);
            strUpdates = strUpdates + B(2623749) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMajorNameLong);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623798);
            strUpdates = strUpdates + B(2623845) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMajorNameShort);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2623898);
            strUpdates = strUpdates + B(2623947) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMinorNameLong);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2624002);
            strUpdates = strUpdates + B(2624049) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CurrencyMinorNameShort);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(2624102);
            strUpdates = strUpdates + B(2624151) + strTemp;

            // The CreatedBy and AddressCountryFK ids go through valNull with the second argument
            // true, unlike the text fields.
            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.CreatedBy.ToString(), true);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1492285);
            strUpdates = strUpdates + B(1492308) + strTemp;

            // CreatedOn is formatted by ToDateString before valNull, so the stored text follows
            // that helper's date format.
            strTemp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pObjCurrency.CreatedOn));
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1492337);
            strUpdates = strUpdates + B(1492360) + strTemp;

            // This value and the next two are fixed B(...) results, not taken from pObjCurrency,
            // so whatever the caller set for these columns is ignored on insert.
            strTemp = B(1525);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1492389);
            strUpdates = strUpdates + B(1492412) + strTemp;

            strTemp = B(1525);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1492441);
            strUpdates = strUpdates + B(1492464) + strTemp;

            strTemp = B(1534);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1492493);
            strUpdates = strUpdates + B(1492516) + strTemp;

            strTemp = ErpWeb.Services.MyCode.Utils.valNull(pObjCurrency.AddressCountryFK.ToString(), true);
            strValues = strValues + B(2226) + strTemp;
            strColums += B(1846827);
            strUpdates = strUpdates + B(1846864) + strTemp;

            // Substring(2) strips the leading separator that B(2226) and the column or update
            // fragments put before the first item. Substring(5) does the same for the criteria.
            // The result from Utils.I is mapped with DTO.Currency.
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.I(B(2624206), strColums.Substring(2), strValues.Substring(2), strUpdates.Substring(2), strCriteria.Substring(5).Replace(B(1492606), B(1492621)));

            return DTO.Currency(sdr);
        }
    }

}
