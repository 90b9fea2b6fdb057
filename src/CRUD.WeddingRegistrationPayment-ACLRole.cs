/*
 * Reads WeddingRegistrationPayment rows through SQL text that callers extend with a filter, an
 * order or a paging clause, and creates, edits, deletes and concurrency-checks ACLRole records.
 * Every ACLRole write first awaits BusinessLogic.ValidateBeforePost. It then builds
 * comma-separated column, value and condition strings, appending each piece with a leading
 * separator and stripping that separator once with Substring, and hands them to a Utils call under
 * the [ACLRole#save] name. Edit and Delete identify the row by EntryID, while Create matches on
 * RoleName. Save and FetchACLRole reload the stored row by EntryID with a bound parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The where text must pass IsFilterCondition, or an exception is thrown before any SQL
        /// runs; order is appended after it as given, so it must be empty or a complete ORDER BY
        /// clause.
        /// </summary>
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string where, string order)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V("SELECT * FROM [WeddingRegistrationPayment] WHERE " + where + " " + order);
            return DTO.WeddingRegistrationPayment(rd);
        }

        /// <summary>
        /// Paging and ordering come entirely from the model's ALL builder; INDEX and NumRows are
        /// passed through untouched, so their meaning is whatever ALL defines.
        /// </summary>
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string order, int INDEX, int NumRows)
        {
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationPayment.ALL(order, INDEX, NumRows));
            return DTO.WeddingRegistrationPayment(rd);
        }

        /// <summary>
        /// extendSQLWhere is appended directly after the ALL text with no separator, so it must
        /// carry its own leading space and keyword, and it is rejected unless IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string order, int INDEX, int NumRows, string extendSQLWhere)
        {
            if (!IsFilterCondition(extendSQLWhere)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationPayment.ALL(order, INDEX, NumRows) + extendSQLWhere);
            return DTO.WeddingRegistrationPayment(rd);
        }

        /// <summary>
        /// Adds one equality test to the paged query: fieldName must pass IsColumnName, and the
        /// value is an int rendered with the invariant culture, so fieldName BranchFK with value 7
        /// appends " and BranchFK = 7".
        /// </summary>
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string order, string fieldName, int fieldValue, int INDEX, int NumRows)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.WeddingRegistrationPayment.ALL(order, INDEX, NumRows) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingRegistrationPayment(rd);
        }

        /// <summary>
        /// Each field adds its piece to four strings at once, each piece led by a separator: the
        /// column list, the value list, the "col = value" update list and the match condition. Only
        /// RoleName enters the condition, so it is the only column the save call is given to match
        /// on.
        /// </summary>
        public static async Task<List<ACLRole>> Create(ACLRole role)
        {
            await BusinessLogic.ValidateBeforePost(role, CrudAction.Create);
            string qryFields = "", qryWhere = "", qFieldName = "", qryValues = "", qFieldValue = "", qSPName;

            // Strings go through valNull with one argument, while the numeric and flag fields
            // below pass true as a second argument; qryWhere starts as " and RoleName = " plus
            // valNull's output, which Substring(5) later cuts to "RoleName = ...".
            qFieldName = valNull(role.RoleName); qryWhere += " and RoleName = " + qFieldName; qryValues += ", " + qFieldName; qryFields += ", RoleName"; qFieldValue += ", RoleName = " + qFieldName;
            qFieldName = valNull(role.SecLevel.ToString(), true); qryValues += ", " + qFieldName; qryFields += ", SecLevel"; qFieldValue += ", SecLevel = " + qFieldName;
            qFieldName = valNull(role.IsDenied.ToString(CultureInfo.InvariantCulture), true); qryValues += ", " + qFieldName; qryFields += ", IsDenied"; qFieldValue += ", IsDenied = " + qFieldName;
            qFieldName = valNull(role.CreatedBy.ToString(), true); qryValues += ", " + qFieldName; qryFields += ", CreatedBy"; qFieldValue += ", CreatedBy = " + qFieldName;
            qFieldName = valNull(ToDateString(role.CreatedOn)); qryValues += ", " + qFieldName; qryFields += ", CreatedOn"; qFieldValue += ", CreatedOn = " + qFieldName;
            // The audit columns of a new row are fixed here rather than taken from role: UpdatedBy
            // and UpdatedOn are sent as null and IsDeleted as False.
            qFieldName = "null"; qryValues += ", " + qFieldName; qryFields += ", UpdatedBy"; qFieldValue += ", UpdatedBy = " + qFieldName;
            qFieldName = "null"; qryValues += ", " + qFieldName; qryFields += ", UpdatedOn"; qFieldValue += ", UpdatedOn = " + qFieldName;
            qFieldName = "False"; qryValues += ", " + qFieldName; qryFields += ", IsDeleted"; qFieldValue += ", IsDeleted = " + qFieldName;
            qSPName = "[ACLRole#save]";
            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " and
            // " of the condition; any ", " left in the condition is then squeezed to ",".
            var rd = await Utils.I(qSPName, qryFields.Substring(2), qryValues.Substring(2), qFieldValue.Substring(2), qryWhere.Substring(5).Replace(", ", ","));
            return DTO.ACLRole(rd);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<ACLRole> FetchACLRole(ACLRole item)
        {
            // Uses a bound @EntryID parameter against dbo.tbACLRole and returns the first mapped
            // row, or null when no row has that id.
            System.Collections.Generic.List<ACLRole> rows = DTO.ACLRole(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbACLRole] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Diffs the incoming role against the stored row field by field, comparing the strings
        /// valNull produces for each side, and sends only the columns that changed as "col = value"
        /// pairs. RoleName, SecLevel, IsDenied, UpdatedBy, UpdatedOn and IsDeleted are compared;
        /// the Created columns are never written here.
        /// </summary>
        public static async Task<List<ACLRole>> Edit(ACLRole role)
        {
            await BusinessLogic.ValidateBeforePost(role, CrudAction.Edit);
            string qryFields = "", qryWhere = "", qFieldName = "", qFieldValue3 = "", qSPName;

            // The stored row must exist: a null result from FetchACLRole makes the first
            // resultingRole access below throw a NullReferenceException.
            ACLRole resultingRole = await FetchACLRole(role);
            qFieldName = valNull(role.EntryID.ToString(CultureInfo.InvariantCulture), true); qryWhere += " and EntryID = " + qFieldName;

            qFieldName = valNull(role.RoleName); qFieldValue3 = valNull(resultingRole.RoleName); if (qFieldName != qFieldValue3) qryFields += ", RoleName = " + qFieldName;
            // Example: a stored SecLevel of 3 and an incoming 5 give different strings, so a
            // SecLevel pair is appended; equal values add nothing.
            qFieldName = valNull(role.SecLevel.ToString(), true); qFieldValue3 = valNull(resultingRole.SecLevel.ToString(), true); if (qFieldName != qFieldValue3) qryFields += ", SecLevel = " + qFieldName;
            qFieldName = valNull(role.IsDenied.ToString(CultureInfo.InvariantCulture), true); qFieldValue3 = valNull(resultingRole.IsDenied.ToString(CultureInfo.InvariantCulture), true); if (qFieldName != qFieldValue3) qryFields += ", IsDenied = " + qFieldName;
            qFieldName = valNull(role.UpdatedBy.ToString(), true); qFieldValue3 = valNull(resultingRole.UpdatedBy.ToString(), true); if (qFieldName != qFieldValue3) qryFields += ", UpdatedBy = " + qFieldName;
            qFieldName = valNull(ToDateString(role.UpdatedOn)); qFieldValue3 = valNull(ToDateString(resultingRole.UpdatedOn)); if (qFieldName != qFieldValue3) qryFields += ", UpdatedOn = " + qFieldName;
            qFieldName = valNull(role.IsDeleted.ToString(CultureInfo.InvariantCulture), true); qFieldValue3 = valNull(resultingRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (qFieldName != qFieldValue3) qryFields += ", IsDeleted = " + qFieldName;
            // No changed column means no database call at all, and callers get null rather than an
            // empty list.
            if (qryFields == "")
            {
                return null;
            }
            qSPName = "[ACLRole#save]";
            // Only the changed assignments and the "EntryID = n" condition go to Utils.K.
            var rd = await Utils.K(qSPName, qryFields.Substring(2), qryWhere.Substring(5).Replace(", ", ","));
            return DTO.ACLRole(rd);
        }

        /// <summary>
        /// After validation, passes only "EntryID = n" to Utils.M under the [ACLRole#save] name and
        /// returns the integer it reports.
        /// </summary>
        public static async Task<int> Delete(ACLRole role)
        {
            await BusinessLogic.ValidateBeforePost(role, CrudAction.Delete);
            string qryWhere = "", qFieldName = "", qSPName;
            ACLRole resultingRole = await FetchACLRole(role);
            qFieldName = role.EntryID.ToString(CultureInfo.InvariantCulture);
            qryWhere += " and EntryID = " + qFieldName;
            qSPName = "[ACLRole#save]";
            return await Utils.M(qSPName, qryWhere.Substring(5).Replace(", ", ","));
        }

        /// <summary>
        /// Performs checks only and writes nothing. The stored row must be the single match for
        /// EntryID and carry the same SysRowVersion as the caller's copy, otherwise an exception
        /// refuses the save. The returned object is the stored row, not role.
        /// </summary>
        public static async Task<ACLRole> Save(ACLRole role)
        {
            var existentRole = await ACLRole(role.EntryID);
            if (existentRole == null || existentRole.Count != 1) throw new Exception("Registro no encontrado");
            var existRole = existentRole[0];
            if (existRole.SysRowVersion != role.SysRowVersion) throw new Exception("El Record fue modificado por otro usuario, por favor busque de nuevo el registro y vuelva a intentar guardar");
            // The permission path runs only when UpdatedBy and CreatedBy are both set and differ;
            // an edit by the creator, or one with either id missing, skips it.
            if (role.UpdatedBy.HasValue && existRole.CreatedBy.HasValue && existRole.CreatedBy.Value != role.UpdatedBy.Value)
            {
                // A Config row whose Entryid equals the updater's id ends the check with no
                // further lookup.
                var salesPerson = await DTO.Config("Select Top 1 * from Config where Entryid = " + role.UpdatedBy.Value.ToString() + "");
                if (salesPerson == null || salesPerson.Count == 0)
                {
                    // With no such Config row, the session's user and session id are looked up
                    // with the creator's id as company and branch and warehouse fixed to 1; if
                    // that user is missing, inactive or deleted, no permission test runs.
                    var users = await DTO.UserData("Select Top 1 * from [User] where Entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID = '" + GetSessionValue(Sessions.SessionID, "") + "' and CompanyEntryID = " + existRole.CreatedBy.Value.ToString() + " and BranchEntryID = " + 1.ToString() + " and WarehouseEntryID = " + 1.ToString());
                    if (users != null && users.Count != 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("SELECT [dbo].[ACLRoleCanBeApplied](" + role.UpdatedBy.Value.ToString() + ", " + existRole.CreatedBy.Value.ToString() + ", 'Register', '') ", false, "", "");
                        // The ACLRoleCanBeApplied result is read from the first cell; an empty
                        // result or the text False refuses the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") throw new Exception("No tiene permisos para modificar a este registro");
                        dt = null;
                    }
                    users = null;
                }
                salesPerson = null;
            }
            return existRole;
        }

        /// <summary>
        /// Returns every mapped row for the id, so callers such as Save test Count themselves.
        /// </summary>
        public static async Task<List<ACLRole>> ACLRole(int EntryID)
        {
            return DTO.ACLRole(await Utils.V("SELECT * FROM [dbo].[tbACLRole] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
