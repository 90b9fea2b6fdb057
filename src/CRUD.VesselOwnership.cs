/*
 * Reads and changes rows of the ERPVesselOwnership table. Edit and Delete both run BusinessLogic
 * validation, then ValidateExisting, which reloads the stored row, demands a matching
 * SysRowVersion and may run a cross-user permission check. Edit then sends only the columns whose
 * formatted value changed, through UpdateAsync. Delete marks rows IsDeleted through
 * SoftDeleteAsync instead of removing them. The OW, Id and Val overloads build SELECT text from
 * VesselOwnership.ALL or a literal query, then map the reader through DTO.VesselOwnership.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //edit
        public static async Task<List<VesselOwnership>> Edit(VesselOwnership v)
        {
            // Validation runs first, and any exception from it propagates before the stored row is
            // loaded.
            await BusinessLogic.ValidateBeforePost(v, CrudAction.Edit);

            // pN gathers ", column = value" pieces, dE gathers " AND condition" pieces, and pV and
            // oV hold the formatted new and stored values being compared.
            string pN = "";
            string dE = "";
            string pV = "";
            string oV = "";

            // Throws if the row is gone, its version changed, or the cross-user check fails; the
            // returned stored row is the baseline for every comparison below.
            VesselOwnership oldVesselOwnership = await ValidateExisting(v);

            // The WHERE is keyed on EntryID alone, because the version match was already enforced
            // by ValidateExisting.
            pV = valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            dE = dE + " AND EntryID = " + pV;

            // Both sides go through the same valNull formatting, so a column reaches the update
            // only when its formatted text differs.
            pV = valNull(v.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
            oV = valNull(oldVesselOwnership.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
            if (pV != oV)
                pN = pN + ", VesselRegisterFK = " + pV;

            pV = valNull(v.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            oV = valNull(oldVesselOwnership.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (pV != oV)
                pN = pN + ", CustomerFK = " + pV;

            pV = valNull(v.PercentHolding.ToString(CultureInfo.InvariantCulture), true);
            oV = valNull(oldVesselOwnership.PercentHolding.ToString(CultureInfo.InvariantCulture), true);
            if (pV != oV)
                pN = pN + ", PercentHolding = " + pV;

            pV = valNull(v.VesselOwnershipAppnFK.ToString(), true);
            oV = valNull(oldVesselOwnership.VesselOwnershipAppnFK.ToString(), true);
            if (pV != oV)
                pN = pN + ", VesselOwnershipAppnFK = " + pV;

            pV = valNull(v.UpdatedBy.ToString(), true);
            oV = valNull(oldVesselOwnership.UpdatedBy.ToString(), true);
            if (pV != oV)
                pN = pN + ", UpdatedBy = " + pV;

            // Dates are compared as ToDateString text, so only differences that survive that
            // formatting count as changes.
            pV = valNull(ToDateString(v.UpdatedOn));
            oV = valNull(ToDateString(oldVesselOwnership.UpdatedOn));
            if (pV != oV)
                pN = pN + ", UpdatedOn = " + pV;

            pV = valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oV = valNull(oldVesselOwnership.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (pV != oV)
                pN = pN + ", IsDeleted = " + pV;

            // When nothing differs, no update is sent and null is returned, so callers must handle
            // null.
            if (pN == "")
                return null;
            else
            {
                // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
                // For example, ", CustomerFK = 7, IsDeleted = 1" becomes "CustomerFK = 7,
                // IsDeleted = 1". The Replace rewrites a "<lg_BD>.." prefix in the condition to
                // "<lg_BD>.dbo.".
                var data = await UpdateAsync("ERPVesselOwnership", pN.Substring(2), dE.Substring(5).Replace(ErpWeb.Services.MyCode.Conn.lg_BD + "..", ErpWeb.Services.MyCode.Conn.lg_BD + ".dbo."));
                return DTO.VesselOwnership(data);
            }
        }
        //delete
        public static async Task<int> Delete(VesselOwnership v)
        {
            
            await BusinessLogic.ValidateBeforePost(v, CrudAction.Delete);
            string pV = "";

            // Called only for its checks; the stored row it returns is not used.
            await ValidateExisting(v);

            string KeyValue = v.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(KeyValue))
                KeyValue = "NULL";
            // Built with the same " AND " prefix as in Edit, so Substring(5) below yields a bare
            // "EntryID = n".
            pV = pV + " AND EntryID = " + KeyValue;

            // The matched row is marked IsDeleted rather than removed, and the count of affected
            // rows is returned.
            return await SoftDeleteAsync("ERPVesselOwnership", pV.Substring(5).Replace(ErpWeb.Services.MyCode.Conn.lg_BD + "..", ErpWeb.Services.MyCode.Conn.lg_BD + ".dbo."));
        }
        public static async Task<VesselOwnership> ValidateExisting(VesselOwnership v)
        {
            var oVessel = await VesselOwnership(v.EntryID);
            // Exactly one row must match EntryID; zero rows or a null result both throw.
            if (oVessel == null || oVessel.Count != 1)
                throw new Exception("The Item you are going to edit is no longer exist");

            VesselOwnership oldVesselOwnership = oVessel[0];

            // The caller's SysRowVersion must equal the stored one, so an edit made from a stale
            // copy is rejected.
            if (oldVesselOwnership.SysRowVersion != v.SysRowVersion)
                throw new Exception("The item is modified by another user");

            // The cross-user check runs only when UpdatedBy and CreatedBy are both set and differ.
            if (v.UpdatedBy != null && oldVesselOwnership.CreatedBy != null && oldVesselOwnership.CreatedBy.Value != v.UpdatedBy.Value)
            {
                // A Config row for this updater with FormName 'UpdatedByChange' and FieldName
                // 'repeat' skips all further checks.
                var uConfig = await DTO.Config("SELECT * FROM Config WHERE FormName = 'UpdatedByChange' AND FieldName ='repeat' AND FieldValue = '" + v.UpdatedBy.Value.ToString() + "'");
                if (uConfig == null || uConfig.Count == 0)
                {
                    // SQL gives AND priority over OR, so the IsActive and IsDeleted filters bind
                    // only to the creator branch and not to the session-user branch.
                    var us = await DTO.UserData(
                     "SELECT C.*, U.FullName as UpdatedName FROM Customer C left join Users U on C.UpdatedBy = U.EntryID " +
                     "WHERE (C.EntryID = " + GetSessionValue(Sessions.UserEntryID, "null") +
                     " AND C.SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ") " +
                     " or (c.EntryID =" + oldVesselOwnership.CreatedBy.Value.ToString() + ") and c.IsActive = " + 1.ToString() + " and c.IsDeleted = " + 0.ToString());
                    // Only the first returned user is inspected. If it is missing, inactive or
                    // deleted, the row is returned unchecked.
                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                    {
                        // A missing table, no rows, or a first cell reading "False" all reject the
                        // change.
                        var data = await GetDTAsync(" Select dbo.GetHigherRolesCust(" + v.UpdatedBy.Value.ToString() + "," + oldVesselOwnership.CreatedBy.Value.ToString() + ")");
                        if (data == null || data.Rows.Count == 0 || data.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception("You are not authorized to modify data belonging to this user");
                        }
                    }
                }
            }

            return oldVesselOwnership;
        }
        public static async Task<List<VesselOwnership>> VesselOwnership(int EntryID)
        {
            var data = await GetDataReaderAsync("SELECT V.* FROM  ERPVesselOwnership V WHERE V.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnership(data);
        }
        public static async Task<List<VesselOwnership>> OW()
        {
            // Always uses the default page number and page size with an empty first argument.
            var oByPass = await GetDataReaderAsync(ErpWeb.Services.Models.VesselOwnership.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselOwnership(oByPass);
        }
        public static async Task<List<VesselOwnership>> OW(string sV, int CPage, int PSize)
        {
            var oByPass = await GetDataReaderAsync(ErpWeb.Services.Models.VesselOwnership.ALL(sV, CPage, PSize));
            return DTO.VesselOwnership(oByPass);
        }
        public static async Task<List<VesselOwnership>> OW(string sV, int CPage, int PSize, string SFilter)
        {
            // The filter must pass IsFilterCondition before it is appended as-is to the ALL query
            // text.
            if (!IsFilterCondition(SFilter)) throw new Exception("Invalid filter");
            var oByPass = await GetDataReaderAsync(ErpWeb.Services.Models.VesselOwnership.ALL(sV, CPage, PSize) + SFilter);
            return DTO.VesselOwnership(oByPass);
        }
        public static async Task<List<VesselOwnership>> Id(string sV, string SField, int SValue, int CPage, int PSize)
        {
            // SField must pass IsColumnName, because it is spliced into the query as " AND SField
            // = value".
            if (!IsColumnName(SField)) throw new ArgumentException("Invalid column name.", nameof(SField));
            var data = await GetDataReaderAsync(ErpWeb.Services.Models.VesselOwnership.ALL(sV, CPage, PSize) + " AND " + SField + " = " + SValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnership(data);
        }
        public static async Task<List<VesselOwnership>> Val(string SCusFK, string SOAppn)
        {
            // Each argument must be either the text "null" in any case or an integer; anything
            // else throws.
            if ((SCusFK.ToLower() != "null") && (!int.TryParse(SCusFK, out var iCusFK)))
            {
                throw new Exception("El valor suministrado en el campo" + global::ErpWeb.Services.MyCode.Conn.lg_BD + ".dbo.XVesselOwnership_CustomerFK no es valido");
            }
            if ((!(SOAppn.ToLower() == "null")) && (!int.TryParse(SOAppn, out var OAppn))){
                throw new Exception("El valor suministrado en el campo" + global::ErpWeb.Services.MyCode.Conn.lg_BD + ".dbo.XVesselOwnership_OWnershipAppnFK no es valido");
            }

            // "null" becomes IS NULL, and any other value becomes "= value". For example,
            // Val("12","NULL") gives "CustomerFK = 12 AND VesselOwnershipAppnFK IS NULL".
            var data = await GetDataReaderAsync("SELECT V.* FROM  ERPVesselOwnership V WHERE CustomerFK" + (SCusFK.ToLower() == "null" ? " IS NULL" : " = " + SCusFK) + " AND VesselOwnershipAppnFK" + (SOAppn.ToLower() == "null" ? " IS NULL" : " = " + SOAppn));
            return DTO.VesselOwnership(data);
        }

        // The forms this file writes with: the update of Utils.K (UpdateAsync: table, "column = value" list, condition,
        // returning the rows) and the soft delete (SoftDeleteAsync: the rows the condition finds are marked IsDeleted,
        // returning how many).
        private static Task<SqlDataReader> UpdateAsync(string table, string sets, string where)
        {
            return K(table, sets, where);
        }

        private static Task<int> SoftDeleteAsync(string table, string where)
        {
            // The condition is checked with IsFilterCondition before it is placed into the UPDATE
            // text.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return GetExecAsync("UPDATE " + table + " SET IsDeleted = 1 WHERE " + where);
        }
    }
}
