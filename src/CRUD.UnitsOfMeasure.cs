/*
 * Deletes unit-of-measure records and loads them by id, by filter or by page. Delete runs business
 * validation and then calls Update only for its checks, which load the stored row, require its
 * SysRowVersion to match and, when someone other than the creator is editing, run access lookups.
 * After that, Delete passes an "EntryID=<id>" argument with "SP_UnitsOfMeasure" to Utils.M. Update
 * writes nothing and returns the stored record. Each read overload builds SELECT text, from
 * Models.UnitsOfMeasure.ALL or against tbUnitsOfMeasure directly, awaits Utils.V on it and maps
 * the result through DTO.UnitsOfMeasure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(UnitsOfMeasure x)
        {
            // Validation runs first, so a rejected delete never reaches the record lookups below.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);
            string ids = "";
            string entryID = "";
            // Update performs the existence, version and access checks here, and any of them
            // throwing stops the delete.
            UnitsOfMeasure _entity = await CRUD.Update(x);
            entryID = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "null";
            // With EntryID 42, ids becomes ",42"; Substring(1) drops the leading comma, so the
            // argument is "EntryID=42".
            ids += "," + entryID;
            return await Utils.M(
                "SP_UnitsOfMeasure", "EntryID=" + ids.Substring(1).Replace("UnitsOfMeasureEntryID", "EntryID")
            );
        }

        public static async Task<UnitsOfMeasure> Update(UnitsOfMeasure x)
        {
            // Loads through the single-id overload, and anything other than exactly one row counts
            // as not found.
            List<UnitsOfMeasure> _entity = await CRUD.UnitsOfMeasure(x.EntryID);
            if (_entity == null || _entity.Count != 1) throw new Exception("Record not found !");
            UnitsOfMeasure _entity_0 = _entity[0];
            // The caller must send the SysRowVersion it last read; a differing stored value means
            // the row changed since then.
            if (_entity_0.SysRowVersion != x.SysRowVersion) throw new Exception("Modified by another user");

            // Access checks run only when UpdatedBy and CreatedBy are both set and differ, so a
            // creator editing their own row skips them.
            if (x.UpdatedBy.HasValue && _entity_0.CreatedBy.HasValue && _entity_0.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // If any UnitsOfMeasures row has this UpdatedBy with DepartmentEntryID 2, the
                // remaining checks are skipped.
                List<Config> DTConfig = await DTO.Config("select 1 from UnitsOfMeasures where UpdatedBy = " + x.UpdatedBy.Value.ToString() + " and DepartmentEntryID = 2");
                if (DTConfig == null || DTConfig.Count == 0)
                {
                    // The creator's user data comes from a stored procedure that also takes the
                    // session user and session id; missing session values are sent as null.
                    List<UserData> DTUserData = await DTO.UserData("EXEC [dbo].[sp_GetUserDataAccWRTUser] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @UpdatedBy = " + _entity_0.CreatedBy.Value.ToString() + ", @DepartmentEntryID = " + (1).ToString() + ", @ProcessEntryID = " + (1).ToString());
                    if (DTUserData != null && DTUserData.Count > 0 && DTUserData[0].IsActive && !DTUserData[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("SELECT 1 from UnitsOfMeasures A where A.UpdatedBy = " + x.UpdatedBy.Value.ToString() + " and A.CreatedBy = " + _entity_0.CreatedBy.Value.ToString() + "", false, "", "");
                        // Throws when the query returns no row, or when its first cell reads "1".
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1") throw new Exception("You don't have Update Access for this Records, Contact to your Admin!");
                    }
                }
            }
            // Returns the stored record, not the caller's x.
            return _entity_0;
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure()
        {
            return DTO.UnitsOfMeasure(await Utils.V(Models.UnitsOfMeasure.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(int pEntryID)
        {
            return DTO.UnitsOfMeasure(await Utils.V("Select * from tbUnitsOfMeasure A Where 1=1 and A.EntryID = " + pEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string filter1, string filter2)
        {
            // filter1 must be "null" in any case or an integer, and filter2 must be "null" or at
            // most 150 characters; for example "7" and "KG%" give "A.EntryID in (7) and
            // A.UnitOfMeasureCode like" followed by the quoted "KG%".
            if (filter1.ToLower() != "null" && !int.TryParse(filter1, out var _)) throw new Exception("Invalid filter1 passed !");
            if (filter2.ToLower() != "null" && filter2.Length > 150) throw new Exception("Invalid filter2 passed !");
            return DTO.UnitsOfMeasure(await Utils.V("Select * from tbUnitsOfMeasure A Where 1=1 and A.EntryID in (" + filter1 + ") and A.UnitOfMeasureCode like " + Utils.SingleQuotesExceptNull(filter2)));
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string filter1, int filter2, int filter3)
        {
            return DTO.UnitsOfMeasure(await Utils.V(Models.UnitsOfMeasure.ALL(filter1, filter2, filter3)));
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string filter1, string filter2, int filter3, int filter4, int filter5)
        {
            // filter4 and filter5 are the paging arguments to ALL; filter2 and filter3 add
            // LinkCode and LinkEntryID conditions after ALL's text.
            return DTO.UnitsOfMeasure(await Utils.V(Models.UnitsOfMeasure.ALL(filter1, filter4, filter5) + " and A.LinkCode = " + Utils.SingleQuotesExceptNull(filter2) + " and A.LinkEntryID = " + filter3.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string filter1, int filter2, int filter3, string filter4)
        {
            // filter4 is appended verbatim after ALL's text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(filter4)) throw new Exception("Invalid filter");
            return DTO.UnitsOfMeasure(await Utils.V(Models.UnitsOfMeasure.ALL(filter1, filter2, filter3) + filter4));
        }
    }
}
