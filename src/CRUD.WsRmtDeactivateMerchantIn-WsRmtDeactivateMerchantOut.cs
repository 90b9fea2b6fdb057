/*
 * Reads deactivate-merchant In rows, and reads, inserts, updates and deletes deactivate-merchant
 * Out rows, with every write targeting WsRmtDeactivateMerchantOut.iSql. Save is the shared
 * precheck for DELETE and Update. It writes nothing: it loads the stored row by EntryID, rejects a
 * stale SysRowVersion and applies organization-based access rules, throwing on failure. Update
 * then diffs each field against that stored row, while Insert assembles column, value, SET and
 * duplicate-check strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string FilterWhere, int PageNo, int rp, string OrderBy)
        {
            // OrderBy is appended verbatim after the ALL text, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader DS = await V(ErpWeb.Services.Models.WsRmtDeactivateMerchantIn.ALL(FilterWhere, PageNo, rp) + OrderBy);
            return DTO.WsRmtDeactivateMerchantIn(DS);
        }

        public static async Task<List<WsRmtDeactivateMerchantOut>> WsRmtDeactivateMerchantOut(int FilterWhere)
        {
            // The int named FilterWhere is the key value handed to ByPK.
            SqlDataReader DS = await V(ErpWeb.Services.Models.WsRmtDeactivateMerchantOut.ByPK(FilterWhere) + "");
            return DTO.WsRmtDeactivateMerchantOut(DS);
        }
        public static async Task<List<WsRmtDeactivateMerchantOut>> WsRmtDeactivateMerchantOut()
        {
            SqlDataReader DS = await V(ErpWeb.Services.Models.WsRmtDeactivateMerchantOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + "");
            return DTO.WsRmtDeactivateMerchantOut(DS);
        }


        public static async Task<int> DELETE(WsRmtDeactivateMerchantOut P)
        {
            // Both validation and Save must pass before the delete. Save throws on a missing or
            // stale row or a refused edit.
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Delete);

            WsRmtDeactivateMerchantOut G;
            G = await Save(P);

            string Str2 = P.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Str2)) Str2 = "NULL";
            string Str4 = " AND EntryID = " + Str2;

            // Substring(5) strips the leading " AND ", leaving "EntryID = n", and any quoted
            // 'NULL' becomes bare NULL. The result of Utils.M is returned.
            return await M(ErpWeb.Services.Models.WsRmtDeactivateMerchantOut.iSql, Str4.Substring(5).Replace("'NULL'", "NULL"));
        }
        public static async Task<List<WsRmtDeactivateMerchantOut>> Insert(WsRmtDeactivateMerchantOut P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Create);

            string Str1 = "", Str2 = "", Str3 = "", Str5 = "";
            // Only the header key goes into the duplicate condition Str5. The other fields feed
            // only the column, value and SET lists.
            string Param2 = valNull(P.WsRmtDeactivateMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
            Str5 = Str5 + " AND WsRmtDeactivateMerchantHdrFK = " + Param2;
            Str2 = Str2 + ", " + Param2;
            Str1 += ", WsRmtDeactivateMerchantHdrFK";
            Str3 = Str3 + ", WsRmtDeactivateMerchantHdrFK = " + Param2;
            Param2 = valNull(P.responseId);
            Str2 = Str2 + ", " + Param2;
            Str1 += ", responseId";
            Str3 = Str3 + ", responseId = " + Param2;
            Param2 = valNull(P.responseCode);
            Str2 = Str2 + ", " + Param2;
            Str1 += ", responseCode";
            Str3 = Str3 + ", responseCode = " + Param2;
            Param2 = valNull(P.status);
            Str2 = Str2 + ", " + Param2;
            Str1 += ", status";
            Str3 = Str3 + ", status = " + Param2;
            Param2 = valNull(P.responseDescription);
            Str2 = Str2 + ", " + Param2;
            Str1 += ", responseDescription";
            Str3 = Str3 + ", responseDescription = " + Param2;
            Param2 = valNull(P.CreatedBy.ToString(), true);
            Str2 = Str2 + ", " + Param2;
            Str1 += ", CreatedBy";
            Str3 = Str3 + ", CreatedBy = " + Param2;
            Param2 = valNull(ToDateString(P.CreatedOn));
            Str2 = Str2 + ", " + Param2;
            Str1 += ", CreatedOn";
            Str3 = Str3 + ", CreatedOn = " + Param2;
            // Every insert sets UpdatedBy and UpdatedOn to the literal NULL and IsDeleted to 0,
            // whatever P holds.
            Param2 = "NULL";
            Str2 = Str2 + ", " + Param2;
            Str1 += ", UpdatedBy";
            Str3 = Str3 + ", UpdatedBy = " + Param2;
            Param2 = "NULL";
            Str2 = Str2 + ", " + Param2;
            Str1 += ", UpdatedOn";
            Str3 = Str3 + ", UpdatedOn = " + Param2;
            Param2 = "0";
            Str2 = Str2 + ", " + Param2;
            Str1 += ", IsDeleted";
            Str3 = Str3 + ", IsDeleted = " + Param2;
            // Substring(2) drops each list's leading ", " and Substring(5) drops the condition's "
            // AND ". Any quoted 'NULL' in the condition becomes bare NULL.
            SqlDataReader DS = await I(ErpWeb.Services.Models.WsRmtDeactivateMerchantOut.iSql, Str1.Substring(2), Str2.Substring(2), Str3.Substring(2), Str5.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.WsRmtDeactivateMerchantOut(DS);
        }
        public static async Task<List<WsRmtDeactivateMerchantOut>> Update(WsRmtDeactivateMerchantOut P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Edit);

            WsRmtDeactivateMerchantOut G;
            // G, the stored row returned by Save, is the baseline for every comparison below; Save
            // throws before this point if the row is missing, stale or locked.
            G = await Save(P);
            string Str2 = valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            string Str3 = " AND EntryID = " + Str2;

            string Str1 = "";
            string Param2 = "";
            // Each pair compares valNull texts and adds a SET item only when they differ. For
            // example, status Done in P against Pending in G adds ", status = " plus P's text,
            // while equal fields add nothing.
            Param2 = valNull(P.WsRmtDeactivateMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true); var Param3 = valNull(G.WsRmtDeactivateMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (Param2 != Param3) { Str1 += ", WsRmtDeactivateMerchantHdrFK = " + Param2; }
            Param2 = valNull(P.responseId); Param3 = valNull(G.responseId);
            if (Param2 != Param3) { Str1 += ", responseId = " + Param2; }
            Param2 = valNull(P.responseCode); Param3 = valNull(G.responseCode);
            if (Param2 != Param3) { Str1 += ", responseCode = " + Param2; }
            Param2 = valNull(P.status); Param3 = valNull(G.status);
            if (Param2 != Param3) { Str1 += ", status = " + Param2; }
            Param2 = valNull(P.responseDescription); Param3 = valNull(G.responseDescription);
            if (Param2 != Param3) { Str1 += ", responseDescription = " + Param2; }
            Param2 = valNull(P.UpdatedBy.ToString(), true); Param3 = valNull(G.UpdatedBy.ToString(), true);
            if (Param2 != Param3) { Str1 += ", UpdatedBy = " + Param2; }
            // CreatedBy and CreatedOn are never compared, so this update cannot change them.
            Param2 = valNull(ToDateString(P.UpdatedOn)); Param3 = valNull(ToDateString(G.UpdatedOn));
            if (Param2 != Param3) { Str1 += ", UpdatedOn = " + Param2; }
            Param2 = valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Param3 = valNull(G.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Param2 != Param3) { Str1 += ", IsDeleted = " + Param2; }
            // When nothing differs, null is returned and no statement is sent.
            if (Str1 == "") return null;
            SqlDataReader DS = await K(ErpWeb.Services.Models.WsRmtDeactivateMerchantOut.iSql, Str1.Substring(2), Str3.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.WsRmtDeactivateMerchantOut(DS);
        }

        /// <summary>
        /// Requires exactly one stored row for Json.EntryID and returns it; only exceptions signal
        /// a refusal.
        /// </summary>
        public static async Task<WsRmtDeactivateMerchantOut> Save(WsRmtDeactivateMerchantOut Json)
        {
            List<WsRmtDeactivateMerchantOut> DS = await WsRmtDeactivateMerchantOut(Json.EntryID);
            WsRmtDeactivateMerchantOut Record;
            if (DS == null || DS.Count != 1) throw new Exception("No Record found in the system while saving.");
            Record = DS[0];

            // A SysRowVersion different from the one loaded means someone saved the row since, so
            // the change is refused to keep their edits.
            if (Record.SysRowVersion != Json.SysRowVersion) throw new Exception("User have modified this Record in the background since loading it in the user interface." +
                "To avoid losing the other person's changes, your changes are not saved.");
            // The access rules apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ. Below, both ids are used as location keys.
            if ((Json.UpdatedBy != null) && (Record.CreatedBy != null))
                if (Record.CreatedBy.Value != Json.UpdatedBy.Value)
                {
                    // A MaxLevelOfConcern config row for the editor's location ends the check and
                    // returns the stored row.
                    List<Config> UMConfig = await DTO.Config("AND LocationFK = " + Json.UpdatedBy.Value.ToString()
            + " AND [Name] = 'MaxLevelOfConcern' ");
                    if (UMConfig != null && UMConfig.Count > 0)
                        return Record;
                    // Finds the current session's user by LoginID equal to the session user entry
                    // id and by session id, with quotes doubled and "NULL" as fallback. The user
                    // must be active, not deleted, and have as parent the organization that owns
                    // the creator's location.
                    List<UserData> UD = await DTO.UserData("SELECT TOP(1) * FROM [User]  WHERE LoginID = N'" + GetSessionValue(Sessions.UserEntryID, "NULL")?.Replace("'", "''") + "'" + " and SessionID = N'" + GetSessionValue(Sessions.SessionID, "NULL")?.Replace("'", "''") + "' and  ParentFK in (select EntryID from Organization WHERE EntryID in (select OrganizationFK from Location where EntryID = " + Record.CreatedBy.Value.ToString() + " ))" + " and IsActive=" + 1 + " and IsDeleted=" + 0);
                    // If no such active user is found, the edit is allowed without the
                    // sub-organization check.
                    if (UD != null && UD.Count > 0)
                        if (UD[0].IsActive && !UD[0].IsDeleted)
                        {
                            // Reads the active EditAccessToSubOrg values for the editor's and the
                            // creator's locations; only the first row returned is examined.
                            DataTable OrgDS = await GetDTAsync("select co.Value from config co " +
                                "where co.LocationFk in (" + Json.UpdatedBy.Value.ToString() + ", " + Record.CreatedBy.Value.ToString() +
                                ") and co.name = N'EditAccessToSubOrg' and Co.IsActive = 1 and Co.IsDeleted = 0 ", false, "", "");
                            if (OrgDS != null && OrgDS.Rows.Count > 0)
                            {
                                // A first value of "0", or no active row at all, refuses the edit
                                // as a protected transaction.
                                if (OrgDS.Rows[0][0].ToString() == "0")
                                    throw new Exception("This Record cannot be modified by the user as it is a protected Transaction.");
                            }
                            else
                                throw new Exception("This Record cannot be modified by the user as it is a protected Transaction.");
                        }
                }
            return Record;
        }

    }
}
