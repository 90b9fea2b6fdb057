/*
 * Reads ObjectRole lists by building SQL text, passing it to V and mapping the returned
 * SqlDataReader with DTO.ObjectRole; the paged overloads start from ObjectRole.ALL and differ only
 * in what is appended. _Insert loads the stored role by EntryID and applies row, version and
 * creator-permission checks, returning the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws unless exactly one stored row matches and its SysRowVersion equals the caller's;
        /// when UpdatedBy and the stored CreatedBy are both set and differ, a config lookup, a
        /// session user lookup and a final DataTable check decide whether the edit may go ahead.
        /// </summary>
        public static async Task<ObjectRole> _Insert(ObjectRole objectRole)
        {
            List<ObjectRole> L = await ObjectRole(objectRole.EntryID);

            if (L == null || L.Count != 1) throw new Exception(B(1492669));
            var R = L[0];
            if (R.SysRowVersion != objectRole.SysRowVersion) throw new Exception(B(1492740));
            if (objectRole.UpdatedBy != null && R.CreatedBy != null && R.CreatedBy.Value != objectRole.UpdatedBy.Value)
            {
                List<Config> Z = await DTO.Config(B(14533) + objectRole.UpdatedBy.Value.ToString() + B(14705));
                if (Z == null || Z.Count == 0)
                {
                    var XX = await DTO.UserData(
                        B(393123) + GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) +
                        GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) +
                        R.CreatedBy.Value + B(16452) + 1 + B(16477) + 1);
                    // The final check runs only when the user lookup finds an active, undeleted
                    // row; without such a row the stored role is returned.
                    if (XX != null && XX.Count > 0 && XX[0].IsActive && !XX[0].IsDeleted)
                    {
                        var XD = await GetDTAsync(B(1492892) + objectRole.UpdatedBy.Value + B(2226) +
                                              R.CreatedBy.Value + B(1492969), false,
                            "", "");
                        // An empty result, or a first cell equal to the compared text, stops the
                        // edit with an exception.
                        if (XD == null || XD.Rows.Count == 0 || XD.Rows[0][0].ToString() == B(1534))
                        {
                            throw new Exception(B(1492988));
                        }
                    }
                }
            }
            return R;
        }

        public static async Task<List<ObjectRole>> ObjectRole()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.ObjectRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ObjectRole(dr);
        }

        public static async Task<List<ObjectRole>> ObjectRole(int EntryID)
        {
            SqlDataReader dr =
                await V(B(2774585) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectRole(dr);
        }

        public static async Task<List<ObjectRole>> ObjectRole(string LocalCode, string LegalEntityEntryIDs)
        {
            // Each argument must either equal the comparison text after lower-casing or parse as
            // an int, otherwise an exception is thrown; the original strings are what is appended
            // to the query.
            if (LocalCode.ToLower() != B(1525) && !int.TryParse(LocalCode, out int LocalCodeInt))
            {
                throw new Exception(B(2420546));
            }

            if (LegalEntityEntryIDs.ToLower() != B(1525) && !int.TryParse(LegalEntityEntryIDs, out int LegalEntityEntryIDsInt))
            {
                throw new Exception(B(1734680));
            }

            SqlDataReader dr = await V(B(2774692) + LocalCode +
                                             B(1734394) + LegalEntityEntryIDs);
            return DTO.ObjectRole(dr);
        }

        public static async Task<List<ObjectRole>> ObjectRole(string FiltersString, int currentPage, int itemsPerPage)
        {
            SqlDataReader dr =
                await V(ErpWeb.Services.Models.ObjectRole.ALL(FiltersString,
                        currentPage, itemsPerPage));
            return DTO.ObjectRole(dr);
        }

        public static async Task<List<ObjectRole>> ObjectRole(string FiltersString, string sortColumn, int sortDirection,
            int currentPage, int itemsPerPage)
        {
            // Only letters, digits, underscore, dot and square brackets are accepted, so
            // "[t].[Name]" passes while "Name desc" fails on the space; a null or empty column
            // skips the check.
            if (!string.IsNullOrEmpty(sortColumn) &&
                !sortColumn.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']'))
            {
                throw new ArgumentException("Invalid sort column.", nameof(sortColumn));
            }

            SqlDataReader dr =
                await V(ErpWeb.Services.Models.ObjectRole.ALL(FiltersString, currentPage, itemsPerPage) + B(1493668) +
                        sortColumn + B(1493675) + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectRole(dr);
        }

        public static async Task<List<ObjectRole>> ObjectRole(string FiltersString, int currentPage, int itemsPerPage,
            string OrderBy)
        {
            // OrderBy is appended verbatim after the paged query and must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr =
                await V(ErpWeb.Services.Models.ObjectRole.ALL(FiltersString, currentPage, itemsPerPage) + OrderBy);
            return DTO.ObjectRole(dr);
        }
    }
}
