/*
 * Edits, deletes and reads MdaValidation rows, and sends a WsRegencyRequest through an outside
 * call. Put and Delete first run BusinessLogic.ValidateBeforePost and then LoadForChange, which
 * reloads the stored row through MdaValidation(int) and throws if the row is missing, its
 * SysRowVersion differs, or a permission check for a different updater fails. Put then builds a
 * change list that holds only the fields whose formatted new value differs from the stored one. It
 * returns null when nothing changed. The read overloads differ only in the query text they pass to
 * Utils.V, and those that append a caller condition first require IsFilterCondition to accept it.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field of item and p_old is formatted the same way. The field's fragment and new
        /// value are appended to sql_fieldUpdated only when the two differ, so an unchanged field
        /// is never written. Only MdaPaymentFK, ActualAmount, UpdatedBy, UpdatedOn and IsDeleted
        /// are compared, and no other property of item is sent.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidationPut(MdaValidation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string sql = "", sql_fieldUpdated = "", sql_valueNew = "", sql_valueOld = "";
            // LoadForChange must run before the comparisons. It supplies the stored values, and it
            // throws on a missing row or a mismatched SysRowVersion, so a stale item stops here.
            MdaValidation p_old = await LoadForChange(item);
            // EntryID goes into the key clause sql and never into the change list, so it is never
            // updated.
            sql_valueNew = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true); sql += A.OTWB.B(1492638) + sql_valueNew;
            sql_valueNew = Utils.valNull(item.MdaPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            sql_valueOld = Utils.valNull(p_old.MdaPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            if (sql_valueNew != sql_valueOld) sql_fieldUpdated = sql_fieldUpdated + A.OTWB.B(2309999) + sql_valueNew;
            sql_valueNew = Utils.valNull(item.ActualAmount.ToString(CultureInfo.InvariantCulture), true);
            sql_valueOld = Utils.valNull(p_old.ActualAmount.ToString(CultureInfo.InvariantCulture), true);
            if (sql_valueNew != sql_valueOld) sql_fieldUpdated = sql_fieldUpdated + A.OTWB.B(1520852) + sql_valueNew;
            sql_valueNew = Utils.valNull(item.UpdatedBy.ToString(), true);
            sql_valueOld = Utils.valNull(p_old.UpdatedBy.ToString(), true);
            if (sql_valueNew != sql_valueOld) sql_fieldUpdated = sql_fieldUpdated + A.OTWB.B(1492412) + sql_valueNew;
            sql_valueNew = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            sql_valueOld = Utils.valNull(Utils.ToDateString(p_old.UpdatedOn));
            if (sql_valueNew != sql_valueOld) sql_fieldUpdated = sql_fieldUpdated + A.OTWB.B(1492464) + sql_valueNew;
            sql_valueNew = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sql_valueOld = Utils.valNull(p_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sql_valueNew != sql_valueOld) sql_fieldUpdated = sql_fieldUpdated + A.OTWB.B(1492516) + sql_valueNew;
            // Returning null rather than an empty list tells the caller that no statement ran, so
            // callers must check for null.
            if (sql_fieldUpdated == "") return null;

            // Substring(2) and Substring(5) drop the leading characters of the first fragment
            // appended to each string. The early null return above keeps sql_fieldUpdated from
            // being empty here.
            SqlDataReader dt = await Utils.K(
               A.OTWB.B(2310034),
               sql_fieldUpdated.Substring(2),
               sql.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            return DTO.MdaValidation(dt);
        }
        /// <summary>
        /// Reloads the row by EntryID and enforces the rules shared by Put and Delete. rows?.Count
        /// != 1 is true for a null list as well as for zero or several rows, so all three cases
        /// throw. When the editor differs from the creator, any Config row found for the editor
        /// lets the edit pass. Otherwise, if the creator's UserData is active and not deleted, a
        /// permission query on both ids must return a first cell that exists and differs from the
        /// B(1534) fragment, or the method throws.
        /// </summary>
        static async Task<MdaValidation> LoadForChange(MdaValidation item)
        {
            List<MdaValidation> rows = await MdaValidation(item.EntryID);
            if (rows?.Count != 1) throw new Exception(A.OTWB.B(1492669));
            MdaValidation p = rows[0];
            #region [ Bus. Logics ]
            if (p.SysRowVersion != item.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            // This block is skipped when either id is missing or when UpdatedBy equals CreatedBy,
            // so such edits pass with only the row and version checks.
            if (item.UpdatedBy.HasValue && p.CreatedBy.HasValue && p.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> cng = await DTO.Config(A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (cng == null || cng.Count == 0)
                {
                    // select UserData
                    List<UserData> ud = await DTO.UserData(
                        A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                        A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                        A.OTWB.B(393186) + p.CreatedBy.Value.ToString() +
                        A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                    // check if User is Active
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        System.Data.DataTable dtr = await Utils.GetDTAsync(A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + p.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");

                        if (dtr == null || dtr.Rows.Count == 0 || dtr.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }
            #endregion
            return p;
        }

        /// <summary>
        /// Applies the same validation and LoadForChange checks as Put. p_old is not read
        /// afterwards; the call matters for the exceptions it throws on a missing, stale or refused
        /// row. The returned int comes straight from Utils.M.
        /// </summary>
        public static async Task<int> MdaValidationDelete(MdaValidation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string sql = "", sql_valueOld = "";
            MdaValidation p_old = await LoadForChange(item);
            sql_valueOld = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sql_valueOld)) sql_valueOld = A.OTWB.B(1525);
            sql += A.OTWB.B(1492638) + sql_valueOld;

            return await Utils.M(
               A.OTWB.B(2310034),
               sql.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        public static async Task<List<MdaValidation>> MdaValidation()
        {
            // Default listing, using an empty filter with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.MdaValidation(await Utils.V(Models.MdaValidation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// Single-row lookup used by LoadForChange. The id is written in invariant culture, so the
        /// query text does not depend on the server culture.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidation(int db)
        {
            return DTO.MdaValidation(await Utils.V(A.OTWB.B(2310073) + db.ToString(CultureInfo.InvariantCulture)));
        }


        public static async Task<List<MdaValidation>> MdaValidation(string bankCodeNo, int top, int skip)
        {
            return DTO.MdaValidation(await Utils.V(Models.MdaValidation.ALL(bankCodeNo, top, skip)));
        }


        /// <summary>
        /// condition is appended verbatim after the paged query, so it must pass IsFilterCondition
        /// first; if it does not, the method throws without querying.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidation(string bankCodeNo, int top, int skip, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.MdaValidation(await Utils.V(Models.MdaValidation.ALL(bankCodeNo, top, skip) + condition));
        }


        /// <summary>
        /// Unlike the overload above, this one wraps condition between two fragments and follows it
        /// with order, written as an invariant-culture number.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidation(string bankCodeNo, string condition, int order, int top, int skip)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.MdaValidation(await Utils.V(Models.MdaValidation.ALL(bankCodeNo, top, skip) + A.OTWB.B(1493668) + condition + A.OTWB.B(1493675) + order.ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Id must equal the B(1525) fragment after lower-casing, or parse as an int; otherwise the
        /// method throws before any query. The query then uses Id as given, not the parsed value,
        /// so " 7" passes TryParse and goes in with its space. A null Id throws at ToLower.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidation(string Id)
        {
            int parsedId;
            if (Id.ToLower() != A.OTWB.B(1525) && !int.TryParse(Id, out parsedId)) throw new Exception(A.OTWB.B(2310186));
            return DTO.MdaValidation(await Utils.V(A.OTWB.B(2310271) + Id));
        }


        public static async Task<List<WsRegencyRequest>> WsRegencyRequestPost(WsRegencyRequest item)
        {
            // The setting key ends with RatePlanCd minus its first character, so "R12" gives "12".
            // An empty RatePlanCd makes Substring throw, a missing key makes Split throw on null,
            // and fewer than three ';'-separated parts make ddl[2] throw.
            string[] ddl = System.Configuration.ConfigurationManager.AppSettings[A.OTWB.B(2310346) + item.RatePlanCd.Substring(1)].Split(';');
            var ss = await Utils.S(ddl[2], ddl[1], 25, A.OTWB.B(2310392), A.OTWB.B(2310427), A.OTWB.B(2310474), A.OTWB.B(2310509),
                A.OTWB.B(2310572) + item.CheckInDate.ToString("yyyy-MM"),
                A.OTWB.B(2310529) + item.RoomCategoryId.ToLower(), A.OTWB.B(920378) + item.RoomCategoryId + A.OTWB.B(2310580), A.OTWB.B(2310597) + item.RatePlanCd.Substring(1) + A.OTWB.B(16440),
                A.OTWB.B(2310651), A.OTWB.B(2310668), A.OTWB.B(2310680), A.OTWB.B(2310683));
            // The rows for item.Id are queried before ss is inspected, so the same result list is
            // returned whichever branch runs.
            SqlDataReader dt = await Utils.V(WsRegencyRequest.ALL(A.OTWB.B(2310708), 25, 0) + A.OTWB.B(2311009) + item.Id.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(1501734));
            if (ss.Contains(A.OTWB.B(2310030)))
            {
                return DTO.WsRegencyRequest(dt);
            }
            else
            {
                // When ss contains neither fragment, nothing more is done. When it contains
                // B(1491905), ss with its B(134) fragments replaced is passed to Utils.M along
                // with the current UTC date and item.Id.
                if (ss.Contains(A.OTWB.B(1491905)))
                {
                    await Utils.M(A.OTWB.B(2311103) + ss.Replace(A.OTWB.B(134), A.OTWB.B(1525)) + A.OTWB.B(2311108) + DateTime.UtcNow.ToDateString() + A.OTWB.B(2311117) + item.Id);
                }
                return DTO.WsRegencyRequest(dt);
            }
        }


    }
}
