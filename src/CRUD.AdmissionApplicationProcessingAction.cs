/*
 * Read-only queries for processing-action records. Each method builds a SQL string, runs it
 * through Utils.V to get a SqlDataReader, and hands that reader to
 * DTO.AdmissionApplicationProcessingAction to map the rows into a list. Paging and free-text
 * search come from AdmissionApplicationProcessingAction.ALL. The filtered overloads append more
 * text after ALL's output, so that text must read as a valid continuation of the query ALL
 * returns. The methods share no state and can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ################################################################################
        // GET ALL admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetAdmissionApplicationProcessingAction()
        {
            // Passes an empty search with Utils' default page number and page size, so the rows
            // returned are bounded by whatever paging ALL applies to those defaults.
            string ssql = AdmissionApplicationProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }

        // GET BY ADMISSION APPLICATION admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetAdmissionApplicationProcessingActionByAdmissionApplication(int pAdmissionApplicationFK)
        {
            // Queries the view directly instead of going through ALL, so no paging or search
            // applies here. The key is an int formatted with the invariant culture, so the
            // appended text is plain digits with an optional minus sign; for example, 42 ends the
            // query with "AdmissionApplicationFK = 42".
            string ssql = @"
                SELECT
                adm_vw_AdmissionApplicationProcessingAction.*
                FROM adm_vw_AdmissionApplicationProcessingAction
                WHERE adm_vw_AdmissionApplicationProcessingAction.AdmissionApplicationFK = " + pAdmissionApplicationFK.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }

        // ################################################################################
        // GET BY PARAMETERS admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetAdmissionApplicationProcessingActionByParams(string pParam1, string pParam2, string pParam3)
        {
            // Each argument must be the word "null" (any case, since ToLower is applied) or parse
            // as an int, otherwise the method throws before any SQL is built. The original text,
            // not the parsed value, goes into the EXEC; for example, ("5", "null", "12") gives
            // "EXEC adm_sp_AdmissionApplicationProcessingAction 5, null, 12". A null argument
            // fails at ToLower.
            int parsed;
            if (pParam1.ToLower() != "null" && !int.TryParse(pParam1, out parsed))
                throw new Exception("Invalid value for the first parameter.");
            if (pParam2.ToLower() != "null" && !int.TryParse(pParam2, out parsed))
                throw new Exception("Invalid value for the second parameter.");
            if (pParam3.ToLower() != "null" && !int.TryParse(pParam3, out parsed))
                throw new Exception("Invalid value for the third parameter.");

            string ssql = "EXEC adm_sp_AdmissionApplicationProcessingAction " + pParam1 + ", " + pParam2 + ", " + pParam3;
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }

        // ################################################################################
        // GET LIST ALL admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetFilteredAdmissionApplicationProcessingAction(string pSearch, int pPage, int pRows)
        {
            string ssql = AdmissionApplicationProcessingAction.ALL(pSearch, pPage, pRows);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }

        // GET LIST BY FIELD admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetFilteredAdmissionApplicationProcessingAction(string pSearch, string pField, int pValue, int pPage, int pRows)
        {
            // A null or empty pField skips the check. Otherwise the name must start with a letter
            // or underscore and contain only letters, digits, underscores, dots and square
            // brackets; "AdmissionApplicationFK" passes and "Status FK" throws.
            if (!string.IsNullOrEmpty(pField) && !Regex.IsMatch(pField, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
                throw new ArgumentException("Invalid field name.", nameof(pField));

            // Adds a new line with an AND clause, so it relies on ALL's output ending in a
            // condition that can take another AND. For example, pField "StatusFK" with pValue 3
            // appends "\nAND StatusFK = 3".
            string ssql = AdmissionApplicationProcessingAction.ALL(pSearch, pPage, pRows) + "\nAND " + pField + " = " + pValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }

        // GET LIST WITH CONDITION admission  AdmissionApplicationProcessingAction
        public static async Task<List<AdmissionApplicationProcessingAction>> GetFilteredAdmissionApplicationProcessingAction(string pSearch, int pPage, int pRows, string pCondition)
        {
            // pCondition is appended with no separator, so the caller must supply its own leading
            // whitespace and keyword, such as "\nAND X = 1".
            string ssql = AdmissionApplicationProcessingAction.ALL(pSearch, pPage, pRows) + pCondition;
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingAction> res = DTO.AdmissionApplicationProcessingAction(dr);

            return res;
        }
    }

}
