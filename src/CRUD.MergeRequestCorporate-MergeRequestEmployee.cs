/*
 * Loads, filters and checks MergeRequestCorporate rows, and assembles a merge-request record from
 * a MergeRequestEmployee for Utils.I. The single-object MergeRequestCorporate overload is a guard.
 * It reloads the row through the EntryID overload and requires the same SysRowVersion. When the
 * updater is not the creator, it walks a config lookup, a user-role lookup and a department query,
 * and throws when that chain blocks the change. The list readers build query text, pass it to
 * Utils.V and convert the returned SqlDataReader with DTO.MergeRequestCorporate. The merge method
 * builds column, value, assignment and match strings in lockstep and trims their leading
 * separators before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the stored merge request and checks that the current user may update it
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async static Task<MergeRequestCorporate> MergeRequestCorporate (MergeRequestCorporate obj)
        {
            // Relies on the EntryID overload below. A null list, or any count other than one, is
            // reported as not found.
            List<MergeRequestCorporate> objList = await MergeRequestCorporate(obj.EntryID);

            if (objList == null || objList.Count != 1)
                throw new Exception ("Merge Request Not Found!");

            MergeRequestCorporate objInDB = objList[0];

            if (objInDB.SysRowVersion != obj.SysRowVersion)//current in DB was modified by someone else since loaded by user
                throw new Exception("Merge Request was modified by another user!");

            // Returns early when UpdatedBy or the stored CreatedBy is missing, or when the two are
            // equal. For example, UpdatedBy 7 with CreatedBy 7 returns the stored row, while 7
            // with 9 continues to the checks below.
            if (!(obj.UpdatedBy.HasValue && objInDB.CreatedBy.HasValue) || objInDB.CreatedBy.Value == obj.UpdatedBy.Value)
                return objInDB;

            List<Config> cList;
            // The updater's id goes into the Company filter together with ITEM
            // 'RecordMergeConfigArea' and Location -1. Any returned row ends the checks and allows
            // the update.
            cList = await DTO.Config("ITEM = 'RecordMergeConfigArea' AND Company =" + obj.UpdatedBy.Value.ToString() + " AND Location = -1");

            if (cList != null && cList.Count > 0)
                return objInDB;

            List<UserData> uList;
            // Looks up the creator's user data under the current session's user id and session id,
            // with "0" given as GetSessionValue's second argument. The creator's role must have
            // both IsRH and IsRHMgr equal to 1.
            uList = await DTO.UserData("UserJS.UserEntryID = " + Utils.GetSessionValue (Sessions.UserEntryID, "0") + " AND UserJS.SessionID = " + Utils.GetSessionValue (Sessions.SessionID, "0") + " AND jsUsersRoles.UserEntryID = " + objInDB.CreatedBy.Value.ToString() + " AND jsRole.IsRH = " + (1).ToString() + " AND jsRole.IsRHMgr = " + (1).ToString());

            // If this lookup is null or empty, or its first entry is inactive or deleted, the
            // department query is skipped and the stored row is returned.
            if (uList != null && uList.Count > 0 && uList[0].IsActive && !uList[0].IsDeleted)//user is HR
            {
                DataTable dt;
                // Puts both ids into one query over DEPARTMENT joined to Employee through
                // HeadOfDeptId. Only the first cell of the first row is read afterwards.
                dt = await Utils.GetDTAsync("SELECT Department.ENTRYID FROM DEPARTMENT INNER JOIN [Employee] AS a ON Department.HeadOfDeptId = a.EntryID WHERE a.EntryID = " + obj.UpdatedBy.Value.ToString() + ", " + objInDB.CreatedBy.Value.ToString() + " AND a.IsDeleted = 0)", false, "", "");

                // A null table and an empty table are treated the same as a "1" result, so failing
                // to get any row also blocks the update.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString () == "1")//if not in different departments
                {
                    throw new Exception("Only HR Managers in different departments can update");
                }

                dt = null;
            }

            cList = null;
            uList = null;

            // Reaching this point means no rule blocked the update. The stored row is returned,
            // not the caller's object.
            return objInDB;
        }

        /// <summary>
        /// Read first page from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate()
        {
            // Uses an empty condition with the default page number and page size.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MergeRequestCorporate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Read from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate(int lookupId)
        {
            // The only overload that filters by EntryID. The guard above depends on it returning
            // exactly one row for an existing record.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT * FROM dbo.tbMergeRequestCorporate WHERE EntryID=" + lookupId.ToString(CultureInfo.InvariantCulture));
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Read from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate_BY_KeyField(string field, string value)
        {
            int temp;

            // Both arguments must be "0" or parse as an int, or "Invalid Field" is thrown. For
            // example, field "12" with value "0" passes, while field "EntryID" throws. A null
            // argument throws a NullReferenceException from ToLower before the check.
            if (field.ToLower() != "0" && !int.TryParse(field, out temp))
                throw new Exception("Invalid Field");

            if (value.ToLower() != "0" && !int.TryParse(value, out temp))
                throw new Exception("Invalid Field");

            // The three INNER JOINs on Employee (approver, rejecter, canceller) keep only rows
            // where all three ids match an employee. ReportURL is '-1' when REPORTPDFFILEID is -1,
            // and otherwise a download path built from the file id and entry id. ExtraDetail is
            // JSON built from SystemUpdate rows whose UPDATEKEY equals the entry id. The checked
            // field and value end the WHERE clause as "field = value".
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT mrc.ENTRYID AS ID, mrc.TITLE AS Title, mrc.FIRSTOLDEMPLOYEEID AS FirstOldID, mrc.SECONDOLDEMPLOYEEID AS SecondOldID, mrc.FIRSTNEWEMPLOYEEID AS FirstNewID, mrc.SECONDNEWEMPLOYEEID AS SecondNewID, mrc.SCHEDULEDDATE AS ScheduledDate, mrc.REPORTINGDUEDATE ReportingDueDate, mrc.REPORTINGPERIODDAYS AS ReportingPeriod, mrc.DOCUMENTREFERENCE AS NameOfReferences, mrc.APPROVEDON AS ApprovedOn, f.ENTRYID AS ApprovedBy, f.FULLNAME AS ApprovedByName, mrc.APPROVALCOMMENT AS ApprovalComment, mrc.REJECTEDON AS RejectedOn, g.ENTRYID AS RejectedBy, g.FULLNAME AS RejectedByName, mrc.REJECTIONREASON AS RejectionReason, mrc.CANCELLEDON AS CancelledOn, h.ENTRYID AS CancelledBy, h.FULLNAME AS CancelledByName, mrc.CANCELLATIONREASON AS CancellationReason, CASE WHEN mrc.REPORTPDFFILEID = -1 THEN '-1' ELSE CONCAT('/EmpMgr/DownloadDocument?I=', mrc.REPORTPDFFILEID, '&R=mrr2', mrc.ENTRYID) END AS ReportURL, mrc.BATCHID AS BatchId, (SELECT j.FULLNAME AS Creator, b.CREATEDON AS CreatedOn, j.FULLNAME AS Updator, b.LASTUPDATEDON AS UpdatedOn, STATUS AS Deleted FROM SystemUpdate AS b INNER JOIN (SELECT * FROM Employee) As j ON CAST (b.CREATEDBY AS int) = j.ENTRYID WHERE (NOT (CAST (b.CREATEDBY AS int) IS NULL)) AND CAST (b.UPDATEKEY AS int) = mrc.ENTRYID FOR JSON AUTO) AS ExtraDetail FROM MergeRequestCorporate AS mrc INNER JOIN (SELECT * FROM Employee) AS f ON mrc.APPROVEDBY = f.ENTRYID INNER JOIN (SELECT * FROM Employee) AS g ON mrc.REJECTEDBY = g.ENTRYID INNER JOIN (SELECT * FROM Employee) AS h ON mrc.CANCELLEDBY = h.ENTRYID WHERE " + field + " = " + value);
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Read from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate(string condition, int pageIndex, int pageSize)
        {
            // condition, pageIndex and pageSize are handed unchanged to ALL.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MergeRequestCorporate.ALL(condition, pageIndex, pageSize));
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Read from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate_Employee(string condition, string field, int lookupId, int pageIndex, int pageSize)
        {
            // field must pass IsColumnName, or an ArgumentException naming the parameter is
            // thrown. The id is then appended as " AND field = id" in invariant format.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MergeRequestCorporate.ALL(condition, pageIndex, pageSize) + " AND " + field + " = " + lookupId.ToString(CultureInfo.InvariantCulture));
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Read from DB, extract data sequentially and return also representing electronic forms of report
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestCorporate>> MergeRequestCorporate(string condition, int pageIndex, int pageSize, string suffix)
        {
            // suffix is appended to the ALL text only after IsFilterCondition accepts it.
            // Otherwise "Invalid filter" is thrown and Utils.V is not called.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MergeRequestCorporate.ALL(condition, pageIndex, pageSize) + suffix);
            return DTO.MergeRequestCorporate(reader);
        }

        /// <summary>
        /// Validate and store a merge request, then read it back from DB
        /// </summary>
        /// <returns></returns>
        public async static Task<List<MergeRequestEmployee>> MergeRequestEmployee_Merge(MergeRequestEmployee obj)
        {
            // Validation with the Create action runs before any text is built, so a failing
            // validation stops the method before Utils.I.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string mrcFields = "", mrcWhere = "", primaryKey = "", mrcValues = "", mrcUpdates = "";

            // primaryKey is reused as the current value for every field. Each block appends to
            // mrcValues, mrcFields and mrcUpdates in the same order, so the nth field matches the
            // nth value and assignment.
            primaryKey = Utils.valNull(obj.OldEmployeeFullName);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", FIRSTEMPLOYEENAME";
            mrcUpdates = mrcUpdates + ", FIRSTEMPLOYEENAME = " + primaryKey;

            primaryKey = Utils.valNull(obj.NewEmployeeFullName);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", SECONDEMPLOYEENAME";
            mrcUpdates = mrcUpdates + ", SECONDEMPLOYEENAME = " + primaryKey;

            primaryKey = Utils.valNull(obj.OldEntryId.ToString(CultureInfo.InvariantCulture), true);
            // Only the two employee ids go into mrcWhere, so they alone form the match condition
            // handed to Utils.I.
            mrcWhere = mrcWhere + " AND FIRSTEMPLOYEEID = " + primaryKey;
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", FIRSTEMPLOYEEID";
            mrcUpdates = mrcUpdates + ", FIRSTEMPLOYEEID = " + primaryKey;

            primaryKey = Utils.valNull(obj.NewEntryId.ToString(CultureInfo.InvariantCulture), true);
            mrcWhere = mrcWhere + " AND SECONDEMPLOYEEID = " + primaryKey;
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", SECONDEMPLOYEEID";
            mrcUpdates = mrcUpdates + ", SECONDEMPLOYEEID = " + primaryKey;

            primaryKey = Utils.valNull(obj.ReasonForMerge);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", MERGEREASON";
            mrcUpdates = mrcUpdates + ", MERGEREASON = " + primaryKey;

            primaryKey = Utils.valNull(obj.ReviewedBy.ToString(), true);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", REVIEWEDBY";
            mrcUpdates = mrcUpdates + ", REVIEWEDBY = " + primaryKey;

            primaryKey = Utils.valNull(Utils.ToDateString(obj.ReviewedOn));
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", REVIEWEDON";
            mrcUpdates = mrcUpdates + ", REVIEWEDON = " + primaryKey;

            primaryKey = Utils.valNull(obj.ApprovedBy.ToString(), true);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", APPROVEDBY";
            mrcUpdates = mrcUpdates + ", APPROVEDBY = " + primaryKey;

            primaryKey = Utils.valNull(Utils.ToDateString(obj.ApprovedOn));
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", APPROVEDON";
            mrcUpdates = mrcUpdates + ", APPROVEDON = " + primaryKey;

            primaryKey = Utils.valNull(obj.CreatedBy.ToString(), true);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", CREATEDBY";
            mrcUpdates = mrcUpdates + ", CREATEDBY = " + primaryKey;

            primaryKey = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", CREATEDON";
            mrcUpdates = mrcUpdates + ", CREATEDON = " + primaryKey;

            // IsDeleted, STATUS and REQUESTSTATUS are fixed at 0, 0 and 1 for every request,
            // whatever the input holds.
            primaryKey = "0";
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", IsDeleted";
            mrcUpdates = mrcUpdates + ", IsDeleted = " + primaryKey;

            primaryKey = "0";
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", STATUS";
            mrcUpdates = mrcUpdates + ", STATUS = " + primaryKey;

            primaryKey = "1";
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", REQUESTSTATUS";
            mrcUpdates = mrcUpdates + ", REQUESTSTATUS = " + primaryKey;

            primaryKey = Utils.valNull(obj.EmployeeQueriesFK.ToString(), true);
            mrcValues = mrcValues + ", " + primaryKey;
            mrcFields += ", EmployeeQueriesFK";
            mrcUpdates = mrcUpdates + ", EmployeeQueriesFK = " + primaryKey;

            // Substring(2) strips the leading ", " from the three lists, and Substring(5) strips
            // the leading " AND " from mrcWhere. Writing the valNull outputs for ids 10 and 20 as
            // v1 and v2, the condition becomes "FIRSTEMPLOYEEID = v1 AND SECONDEMPLOYEEID = v2".
            // Replace then turns any comma left in it into " AND ". The reader is converted by
            // DTO.MergeRequestEmployee.
            System.Data.SqlClient.SqlDataReader reader = await Utils.I("MergeRequestCorporate", mrcFields.Substring(2), mrcValues.Substring(2), mrcUpdates.Substring(2), mrcWhere.Substring(5).Replace(",", " AND "));
            return DTO.MergeRequestEmployee(reader);
        }
    }
}
