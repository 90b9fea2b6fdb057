/*
 * Reads TaxableTransactionAuthority rows through several query overloads, vets a delete request
 * against the stored row, and builds the SQL pieces for inserting a TaxResidency row. Each read
 * overload composes SQL text, passes it to Utils.V and maps the reader with
 * DTO.TaxableTransactionAuthority. Delete loads the stored row through the single-ID overload,
 * then checks its SysRowVersion and creator against the incoming object before any permission
 * lookup, and returns that stored row. Create runs BusinessLogic.ValidateBeforePost first, then
 * hands four accumulated strings to Utils.I and maps the reader with DTO.TaxResidency.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<TaxableTransactionAuthority> Delete(TaxableTransactionAuthority obj)
        {
            // The stored row is looked up by the incoming EntryID, so the checks below compare
            // against the database copy and not the caller's.
            List<TaxableTransactionAuthority> lst = await TaxableTransactionAuthority(obj.EntryID);
            // Exactly one row must come back; a null list, zero rows or several rows all throw.
            if (lst == null || lst.Count != 1) throw new Exception("User not found.");
            TaxableTransactionAuthority objCurrent = lst[0];
            // A SysRowVersion that differs from the stored one means the caller's copy is stale,
            // so it throws before any permission work.
            if (objCurrent.SysRowVersion != obj.SysRowVersion) throw new Exception("User contains unsaved changes.");
            // Permission checks run only when both UpdatedBy and the stored CreatedBy have values
            // and differ; if the acting user is the creator, or either id is missing, the stored
            // row is returned with no further checks.
            if (obj.UpdatedBy.HasValue && objCurrent.CreatedBy.HasValue && objCurrent.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any current Config row (SysEndTime at the open-ended value) for the acting user
                // with key 'check owner updated by id' ends the check early by returning the
                // stored row.
                List<Config> c = await DTO.Config("Select [Value] From Config (nolock) Where ConfigID = " + obj.UpdatedBy.Value.ToString() + " and Lower(ConfigKey) = 'check owner updated by id' and SysEndTime = '9999-12-31 23:59:59.9999999'");
                if (c != null && c.Count > 0)
                {
                    return objCurrent;
                }
                // Looks up the creator's UserData row filtered by two session values; QuoteLiteral
                // doubles single quotes in both, and "null" is passed to GetSessionValue as the
                // second argument.
                List<UserData> u = await DTO.UserData("Select * From UserData (nolock) Where AppName = '" + QuoteLiteral(Utils.GetSessionValue(Sessions.UserEntryID, "null")) + "' and AppID = '" + QuoteLiteral(Utils.GetSessionValue(Sessions.SessionID, "null")) + "' and EntryID = " + objCurrent.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                // Only an active, non-deleted creator leads to the admins test; if no such user
                // comes back, the method falls through and returns the stored row.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    // Evaluates IsMemberOf for the acting user against the creator's current
                    // 'admins' Config value; COALESCE turns a null result into 0.
                    DataTable d = await Utils.GetDTAsync("SELECT COALESCE(CAST((IsMemberOf(" + obj.UpdatedBy.Value.ToString() + ",[Value])) as varchar(50)),0) CanDelete from Config where ConfigID = " + objCurrent.CreatedBy.Value.ToString() + " and Lower(ConfigKey) = 'admins' and SysEndTime = '9999-12-31 23:59:59.9999999'", false, "", "");
                    // No row, or a first cell of "0", throws the security error; any other value
                    // lets the stored row be returned.
                    if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have security rights to delete this item.");
                    }
                    d = null;
                }
                c = null;
                u = null;
            }
            return objCurrent;
        }

        /// <summary>
        /// Unfiltered read: an empty query with the page number and page size defaults from Utils.
        /// </summary>
        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority()
        {
            SqlDataReader r = await Utils.V(Models.TaxableTransactionAuthority.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxableTransactionAuthority(r);
        }

        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(int TaxableTransactionAuthorityID)
        {
            // The id is formatted with the invariant culture so only plain digits and a sign reach
            // the SQL text.
            SqlDataReader r = await Utils.V("SELECT * FROM [TaxableTransactionAuthority] (nolock) WHERE EntryID = " + TaxableTransactionAuthorityID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxableTransactionAuthority(r);
        }

        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(string TaxableTransactionAuthorityID, string UpdatedBy)
        {
            // Each argument is either the text "null" in any case, which becomes an IS NULL test,
            // or must parse as int; a null string fails at ToLower with a NullReferenceException.
            if (TaxableTransactionAuthorityID.ToLower() != "null" && !int.TryParse(TaxableTransactionAuthorityID, out int i))
            {
                throw new Exception("Invalid TaxableTransactionAuthority");
            }
            if (UpdatedBy.ToLower() != "null" && !int.TryParse(UpdatedBy, out i))
            {
                throw new Exception("Invalid UpdatedBy");
            }
            // Example: ("12", "NULL") gives WHERE EntryID = 12 and UpdatedBy IS NULL.
            SqlDataReader r = await Utils.V("SELECT * FROM [TaxableTransactionAuthority] (nolock) WHERE EntryID" + (TaxableTransactionAuthorityID.ToLower() == "null" ? " IS NULL" : " = " + TaxableTransactionAuthorityID) + " and UpdatedBy" + (UpdatedBy.ToLower() == "null" ? " IS NULL" : " = " + UpdatedBy));
            return DTO.TaxableTransactionAuthority(r);
        }

        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(string query, int page, int pageSize)
        {
            // The caller's query, page and pageSize go straight to
            // TaxableTransactionAuthority.ALL.
            SqlDataReader r = await Utils.V(Models.TaxableTransactionAuthority.ALL(query, page, pageSize));
            return DTO.TaxableTransactionAuthority(r);
        }

        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(string query, string field, int id, int page, int pageSize)
        {
            // Appends an equality test on a caller-named column; doubling each ']' keeps the name
            // inside one bracketed identifier, and a null field gives empty brackets. Example:
            // field "a]b", id 7 appends " and [a]]b] = 7".
            SqlDataReader r = await Utils.V(Models.TaxableTransactionAuthority.ALL(query, page, pageSize) + " and [" + (field ?? "").Replace("]", "]]") + "] = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxableTransactionAuthority(r);
        }

        private static string QuoteLiteral(object value)
        {
            // Formats with the invariant culture and doubles each single quote so the text can sit
            // inside a '...' literal, e.g. O'Neil becomes O''Neil; a null value becomes an empty
            // string.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(string query, int page, int pageSize, string sort)
        {
            // sort is appended verbatim after the ALL text, so it is used only when
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(Models.TaxableTransactionAuthority.ALL(query, page, pageSize) + sort);
            return DTO.TaxableTransactionAuthority(r);
        }

        public static async Task<List<TaxResidency>> Create(TaxResidency obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // Four strings grow in step, one column at a time: fields holds names, values the
            // literals, updates "name = literal" pairs and where the match on CustomerFK,
            // AddressLocationFK, DateStarted and DateStopped.
            string fields = "";
            string where = "";
            string val = "";
            string values = "";
            string updates = "";

            // valNull gets true for numeric columns; text and date columns omit it.
            val = Utils.valNull(obj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and CustomerFK = " + val;
            values = values + ", " + val;
            fields += ", CustomerFK";
            updates = updates + ", CustomerFK = " + val;

            val = Utils.valNull(obj.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and AddressLocationFK = " + val;
            values = values + ", " + val;
            fields += ", AddressLocationFK";
            updates = updates + ", AddressLocationFK = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateStarted));
            where = where + " and DateStarted = " + val;
            values = values + ", " + val;
            fields += ", DateStarted";
            updates = updates + ", DateStarted = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateStopped));
            where = where + " and DateStopped = " + val;
            values = values + ", " + val;
            fields += ", DateStopped";
            updates = updates + ", DateStopped = " + val;

            // ResidencyID and every later column are left out of where, so they take no part in
            // the match.
            val = Utils.valNull(obj.ResidencyID);
            values = values + ", " + val;
            fields += ", ResidencyID";
            updates = updates + ", ResidencyID = " + val;

            val = Utils.valNull(obj.Notes);
            values = values + ", " + val;
            fields += ", Notes";
            updates = updates + ", Notes = " + val;

            val = Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + ", " + val;
            fields += ", CreatedBy";
            updates = updates + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values = values + ", " + val;
            fields += ", CreatedOn";
            updates = updates + ", CreatedOn = " + val;

            // A new row always starts with UpdatedBy and UpdatedOn as SQL null and IsDeleted 0,
            // whatever the object holds.
            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedBy";
            updates = updates + ", UpdatedBy = " + val;

            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedOn";
            updates = updates + ", UpdatedOn = " + val;

            val = "0";
            values = values + ", " + val;
            fields += ", IsDeleted";
            updates = updates + ", IsDeleted = " + val;

            // Substring(2) drops the leading ", " from each list and Substring(5) the leading "
            // and " from where; replacing "= null" with "is null" lets a null key column match.
            // Example: if valNull yields null for DateStopped, the condition ends "and DateStopped
            // is null".
            SqlDataReader r = await Utils.I("TaxResidency", fields.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("= null", "is null"));
            return DTO.TaxResidency(r);
        }
    }
}
