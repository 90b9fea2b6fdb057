/*
 * Reads TransportMode rows through several TransportMode overloads and deletes one through Delete.
 * Each read builds a text from StringTable pieces, caller arguments or TransportMode.ALL, awaits
 * Utils.V on it and converts the result with DTO.TransportMode. Delete first runs
 * BusinessLogic.ValidateBeforePost and then CheckBeforeChange. CheckBeforeChange reloads the row
 * through the int overload and throws on a missing row, a changed SysRowVersion or a refused owner
 * check, so Utils.M is reached only when both steps pass.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TransportMode>> TransportMode(int lngHeritageItemId)
        {
            var x = DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(StringTable.Get(2135713) + lngHeritageItemId.ToString(CultureInfo.InvariantCulture)));
            return x;
        }
        public static async Task<List<TransportMode>> TransportMode(string strCode)
        {
            // A null strCode throws NullReferenceException at ToLower before any check. Otherwise
            // a code longer than 150 characters is rejected unless its lower-case form equals
            // StringTable.Get(1525): a 150-character code passes and a 151-character one throws.
            if (strCode.ToLower() != StringTable.Get(1525) && strCode.Length > 150) { throw new Exception(StringTable.Get(2135826)); }
            return DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(StringTable.Get(2135956) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(strCode)));
        }
        public static async Task<List<TransportMode>> TransportMode(string wherecondition, int lngPageNum, int lngRecPerPage)
        {
            return DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TransportMode.ALL(wherecondition, lngPageNum, lngRecPerPage)));
        }
        public static async Task<List<TransportMode>> TransportMode(string wherecondition, string strOrderBy, int intOrderDirection, int lngPageNum, int lngRecPerPage)
        {
            // The order column and direction are appended after the paged text from ALL, each
            // behind its own StringTable piece. The direction is an int, formatted with the
            // invariant culture.
            return DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TransportMode.ALL(wherecondition, lngPageNum, lngRecPerPage) + StringTable.Get(1493668) + strOrderBy + StringTable.Get(1493675) + intOrderDirection.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<TransportMode>> TransportMode(string wherecondition, int lngPageNum, int lngRecPerPage, string strSuffix)
        {
            // The suffix is appended unaltered, so it is accepted only when IsFilterCondition
            // returns true. Otherwise 'Invalid filter' is thrown and nothing reaches Utils.V.
            if (!IsFilterCondition(strSuffix)) throw new Exception("Invalid filter");
            return DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TransportMode.ALL(wherecondition, lngPageNum, lngRecPerPage) + strSuffix));
        }
        public static async Task<List<TransportMode>> TransportMode()
        {
            // An empty condition with the default page number and page size from Utils.
            return DTO.TransportMode(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TransportMode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<int> Delete(TransportMode C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string oldValues = "", strEntryID = "";
            // Called for its checks: any exception it throws stops the delete before Utils.M runs.
            var old = await CheckBeforeChange(C);
            strEntryID = C.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(strEntryID)) strEntryID = StringTable.Get(1525);
            oldValues += StringTable.Get(1492638) + strEntryID;
            // The first five characters of the built condition are dropped and one StringTable
            // piece is replaced by another. The text then goes to Utils.M with the table piece,
            // and its int result is returned as is.
            int i = await ErpWeb.Services.MyCode.Utils.M(StringTable.Get(2135674), oldValues.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return i;
        }

        public static async Task<TransportMode> CheckBeforeChange(TransportMode C)
        {
            var A2 = await TransportMode(C.EntryID);
            // Exactly one row must come back for the EntryID; zero rows or several rows throw.
            if (A2 == null || A2.Count != 1) { throw new Exception(StringTable.Get(1492669)); }
            var old = A2[0];
            if (old.SysRowVersion != C.SysRowVersion) { throw new Exception(StringTable.Get(1492740)); }
            // The owner check runs only when both ids are present and differ. A Config match for
            // the updater ends it. Otherwise, if the session user lookup finds an active,
            // undeleted row, the GetDTAsync result must have a first cell other than
            // StringTable.Get(1534), or the method throws.
            if (C.UpdatedBy != null && old.CreatedBy != null && old.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var user = await DTO.Config(StringTable.Get(14533) + C.UpdatedBy.Value + StringTable.Get(14705));
                if (user == null || user.Count == 0)
                {
                    var lst = await DTO.UserData(StringTable.Get(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) + StringTable.Get(393186) + old.CreatedBy.Value + StringTable.Get(16452) + 1 + StringTable.Get(16477) + 1);
                    if (lst != null && lst.Count > 0 && lst[0].IsActive && lst[0].IsDeleted == false)
                    {
                        var om = await ErpWeb.Services.MyCode.Utils.GetDTAsync(StringTable.Get(1492892) + C.UpdatedBy.Value + StringTable.Get(2226) + old.CreatedBy.Value + StringTable.Get(1492969), false, "", "");
                        if (om == null || om.Rows.Count == 0 || om.Rows[0][0].ToString() == StringTable.Get(1534)) { throw new Exception(StringTable.Get(1492988)); };
                    }
                }
            }
            return old;
        }
    }
}
