/*
 * Reads LeaveScheduleProcessingException rows by id, by page, by month and year, by employee and
 * company, or with an appended filter, and maps each reader into a list through DTO.
 * EditLeaveScheduleProcessingException writes nothing: it loads the stored row, checks the row
 * version and ownership, and returns the stored copy, throwing when a check fails. The create
 * method validates a LicenseApplicationProcessingException, builds column, value, assignment and
 * filter texts, and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.Models;
using System.Data.Common;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<LeaveScheduleProcessingException> EditLeaveScheduleProcessingException(LeaveScheduleProcessingException obj)
        {
            // The id overload supplies the stored copy; a null list or any count other than one
            // throws.
            List<LeaveScheduleProcessingException> PreviousVersionRecord = await LeaveScheduleProcessingException(obj.EntryID);
            if (PreviousVersionRecord == null || PreviousVersionRecord.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }
            LeaveScheduleProcessingException phPV = PreviousVersionRecord[0];
            // A row-version mismatch means the stored row has changed since obj was read.
            if (phPV.SysRowVersion != obj.SysRowVersion) { throw new Exception(global::A.OTWB.B(1492740)); }
            // Ownership is tested only when both ids are set and they differ, for example
            // UpdatedBy 7 against CreatedBy 3.
            if (obj.UpdatedBy != null && phPV.CreatedBy != null && phPV.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> userExceptHierarchyType = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the updater skips the creator and permission lookups
                // entirely.
                if (userExceptHierarchyType == null || userExceptHierarchyType.Count == 0)
                {
                    List<UserData> hrow1 = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + phPV.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The permission query runs only for a creator who is found, active and not
                    // deleted; otherwise phPV is returned without that test.
                    if (hrow1 != null && hrow1.Count > 0 && hrow1[0].IsActive && !hrow1[0].IsDeleted)
                    {
                        DataTable dtHierarchy = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + phPV.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // A null table, an empty table, or a first cell equal to B(1534) refuses
                        // the change.
                        if (dtHierarchy == null || dtHierarchy.Rows.Count == 0 || dtHierarchy.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dtHierarchy = null;
                    }
                }
            }
            return phPV;
        }
        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingException()
        {
            // Uses an empty filter with the Utils default paging.
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(ErpWeb.Services.Models.LeaveScheduleProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }

        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingException(int entryID)
        {
            // The id is appended to a B prefix as invariant-culture digits.
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(global::A.OTWB.B(1598091) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }
        
        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionsByMonthYear(string monthNumber, string year, string asOfDate)
        {
            int monthYear;
            // Each string must equal B(1525), ignoring case, or parse: month and year as int and
            // asOfDate as DateTime. The first failure throws its own B message. The raw strings,
            // not the parsed values, are joined into the query, and a null input throws
            // NullReferenceException at ToLower.
            if ((monthNumber.ToLower() != global::A.OTWB.B(1525)) && !int.TryParse(monthNumber, out monthYear)) { throw new Exception(global::A.OTWB.B(1598243)); }
            if ((year.ToLower() != global::A.OTWB.B(1525)) && !int.TryParse(year, out monthYear)) { throw new Exception(global::A.OTWB.B(1591069)); }
            if ((asOfDate.ToLower() != global::A.OTWB.B(1525)) && !DateTime.TryParse(asOfDate, out DateTime Month)) { throw new Exception(global::A.OTWB.B(1591160)); }
            string s = global::A.OTWB.B(1598334) + monthNumber + global::A.OTWB.B(1590279) + year + global::A.OTWB.B(1590402) + asOfDate;
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(s);
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }

        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingException(string strWhr, int pageNumber, int pageSize)
        {
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(ErpWeb.Services.Models.LeaveScheduleProcessingException.ALL(strWhr, pageNumber, pageSize));
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }

        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionsForNewWorkCalc(string strWhr, string employeeEntryID, int companyEntryID, int pageNumber, int pageSize)
        {
            // employeeEntryID must pass IsFilterCondition before it is placed between the two B
            // fragments, and companyEntryID follows as invariant-culture digits.
            if (!IsFilterCondition(employeeEntryID)) throw new Exception("Invalid filter");
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(ErpWeb.Services.Models.LeaveScheduleProcessingException.ALL(strWhr, pageNumber, pageSize) + global::A.OTWB.B(1493668) + employeeEntryID + global::A.OTWB.B(1493675) + companyEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }

        public async static Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingExceptionsByDateRange(string strWhr, int pageNumber, int pageSize, string strFromDate)
        {
            // Once IsFilterCondition accepts strFromDate, it is appended whole after the ALL text.
            if (!IsFilterCondition(strFromDate)) throw new Exception("Invalid filter");
            SqlDataReader drLeaveScheduleProcessingException = await Utils.V(ErpWeb.Services.Models.LeaveScheduleProcessingException.ALL(strWhr, pageNumber, pageSize) + strFromDate);
            return DTO.LeaveScheduleProcessingException(drLeaveScheduleProcessingException);
        }

        public async static Task<List<LicenseApplicationProcessingException>> CreateLicenseApplicationProcessingException(LicenseApplicationProcessingException obj)
        {
            // After validation, four texts grow side by side. strFields2 is the column list,
            // strParams the value list and strFiels the assignment list, while strValues is the
            // filter and is passed last to I.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string strFiels, strValues, strFields2, strParams, tt;
            strFields2 = ""; strFiels = ""; strValues = ""; strParams = ""; tt = "";
            // Each of these lines assigns tt inside its first concatenation, so the other three
            // appends on the same line reuse that formatted value.
            strValues = strValues + global::A.OTWB.B(1598502) + (tt = Utils.valNull(obj.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true)); strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1598559); strFiels = strFiels + global::A.OTWB.B(1598604) + tt;
            strValues = strValues + global::A.OTWB.B(1590279) + (tt = Utils.valNull(obj.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true)); strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1590326); strFiels = strFiels + global::A.OTWB.B(1590361) + tt;
            // Only LicenseApplicationFK, ExceptionTypeFK and DateRaised enter the filter;
            // DateResolved and the fields after it reach only the other three lists.
            tt = Utils.valNull(Utils.ToDateString(obj.DateRaised));
            strValues = strValues + global::A.OTWB.B(1590402) + tt; strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1590439); strFiels = strFiels + global::A.OTWB.B(1590464) + tt;
            tt = Utils.valNull(Utils.ToDateString(obj.DateResolved));
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1590495);
            strFiels = strFiels + global::A.OTWB.B(1590524) + tt;
            tt = Utils.valNull(obj.ExceptionNotes);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1590559);
            strFiels = strFiels + global::A.OTWB.B(1590592) + tt;
            tt = Utils.valNull(obj.ResolutionNotes);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1590631);
            strFiels = strFiels + global::A.OTWB.B(1590666) + tt;
            tt = Utils.valNull(obj.CreatedBy.ToString(), true);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1492285);
            strFiels = strFiels + global::A.OTWB.B(1492308) + tt;
            tt = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1492337);
            strFiels = strFiels + global::A.OTWB.B(1492360) + tt;
            // The last three columns take fixed B values, independent of obj.
            tt = global::A.OTWB.B(1525);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1492389);
            strFiels = strFiels + global::A.OTWB.B(1492412) + tt;
            tt = global::A.OTWB.B(1525);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1492441);
            strFiels = strFiels + global::A.OTWB.B(1492464) + tt;
            tt = global::A.OTWB.B(1534);
            strParams = strParams + global::A.OTWB.B(2226) + tt; strFields2 += global::A.OTWB.B(1492493);
            strFiels = strFiels + global::A.OTWB.B(1492516) + tt;
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(1598655), strFields2.Substring(2), strParams.Substring(2), strFiels.Substring(2), strValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LicenseApplicationProcessingException(dr);
        }
    }
}
