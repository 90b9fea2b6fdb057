/*
 * Reads, updates and deletes PayGradeEntitlement rows in tblPayCalcGradeEntitlement by building
 * SQL text for Utils.V, Utils.K and Utils.M and mapping results through DTO.PayGradeEntitlement.
 * Update and delete both call GetCurrentPayGradeEntitlement first, and it must succeed before any
 * change text is sent. That guard reloads the row by EntryID, rejects a stale SysRowVersion and
 * applies creator-based permissions. Update sends only the columns whose formatted value differs
 * from the stored row. The listing methods pass paging and filter arguments on to
 * PayGradeEntitlement.ALL, with checks on caller-supplied column names and ids.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PayGradeEntitlement>> PayGradeEntitlement(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the condition always
            // holds plain digits, for example "EntryID = 15".
            return DTO.PayGradeEntitlement(await Utils.V($"SELECT * FROM tblPayCalcGradeEntitlement WHERE EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}"));
        }

        // Update PayGradeEntitlement
        public static async Task<List<PayGradeEntitlement>> UpdatePayGradeEntitlement(PayGradeEntitlement C)
        {
            // X will hold the stored row that every new value is compared against.
            PayGradeEntitlement X = null;

            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            var History = "";
            var ChangedProperties = "";
            var F = "";
            var G = "";
            // Throws if the row is missing, was changed since C was read, or was created by
            // someone the editor may not change.
            X = await GetCurrentPayGradeEntitlement(C);
            // History receives " AND EntryID = n" as the row selector; F is then reused as scratch
            // text for each field.
            History = History + " AND EntryID = " + (F = Utils.valNull((C.EntryID).ToString(CultureInfo.InvariantCulture), true));
            // Both sides go through the same formatting, so a field counts as changed only when
            // the formatted texts differ; Limit 500 against a stored 450 appends ", Limit=500".
            F = Utils.valNull((C.PayGradeFK).ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull((X.PayGradeFK).ToString(CultureInfo.InvariantCulture), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", PayGradeFK=" + F;
            F = Utils.valNull((C.PayEntitlementFK).ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull((X.PayEntitlementFK).ToString(CultureInfo.InvariantCulture), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", PayEntitlementFK=" + F;
            F = Utils.valNull((C.FrequencyFK).ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull((X.FrequencyFK).ToString(CultureInfo.InvariantCulture), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", FrequencyFK=" + F;
            F = Utils.valNull((C.Limit).ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull((X.Limit).ToString(CultureInfo.InvariantCulture), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", Limit=" + F;
            F = Utils.valNull(C.LimitBasis);
            G = Utils.valNull(X.LimitBasis);
            if (F != G)
                ChangedProperties = ChangedProperties + ", LimitBasis=" + F;
            F = Utils.valNull(C.Notes);
            G = Utils.valNull(X.Notes);
            if (F != G)
                ChangedProperties = ChangedProperties + ", Notes=" + F;
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the other fields. CreatedBy and
            // CreatedOn are never compared, so this method never changes them.
            F = Utils.valNull(C.UpdatedBy.ToString(), true);
            G = Utils.valNull(X.UpdatedBy.ToString(), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", UpdatedBy=" + F;
            F = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            G = Utils.valNull(Utils.ToDateString(X.UpdatedOn));
            if (F != G)
                ChangedProperties = ChangedProperties + ", UpdatedOn=" + F;
            F = Utils.valNull((C.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull((X.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (F != G)
                ChangedProperties = ChangedProperties + ", IsDeleted=" + F;
            // When nothing changed, no update is sent and the caller receives null rather than an
            // empty list.
            if (ChangedProperties == "")
                return null;

            // The leading ", " and " AND " are cut, giving for example "Limit=500" and "EntryID =
            // 15"; any ~ in the selector becomes <br />.
            return DTO.PayGradeEntitlement(await Utils.K("tblPayCalcGradeEntitlement", ChangedProperties.Substring(2), History.Substring(5).Replace("~", "<br />")));
        }

        /// <summary>
        /// Delete PayGradeEntitlement
        /// </summary>
        public static async Task<int> DeletePayGradeEntitlement(PayGradeEntitlement C)
        {
            // Delete validation runs before the stored-row check, and both must pass before
            // Utils.M is called.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            var SQL = "";
            var EntryIDValue = "";
            // Called for its checks: it throws on a missing row, a changed row version or a
            // refused permission.
            var X = await GetCurrentPayGradeEntitlement(C);
            EntryIDValue = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDValue))
            {
                EntryIDValue = "<blank>";
            }
            // After Substring(5) drops " AND ", the selector reads for example "EntryID = 15".
            SQL = SQL + " AND EntryID = " + EntryIDValue;
            // Returns the int from Utils.M as it comes.
            return await Utils.M("tblPayCalcGradeEntitlement", SQL.Substring(5).Replace("~", "<br />"));
        }

        /// <summary>
        /// Shared guard for update and delete; it returns the stored row only when every check
        /// passes.
        /// </summary>
        private static async Task<PayGradeEntitlement> GetCurrentPayGradeEntitlement(PayGradeEntitlement C)
        {
            var Records = await PayGradeEntitlement(C.EntryID);
            // Zero rows and several rows for the id are both treated as not found.
            if (Records == null || Records.Count != 1)
                throw new System.Exception("The PayGradeEntitlement record could not be found");
            var Current = Records[0];
            // Any row version difference stops the caller before it builds any change text.
            if (!(Current.SysRowVersion == C.SysRowVersion))
                throw new System.Exception("The PayGradeEntitlement record has been changed by another user");
            // Permission checks run only when both ids are set and the editor is not the creator.
            if (C.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A tblConfig row naming the editor's id as AdminUser lets the change through at
                // once.
                var Configs = await DTO.Config("SELECT * FROM tblConfig WHERE ConfigName = 'AdminUser' AND ConfigValue = '" + C.UpdatedBy.Value.ToString() + "'");
                if (Configs != null && Configs.Count > 0)
                    return Current;
                // Looks up the creator through usp_UserDataSelect for the current session, asking
                // for page 1 with page size 1. "<blank>" is passed as the default for each session
                // value.
                var Users = await DTO.UserData("usp_UserDataSelect @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "<blank>") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "<blank>") + "', @EntryID = " + Current.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // The supervisor check runs only for an active, undeleted creator; if no such row
                // comes back, the change is allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Supervision = await Utils.GetDTAsync("SELECT COUNT(*) FROM tblUserSupervisor WHERE SupervisorFK = " + C.UpdatedBy.Value.ToString() + " AND UserFK = " + Current.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");
                    // The change is refused when the count query gives no table, no rows or a
                    // count of "0". The null test comes first, so Rows is never read on a null
                    // table.
                    if (!(Supervision != null && Supervision.Rows.Count != 0) || Supervision.Rows[0][0].ToString() == "0")
                        throw new System.Exception("You are not allowed to change a record created by another user");
                }
            }
            return Current;
        }

        public static async Task<List<PayGradeEntitlement>> PayGradeEntitlement()
        {
            // Returns the default first page with an empty search field.
            return DTO.PayGradeEntitlement(await Utils.V(ErpWeb.Services.Models.PayGradeEntitlement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PayGradeEntitlement>> PayGradeEntitlementWhere(string fieldName, string fieldValues)
        {
            int ParsedValue;
            // fieldName may contain only letters, digits, underscores, dots and square brackets,
            // such as "[PayGradeFK]" or "T1.PayGradeFK"; the literal <blank>, in any letter case,
            // skips this check.
            if (fieldName.ToLower() != "<blank>" && !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new System.Exception("Invalid field lookup for ErpWeb.Services.Models.PayGradeEntitlement");
            }
            // fieldValues must parse as an int unless it is <blank> in any letter case, so a value
            // like "12,13" is rejected.
            if (fieldValues.ToLower() != "<blank>" && !int.TryParse(fieldValues, out ParsedValue))
            {
                throw new System.Exception("Invalid Id lookup for ErpWeb.Services.Models.PayGradeEntitlement");
            }
            // Both strings go into the condition unchanged; "PayGradeFK" and "3" give "WHERE
            // PayGradeFK = 3".
            return DTO.PayGradeEntitlement(await Utils.V($"SELECT * FROM tblPayCalcGradeEntitlement WHERE {fieldName} = {fieldValues}"));
        }

        /// <summary>
        /// Get the Nth page of records from PayGradeEntitlement table
        /// </summary>
        public static async Task<List<PayGradeEntitlement>> ListPayGradeEntitlement(string searchFieldName, int gridPageNo, int gridPageSize)
        {
            // The arguments pass straight to ALL, with no checks here.
            return DTO.PayGradeEntitlement(await Utils.V(ErpWeb.Services.Models.PayGradeEntitlement.ALL(searchFieldName, gridPageNo, gridPageSize)));
        }

        /// <summary>
        /// Return a collection of PayGradeEntitlement using a MasterId and Nth page 
        /// </summary>
        public static async Task<List<PayGradeEntitlement>> PayGradeEntitlements(string searchFieldName, string masterFieldName, int masterId, int gridPageNo, int gridPageSize)
        {
            // A masterFieldName that IsColumnName rejects throws ArgumentException before any text
            // is built.
            if (!IsColumnName(masterFieldName)) throw new ArgumentException("Invalid column name.", nameof(masterFieldName));
            // The master condition is appended to the text ALL returns; PayGradeFK with 4 adds "
            // AND PayGradeFK = 4".
            return DTO.PayGradeEntitlement(await Utils.V(ErpWeb.Services.Models.PayGradeEntitlement.ALL(searchFieldName, gridPageNo, gridPageSize) + " AND " + masterFieldName + " = " + masterId.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
