/*
 * Creates, updates, deletes and reads CommunicationType rows by assembling SQL text. Create,
 * Update and Delete first await BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * Update and Delete then call RetrieveForChange, which reloads the row by EntryID, compares
 * SysRowVersion and applies the editor-versus-creator permission check. The built pieces go to I,
 * K or M with the table name from BusinessLogic.sCommunicationType. The CommunicationType
 * overloads read rows through V by page, by EntryID, by a search key or by a chosen column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
       
        public static async Task<List<CommunicationType>> Create(CommunicationType aRow)
        {
            #region Validate Before Post
            await BusinessLogic.ValidateBeforePost(aRow, CrudAction.Create);
            #endregion

            #region Insert
            // aSqlF holds column names, aSqlV values, aSqlFV name=value pairs joined by DBcomma,
            // and aSqlU the condition, which gets CommType only.
            string aSqlF = "";
            string aSqlV = "";
            string aSqlU = "";
            string aSqlFV = "";
            string aFV = "";

            aFV = valNull(aRow.CommType);
            aSqlF = aSqlF + ", CommType";
            aSqlV = aSqlV + ", " + aFV;
            aSqlU = aSqlU + " AND CommType=" + aFV;
            aSqlFV = aSqlFV + DBcomma + "CommType=" + aFV;

            // The numeric CreatedBy passes true to valNull; the text and date values do not.
            aFV = valNull(aRow.CreatedBy.ToString(), true);
            aSqlF += ", CreatedBy";
            aSqlV += ", " + aFV;
            aSqlFV += DBcomma + "CreatedBy=" + aFV;

            aFV = valNull(ToDateString(aRow.CreatedOn));
            aSqlF += ", CreatedOn";
            aSqlV += ", " + aFV;
            aSqlFV += DBcomma + "CreatedOn=" + aFV;

            // UpdatedBy and UpdatedOn start as Null and IsDeleted as 0 on every new row, ignoring
            // the input's values.
            aFV = "Null";
            aSqlF += ", UpdatedBy";
            aSqlV += ", " + aFV;
            aSqlFV += DBcomma + "UpdatedBy=" + aFV;

            aFV = "Null";
            aSqlF += ", UpdatedOn";
            aSqlV += ", " + aFV;
            aSqlFV += DBcomma + "UpdatedOn=" + aFV;

            aFV = "0";
            aSqlF += ",IsDeleted";
            aSqlV += ", " + aFV;
            aSqlFV += DBcomma + "IsDeleted=" + aFV;

            // Leading separators are cut: the first two characters from each of the three lists,
            // and the leading " AND " from aSqlU. Any DBcomma left in the condition is then
            // replaced by " AND ".
            SqlDataReader aSqlDataReader = await I(BusinessLogic.sCommunicationType, aSqlF.Substring(2), aSqlV.Substring(2), aSqlFV.Substring(2), aSqlU.Substring(5).Replace(DBcomma, " AND "));
            return DTO.CommunicationType(aSqlDataReader);
            #endregion
        }

        private static async Task<CommunicationType> RetrieveForChange(CommunicationType aRow)
        {
            List<CommunicationType> aRows = await CommunicationType(aRow.EntryID);
            // Anything other than exactly one stored row throws; the exceptions in this method
            // carry an empty message.
            if (aRows == null || aRows.Count != 1) throw new Exception("");

            CommunicationType aRowOld = aRows[0];
            // A SysRowVersion different from the stored one means the row changed after the caller
            // read it, so the change is refused.
            if (aRowOld.SysRowVersion != aRow.SysRowVersion) throw new Exception("");

            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (aRow.UpdatedBy.HasValue && aRowOld.CreatedBy.HasValue && aRowOld.CreatedBy.Value != aRow.UpdatedBy.Value)
            {
                List<Config> aConfig = await DTO.Config("" + aRow.UpdatedBy.Value.ToString() + "");
                // Any Config row returned for the editor allows the change immediately.
                if (aConfig != null && aConfig.Count > 0) return aRowOld;

                List<UserData> aUserData = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "Null")
                                        + "" + GetSessionValue(Sessions.SessionID, "Null")
                                        + "" + aRowOld.CreatedBy.Value.ToString()
                                        + "" + 1.ToString()
                                        + "" + 1.ToString());

                // Only an existing, active, non-deleted creator triggers the final check;
                // otherwise the stored row is returned and the change goes ahead.
                if (aUserData != null && aUserData.Count > 0 && aUserData[0].IsActive && !aUserData[0].IsDeleted)
                {
                    DataTable aDT = await GetDTAsync("" + aRow.UpdatedBy.Value.ToString() + ", " + aRowOld.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null table, no rows or a first cell of "0" means no permission, and the
                    // method throws.
                    if (aDT == null || aDT.Rows.Count == 0 || aDT.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }

            return aRowOld;
        }
       
        public static async Task<List<CommunicationType>> Update(CommunicationType aRow)
        {
            #region Validate Before Post
            await BusinessLogic.ValidateBeforePost(aRow, CrudAction.Edit);
            #endregion Validate Before Post

            #region Update
            string aSqlU = "";
            string aSqlFV = "";
            string aFV = "";
            string aFV2 = "";
            // aRowNew holds the stored row from RetrieveForChange, and aRow holds the incoming
            // values. RetrieveForChange has already thrown if the row is missing, stale or not
            // permitted.
            CommunicationType aRowOld = await RetrieveForChange(aRow);
            CommunicationType aRowNew = aRowOld;
            aRowOld = null;

            aFV = valNull(aRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the condition and never enters aSqlFV, so the key is not updated.
            aSqlU = aSqlU + " AND EntryID=" + aFV;

            aFV = valNull(aRow.CommType);
            aFV2 = valNull(aRowNew.CommType);
            // Each column joins aSqlFV only when the formatted values differ; CreatedBy and
            // CreatedOn are never compared, so an update cannot change them.
            if (aFV != aFV2) aSqlFV = aSqlFV + DBcomma + "CommType=" + aFV;

            aFV = valNull(aRow.UpdatedBy.ToString(), true);
            aFV2 = valNull(aRowNew.UpdatedBy.ToString(), true);
            if (aFV != aFV2) aSqlFV = aSqlFV + DBcomma + "UpdatedBy=" + aFV;

            aFV = valNull(ToDateString(aRow.UpdatedOn));
            aFV2 = valNull(ToDateString(aRowNew.UpdatedOn));
            if (aFV != aFV2) aSqlFV = aSqlFV + DBcomma + "UpdatedOn=" + aFV;
      
            aFV = valNull(aRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            aFV2 = valNull(aRowNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (aFV != aFV2) aSqlFV = aSqlFV + DBcomma + "IsDeleted=" + aFV;

            // If no column changed, null is returned and K is never called.
            if (aSqlFV == "") return null;

            // Same trimming as Create: two characters off aSqlFV and the leading " AND " off
            // aSqlU.
            SqlDataReader aSqlDataReader = await K(BusinessLogic.sCommunicationType, aSqlFV.Substring(2), aSqlU.Substring(5).Replace(DBcomma, " AND "));
            return DTO.CommunicationType(aSqlDataReader);
            #endregion
        }
      
        public static async Task<int> Delete(CommunicationType aRow)
        {
            #region Validate Before Post
            await BusinessLogic.ValidateBeforePost(aRow, CrudAction.Delete);
            #endregion Validate Before Post

            #region Delete
            string aSqlU = "";
            string aEntryID;
            // Delete calls RetrieveForChange only for its checks, so a stale version or a denied
            // permission throws before M runs.
            CommunicationType aRowOld = await RetrieveForChange(aRow);
            CommunicationType aRowNew = aRowOld;
            aRowOld = null;

            aEntryID = aRow.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty key text becomes "Null" so the condition keeps a right-hand side.
            if (string.IsNullOrEmpty(aEntryID)) aEntryID = "Null";
            aSqlU = aSqlU + " AND EntryID=" + aEntryID;

            return await M(BusinessLogic.sCommunicationType, aSqlU.Substring(5).Replace(DBcomma, " AND "));
            #endregion
        }

        #region All 
        public static async Task<List<CommunicationType>> CommunicationType()
        {
            // Reads the first page with an empty filter and the default page number and size.
            return DTO.CommunicationType(await V(Models.CommunicationType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<CommunicationType>> CommunicationType(int EntryID)
        {
            // The condition is appended straight after sqlSelect_CommunicationType and filters on
            // CommunicationType.EntryID.
            return DTO.CommunicationType(await V(BusinessLogic.sqlSelect_CommunicationType + "Where CommunicationType.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
    
        public static async Task<List<CommunicationType>> CommunicationType(string Key)
        {
            // A key other than "all", in any case, that is longer than 150 characters throws with
            // a fixed message; a null key throws NullReferenceException at ToLower.
            if ((Key.ToLower() != "all") && Key.Length > 150) throw new Exception(@"أكبر عدد للحروف المفتاحية المسموح به للبحث هو 150 حرف! وتم إدخال ");

            // "all" in any case returns the whole select. Any other key becomes a quoted LIKE
            // pattern with no wildcards added, so "Email" matches only a CommType of Email unless
            // the caller includes % or _.
            return DTO.CommunicationType(await V(BusinessLogic.sqlSelect_CommunicationType + (Key.ToLower() != "all" ? "Where CommType LIKE " + SingleQuotesExceptNull(Key) : "")));
        }

        public static async Task<List<CommunicationType>> CommunicationType(string key,
                                         int Skip, int Take)
        {
            // Passes key, Skip and Take straight to ALL.
            return DTO.CommunicationType(await V(Models.CommunicationType.ALL(key, Skip, Take)));
        }

        public static async Task<List<CommunicationType>> CommunicationType(string key, string CriteriaText/*'Code' OR 'Name'*/, int EntryID,
                                      int Skip, int Take)
        {
            // CriteriaText is spliced in as a column name, so it must be only word characters,
            // dots and brackets: "[CommType]" and "CommunicationType.EntryID" pass, while "Comm
            // Type" fails. A null CriteriaText skips this check.
            if (CriteriaText != null && !Regex.IsMatch(CriteriaText, @"^[\w\.\[\]]+$")) throw new ArgumentException("Invalid criteria column.", nameof(CriteriaText));

            // The Where clause is appended after the ALL text, with EntryID written in the
            // invariant culture.
            return DTO.CommunicationType(await V(Models.CommunicationType.ALL(key, Skip, Take)
                                    + " Where " + CriteriaText + "=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion
    }
}
