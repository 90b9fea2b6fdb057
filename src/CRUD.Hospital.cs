/*
 * Creates, edits, soft-deletes and reads Hospital rows. Post, Put and Delete all begin with
 * BusinessLogic.ValidateBeforePost. Put and Delete then call GetExisting, which reloads the row,
 * compares SysRowVersion and, when the editor is not the creator, runs the Config, UserData and
 * fn_CanEditForUser checks. Each write builds comma- or AND-joined SQL fragments and hands them to
 * Utils.I, Utils.K or Utils.M. Every reader is mapped by DTO.Hospital.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Reads the first page at the default page size.
        /// </summary>
        public static async Task<List<Hospital>> Hospital() {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Hospital.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Hospital(dr);
        }

        /// <summary>
        /// Selects every column for one EntryID; the id is formatted with the invariant culture so
        /// it is always plain digits.
        /// </summary>
        public static async Task<List<Hospital>> Hospital(int id) {
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.Hospital WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.Hospital(dr);
        }
        /// <summary>
        /// Each argument is either an integer as text or the literal "null" in any case. "null"
        /// becomes an IS NULL test, and any other non-integer throws before any SQL is built.
        /// </summary>
        public static async Task<List<Hospital>> ByAM(string AEntryID, string MEntryID) {

            int i;
            if (AEntryID.ToLower() != "null" && !int.TryParse(AEntryID, out i)) {
                throw new System.Exception("Invalid Account Manager EntryID.");
            }

            if (MEntryID.ToLower() != "null" && !int.TryParse(MEntryID, out i)) {
                throw new System.Exception("Invalid Market Manager EntryID.");
            }

            // Both tests must hold on the same Customer_At_Hospital row. For example, "7" and
            // "null" select hospitals linked to account manager 7 that have no market manager.
            SqlDataReader dr = await Utils.V(
                  " SELECT * "
                + " FROM dbo.Hospital "
                + "   WHERE EntryID IN (  "
                + "     SELECT CRM.HospitalFK FROM dbo.Customer_At_Hospital AS CRM "
                + "       WHERE CRM.AccountManagerFK" + (AEntryID.ToLower() == "null" ? " IS NULL" : " = " + AEntryID) +
                "           AND CRM.MarketManagerFK" + (MEntryID.ToLower() == "null" ? " IS NULL" : "  = " + MEntryID) +
                ")");
            return DTO.Hospital(dr);
        }

        /// <summary>
        /// Builds four parallel strings: a column list, a value list, "col = value" pairs, and an
        /// AND-joined match on CorporateFK and AddressLocationFK only.
        /// </summary>
        public static async Task<List<Hospital>> Post(Hospital O) {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);

            string FieldName = "";
            string wString = "";
            string Value = "";
            string Values = "";
            string FieldData = "";

            // Each block prepends ", " or " AND ", which is why the Substring(2) and Substring(5)
            // calls at the end strip exactly those prefixes.
            Value = Utils.valNull(O.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            wString = wString + " AND CorporateFK = " + Value;
            Values = Values + ", " + Value;
            FieldName = FieldName + ", CorporateFK";
            FieldData = FieldData + ", CorporateFK = " + Value;

            Value = Utils.valNull(O.AddressLocationFK.ToString(), true);
            wString = wString + " AND AddressLocationFK = " + Value;
            Values = Values + ", " + Value;
            FieldName = FieldName + ", AddressLocationFK";
            FieldData = FieldData + ", AddressLocationFK = " + Value;

            // DateAdded and the later columns are written but are not part of the match condition
            // in wString.
            Value = Utils.valNull(Utils.ToDateString(O.DateAdded));
            Values = Values + ", " + Value;
            FieldName = FieldName + ", DateAdded";
            FieldData = FieldData + ", DateAdded = " + Value;

            Value = Utils.valNull(O.IsSuspended.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            FieldName = FieldName + ", IsSuspended";
            FieldData = FieldData + ", IsSuspended = " + Value;

            Value = Utils.valNull(O.AnnualRetainerShip?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Values = Values + ", " + Value;
            FieldName = FieldName + ", AnnualRetainerShip";
            FieldData = FieldData + ", AnnualRetainerShip = " + Value;

            Value = Utils.valNull(O.BillDetailsFK.ToString(), true);
            Values = Values + ", " + Value;
            FieldName = FieldName + ", BillDetailsFK";
            FieldData = FieldData + ", BillDetailsFK = " + Value;

            Value = Utils.valNull(O.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            FieldName = FieldName + ", CreatedBy";
            FieldData = FieldData + ", CreatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(O.CreatedOn));
            Values = Values + ", " + Value;
            FieldName = FieldName + ", CreatedOn";
            FieldData = FieldData + ", CreatedOn = " + Value;

            // UpdatedBy and UpdatedOn are always inserted as null on create, whatever the caller
            // sent.
            Value = "null";
            Values = Values + ", " + Value;
            FieldName = FieldName + ", UpdatedBy";
            FieldData = FieldData + ", UpdatedBy = " + Value;

            Value = "null";
            Values = Values + ", " + Value;
            FieldName = FieldName + ", UpdatedOn";
            FieldData = FieldData + ", UpdatedOn = " + Value;

            // A new row always starts with IsDeleted = 0.
            Value = "0";
            Values = Values + ", " + Value;
            FieldName = FieldName + ", IsDeleted";
            FieldData = FieldData + ", IsDeleted = " + Value;

            // The match is turned into an OR. CorporateFK 5 and AddressLocationFK 9 give
            // "CorporateFK = 5 OR AddressLocationFK = 9" after Substring(5) removes the leading "
            // AND ".
            SqlDataReader dr = await Utils.I("Hospital", FieldName.Substring(2), Values.Substring(2), FieldData.Substring(2), wString.Substring(5).Replace(@" AND ", @" OR "));
            return DTO.Hospital(dr);
        }

        /// <summary>
        /// Returns null when nothing changed; otherwise returns the rows mapped from the reader
        /// that Utils.K gives back.
        /// </summary>
        public static async Task<List<Hospital>> Put(Hospital O) {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);

            string FieldData = "";
            string wString = "";
            string Value = "";
            string OldValue = "";

            // Must come before the comparisons, since edited supplies the stored values. It also
            // throws on a missing row, a changed SysRowVersion or a refused edit.
            Hospital edited = await GetExisting(O);

            // wString holds only the EntryID test, so the later AND-to-OR replace leaves "EntryID
            // = n" unchanged.
            Value = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wString = wString + " AND EntryID = " + Value;

            // Only columns whose valNull text differs from the stored value are added as ", Col =
            // value"; CreatedBy and CreatedOn are never compared.
            Value = Utils.valNull(O.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(edited.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                FieldData = FieldData + ", CorporateFK = " + Value;

            Value = Utils.valNull(O.AddressLocationFK.ToString(), true);
            OldValue = Utils.valNull(edited.AddressLocationFK.ToString(), true);
            if (Value != OldValue)
                FieldData = FieldData + ", AddressLocationFK = " + Value;

            Value = Utils.valNull(Utils.ToDateString(O.DateAdded));
            OldValue = Utils.valNull(Utils.ToDateString(edited.DateAdded));
            if (Value != OldValue)
                FieldData = FieldData + ", DateAdded = " + Value;

            Value = Utils.valNull(O.IsSuspended.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(edited.IsSuspended.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                FieldData = FieldData + ", IsSuspended = " + Value;

            Value = Utils.valNull(O.AnnualRetainerShip?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            OldValue = Utils.valNull(edited.AnnualRetainerShip?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (Value != OldValue)
                FieldData = FieldData + ", AnnualRetainerShip = " + Value;

            Value = Utils.valNull(O.BillDetailsFK.ToString(), true);
            OldValue = Utils.valNull(edited.BillDetailsFK.ToString(), true);
            if (Value != OldValue)
                FieldData = FieldData + ", BillDetailsFK = " + Value;

            Value = Utils.valNull(O.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(edited.UpdatedBy.ToString(), true);
            if (Value != OldValue)
                FieldData = FieldData + ", UpdatedBy = " + Value;

            Value = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(edited.UpdatedOn));
            if (Value != OldValue)
                FieldData = FieldData + ", UpdatedOn = " + Value;

            Value = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(edited.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue)
                FieldData = FieldData + ", IsDeleted = " + Value;

            // An empty FieldData means every compared value matched, so no update call is made.
            if (FieldData == "") return null;

            SqlDataReader dr = await Utils.K("Hospital", FieldData.Substring(2), wString.Substring(5).Replace(@" AND ", @" OR "));

            return DTO.Hospital(dr);
        }

        /// <summary>
        /// Returns the integer that Utils.M gives back for the Hospital table.
        /// </summary>
        public static async Task<int> Delete(Hospital O) {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);

            string FieldData = "";
            string EntryIDS = "";
            // Called for the exceptions it throws on a missing row, a stale version or a refused
            // edit; the returned row is not read afterwards.
            var edited = await GetExisting(O);
            EntryIDS = O.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryIDS)) EntryIDS = "null";
            FieldData = FieldData + " AND EntryID = " + EntryIDS;

            // " AND EntryID = 12" becomes "EntryID = 12" after Substring(5).
            return await Utils.M("Hospital", FieldData.Substring(5).Replace(@" AND ", @" OR "));
        }

        /// <summary>
        /// Loads the stored row for O.EntryID and returns it only after the version check and, when
        /// the editor differs from the creator, the permission checks pass.
        /// </summary>
        private static async Task<Hospital> GetExisting(Hospital O) {
            List<Hospital> found = await Hospital(O.EntryID);
            // Exactly one match is required; zero or several rows both throw.
            if (found == null || found.Count != 1) throw new System.Exception("The hospital record was not found.");

            Hospital existing = found[0];
            // A SysRowVersion that differs from the client's copy means the row changed after it
            // was loaded.
            if (existing.SysRowVersion != O.SysRowVersion) throw new System.Exception("The hospital record has been changed by another user.");

            // The whole permission block runs only when both ids are present and differ.
            if (O.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != O.UpdatedBy.Value) {
                // An AllowEditAll Config entry for the editor accepts the edit at once.
                List<Config> config = await DTO.Config(" WHERE UserFK = " + O.UpdatedBy.Value.ToString() + " AND ConfigName = 'AllowEditAll'");
                if (config != null && config.Count > 0) return existing;

                // The session user and session ids fall back to "null" when absent; the text is
                // passed to DTO.UserData as a parameter list rather than a WHERE clause.
                List<UserData> users = await DTO.UserData("@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + ", @EntryID = " + existing.CreatedBy.Value.ToString()
                    + ", @PageNo = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // When no active, undeleted user row comes back, fn_CanEditForUser is never called
                // and the record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditForUser(" + O.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows or a "0" result refuses the edit; any other value allows
                    // it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                        throw new System.Exception("You are not allowed to edit this hospital record.");
                    }
                }
            }

            return existing;
        }
    }
}
