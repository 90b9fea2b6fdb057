/*
 * Maintains TaxClassification records for the shared CRUD class: reads by id, page, filter or
 * user, plus field-level updates and deletes. UpdateSP and DeleteSP both run
 * BusinessLogic.ValidateBeforePost first and then GetTaxClassificationById. That method enforces
 * existence, row version and ownership before any write reaches Utils.K or Utils.M. Read methods
 * build SQL text, run it through Utils.V and map the reader with DTO.TaxClassification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Sends Utils.K only the fields whose formatted value differs from the stored record,
        /// together with the EntryID condition. Returns null when nothing changed. CreatedBy and
        /// CreatedOn are not compared.
        /// </summary>
        public static async Task<List<TaxClassification>> UpdateSP(TaxClassification o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string SQL = "";
            string fieldChanges = "";
            string stored_value = "";
            string specified_value = "";

            // Throws before any SQL is built if the record is missing, stale or not editable by
            // the acting user.
            TaxClassification currentRecord = await GetTaxClassificationById(o);
            TaxClassification specifiedRecord = currentRecord;

            specified_value = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // SQL holds the key condition, kept apart from fieldChanges so EntryID is never
            // written as a change.
            SQL = SQL + ",EntryID =" + specified_value;
            specified_value = Utils.valNull(o.ParentFK.ToString(), true);
            stored_value = Utils.valNull(specifiedRecord.ParentFK.ToString(), true);
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",ParentFK =" + specified_value;
            specified_value = Utils.valNull(o.ClassName);
            stored_value = Utils.valNull(specifiedRecord.ClassName);
            // Example: if the stored ClassName differs from o.ClassName, ",ClassName =" plus the
            // formatted value is appended. Substring(1) later removes the leading comma.
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",ClassName =" + specified_value;
            specified_value = Utils.valNull(o.Notes);
            stored_value = Utils.valNull(specifiedRecord.Notes);
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",Notes =" + specified_value;
            specified_value = Utils.valNull(o.UpdatedBy.ToString(), true);
            stored_value = Utils.valNull(specifiedRecord.UpdatedBy.ToString(), true);
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",UpdatedBy =" + specified_value;
            specified_value = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            stored_value = Utils.valNull(Utils.ToDateString(specifiedRecord.UpdatedOn));
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",UpdatedOn =" + specified_value;
            specified_value = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            stored_value = Utils.valNull(specifiedRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (specified_value != stored_value) fieldChanges = fieldChanges + ",IsDeleted =" + specified_value;

            // Null, not an empty list, signals that there were no changes.
            if (fieldChanges == "") return null;

            SqlDataReader reader = await Utils.K("tblConfig",
                                                 fieldChanges.Substring(1), SQL.Substring(1).Replace("`SysRowVersion` =`", "`SysRowVersion` =`+"));

            return DTO.TaxClassification(reader);
        }

        /// <summary>
        /// Returns the count reported by Utils.M for the EntryID condition.
        /// GetTaxClassificationById runs first, so a missing, stale or foreign record throws
        /// instead of being deleted.
        /// </summary>
        public static async Task<int> DeleteSP(TaxClassification o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string SQL = "";
            string updatedBy = "";
            TaxClassification currentRecord = await GetTaxClassificationById(o);

            updatedBy = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(updatedBy))
            {
                updatedBy = "null";
            }

            SQL = SQL + ",EntryID =" + updatedBy;

            int _x = await Utils.M("tblConfig",
                SQL.Substring(1).Replace("`SysRowVersion` =`", "`SysRowVersion` =`+"));

            return _x;
        }

        /// <summary>
        /// Returns the single stored record after checking that exactly one row matches o.EntryID
        /// and that SysRowVersion equals the caller's. When UpdatedBy and CreatedBy are both set
        /// and differ, an admin acting user passes at once. Otherwise, if the creator is an active,
        /// session-matched user, the acting user must be DirectorUserFK on the Company row whose
        /// EntryID equals CreatedBy. Example: with CreatedBy 3 and a non-admin UpdatedBy 7, the
        /// query yields 0 unless 7 is that director, and the method throws.
        /// </summary>
        public static async Task<TaxClassification> GetTaxClassificationById(TaxClassification o)
        {
            List<TaxClassification> all = await TaxClassification(o.EntryID);

            if (all == null || all.Count != 1) throw new Exception("No existe el elemento con la llave dada.");

            TaxClassification current = all[0];

            if (current.SysRowVersion != o.SysRowVersion) throw new Exception("Version de sistema fue cambiado por otro usuario.");

            if (o.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // Matches only non-deleted admins whose SysRowVersion is 1.
                var actingUserRecords = await DTO.UserData(@"SELECT u.* FROM UserData u WHERE u.EntryID=" + o.UpdatedBy.Value.ToString() + " AND u.SysRowVersion=1 AND u.IsDeleted=0 AND u.IsAdmin=1");
                if (actingUserRecords != null && actingUserRecords.Count > 0)
                {
                    return current;
                }

                // The row must match the session's user and session id and also the creator, so it
                // is found only when the session user is the creator.
                List<UserData> owningUsers = await DTO.UserData(@"(1 = 1) AND u.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" AND u.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND u.EntryID = " + current.CreatedBy.Value.ToString() + @" AND u.SysRowVersion = " + 1.ToString() + @" AND u.IsDeleted = " + 0.ToString());

                // With no such row, the director check is skipped and the record is returned.
                if (owningUsers != null && owningUsers.Count > 0 && owningUsers[0].IsActive && !owningUsers[0].IsDeleted)
                {
                    DataTable c = await Utils.GetDTAsync("SELECT IF(" + o.UpdatedBy.Value.ToString() + " IN ( SELECT c.DirectorUserFK FROM Company c WHERE c.EntryID=" + current.CreatedBy.Value.ToString() + @" AND c.SysRowVersion=1 AND c.IsDeleted=0 ), 1, 0) AS Value", false, "", "");
                    // Anything other than the text "1" in the first cell, including no rows at
                    // all, is a refusal.
                    if (c == null || c.Rows.Count == 0 || c.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("El usuario no tiene permiso para efectuar acciones sobre este registro.");
                    }
                    c = null;
                }
                actingUserRecords = null;
                owningUsers = null;
            }
            return current;
        }

        public static async Task<List<TaxClassification>> TaxClassification()
        {
            SqlDataReader t = await Utils.V(Models.TaxClassification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxClassification(t);
        }

        public static async Task<List<TaxClassification>> TaxClassification(int entryID)
        {
            SqlDataReader t = await Utils.V(@"SELECT TaxClassification.* FROM TaxClassification WHERE TaxClassification.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClassification(t);
        }

        /// <summary>
        /// Each argument may be the literal "null", in any case, to skip its check. Otherwise
        /// params_filter must parse as Int32 and _column is limited to 250 characters.
        /// params_filter is spliced in unquoted, which is why it must be numeric.
        /// </summary>
        public static async Task<List<TaxClassification>> UQN(string params_filter, string _column)
        {
            if (params_filter.ToLower() != "null")
            {
                if (!int.TryParse(params_filter, out _))
                {
                    throw new Exception("El valor de parametro 'params_filter' tiene que ser de tipo entero.");
                }
            }
            if (_column.ToLower() != "null")
            {
                if (_column.Length > 250)
                {
                    throw new Exception("La longitud máxima en el parametro '_column' de 250 caracteres es excedida.");
                }
            }
            SqlDataReader t = await Utils.V(@"EXEC TaxClassification_UQN " + params_filter + "," + Utils.SingleQuotesExceptNull(_column));
            return DTO.TaxClassification(t);
        }

        public static async Task<List<TaxClassification>> TaxClassificationPage(string filter, int page_number, int elements_per_page)
        {
            SqlDataReader t = await Utils.V(Models.TaxClassification.ALL(filter, page_number, elements_per_page));
            return DTO.TaxClassification(t);
        }


        /// <summary>
        /// condition is appended raw after the paged query, so IsFilterCondition must accept it
        /// first.
        /// </summary>
        public static async Task<List<TaxClassification>> TaxClassificationPageWhere(string filter, int page_number, int elements_per_page, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader t = await Utils.V(Models.TaxClassification.ALL(filter, page_number, elements_per_page) + condition);
            return DTO.TaxClassification(t);
        }

        /// <summary>
        /// companyFK is parsed as a long with invariant culture and re-emitted from the parsed
        /// number, so only digits reach the SQL. userID restricts rows to those the user created.
        /// </summary>
        public static async Task<List<TaxClassification>> TaxClassificationPageOfUser(string filter, string companyFK, int userID, int page_number, int elements_per_page)
        {
            if (!long.TryParse(companyFK, NumberStyles.Integer, CultureInfo.InvariantCulture, out long companyID))
            {
                throw new Exception("El valor de parametro 'companyFK' tiene que ser de tipo entero.");
            }
            SqlDataReader t = await Utils.V(Models.TaxClassification.ALL(filter, page_number, elements_per_page) +
                        " AND CompanyFK=" + companyID.ToString(CultureInfo.InvariantCulture) +
                        " AND CreatedBy=" + userID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClassification(t);
        }

    }

}
