/*
 * Validates, reads and creates judge and registrar rows from SQL text. ValidateUpdate loads the
 * stored CaseJudge by EntryID and requires a single match and an equal SysRowVersion. When the
 * editor differs from the creator, it runs config, session-user and follow-up lookups before it
 * returns the stored row. The read overloads validate their inputs where needed, build query text
 * from ALL or from pieces, and map the Utils.V result with DTO.CaseJudge.
 * CaseRegistrar(CaseRegistrar) builds field, value, SET and match strings in parallel for Utils.I.
 * All fixed query and message text is produced by A.OTWB.B calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validates the model before starting a process
        /// </summary>
        /// <param name="CaseJudge">CaseJudge Model</param>
        /// <returns>
        /// Stored Model
        /// </returns>
        public static async Task<CaseJudge> ValidateUpdate(CaseJudge CaseJudge)
        {
            List<CaseJudge> X;
            CaseJudge E;
            // Anything but exactly one stored row, including a null list, throws before any
            // version or permission check.
            X = await CRUD.CaseJudge(CaseJudge.EntryID); if (X == null || X.Count != 1) throw new Exception($"{A.OTWB.B(1492669)}");
            E = X[0];
            // A differing SysRowVersion means another save happened after the client loaded the
            // record.
            if (E.SysRowVersion != CaseJudge.SysRowVersion) throw new Exception($"{A.OTWB.B(1492740)}"); //check version
            // The nullable comparisons mean the lookups run only when both ids are set and differ;
            // otherwise the stored row is returned directly.
            if (CaseJudge.UpdatedBy != null && E.CreatedBy != null && E.CreatedBy != CaseJudge.UpdatedBy)
            {
                List<Config> L;
                List<UserData> N;
                DataTable C;
                L = await DTO.Config($"{A.OTWB.B(14533)}{CaseJudge.UpdatedBy.Value.ToString()}{A.OTWB.B(14705)}");
                // Any config row for the editor ends the checks; only an empty or null result
                // leads to the session-user lookup.
                if (L == null || L.Count == 0)
                {
                    N = await DTO.UserData($"{A.OTWB.B(393123)}{Utils.GetSessionValue(Sessions.UserEntryID)}{A.OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID)}{A.OTWB.B(393186)}{E.CreatedBy.Value.ToString()}{A.OTWB.B(16452)}{1.ToString()}{A.OTWB.B(16477)}{1.ToString()}");
                    // The final lookup is enforced only for a found, active and non-deleted
                    // session user.
                    if (N != null && N.Count > 0 && N[0].IsActive && !N[0].IsDeleted)
                    {
                        C = await Utils.GetDTAsync($"{A.OTWB.B(1492892)}{CaseJudge.UpdatedBy.Value.ToString()}{A.OTWB.B(2226)}{E.CreatedBy.Value.ToString()}{A.OTWB.B(1492969)}");
                        // The edit is denied when the table is null, has no rows, or its first
                        // cell equals A.OTWB.B(1534).
                        if (C == null || C.Rows.Count == 0 || C.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception($"{A.OTWB.B(1492988)}");
                    }
                }
            }
            // The stored row is returned, not the posted model.
            return E;
        }
        /// <summary>
        /// Gets CaseJudge
        /// </summary>
        /// <returns>List&lt;CaseJudge&gt;</returns>
        public static async Task<List<CaseJudge>> CaseJudge()
        {
            SqlDataReader S;
            // An empty filter with the default page number and size gives the first default page.
            S = await Utils.V(ErpWeb.Services.Models.CaseJudge.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseJudge(S);
        }
        /// <summary>
        /// Gets CaseJudge Page
        /// </summary>
        /// <param name="FieldName">FieldName</param>
        /// <param name="startIndex">From</param>
        /// <param name="endIndex">To</param>
        /// <returns>List&lt;CaseJudge&gt;</returns>
        public static async Task<List<CaseJudge>> CaseJudgePage(string FieldName, int startIndex, int endIndex)
        {
            SqlDataReader S;
            // The arguments go to CaseJudge.ALL unchanged, so the meaning of the range depends on
            // ALL.
            S = await Utils.V(ErpWeb.Services.Models.CaseJudge.ALL(FieldName, startIndex, endIndex));
            return DTO.CaseJudge(S);
        }
        public static async Task<List<CaseJudge>> CaseJudge(int ID)
        {
            SqlDataReader S;
            // InvariantCulture keeps the id as plain digits in the query text.
            S = await Utils.V(A.OTWB.B(1661062) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseJudge(S);
        }
        /// <summary>
        /// Gets CaseJudge By FK
        /// </summary>
        /// <param name="FieldName">FieldName</param>
        /// <param name="FieldValue">FieldValue</param>
        /// <param name="DateValue">DateValue</param>
        /// <returns>List&lt;CaseJudge&gt;</returns>
        public static async Task<List<CaseJudge>> CaseJudgeByFK(string FieldName, string FieldValue, string DateValue)
        {
            SqlDataReader S;
            int CheckInt;
            // Each argument either equals, ignoring case, the text from A.OTWB.B(1525), or must
            // parse: FieldName and FieldValue as int, DateValue as DateTime. Any failure throws
            // before a query is built.
            if (FieldName.ToLower() != A.OTWB.B(1525)) { CheckInt = 0; if (!int.TryParse(FieldName, out CheckInt)) { throw new Exception($"{A.OTWB.B(1654843)}"); } }
            if (FieldValue.ToLower() != A.OTWB.B(1525))
            {
                CheckInt = 0;
                if (!int.TryParse(FieldValue, out CheckInt))
                {
                    throw new Exception($"{A.OTWB.B(1661167)}");
                }
            }
            DateTime CheckDate;
            if (DateValue.ToLower() != A.OTWB.B(1525))
            {
                if (!DateTime.TryParse(DateValue, out CheckDate))
                {
                    throw new Exception($"{A.OTWB.B(1495405)}");
                }
            }
            // The checked strings are appended as the caller gave them, not in their parsed form.
            S = await Utils.V(A.OTWB.B(1661242) + FieldName + A.OTWB.B(1660900) + FieldValue + A.OTWB.B(1494544) + DateValue);
            return DTO.CaseJudge(S);
        }
        /// <summary>
        /// Gets CaseJudge By FK
        /// </summary>
        /// <param name="FieldName">FieldName</param>
        /// <param name="FKName">FKName</param>
        /// <param name="FieldValue">FieldValue</param>
        /// <param name="startIndex">From</param>
        /// <param name="endIndex">To</param>
        /// <returns>List&lt;CaseJudge&gt;</returns>
        public static async Task<List<CaseJudge>> CaseJudgeByFK(string FieldName, string FKName, int FieldValue, int startIndex, int endIndex)
        {
            SqlDataReader S;
            // A non-null FKName may hold only word characters, dots and square brackets, and may
            // be empty. A null FKName passes and is concatenated as an empty string.
            if (FKName != null && !Regex.IsMatch(FKName, @"^[\w\.\[\]]*$")) throw new Exception("Invalid field name");
            // FieldValue is an int formatted with InvariantCulture, so only digits and a possible
            // minus sign are appended.
            S = await Utils.V(ErpWeb.Services.Models.CaseJudge.ALL(FieldName, startIndex, endIndex) + A.OTWB.B(1493668) + FKName + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseJudge(S);
        }
        /// <summary>
        /// Gets CaseJudge With Filter
        /// </summary>
        /// <param name="FieldName">FieldName</param>
        /// <param name="startIndex">From</param>
        /// <param name="endIndex">To</param>
        /// <param name="Filter">Filter</param>
        /// <returns>List&lt;CaseJudge&gt;</returns>
        public static async Task<List<CaseJudge>> CaseJudge(string FieldName, int startIndex, int endIndex, string Filter)
        {
            // The filter is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader S;
            S = await Utils.V(ErpWeb.Services.Models.CaseJudge.ALL(FieldName, startIndex, endIndex) + Filter);
            return DTO.CaseJudge(S);
        }
        public static async Task<List<CaseRegistrar>> CaseRegistrar(CaseRegistrar CaseRegistrar)
        {
            string SQL, SQLFields, SQLValues, SQLWhere, F;

            // Validation runs before any text is assembled, so a rejected model produces no
            // insert.
            await BusinessLogic.ValidateBeforePost(CaseRegistrar, Utils.CrudAction.Create);

            SQLFields = ""; SQLValues = ""; SQLWhere = ""; SQL = ""; F = "";

            // JudicialCaseFK, RegistrarFK and DateStarted are the only fields that also extend
            // SQLWhere, the match condition passed to Utils.I.
            F = Utils.valNull(CaseRegistrar.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            SQLWhere = SQLWhere + A.OTWB.B(1654399) + F;
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1654444);
            SQL = SQL + A.OTWB.B(1654477) + F;

            F = Utils.valNull(CaseRegistrar.RegistrarFK.ToString(CultureInfo.InvariantCulture), true);
            SQLWhere = SQLWhere + A.OTWB.B(1661361) + F;
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1661400);
            SQL = SQL + A.OTWB.B(1661427) + F;

            F = Utils.valNull(Utils.ToDateString(CaseRegistrar.DateStarted));
            SQLWhere = SQLWhere + A.OTWB.B(1494544) + F;
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1494583);
            SQL = SQL + A.OTWB.B(1494610) + F;

            // DateStopped and every later field go only into the values, fields and SET strings.
            F = Utils.valNull(Utils.ToDateString(CaseRegistrar.DateStopped));
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1494682);
            SQL = SQL + A.OTWB.B(1494709) + F;

            F = Utils.valNull(CaseRegistrar.CreatedBy.ToString(), true);
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1492285);
            SQL = SQL + A.OTWB.B(1492308) + F;

            F = Utils.valNull(Utils.ToDateString(CaseRegistrar.CreatedOn));
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1492337);
            SQL = SQL + A.OTWB.B(1492360) + F;

            // The last three fields take fixed values from A.OTWB.B, not from the model.
            F = A.OTWB.B(1525);
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1492389);
            SQL = SQL + A.OTWB.B(1492412) + F;

            F = A.OTWB.B(1525);
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1492441);
            SQL = SQL + A.OTWB.B(1492464) + F;


            F = A.OTWB.B(1534);
            SQLValues = SQLValues + A.OTWB.B(2226) + F;
            SQLFields = SQLFields + A.OTWB.B(1492493);
            SQL = SQL + A.OTWB.B(1492516) + F;

            // Substring(2) and Substring(5) drop the first two and five characters of the
            // accumulated strings, which removes their leading separators.
            var S = await Utils.I(A.OTWB.B(1661460), SQLFields.Substring(2), SQLValues.Substring(2), SQL.Substring(2), SQLWhere.Substring(5)
            .Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            return DTO.CaseRegistrar(S);
        }
    }
}
