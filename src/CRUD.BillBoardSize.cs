/*
 * Reads billboard size rows by ID or with filter, order and paging text, and inserts attachment
 * rows. Before a change, it checks that the stored row is unchanged and that the editor may change
 * it. Each read passes its text to Utils.V and turns the reader into a list through
 * DTO.BillBoardSize. SYSModifiedRecord reloads the row with the EntryID overload at the top, so
 * its checks depend on that lookup returning exactly one row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// This is the only read here that binds its value as a SqlParameter; BillBoardSizeFIND and
        /// SYSModifiedRecord rely on it for the stored row.
        /// </summary>
        public static async Task<List<BillBoardSize>> BillBoardSize(int eid)
        {
            var reader = await Utils.V("SELECT * FROM dbo.tbBillBoardSize WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", eid));
            return DTO.BillBoardSize(reader);
        }
        public static async Task<List<BillBoardSize>> BillBoardSize(int eid, int sqlMXLrowCount)
        {
            var reader = await Utils.V("select top " + sqlMXLrowCount.ToString(CultureInfo.InvariantCulture) + " 1 as TotalRowsCount, * from BillBoardSizesWithStringsView");
            return DTO.BillBoardSize(reader);
        }
        public static async Task<List<BillBoardSize>> BillBoardSize(string filter, string order)
        {
            int x;
            // filter and order must each be "null" in any letter case or parse as an int; anything
            // else throws BillBoardSizes.R.01 or BillBoardSizes.R.02 before the query is built.
            if (filter.ToLower() != "null" && !int.TryParse(filter, out x))
            {
                throw new Exception("BillBoardSizes.R.01");
            }
            if (order.ToLower() != "null" && !int.TryParse(order, out x))
            {
                throw new Exception("BillBoardSizes.R.02");
            }

            var reader = await Utils.V("select 1 as TotalRowsCount, * from BillBoardSizesWithStringsView " + filter + " " + order);
            return DTO.BillBoardSize(reader);
        }
        public static async Task<List<BillBoardSize>> BillBoardSize(string filter, string order, int EntryID, int offset, int fetch)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.BillBoardSize.ALL(filter, offset, fetch) + " " + order + " and EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardSize(reader);
        }
        public static async Task<List<BillBoardSize>> R(string filter, int eid, int offset, int fetch)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.BillBoardSize.ALL(filter, offset, fetch));
            return DTO.BillBoardSize(reader);
        }
        public static async Task<List<BillBoardSize>> R(string filter, int eid, int offset, int fetch, string sqlMXLrowCount)
        {
            // The extra text goes after the ALL query only when IsFilterCondition accepts it;
            // otherwise "Invalid filter" is thrown and nothing is sent.
            if (!IsFilterCondition(sqlMXLrowCount)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.BillBoardSize.ALL(filter, offset, fetch) + sqlMXLrowCount);
            return DTO.BillBoardSize(reader);
        }

        /// <summary>
        /// Returns the stored row after two concurrency checks: exactly one row must match the
        /// EntryID (otherwise CRUD.SYSModifiedRecord.00), and its SysRowVersion must equal the one
        /// the caller holds (otherwise CRUD.SYSModifiedRecord.01).
        /// </summary>
        private static async Task<BillBoardSize> SYSModifiedRecord(BillBoardSize parameter)
        {
            var BillBoardSizeRecords = await BillBoardSize(parameter.EntryID);
            if (BillBoardSizeRecords == null || BillBoardSizeRecords.Count != 1)
                throw new Exception("CRUD.SYSModifiedRecord.00");
            var OldRecord = BillBoardSizeRecords[0];
            if (OldRecord.SysRowVersion != parameter.SysRowVersion)
                throw new Exception("CRUD.SYSModifiedRecord.01");
            // The ownership checks run only when both UpdatedBy and CreatedBy have values and
            // differ; an edit by the creator, or one where either side is null, skips them.
            if (parameter.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && !(OldRecord.CreatedBy.Value == parameter.UpdatedBy.Value))
            {
                // تولید کننده این رکورد بايد چک شود فقط که در گروه مربوط به اوست
                var UserData = await DTO.Config(" and UserEntryID=" +
                parameter.UpdatedBy.Value.ToString() + " and PCID = '014001'");
                // A Config row for the editor with the fixed PCID ends the checks; only when there
                // is no such row does the code go on to the user lookup.
                if (UserData == null || UserData.Count == 0)
                {
                    var UserData2 = await DTO.UserData(" and InUserName=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    " and InPassword ='" + Utils.GetSessionValue(Sessions.SessionID) + "' and UserEntryID=" +
                    OldRecord.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                    // When the user lookup finds no active, undeleted row, the group check is
                    // skipped and the old row is returned.
                    if (UserData2 != null && UserData2.Count > 0 && UserData2[0].IsActive && !UserData2[0].IsDeleted)
                    {
                        // اطلاعات نام کابر و رمز عبور در گروه ایجاد کننده رکورد با شرایط خواسته شده وجود دارد
                        var Table = await Utils.GetDTAsync(@"select 1 from GroupDetails
                        join GrpUsers on(GrpUsers.GroupCode = GroupDetails.GroupCode)
                        where UserCode=" + parameter.UpdatedBy.Value.ToString() + " and GrpUsers.GroupCode in " +
                        "(select GrpUsers.GroupCode from GrpUsers where(UserCode = " + OldRecord.CreatedBy.Value.ToString() + "))");
                        // The query yields a 1 for each GroupDetails entry of a group that holds
                        // both the editor and the creator; an empty result, or a first cell other
                        // than "1", throws CRUD.SYSModifiedRecord.02.
                        if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() != "1")
                        {
                            // تغییردهنده خارج از گروه تولید کننده است، ارور
                            throw new Exception("CRUD.SYSModifiedRecord.02");
                        }
                        else
                        {
                            Table = null;
                        }
                    }
                    else
                    {
                        UserData = null;
                        UserData2 = null;
                    }

                }
                UserData = null;
            }
            return OldRecord;
        }
        /// <summary>
        /// Inserts an attachment after Create validation, building four strings together: Fields
        /// with bracketed column names, QueryData with the values in the same order, Data with
        /// Name=value pairs, and SQLcmd with the match condition.
        /// </summary>
        public static async Task<List<BillBoardSizeAttachment>> IA(BillBoardSizeAttachment parameter)
        {
            await BusinessLogic.ValidateBeforePost(parameter, Utils.CrudAction.Create);
            string Fields = ""; string Data = ""; string QueryData = ""; string SQLcmd = "";
            string localData;
            // Only BillBoardSizeFK and Filename join SQLcmd, so the condition identifies an
            // attachment by its size row and file name.
            localData = Utils.valNull(parameter.BillBoardSizeFK.ToString(CultureInfo.InvariantCulture), true); SQLcmd += " and BillBoardSizeFK=" + localData; Fields += ",[BillBoardSizeFK]"; QueryData += "," + localData; Data += ",BillBoardSizeFK=" + localData;
            localData = Utils.valNull(parameter.Filename); SQLcmd += " and Filename=" + localData; Fields += ",[Filename]"; QueryData += "," + localData; Data += ",Filename=" + localData;
            localData = Utils.valNull(parameter.FileSize.ToString(), true); Fields += ",[FileSize]"; QueryData += "," + localData; Data += ",FileSize=" + localData;
            localData = Utils.valNull(parameter.MimeType); Fields += ",[MimeType]"; QueryData += "," + localData; Data += ",MimeType=" + localData;
            localData = Utils.valNull(parameter.Notes); Fields += ",[Notes]"; QueryData += "," + localData; Data += ",Notes=" + localData;
            localData = Utils.valNull(parameter.AttachmentType.ToString(), true); Fields += ",[AttachmentType]"; QueryData += "," + localData; Data += ",AttachmentType=" + localData;
            localData = Utils.valNull(parameter.CreatedBy.ToString(), true); Fields += ",[CreatedBy]"; QueryData += "," + localData; Data += ",CreatedBy=" + localData;
            localData = Utils.valNull(Utils.ToDateString(parameter.CreatedOn)); Fields += ",[CreatedOn]"; QueryData += "," + localData; Data += ",CreatedOn=" + localData;
            // IsActive and IsDeleted are fixed at 0 and IsSystem at 1, whatever the parameter
            // holds.
            localData = "0"; Fields += ",[IsActive]"; QueryData += "," + localData; Data += ",IsActive=" + localData;
            localData = "0"; Fields += ",[IsDeleted]"; QueryData += "," + localData; Data += ",IsDeleted=" + localData;
            localData = "1"; Fields += ",[IsSystem]"; QueryData += "," + localData; Data += ",IsSystem=" + localData;
            // Substring(1) drops each list's leading comma, and Substring(5) drops SQLcmd's
            // leading " and "; for example, " and BillBoardSizeFK=7 and Filename=..." then starts
            // with "BillBoardSizeFK=7".
            var reader = await Utils.I("BillBoardSizesAttachment", Fields.Substring(1), QueryData.Substring(1), Data.Substring(1), SQLcmd.Substring(5).Replace("as Inserted", ""));
            return DTO.BillBoardSizeAttachment(reader);
        }
    }
}
