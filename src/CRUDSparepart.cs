/*
 * Reads, edits and deletes Sparepart rows by building SQL text, passing it to Utils helpers and
 * turning each result into a Sparepart list through DTO.Sparepart. Both edit and delete first call
 * BusinessLogic.ValidateBeforePost and then VerifySparepartConcurrency. That method reloads the
 * row by EntryID and compares SysRowVersion, so a stale copy throws before any change is sent.
 * Edit compares each field with the reloaded row and builds its SET list only from the fields that
 * differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using System.Web.Configuration;
using System.Web;
using System.Globalization;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Paging values and the caller's filter go straight into Models.Sparepart.ALL, which
        /// builds the query text used here.
        /// </summary>
        public static async Task<List<Sparepart>> RetrieveData (string sqlWhere, int skip, int take)
        {
            using var sqldReader = await Utils.V(Models.Sparepart.ALL(sqlWhere, skip, take));
            return DTO.Sparepart(sqldReader);
        }

        /// <summary>
        /// sqlSuffix is appended as raw text after the paging query, so it must pass
        /// IsFilterCondition first; otherwise a plain Exception is thrown before any query runs.
        /// </summary>
        public static async Task<List<Sparepart>> RetrieveData (string sqlWhere, int skip, int take, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            using var sqldReader = await Utils.V(Models.Sparepart.ALL(sqlWhere, skip, take) + sqlSuffix);
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<List<Sparepart>> RetrieveDataByKey (string sqlWhere, string keyColumn, int keyValue, int skip, int take)
        {
            // keyColumn becomes raw SQL text, so it is checked with IsColumnName. keyValue is
            // written with the invariant culture, so it reads the same in every locale. For
            // example, ColorFK and 7 append " AND ColorFK = 7".
            if (!IsColumnName(keyColumn)) throw new ArgumentException("Invalid column name.", nameof(keyColumn));
            using var sqldReader = await Utils.V(Models.Sparepart.ALL(sqlWhere, skip, take) + @" AND " + keyColumn + @" = " + keyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<List<Sparepart>> Sparepart()
        {
            // Passes an empty filter and Utils' default paging values in place of skip and take.
            using var sqldReader = await Utils.V(Models.Sparepart.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<List<Sparepart>> Sparepart(int EntryID)
        {
            // Single-row lookup by EntryID that also adds a constant SrvOp column of 0.
            // VerifySparepartConcurrency uses it to reload the stored row.
            using var sqldReader = await Utils.V(@"SELECT *, 0 AS SrvOp FROM Sparepart WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<List<Sparepart>> Sparepart(string SparepartName)
        {
            // The 800-character limit does not apply to the literal text "null" in any letter
            // case. The value is quoted through SingleQuotesExceptNull and used as a LIKE pattern,
            // and only EntryID and SparepartName are selected.
            if ((SparepartName.ToLower() != "null") && (SparepartName.Length > 800)) throw new Exception(@"Search string too long");
            using var sqldReader = await Utils.V(@"SELECT EntryID, SparepartName FROM Sparepart WHERE SparepartName LIKE " + SingleQuotesExceptNull(SparepartName));
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<List<Sparepart>> EditSparepart (Sparepart Sparepart)
        {
            // s1 gathers ", Column=value" pairs for the SET list and s2 holds the key condition.
            // s3 and s4 hold the new and stored values after valNull formatting.
            string s1 = "";
            string s2 = "";
            string s3 = "";
            string s4 = "";

            await BusinessLogic.ValidateBeforePost(Sparepart, Utils.CrudAction.Edit);

            Sparepart original = await VerifySparepartConcurrency(Sparepart);

            // s2 starts with " AND ", which is five characters, so Substring(5) later leaves just
            // "EntryID = n".
            s2 += @" AND EntryID = " + Utils.valNull(Sparepart.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Each field is compared in its valNull-formatted form, with true passed for numeric
            // fields. If only Weight differs, s1 becomes ", Weight=" plus the formatted new value,
            // and Substring(2) later drops the leading comma and space.
            s3 = Utils.valNull(Sparepart.SparepartName);
            s4 = Utils.valNull(original.SparepartName);
            if (s3 != s4) s1 += ", SparepartName=" + s3; s3 = Utils.valNull(Sparepart.ColorFK.ToString(), true);
            s4 = Utils.valNull(original.ColorFK.ToString(), true);
            if (s3 != s4) s1 += ", ColorFK=" + s3; s3 = Utils.valNull(Sparepart.ItemSizeFK.ToString(), true);
            s4 = Utils.valNull(original.ItemSizeFK.ToString(), true);
            if (s3 != s4) s1 += ", ItemSizeFK=" + s3; s3 = Utils.valNull(Sparepart.Weight.ToString(), true);
            s4 = Utils.valNull(original.Weight.ToString(), true);
            if (s3 != s4) s1 += ", Weight=" + s3; s3 = Utils.valNull(Sparepart.YearOfManufacture.ToString(), true);
            s4 = Utils.valNull(original.YearOfManufacture.ToString(), true);
            if (s3 != s4) s1 += ", YearOfManufacture=" + s3; s3 = Utils.valNull(Sparepart.Reference);
            s4 = Utils.valNull(original.Reference);
            if (s3 != s4) s1 += ", Reference=" + s3; s3 = Utils.valNull(Sparepart.Notes);
            s4 = Utils.valNull(original.Notes);
            if (s3 != s4) s1 += ", Notes=" + s3; s3 = Utils.valNull(Sparepart.ParentFK.ToString(), true);
            s4 = Utils.valNull(original.ParentFK.ToString(), true);
            if (s3 != s4) s1 += ", ParentFK=" + s3; s3 = Utils.valNull(Sparepart.UpdatedBy.ToString(), true);
            s4 = Utils.valNull(original.UpdatedBy.ToString(), true);
            // UpdatedOn is compared after ToDateString, so a difference lost in that conversion
            // does not count as a change.
            if (s3 != s4) s1 += ", UpdatedBy=" + s3; s3 = Utils.valNull(ToDateString(Sparepart.UpdatedOn));
            s4 = Utils.valNull(ToDateString(original.UpdatedOn));
            if (s3 != s4) s1 += ", UpdatedOn=" + s3; s3 = Utils.valNull(Sparepart.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s4 = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s3 != s4) s1 += ", IsDeleted=" + s3; s3 = Utils.valNull(Sparepart.VehicleModelFK.ToString(), true);
            s4 = Utils.valNull(original.VehicleModelFK.ToString(), true);
            if (s3 != s4) s1 += ", VehicleModelFK=" + s3;
            // When no field differs, no update is sent and the caller receives null rather than an
            // empty list.
            if (s1 == "") return null;
            using var sqldReader = await Utils.K(@"Sparepart", s1.Substring(2), s2.Substring(5).Replace(@" AND ", @" AND "));
            return DTO.Sparepart(sqldReader);
        }

        public static async Task<int> DeleteSparepart(Sparepart Sparepart)
        {
            string s1 = "";
            string s2 = "";

            await BusinessLogic.ValidateBeforePost(Sparepart, Utils.CrudAction.Delete);

            // The check throws when the row is gone or its SysRowVersion differs, so the delete
            // below runs only against the version the caller loaded.
            Sparepart original = await VerifySparepartConcurrency(Sparepart);

            s2 = Sparepart.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s2)) s2 = "null";
            s1 += @" AND EntryID = " + s2;
            // Only the EntryID condition is sent, with its leading " AND " removed, and the
            // integer result of Utils.M is returned.
            return await Utils.M(@"Sparepart", s1.Substring(5).Replace(@" AND ", @" AND "));
        }

        public static async Task<Sparepart> VerifySparepartConcurrency(Sparepart NWObjIn)
        {
            // Reloads the stored row by the incoming EntryID.
            List<Sparepart> SearchResult = await CRUD.Sparepart(NWObjIn.EntryID);
            // Zero rows, more than one row or a null list all mean the record cannot be matched,
            // so an exception is thrown.
            if (SearchResult == null || SearchResult.Count != 1) throw new Exception(@"This record no longer exists");

            Sparepart NWObjOut = SearchResult[0];

            //A different person update it before you. You must retrive the record, check changes and verify if you really need to modify it.
            if (NWObjOut.SysRowVersion != NWObjIn.SysRowVersion) throw new Exception(@"Optimistic concurrency violation: Another person updated the line but did not saved yet");

            // The extra user checks run only when UpdatedBy and CreatedBy both have values and
            // differ. In every other case the reloaded row is returned at the end.
            if (NWObjIn.UpdatedBy.HasValue && NWObjOut.CreatedBy.HasValue && (NWObjOut.CreatedBy.Value != NWObjIn.UpdatedBy.Value))
            {
                List<Config> configList = await DTO.Config(@"SELECT ConfigValueInt as OtherUserEntryID, CASE WHEN ConfigValueInt = 1 THEN @UpdatedByName WHEN ConfigValueInt = 2 THEN @CreatedByName ELSE @NobuUser END AS UserDescription FROM dbo.Config WHERE ConfigID = 4003 UNION SELECT 1, dbo.URLDecode(UserName) FROM Sys_User WHERE EntryID = " + NWObjIn.UpdatedBy.Value.ToString() + @" AND IsActive = 1 AND IsDeleted = 0");
                // Any row from the query above ends the checks at once and returns the reloaded
                // record.
                if (configList != null && configList.Count > 0)
                {
                    return NWObjOut;
                }
                else
                {
                    // The UNION ends with a constant row (1, 1), so the list is normally
                    // non-empty. Only the first row's IsActive and IsDeleted decide whether the
                    // name lookup below runs.
                    List<UserData> userDataList = await DTO.UserData(@"SELECT CAST(IsActive AS INT) AS IsActive, CAST(IsDeleted AS INT) AS IsDeleted FROM dbo.Sys_User WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + @" UNION SELECT 0, CAST(IsDeleted AS INT) FROM dbo.Sys_User WHERE EntryID = " + NWObjOut.CreatedBy.Value.ToString() + @" UNION SELECT " + 1.ToString() + @", " + 1.ToString());

                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        DataTable dtOtherUserDataForConfig = await Utils.GetDTAsync(@"SELECT @UpdatedByName, dbo.URLDecode(UserName) FROM dbo.Sys_User WHERE EntryID = " + NWObjIn.UpdatedBy.Value.ToString() + @" UNION SELECT @CreatedByName, dbo.URLDecode(UserName) FROM dbo.Sys_User WHERE EntryID = " + NWObjOut.CreatedBy.Value.ToString() + @" AND IsDeleted = 0", false, "", "");
                        // Saving is blocked when the name lookup returns nothing or its first cell
                        // equals the literal shown. Otherwise the method falls through and returns
                        // the reloaded row.
                        if (dtOtherUserDataForConfig == null || dtOtherUserDataForConfig.Rows.Count == 0 || (dtOtherUserDataForConfig.Rows[0][0].ToString() == @"NOBU"))
                        {
                            throw new Exception(@"You won't be able to save this line because another user is editing it. Wait for the other user to finish and try again.");
                        }
                        else dtOtherUserDataForConfig = null;
                    }
                    configList = null;
                    userDataList = null;
                }
            }

            // EditSparepart uses the returned row as the baseline for deciding which fields
            // changed.
            return NWObjOut;
        }
    }
}
