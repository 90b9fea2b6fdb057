/*
 * Lists LeaveScheduleProcessing rows by employee, by paged ALL text with an optional column or
 * filter suffix, by four string keys, or by EntryID, and maps every reader through DTO.
 * ReadLeaveScheduleProcessingForUpdate loads the stored row through the EntryID overload, then
 * runs a row-version check and an ownership check that can end early on a config match or throw.
 * CreateLeaveScheduleProcessingAction validates the action object, builds column, value,
 * assignment and filter texts from B fragments, and passes them to I.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.Sessions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region List
        /// <summary>
        /// EmpFK is an int written with the invariant culture, so only digits and a sign can reach
        /// the query, and rows with IsDeleted other than 0 are left out. For example, EmpFK 42
        /// yields "...IsDeleted=0 and EmpFK=42".
        /// </summary>
        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessingByEmpFK(int EmpFK)
        {
            SqlDataReader sda = await Utils.GetDataReaderAsync("Select * from [LeaveScheduleProcessing] where IsDeleted=0 and EmpFK=" + EmpFK.ToString(CultureInfo.InvariantCulture));
            return DTO.LeaveScheduleProcessing(sda);
        }
        public static async Task<List<LeaveScheduleProcessing>> ALL_LeaveScheduleProcessing()
        {

            // A single space is the filter, and the page number and size are the Utils defaults.
            SqlDataReader sda = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.LeaveScheduleProcessing.ALL(" ", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LeaveScheduleProcessing(sda);
        }
        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(string filter, int pageIndex, int pageSize)
        {
            SqlDataReader sda = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.LeaveScheduleProcessing.ALL(filter, pageIndex, pageSize));
            return DTO.LeaveScheduleProcessing(sda);
        }
        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(string filter, string column, int value, int pageIndex, int pageSize)
        {
            // The column must pass IsColumnName before it is spliced between the B fragments; the
            // value goes in as invariant-culture digits.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader sda = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.LeaveScheduleProcessing.ALL(filter, pageIndex, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.LeaveScheduleProcessing(sda);
        }
        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(string filter, int pageIndex, int pageSize, string suffix)
        {
            // suffix is appended as it stands after the ALL text, so it must pass
            // IsFilterCondition or a plain Exception is thrown.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader sda = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.LeaveScheduleProcessing.ALL(filter, pageIndex, pageSize) + suffix);
            return DTO.LeaveScheduleProcessing(sda);
        }
        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(string EmpPK,string PeriodPK,string LeaveFK,string ForDate)
        {
            int parsedInt;
            DateTime parsedDate;
            // Each argument must either equal B(1525), ignoring case, or parse: the three keys as
            // int and ForDate as DateTime under the current culture. The first argument that fails
            // throws with its own B message. The raw strings, not the parsed values, are then
            // joined into the query, and a null argument throws NullReferenceException at ToLower.
            if (EmpPK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EmpPK, out parsedInt)) throw new Exception(global::A.OTWB.B(1598243));
            if (PeriodPK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PeriodPK, out parsedInt)) throw new Exception(global::A.OTWB.B(2723383));
            if (LeaveFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(LeaveFK, out parsedInt)) throw new Exception(global::A.OTWB.B(1588935));
            if (ForDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(ForDate, out parsedDate)) throw new Exception(global::A.OTWB.B(1495405));

            SqlDataReader sda = await Utils.GetDataReaderAsync("Select * from [LeaveScheduleProcessing] where EmpPK=" + EmpPK + " and  PeriodPK=" + PeriodPK + " and  LeaveFK=" + LeaveFK + global::A.OTWB.B(1494544) + ForDate);
            return DTO.LeaveScheduleProcessing(sda);
        }

        #endregion

        #region Create/Update/Erase

        /// <summary>
        /// Reads the stored record and checks its row version and the updater's rights over its creator.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static async Task<LeaveScheduleProcessing> ReadLeaveScheduleProcessingForUpdate(LeaveScheduleProcessing c)
        {
            // The EntryID overload at the end of this class supplies the stored copy, and a null
            // list counts as zero rows.
            var data = await LeaveScheduleProcessing(c.EntryID);
            List<LeaveScheduleProcessing> dataList = data;
            int cnt = dataList == null ? 0 : dataList.Count;

            // Exactly one stored row is required; zero rows and several rows both throw.
            if (cnt != 1) throw new Exception(global::A.OTWB.B(1492669));

            LeaveScheduleProcessing data1 = dataList[0];

            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the update is refused.
            if (data1.SysRowVersion != c.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The ownership check runs only when both ids are known and the updater is not the
            // creator. For example, updater 7 editing a row created by 3 goes on to the check,
            // while updater 3 skips straight to the return.
            if (c.UpdatedBy.HasValue && data1.CreatedBy.HasValue)
                if (data1.CreatedBy.Value != c.UpdatedBy.Value)
                {
                    var user_settings = await DTO.Config(global::A.OTWB.B(14533) + c.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    // Any Config row for the updater ends the check and returns the stored row
                    // without the user or permission lookups.
                    if (user_settings != null && user_settings.Count > 0) return data1;

                    // Looks up the creator's user record, passing the session user id and session
                    // id, with B(1525) as the fallback for each.
                    List<UserData> dataList1 = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + data1.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    int cnt1 = dataList1 == null ? 0 : dataList1.Count;
                    if (cnt1 > 0)
                    {
                        // Permission is checked only for a creator who is found, active and not
                        // deleted; otherwise the stored row is returned with no further test.
                        if (dataList1[0].IsActive && !dataList1[0].IsDeleted)
                        {
                            var list = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + c.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + data1.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                            DataTable dtt = list;
                            // A missing table, no rows, or a first cell of "0" each refuse the
                            // update.
                            if (dtt == null || dtt.Rows.Count == 0 || (dtt.Rows[0][0].ToString() == "0")) throw new Exception(global::A.OTWB.B(1492988));

                        }
                    }
                }

            return data1;
        }

        /// <summary>
        /// Validation runs first. The filter text collects only ProcessingActionFK, ParentFK and
        /// ActionBy, while every field goes into the column, value and assignment lists.
        /// </summary>
        public static async Task<List<LeaveScheduleProcessingAction>> CreateLeaveScheduleProcessingAction(LeaveScheduleProcessingAction c)
        {
            await BusinessLogic.ValidateBeforePost(c, CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            value = valNull(c.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1589170) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1589223);
            updates = updates + global::A.OTWB.B(1589264) + value;

            value = valNull(c.ParentFK.ToString(), true);
            where = where + global::A.OTWB.B(1515402) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1515435);
            updates = updates + global::A.OTWB.B(1515456) + value;

            value = valNull(c.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1588574) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1529909);
            updates = updates + global::A.OTWB.B(1529930) + value;

            value = valNull(c.ActionRequired);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1589311);
            updates = updates + global::A.OTWB.B(1589344) + value;

            value = valNull(c.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1589383);
            updates = updates + global::A.OTWB.B(1589420) + value;

            value = valNull(c.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1589463);
            updates = updates + global::A.OTWB.B(1589492) + value;

            value = valNull(c.SortOrder);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1589527);
            updates = updates + global::A.OTWB.B(1589550) + value;

            value = valNull(c.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            updates = updates + global::A.OTWB.B(1511143) + value;

            value = valNull(c.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = valNull(Utils.ToDateString(c.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed B values, so the caller's UpdatedBy, UpdatedOn and
            // IsDeleted are not used.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            SqlDataReader sda = await Utils.I(global::A.OTWB.B(2723656), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LeaveScheduleProcessingAction(sda);
        }
        #endregion


        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(int EntryID)
        {
            // Parameterized lookup by EntryID against [dbo].[tbLeaveScheduleProcessing]; each
            // matching row is mapped into the list.
            return DTO.LeaveScheduleProcessing(await Utils.V("SELECT * FROM [dbo].[tbLeaveScheduleProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
