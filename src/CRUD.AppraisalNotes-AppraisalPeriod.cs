/*
 * Reads AppraisalNotes lists, and creates, updates and deletes AppraisalPeriod rows. Each write
 * awaits BusinessLogic.ValidateBeforePost with the matching CrudAction before building any SQL
 * text. Update and delete then load the stored row through GetAppraisalPeriod, which needs exactly
 * one match with an equal SysRowVersion. Create builds several comma-led strings, one piece per
 * value, and cuts their leading separators before passing them to Utils.I. Update only sends
 * values whose valNull text differs from the stored row, and returns null when none differ.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes sortBy, pageNo and pageSize straight into AppraisalNotes.ALL without checking
        /// them here; the resulting reader is turned into the list by DTO.AppraisalNotes.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppraisalNotes>> AppraisalNotes(string sortBy, int pageNo, int pageSize)
        {
        #pragma warning disable FPS0008

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalNotes.ALL(sortBy, pageNo, pageSize));
            List<AppraisalNotes> result = DTO.AppraisalNotes(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<List<AppraisalNotes>> AppraisalNotes(string sortBy, string fieldName, int fieldValue, int pageNo, int pageSize)
        {
            // fieldName must pass IsColumnName because it is concatenated into the query text.
            // fieldValue is an int formatted with the invariant culture, so 7 is appended as "7".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
        #pragma warning disable FPS0008

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalNotes.ALL(sortBy, pageNo, pageSize) + A.OTWB.B(1493668) + fieldName + A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            List<AppraisalNotes> result = DTO.AppraisalNotes(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<List<AppraisalNotes>> AppraisalNotes(string sortBy, int pageNo, int pageSize, string whereClause)
        {
        // whereClause is appended after the ALL text with nothing between, so it has to pass
        // IsFilterCondition first or the method throws before querying.
        if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
        #pragma warning disable FPS0008

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalNotes.ALL(sortBy, pageNo, pageSize) + whereClause);
            List<AppraisalNotes> result = DTO.AppraisalNotes(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<List<AppraisalNotes>> AppraisalNotes(string pageNo, string pageSize, string sortBy, string loggedInUserRole)
        {
            // @int is only the out target for the TryParse checks; the query is built from the
            // original strings, not from parsed numbers.
            int @int;

            // Each of the four strings must either equal the B(1525) text once lowered or parse as
            // an int, otherwise its own exception is thrown. "12" passes, and "12a" throws.
            if (pageNo.ToLower() != A.OTWB.B(1525) && int.TryParse(pageNo, out @int) == false)
            {
                throw new Exception(A.OTWB.B(2533871));
            }

            if (pageSize.ToLower() != A.OTWB.B(1525) && int.TryParse(pageSize, out @int) == false)
            {
                throw new Exception(A.OTWB.B(2534641));
            }

            if (sortBy.ToLower() != A.OTWB.B(1525) && int.TryParse(sortBy, out @int) == false)
            {
                throw new Exception(A.OTWB.B(2534722));
            }

            if (loggedInUserRole.ToLower() != A.OTWB.B(1525) && int.TryParse(loggedInUserRole, out @int) == false)
            {
                throw new Exception(A.OTWB.B(2534807));
            }

        #pragma warning disable FPS0008
            
            // The four checked strings are joined between fixed B(...) pieces in the order pageNo,
            // pageSize, sortBy, loggedInUserRole, so that order must not change.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2534886) + pageNo + A.OTWB.B(2534200) + pageSize + A.OTWB.B(2534293) + sortBy + A.OTWB.B(2534398) + loggedInUserRole);
            List<AppraisalNotes> result = DTO.AppraisalNotes(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<List<AppraisalPeriod>> CreateAppraisalPeriod(AppraisalPeriod objET)
        {
            // Validation is awaited before any text is built, so if ValidateBeforePost throws,
            // nothing is sent to the database.
            await BusinessLogic.ValidateBeforePost(objET, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // All these strings start empty and get one comma-led piece per value; their leading
            // separators are cut off with Substring just before the call to Utils.I.
            string prmName = "";
            string prmValue = "";
            string tempValue = "";
            string tempField = "";
            string allFields = "";

        #pragma warning disable FPS0008
            
            // PeriodName is the only value that also goes into prmValue, which becomes the last
            // argument passed to Utils.I.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.PeriodName);
            prmValue += A.OTWB.B(2535009) + tempValue;
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(2535046);
            allFields += A.OTWB.B(2535071) + tempValue;
            
            // Dates go through Utils.ToDateString before valNull, so StartDate, EndDate and
            // CreatedOn are all turned into text the same way.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.StartDate));
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1512824);
            allFields += A.OTWB.B(1512847) + tempValue;
            
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.EndDate));
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1512907);
            allFields += A.OTWB.B(1512926) + tempValue;
            
            // CreatedBy is passed to valNull with true, as the numeric fields are, unlike the text
            // and date values above it.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.CreatedBy.ToString(), true);
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1492285);
            allFields += A.OTWB.B(1492308) + tempValue;
            
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.CreatedOn));
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1492337);
            allFields += A.OTWB.B(1492360) + tempValue;
            
            // The last three pieces ignore objET and use the fixed B(1525) and B(1534) texts, so
            // whatever the object holds for them is not sent on create.
            tempValue = A.OTWB.B(1525);
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1492389);
            allFields += A.OTWB.B(1492412) + tempValue;
            
            tempValue = A.OTWB.B(1525);
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1492441);
            allFields += A.OTWB.B(1492464) + tempValue;
            
            tempValue = A.OTWB.B(1534);
            prmName += A.OTWB.B(2226) + tempValue;
            tempField += A.OTWB.B(1492493);
            allFields += A.OTWB.B(1492516) + tempValue;
            
            // Substring(2) drops the first two characters of tempField, prmName and allFields, and
            // Substring(5) drops the first five of prmValue, before the Replace runs on it.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(2535102), tempField.Substring(2), prmName.Substring(2), allFields.Substring(2), prmValue.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            List<AppraisalPeriod> result = DTO.AppraisalPeriod(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<List<AppraisalPeriod>> UpdateAppraisalPeriod(AppraisalPeriod objET)
        {
            AppraisalPeriod objBT;
            await BusinessLogic.ValidateBeforePost(objET, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string prmValue = "";
            string tempValue = "";
            string tempValueBT = "";
            string allFields = "";

        #pragma warning disable FPS0008
            
            // Loaded after validation. A missing row or a changed SysRowVersion throws here, so a
            // stale edit stops before any update text is built.
            objBT = await GetAppraisalPeriod(objET);

            // EntryID only fills prmValue to identify the row; it is never compared or written as
            // a changed value.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.EntryID.ToString(), true);
            prmValue += A.OTWB.B(1492638) + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.PeriodName);
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(objBT.PeriodName);
            // A value is appended only when its valNull text differs from the stored one. For
            // example, the same StartDate on both objects gives identical text, so nothing is
            // added for it.
            if (tempValue != tempValueBT) allFields += A.OTWB.B(2535071) + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.StartDate));
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objBT.StartDate));
            if (tempValue != tempValueBT) allFields += A.OTWB.B(1512847) + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.EndDate));
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objBT.EndDate));
            if (tempValue != tempValueBT) allFields += A.OTWB.B(1512926) + tempValue;

            // The compared values are PeriodName, StartDate, EndDate, UpdatedBy, UpdatedOn and
            // IsDeleted. CreatedBy and CreatedOn are never sent on update.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.UpdatedBy.ToString(), true);
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(objBT.UpdatedBy.ToString(), true);
            if (tempValue != tempValueBT) allFields += A.OTWB.B(1492412) + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objET.UpdatedOn));
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objBT.UpdatedOn));
            if (tempValue != tempValueBT) allFields += A.OTWB.B(1492464) + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(objET.IsDeleted.ToString(), true);
            tempValueBT = ErpWeb.Services.MyCode.Utils.valNull(objBT.IsDeleted.ToString(), true);
            if (tempValue != tempValueBT) allFields += A.OTWB.B(1492516) + tempValue;

            // Returns null rather than an empty list when nothing differs, so callers must check
            // for null before using the result.
            if (allFields == "") return null;

            // allFields loses its first two characters and prmValue its first five, the same
            // trimming Create uses for the matching pieces.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(A.OTWB.B(2535102), allFields.Substring(2), prmValue.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            List<AppraisalPeriod> result = DTO.AppraisalPeriod(reader);

        #pragma warning restore FPS0008

            return result;
        }

        public static async System.Threading.Tasks.Task<int> DeleteAppraisalPeriod(AppraisalPeriod objET)
        {
            await BusinessLogic.ValidateBeforePost(objET, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            AppraisalPeriod objBT;
            string prmName = "";
            string prmValue = "";

        #pragma warning disable FPS0008
            
            // Awaited for its checks: a missing row or a changed SysRowVersion throws before
            // Utils.M is called.
            objBT = await GetAppraisalPeriod(objET);

            prmValue = objET.EntryID.ToString();
            if (string.IsNullOrEmpty(prmValue)) prmValue = A.OTWB.B(1525);

            prmName += A.OTWB.B(1492638) + prmValue;
            // The int returned by Utils.M is passed back to the caller unchanged.
            int result = await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2535102), prmName.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            
        #pragma warning restore FPS0008
            
            return result;
        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored AppraisalPeriod that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<AppraisalPeriod> GetAppraisalPeriod(AppraisalPeriod item)
        {
            System.Collections.Generic.List<AppraisalPeriod> rows = await CRUD.AppraisalPeriod(item.EntryID);
            // Both no rows and more than one row throw, so duplicate EntryID rows are refused as
            // well as missing ones.
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            AppraisalPeriod row = rows[0];
            // Equal SysRowVersion values mean the row was not saved again since item was read; for
            // example, a stored 5 against item's 4 throws.
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
