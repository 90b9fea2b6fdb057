/*
 * Saves, loads and searches MaritalStatus records, and inserts and updates Medical records, by
 * building SQL text and passing it to Utils helpers. The DTO mapping methods turn the returned
 * readers into lists. Every write first awaits BusinessLogic.ValidateBeforePost. A MaritalStatus
 * save then loads the stored row through GetForEdit, which checks the row version and the rule on
 * editing other users' records. The Medical writes build several fragments side by side, each
 * piece starting with ', ' or ' and ', and Substring trims that leading separator just before the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        #region maritalstatus
        /// <summary>
        /// Validation runs before GetForEdit, so a failed validation throws before the stored row
        /// is read. GetForEdit throws on a missing, stale or refused record, so reaching
        /// Utils.Logic means those checks passed. The only condition built here is the EntryID
        /// exclusion.
        /// </summary>
        public async static Task<int> SaveMaritalStatus(MaritalStatus entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string s = "";
            string entityID = "";
            var oldEntity = await CRUD.GetForEdit(entity);

            entityID = entity.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entityID)) entityID = Utils.ErpNull;
            // Example: EntryID 42 gives ' and EntryID <> 42'. Substring(5) then strips the leading
            // ' and ', leaving 'EntryID <> 42'. The Replace turns each '[' into '[[]', the T-SQL
            // LIKE form of a literal bracket; this condition holds none.
            s = s + " and EntryID <> " + entityID;

            return await Utils.Logic(ConstCodes.Logic.MaritalStatusPut, s.Substring(5).Replace("[", "[[]"));
        }

        /// <summary>
        /// Returns the stored copy only after three checks, in this order. Exactly one row must
        /// exist for EntryID. Its SysRowVersion must equal the submitted one. A user editing a
        /// record created by someone else must pass the access lookups. Callers get the stored row,
        /// not the submitted entity.
        /// </summary>
        public async static Task<MaritalStatus> GetForEdit(MaritalStatus entity)
        {
            var entities = await CRUD.MaritalStatus(entity.EntryID);

            if (entities == null || entities.Count != 1) throw new Exception("RECORD NOT FOUND");
            var oldEntity = entities[0];
            // A SysRowVersion that differs from the stored one rejects the edit, so a client
            // holding an older copy cannot overwrite the current row.
            if (oldEntity.SysRowVersion != entity.SysRowVersion) throw new Exception("THIS RECORD WAS MODIFIED BY ANOTHER USER. GET A FRESH COPY BY REFRESING THE WINDOW AND TRY AGAIN.");

            // The access checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ. An edit by the creator, or one with either id missing, goes straight to
            // the return.
            if (entity.UpdatedBy.HasValue && oldEntity.CreatedBy.HasValue && oldEntity.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                var entities2 = await DTO.Config("select * from [MaritalStatus] WHERE sys_info = '" + entity.UpdatedBy.Value.ToString() + "'");

                // Any row returned for the updater ends the checks and allows the edit. Only a
                // null or empty result goes on to the user lookup.
                if (entities2 == null || entities2.Count == 0)
                {
                    var user = await DTO.UserData("select IsActive=cast(case when me.EntryID is not null then 1 else 0 end as bit) ,IsDeleted=cast(case when me.DeleteFlag=1 then 1 else 0 end as bit) from dbo.xpUsersData ued with (nolock) left outer join [Employee] me with (nolock) on ued.EmployeeFK = me.EntryID where ued.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + " and ued.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + "' and me.EntryID=" + oldEntity.CreatedBy.Value.ToString() + " and " + 1 + "=" + 1);

                    // The portal-manager test runs only when the first returned row is active and
                    // not deleted. A null, empty, inactive or deleted result leaves the edit
                    // allowed without that test.
                    if (user != null && user.Count > 0 && user[0].IsActive == true && user[0].IsDeleted == false)
                    {
                        System.Data.DataTable result = await Utils.GetDTAsync("select dbo.udfIsPortalManager2(" + entity.UpdatedBy.Value.ToString() + ", " + oldEntity.CreatedBy.Value.ToString() + ")", false, "", "");

                        // The edit is refused when the function returns no row or its first value
                        // equals ConstCodes.F. Any other value lets it through.
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == ConstCodes.F) throw new Exception("USER DOES NOT HAVE EDIT ACCESS");
                        result = null;
                    }
                    user = null;
                }
                entities2 = null;
            }
            return oldEntity;
        }

        public async static Task<List<MaritalStatus>> MaritalStatusPagerSearchNoCount(int EntryID, int page, int take)
        {
            var dr = await Utils.V(Models.MaritalStatus.ALL("", page, take));
            return DTO.MaritalStatus(dr);
        }

        public async static Task<List<MaritalStatus>> MaritalStatus(int EntryID)//async GET.ID
        {
            var dr = await Utils.V("select * from [MaritalStatus]with (nolock) where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MaritalStatus(dr);
        }

        public async static Task<List<MaritalStatus>> GetMaritalStatusWithWhere(string where)
        {
            // Text longer than 50 characters is refused unless it equals 'all' in any letter case.
            // The text then goes through Utils.SingleQuotesExceptNull and is appended to the
            // select with nothing added between them.
            if (where.ToLower() != "all" && where.Length > 50) throw new Exception("METHOD NOT ALLOWED");
            var dr = await Utils.V("select * from [MaritalStatus] with (nolock)" + Utils.SingleQuotesExceptNull(where));
            return DTO.MaritalStatus(dr);
        }

        public async static Task<List<MaritalStatus>> MaritalStatusAll(string order, int page, int take)
        {
            var dr = await Utils.V(Models.MaritalStatus.ALL(order, page, take));
            return DTO.MaritalStatus(dr);
        }

        public async static Task<List<MaritalStatus>> MaritalStatusPage(string order, string column, int EntryID, int page, int take)
        {
            // The column name must pass IsColumnName before it is spliced into the SQL. The id
            // joins the text from ALL with ' and '.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var dr = await Utils.V(Models.MaritalStatus.ALL(order, page, take) + " and " + column + " = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MaritalStatus(dr);
        }

        public async static Task<List<MaritalStatus>> MaritalStatusBy(string order, int page, int take, string condition)
        {
            // The condition must pass IsFilterCondition and is then appended directly after ALL's
            // text, with no separator added.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.MaritalStatus.ALL(order, page, take) + condition);
            return DTO.MaritalStatus(dr);
        }
        #endregion

        /// <summary>
        /// p collects column names, v the values in the same order, and u the 'column = value'
        /// pairs. s collects an ' and '-joined condition on EmployeeFK, DateRequested and
        /// HospitalFK only. All four go to Utils.I under ConstCodes.Logic.MedicalPost.
        /// </summary>
        public async static Task<List<Medical>> AddMedical(Medical entity)//async POST
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            string s = "";
            string p = "";//parameters
            string val = "";
            string v = "";//values
            string u = "";

            // Keys and user ids are passed to valNull with true as the second argument; text and
            // date fields use the one-argument form.
            val = Utils.valNull(entity.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            s = s + " and [EmployeeFK] = " + val;
            v = v + ", " + val;
            p += ", [EmployeeFK]";
            u = u + ", [EmployeeFK] = " + val;

            val = Utils.valNull(Utils.ToDateString(entity.DateRequested));
            s = s + " and [DateRequested] = " + val;
            v = v + ", " + val;
            p += ", [DateRequested]";
            u = u + ", [DateRequested] = " + val;

            val = Utils.valNull(entity.Ailment);
            v = v + ", " + val;
            p += ", [Ailment]";
            u = u + ", [Ailment] = " + val;

            val = Utils.valNull(entity.HospitalFK.ToString(CultureInfo.InvariantCulture), true);
            s = s + " and [HospitalFK] = " + val;
            v = v + ", " + val;
            p += ", [HospitalFK]";
            u = u + ", [HospitalFK] = " + val;

            val = Utils.valNull(entity.HODNotes);
            v = v + ", " + val;
            p += ", [HODNotes]";
            u = u + ", [HODNotes] = " + val;

            val = Utils.valNull(entity.HRNotes);
            v = v + ", " + val;
            p += ", [HRNotes]";
            u = u + ", [HRNotes] = " + val;

            val = Utils.valNull(entity.CreatedBy.ToString(), true);
            v = v + ", " + val;
            p += ", [CreatedBy]";
            u = u + ", [CreatedBy] = " + val;

            val = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            v = v + ", " + val;
            p += ", [CreatedOn]";
            u = u + ", [CreatedOn] = " + val;

            // A new record gets Utils.ErpNull for ModifiedBy and ModifiedOn, whatever the entity
            // holds.
            val = Utils.ErpNull;
            v = v + ", " + val;
            p += ", [ModifiedBy]";
            u = u + ", [ModifiedBy] = " + val;

            val = Utils.ErpNull;
            v = v + ", " + val;
            p += ", [ModifiedOn]";
            u = u + ", [ModifiedOn] = " + val;

            // Submitted is always written as ConstCodes.F on insert, ignoring entity.Submitted.
            val = ConstCodes.F;
            v = v + ", " + val;
            p += ", [Submitted]";
            u = u + ", [Submitted] = " + val;

            val = Utils.valNull(Utils.ToDateString(entity.ExpectedVisitDate));
            v = v + ", " + val;
            p += ", [ExpectedVisitDate]";
            u = u + ", [ExpectedVisitDate] = " + val;

            val = Utils.valNull(Utils.ToDateString(entity.ActualVisitDate));
            v = v + ", " + val;
            p += ", [ActualVisitDate]";
            u = u + ", [ActualVisitDate] = " + val;

            val = Utils.valNull(entity.PatientFK.ToString(), true);
            v = v + ", " + val;
            p += ", [PatientFK]";
            u = u + ", [PatientFK] = " + val;

            // Example: p ', [EmployeeFK], [DateRequested]…' becomes '[EmployeeFK],
            // [DateRequested]…' after Substring(2). s ' and [EmployeeFK] = 5 and …' becomes
            // '[[]EmployeeFK] = 5 and …' after Substring(5). The '[' rewrite applies to s only.
            var dr = await Utils.I(ConstCodes.Logic.MedicalPost, p.Substring(2), v.Substring(2), u.Substring(2), s.Substring(5).Replace("[", "[[]"));
            return DTO.Medical(dr);
        }

        /// <summary>
        /// p gathers the SET pairs for every field. s holds conditions on HospitalFK, DateRequested
        /// and EmployeeFK, plus an exclusion of this EntryID. Unlike AddMedical, Submitted,
        /// ModifiedBy and ModifiedOn come from the entity.
        /// </summary>
        public async static Task<List<Medical>> SaveMedical(Medical entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string s = "";
            string p = "";//parameters
            string v = "";//value
            string entityID = "";

            // CheckConcurrency is awaited before any SQL is built, so an exception from it stops
            // the save with nothing sent.
            var oldEntity = await CRUD.CheckConcurrency(entity);

            v = Utils.valNull(entity.Ailment);
            p = p + ", [Ailment] = " + v;
            v = Utils.valNull(entity.HospitalFK.ToString(CultureInfo.InvariantCulture), true);
            p = p + ", [HospitalFK] = " + v;
            s = s + " and [HospitalFK] = " + v;
            v = Utils.valNull(entity.HODNotes);
            p = p + ", [HODNotes] = " + v;
            v = Utils.valNull(entity.HRNotes);
            p = p + ", [HRNotes] = " + v;
            v = Utils.valNull(entity.CreatedBy.ToString(), true);
            p = p + ", [CreatedBy] = " + v;
            v = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            p = p + ", [CreatedOn] = " + v;
            v = Utils.valNull(entity.ModifiedBy.ToString(), true);
            p = p + ", [ModifiedBy] = " + v;
            v = Utils.valNull(Utils.ToDateString(entity.ModifiedOn));
            p = p + ", [ModifiedOn] = " + v;
            v = Utils.valNull(Utils.ToDateString(entity.DateRequested));
            p = p + ", [DateRequested] = " + v;
            s = s + " and [DateRequested] = " + v;
            v = Utils.valNull(entity.Submitted);
            p = p + ", [Submitted] = " + v;
            v = Utils.valNull(Utils.ToDateString(entity.ExpectedVisitDate));
            p = p + ", [ExpectedVisitDate] = " + v;
            v = Utils.valNull(Utils.ToDateString(entity.ActualVisitDate));
            p = p + ", [ActualVisitDate] = " + v;
            v = Utils.valNull(entity.PatientFK.ToString(), true);
            p = p + ", [PatientFK] = " + v;
            v = Utils.valNull(entity.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            p = p + ", [EmployeeFK] = " + v;
            s = s + " and [EmployeeFK] = " + v;

            entityID = entity.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entityID)) entityID = Utils.ErpNull;
            // The 'EntryID <> id' term keeps the record being saved out of the condition, so the
            // condition can match only other rows; entityID also goes to Utils.U on its own.
            s = s + " and EntryID <> " + entityID;

            var dr = await Utils.U(ConstCodes.Logic.MedicalPut, p.Substring(2), entityID, s.Substring(5).Replace("[", "[[]"));
            return DTO.Medical(dr);
        }
    }
}
