/*
 * Reads search warrant processing actions, either through SearchWarrantProcessingAction.ALL with a
 * where clause and paging, or through SQL text assembled from OTWB.B calls with fixed numeric
 * arguments plus the caller's values. Each overload awaits V and maps the SqlDataReader with
 * DTO.SearchWarrantProcessingAction.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Empty where clause with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction()
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.SearchWarrantProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SearchWarrantProcessingAction(sqlDataReader);
        }

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(int entryID)
        {
            // The key is formatted with the invariant culture and appended after the
            // OTWB.B(1762566) text.
            SqlDataReader sqlDataReader = await Utils.V(OTWB.B(1762566) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SearchWarrantProcessingAction(sqlDataReader);
        }

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string whereClause, int pageNumber, int pageSize)
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.SearchWarrantProcessingAction.ALL(whereClause, pageNumber, pageSize));
            return DTO.SearchWarrantProcessingAction(sqlDataReader);
        }

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string whereClause, string orderBy, int rowCount, int pageNumber, int pageSize)
        {
            // orderBy must pass IsFilterCondition. It is then placed after the ALL query between
            // two OTWB.B pieces, with rowCount appended last.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.SearchWarrantProcessingAction.ALL(whereClause, pageNumber, pageSize) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + rowCount.ToString(CultureInfo.InvariantCulture));
            return DTO.SearchWarrantProcessingAction(sqlDataReader);
        }

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string stageEntryID, string ProcessingActionFK, string ParentFK)
        {
            // Each of the three arguments must either equal OTWB.B(1525) after lowercasing or
            // parse as an int; otherwise the method throws with its own OTWB.B message before any
            // SQL is built.
            if (stageEntryID.ToLower() != OTWB.B(1525) && !int.TryParse(stageEntryID, out var _))
            {
                throw new Exception(OTWB.B(1589804));
            }

            if (ProcessingActionFK.ToLower() != OTWB.B(1525) && !int.TryParse(ProcessingActionFK, out var _))
            {
                throw new Exception(OTWB.B(1516294));
            }

            if (ParentFK.ToLower() != OTWB.B(1525) && !int.TryParse(ParentFK, out var _))
            {
                throw new Exception(OTWB.B(1588935));
            }

            // The three validated strings are concatenated in the order stage, ProcessingActionFK,
            // ParentFK, each preceded by its own OTWB.B piece.
            SqlDataReader sqlDataReader = await Utils.V(OTWB.B(1762712) + stageEntryID + OTWB.B(1516751) + ProcessingActionFK + OTWB.B(1590073) + ParentFK);
            return DTO.SearchWarrantProcessingAction(sqlDataReader);
        }
    }
}
