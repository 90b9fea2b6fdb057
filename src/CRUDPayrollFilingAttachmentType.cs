/*
 * Data access for PayrollFilingAttachmentType records within the partial CRUD class. Every method
 * runs a query through Utils.V and maps the returned reader with DTO.PayrollFilingAttachmentType.
 * Retrieve loads a record by id and compares row versions before returning it. When the updater
 * differs from the creator, it can also run an extra permission lookup. The browse, search and
 * filter methods build their query text from ALL or fixed fragments plus the caller's input.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<PayrollFilingAttachmentType> Retrieve(PayrollFilingAttachmentType EntryID)
        {
            List<PayrollFilingAttachmentType> ret_lst = await CRUD.PayrollFilingAttachmentType(EntryID.EntryID);
            // Zero rows and duplicate rows both throw, so only a unique match gets past this
            // point.
            if (ret_lst == null || ret_lst.Count != 1) throw new Exception(OTWB.B(1492669));
            PayrollFilingAttachmentType Key = ret_lst[0];

            // A caller holding a stale copy has a different SysRowVersion, so the stored row wins
            // and the call fails.
            if (Key.SysRowVersion != EntryID.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The extra check runs only when both ids are set and differ; for example, UpdatedBy 7
            // with CreatedBy 3 is checked, while 3 with 3 skips straight to the return.
            if ((EntryID.UpdatedBy.HasValue) && (Key.CreatedBy.HasValue) && (Key.CreatedBy.Value != EntryID.UpdatedBy.Value))
            {
                List<Config> ret_Config = await DTO.Config(OTWB.B(14533) + EntryID.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // The next steps run only when the Config lookup returns no rows.
                if (ret_Config == null || ret_Config.Count == 0)
                {
                    List<UserData> ret_UserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + Key.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If the creator's record is missing, inactive or deleted, no query runs and
                    // Key is returned.
                    if (ret_UserData != null && ret_UserData.Count > 0 && ret_UserData[0].IsActive && !ret_UserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + EntryID.UpdatedBy.Value.ToString() + OTWB.B(2226) + Key.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // An empty result or a first cell equal to the compared value rejects the
                        // retrieval.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return Key;
        }

        public static async Task<List<PayrollFilingAttachmentType>> Browse()
        {
            // Browse has no filter text and uses the default page number and size.
            SqlDataReader reader = await Utils.V((Models.PayrollFilingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.PayrollFilingAttachmentType(reader);
        }

        public static async Task<List<PayrollFilingAttachmentType>> TextSearchByName(Int32 keyNumber)
        {
            // Invariant culture keeps the number's text the same on every server locale.
            SqlDataReader reader = await Utils.V(OTWB.B(2790995) + keyNumber.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingAttachmentType(reader);
        }


        public static async Task<List<PayrollFilingAttachmentType>> TextSearch(String q)
        {
            // The 150-character cap is skipped only when q, lowercased, equals the compared value.
            if (q.ToLower() != OTWB.B(1525))
            {

                if (q.Length > 150) throw new Exception(OTWB.B(2791090));

            }
            SqlDataReader reader = await Utils.V(OTWB.B(2791248) + Utils.SingleQuotesExceptNull(q));
            return DTO.PayrollFilingAttachmentType(reader);
        }

        public static async Task<List<PayrollFilingAttachmentType>> PageSearch(String q, Int32 PageNo, Int32 PageSize)
        {

            SqlDataReader reader = await Utils.V((Models.PayrollFilingAttachmentType.ALL(q, PageNo, PageSize)));
            return DTO.PayrollFilingAttachmentType(reader);
        }


        public static async Task<List<PayrollFilingAttachmentType>> WhereIs(String args, String TempTable, Int32 SessionID, Int32 PageNo, Int32 PageSize)
        {
            // TempTable is joined into the query text, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(TempTable)) throw new Exception("Invalid filter");

            // TempTable and SessionID are appended after the paged query that ALL builds.
            SqlDataReader reader = await Utils.V((Models.PayrollFilingAttachmentType.ALL(args, PageNo, PageSize) + OTWB.B(1493668) + TempTable + OTWB.B(1493675) + SessionID.ToString(CultureInfo.InvariantCulture)));
            return DTO.PayrollFilingAttachmentType(reader);
        }


        public static async Task<List<PayrollFilingAttachmentType>> WhereIs(String args, Int32 PageNo, Int32 PageSize, String TempTable)
        {

            if (!IsFilterCondition(TempTable)) throw new Exception("Invalid filter");
            // This overload has no session id, so TempTable follows the paged query directly.
            SqlDataReader reader = await Utils.V((Models.PayrollFilingAttachmentType.ALL(args, PageNo, PageSize) + TempTable));
            return DTO.PayrollFilingAttachmentType(reader);
        }

        public static async Task<List<PayrollFilingAttachmentType>> PayrollFilingAttachmentType(int EntryID)
        {
            // EntryID is bound as a SQL parameter; Retrieve depends on this lookup.
            return DTO.PayrollFilingAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbPayrollFilingAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
