/*
 * Builds SQL text for job airfare and job advert records and hands it to Utils helpers. Insert
 * turns a JobAirfare into a column list, a value list, a JSON-like payload and a match clause for
 * Utils.I. Update and CheckUpdate first reload the stored row, compare SysRowVersion and, when the
 * editor is not the creator, run an admin-role check. Update then writes only the changed columns
 * through Utils.K. The JobAdvert readers query a page through JobAdvert.ALL, select by EntryID, or
 * apply validated exact-match filters, and every result is mapped through the matching DTO method.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Insert

        #region JobAirfare
        /// <summary>
        /// Inserts one airfare row; the new rows come back through DTO.JobAirfare from whatever
        /// Utils.I returns.
        /// </summary>
        public static async Task<List<JobAirfare>> Insert(JobAirfare itm)
        {
            // Runs with the Create action and is awaited before any field of itm is read into the
            // SQL text.
            await BusinessLogic.ValidateBeforePost(itm, Utils.CrudAction.Create);

            // Four accumulators grow side by side, one fragment per field: the column names, the
            // SQL literals, a JSON-style name/value list, and an "and"-joined match clause that
            // only some fields join.
            string sCols = "";
            string sWhere = "";
            string sVals = "", tmp;
            string sJson = "";

            // Numeric fields are formatted with the invariant culture, so a decimal point never
            // turns into a comma, and they pass true to valNull; the text and date fields below do
            // not pass it.
            tmp = Utils.valNull(itm.JobFK.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ", [JobFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"JobFK\":" + tmp; sWhere = sWhere + " and [JobFK] = " + tmp;

            tmp = Utils.valNull(itm.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ",[NoncorporateFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"NoncorporateFK\":" + tmp; sWhere = sWhere + " and [NoncorporateFK] = " + tmp;

            tmp = Utils.valNull(itm.AirlineFK.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ",[AirlineFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"AirlineFK\":" + tmp; sWhere = sWhere + " and [AirlineFK] = " + tmp;

            // StartLocationFK, EndLocationFK and Amount go into the insert and the payload but not
            // into sWhere; only JobFK, NoncorporateFK, AirlineFK, CurrencyFK, TransDate,
            // CostAllocation and ItemCount do.
            tmp = Utils.valNull(itm.StartLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ",[StartLocationFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"StartLocationFK\":" + tmp;

            tmp = Utils.valNull(itm.EndLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ",[EndLocationFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"EndLocationFK\":" + tmp;

            tmp = Utils.valNull(itm.Amount.ToString(CultureInfo.InvariantCulture), true);
            sCols = sCols + ",[Amount]"; sVals = sVals + ", " + tmp; sJson = sJson + ", \"Amount\":" + tmp;

            tmp = Utils.valNull(itm.CurrencyFK.ToString(), true);
            sCols = sCols + ",[CurrencyFK]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"CurrencyFK\":" + tmp; sWhere = sWhere + " and [CurrencyFK] = " + tmp;

            // Dates pass through Utils.ToDateString before valNull, so the literal uses that
            // helper's text form of the date.
            tmp = Utils.valNull(Utils.ToDateString(itm.TransDate));
            sCols = sCols + ",[TransDate]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"TransDate\":" + tmp; sWhere = sWhere + " and [TransDate] = " + tmp;

            tmp = Utils.valNull(itm.Reference);
            sCols = sCols + ",[Reference]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"Reference\":" + tmp;

            tmp = Utils.valNull(itm.Notes);
            sCols = sCols + ",[Notes]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"Notes\":" + tmp;

            tmp = Utils.valNull(itm.CreatedBy.ToString(), true);
            sCols = sCols + ",[CreatedBy]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"CreatedBy\":" + tmp;

            tmp = Utils.valNull(Utils.ToDateString(itm.CreatedOn));
            sCols = sCols + ",[CreatedOn]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"CreatedOn\":" + tmp;

            // UpdatedBy and UpdatedOn are always written as SQL null on insert, whatever itm
            // holds, and RecordStatus is always the literal 'A'.
            tmp = "null";
            sCols = sCols + ",[UpdatedBy]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"UpdatedBy\":" + tmp;

            tmp = "null";
            sCols = sCols + ",[UpdatedOn]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"UpdatedOn\":" + tmp;

            tmp = "'A'";
            sCols = sCols + ",[RecordStatus]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"RecordStatus\":" + tmp;

            tmp = Utils.valNull(itm.CostAllocation.ToString(), true);
            sCols = sCols + ",[CostAllocation]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"CostAllocation\":" + tmp; sWhere = sWhere + " and [CostAllocation] = " + tmp;

            tmp = Utils.valNull(itm.ItemCount.ToString(), true);
            sCols = sCols + ",[ItemCount]"; sVals = sVals + ", " + tmp; sJson = sJson + ",\"ItemCount\":" + tmp; sWhere = sWhere + " and [ItemCount] = " + tmp;

            // The first fragments start with ", " or " and ", so Substring(2) and Substring(5)
            // drop them. For example " and [JobFK] = 7 and ..." becomes "[JobFK] = 7 and ...".
            // Double quotes in the match clause are swapped for single quotes before it is passed.
            return DTO.JobAirfare(await Utils.I("JobAirfare", sCols.Substring(2), sVals.Substring(2), sJson.Substring(2), sWhere.Substring(5).Replace("\"", "'")));
        }
        #endregion
        
        #endregion

        #region Update

        #region JobAdvert

        /// <summary>
        /// Reloads the stored advert and checks that the caller may edit it. Returns the stored
        /// row, or throws with a message that ends "Update halted.".
        /// </summary>
        public static async Task<JobAdvert> CheckUpdate(JobAdvert itm)
        {
            List<JobAdvert> rw = await CRUD.JobAdvert(itm.EntryID);

            // Zero rows or more than one row are both treated as a missing record.
            if (rw == null || rw.Count != 1)
                throw new Exception("This record no longer exists! Update halted.");

            JobAdvert oldRow = rw[0];

            // SysRowVersion works as an optimistic concurrency token. If it differs from the one
            // the client read, someone else saved in between.
            if (oldRow.SysRowVersion != itm.SysRowVersion)
                throw new Exception("There has been changes to this row. Update halted.");

            // The permission check runs only when both ids are present and differ. An edit by the
            // creator, or with either id missing, skips straight to the return.
            if (itm.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != itm.UpdatedBy.Value)
            {
                List<Config> cnf = await DTO.Config("EnableUpdateByUnusualUser" + itm.UpdatedBy.Value.ToString() + "'");
                // Any Config row found for this updater returns the stored row at once, skipping
                // the admin-role query.
                if (cnf != null && cnf.Count > 0)
                    return oldRow;

                // The session user id and session id fall back to the text "null" when absent.
                // Only a row that matches the session and is the updater, with IsAdmin and Active
                // both 1, is returned.
                List<UserData> ud = await DTO.UserData("select * from UserData where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "  and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and EntryID = " + itm.UpdatedBy.Value.ToString() + " and IsAdmin = " + 1.ToString() + " and Active = " + 1.ToString());
                // If no such row is found, or it is inactive or deleted, no role check runs and
                // the method returns the stored row.
                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    // The query yields 'OK' when the updater holds an admin role other than the
                    // admin role with the smallest EntryID. When no admin role exists, ISNULL
                    // turns the minimum into 0.
                    DataTable dt = await Utils.GetDTAsync(
                    @"
declare @UserEntryID int, @CreatedByID int;
select @UserEntryID = v.UserEntryID, @CreatedByID = v.CreatedByID from (values (" + itm.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + @")) v(UserEntryID, CreatedByID);
Select Top 1
    case 
        when exists (select *
    from [Role] r
        inner join UserRole ur on r.EntryID = ur.RoleFK
    where ur.UserFK = @UserEntryID and r.IsAdmin = 1 and r.EntryID != ISNULL(( Select Min(r2.EntryID) from Role r2 where r2.IsAdmin = 1),0))
        then 'OK'
        else 'FAIL'
    end as UserCanDelAdmin;"
                    , false, "", "");

                    // An empty result is refused the same way as 'FAIL'.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "FAIL")
                        throw new Exception("This userid cannot Edit records belonging to an Admin. Update halted.");
                }
            }

            return oldRow;
        }

        #endregion

        #region JobAirfare

        /// <summary>
        /// Updates one airfare row after the same reload, version and admin checks as CheckUpdate,
        /// writing only the columns that changed.
        /// </summary>
        public static async Task<List<JobAirfare>> Update(JobAirfare itm)
        {
            try
            {
                List<JobAirfare> rw = await CRUD.JobAirfare(itm.EntryID);

                if (rw == null || rw.Count != 1)
                    throw new Exception("This record no longer exists! Update halted.");

                JobAirfare oldRow = rw[0];

                if (oldRow.SysRowVersion != itm.SysRowVersion)
                    throw new Exception("There has been changes to this row. Update halted.");

                // Unlike CheckUpdate, a Config hit here does not return early. It only skips the
                // admin query, and the update still goes ahead.
                if (itm.UpdatedBy != null && oldRow.CreatedBy != null)
                {
                    if (oldRow.CreatedBy.Value != itm.UpdatedBy.Value)
                    {
                        List<Config> cnf = await DTO.Config("EnableUpdateByUnusualUser" + itm.UpdatedBy.Value.ToString() + "'");
                        if (cnf == null || cnf.Count == 0)
                        {
                            // Here the session fallbacks are "0" and an empty string, not "null"
                            // as in CheckUpdate.
                            List<UserData> ud = await DTO.UserData("select * from UserData where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "  and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' and EntryID = " + itm.UpdatedBy.Value.ToString() + " and IsAdmin = " + 1.ToString() + " and Active = " + 1.ToString());
                            if (ud != null)
                            {
                                if (ud.Count > 0)
                                {
                                    if (ud[0].IsActive == true && ud[0].IsDeleted == false)
                                    {
                                        DataTable dt = await Utils.GetDTAsync(
                                        @"
declare @UserEntryID int = " + itm.UpdatedBy.Value.ToString() + @";
declare @CreatedByID int = " + oldRow.CreatedBy.Value.ToString() + @";
Select Top 1
    case 
        when exists (select *
    from [Role] r
        inner join UserRole ur on r.EntryID = ur.RoleFK
    where ur.UserFK = @UserEntryID and r.IsAdmin = 1 and r.EntryID != ISNULL(( Select Min(r2.EntryID) from Role r2 where r2.IsAdmin = 1),0))
        then 'OK'
        else 'FAIL'
    end as UserCanDelAdmin;"
                                        , false);

                                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "FAIL")
                                        {
                                            throw new Exception("This userid cannot Edit records belonging to an Admin. Update halted.");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Validation with the Update action runs only after the record, version and
                // permission checks have passed.
                await BusinessLogic.ValidateBeforePost(itm, Utils.CrudAction.Update);

                // sCols collects ",[Col] = literal" only for properties that differ from oldRow,
                // so unchanged columns are left out of the SET list.
                string sCols = "";

                if (itm.JobFK != oldRow.JobFK) sCols = sCols + ",[JobFK] = " + Utils.valNull(itm.JobFK.ToString(CultureInfo.InvariantCulture), true);
                if (itm.NoncorporateFK != oldRow.NoncorporateFK) sCols = sCols + ",[NoncorporateFK] = " + Utils.valNull(itm.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
                if (itm.AirlineFK != oldRow.AirlineFK) sCols = sCols + ",[AirlineFK] = " + Utils.valNull(itm.AirlineFK.ToString(CultureInfo.InvariantCulture), true);
                if (itm.StartLocationFK != oldRow.StartLocationFK) sCols = sCols + ",[StartLocationFK] = " + Utils.valNull(itm.StartLocationFK.ToString(CultureInfo.InvariantCulture), true);
                if (itm.EndLocationFK != oldRow.EndLocationFK) sCols = sCols + ",[EndLocationFK] = " + Utils.valNull(itm.EndLocationFK.ToString(CultureInfo.InvariantCulture), true);
                if (itm.Amount != oldRow.Amount) sCols = sCols + ",[Amount] = " + Utils.valNull(itm.Amount.ToString(CultureInfo.InvariantCulture), true);
                if (itm.CurrencyFK != oldRow.CurrencyFK) sCols = sCols + ",[CurrencyFK] = " + Utils.valNull(itm.CurrencyFK.ToString());
                // Dates are compared by their ToDateString text, so values that format the same
                // count as unchanged.
                if (Utils.ToDateString(itm.TransDate) != Utils.ToDateString(oldRow.TransDate)) sCols = sCols + ",[TransDate] = " + Utils.valNull(Utils.ToDateString(itm.TransDate));
                if (itm.Reference != oldRow.Reference) sCols = sCols + ",[Reference] = " + Utils.valNull(itm.Reference);
                if (itm.Notes != oldRow.Notes) sCols = sCols + ",[Notes] = " + Utils.valNull(itm.Notes);
                if (itm.CreatedBy != oldRow.CreatedBy) sCols = sCols + ",[CreatedBy] = " + Utils.valNull(itm.CreatedBy.ToString(), true);
                if (Utils.ToDateString(itm.CreatedOn) != Utils.ToDateString(oldRow.CreatedOn)) sCols = sCols + ",[CreatedOn] = " + Utils.valNull(Utils.ToDateString(itm.CreatedOn));
                if (itm.UpdatedBy != oldRow.UpdatedBy) sCols = sCols + ",[UpdatedBy] = " + Utils.valNull(itm.UpdatedBy.ToString(), true);
                if (Utils.ToDateString(itm.UpdatedOn) != Utils.ToDateString(oldRow.UpdatedOn)) sCols = sCols + ",[UpdatedOn] = " + Utils.valNull(Utils.ToDateString(itm.UpdatedOn));
                if (itm.RecordStatus != oldRow.RecordStatus) sCols = sCols + ",[RecordStatus] = " + Utils.valNull(itm.RecordStatus);
                if (itm.VerifierUserFK != oldRow.VerifierUserFK) sCols = sCols + ",[VerifierUserFK] = " + Utils.valNull(itm.VerifierUserFK.ToString(), true);
                if (itm.Verified != oldRow.Verified) sCols = sCols + ",[Verified] = " + Utils.valNull(itm.Verified.ToString(), true);
                if (itm.ApproverUserFK != oldRow.ApproverUserFK) sCols = sCols + ",[ApproverUserFK] = " + Utils.valNull(itm.ApproverUserFK.ToString(), true);
                if (itm.Approved != oldRow.Approved) sCols = sCols + ",[Approved] = " + Utils.valNull(itm.Approved.ToString(), true);
                if (itm.CostAllocation != oldRow.CostAllocation) sCols = sCols + ",[CostAllocation] = " + Utils.valNull(itm.CostAllocation.ToString(), true);
                if (itm.ItemCount != oldRow.ItemCount) sCols = sCols + ",[ItemCount] = " + Utils.valNull(itm.ItemCount.ToString(), true);

                // Substring(1) drops the leading comma. If no column changed, sCols is empty and
                // Substring(1) throws ArgumentOutOfRangeException before Utils.K is called. The
                // row is targeted only by EntryID.
                return DTO.JobAirfare(await Utils.K("JobAirfare", sCols.Substring(1), "EntryID = " + itm.EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the validation or the write reaches the caller.
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Delete

        #endregion

        #region Get
        #region JobAdvert
        /// <summary>
        /// Returns the first page of adverts, using the default page number and size with an empty
        /// filter.
        /// </summary>
        public static async Task<List<JobAdvert>> JobAdvert()
        {
            return DTO.JobAdvert(await Utils.V(ErpWeb.Services.Models.JobAdvert.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<JobAdvert>> JobAdvert(int Id)
        {
            // Reads at most one advert by EntryID. CheckUpdate relies on this to detect a missing
            // row.
            return DTO.JobAdvert(await Utils.V("select top 1 * from JobAdvert where EntryID = " + Id.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Exact-match search over eight columns, returning at most 100 adverts. Each argument is
        /// either "null" in any letter case, which means IS NULL, or a value that must parse.
        /// </summary>
        public static async Task<List<JobAdvert>> JobAdvert(
            string CreatedBy,
            string SysRowVersion,
            string Verified,
            string UpdatedBy,
            string Approved,
            string CreatedOn,
            string ApproverUserFK,
            string VerifierUserFK
        )
        {
            // Every argument except CreatedOn must parse as an int. A null argument throws
            // NullReferenceException at ToLower.
            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out _)) throw new Exception("CreatedBy- Only exact entry value(no wildcards) allowed");
            if (SysRowVersion.ToLower() != "null" && !int.TryParse(SysRowVersion, out _)) throw new Exception("SysRowVersion- Only exact entry value(no wildcards) allowed");
            if (Verified.ToLower() != "null" && !int.TryParse(Verified, out _)) throw new Exception("Verified- Only exact entry value(no wildcards) allowed");
            if (UpdatedBy.ToLower() != "null" && !int.TryParse(UpdatedBy, out _)) throw new Exception("UpdatedBy- Only exact entry value(no wildcards) allowed");
            if (Approved.ToLower() != "null" && !int.TryParse(Approved, out _)) throw new Exception("Approved- Only exact entry value(no wildcards) allowed");
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out _)) throw new Exception("CreatedOn- Only valid date values");
            if (ApproverUserFK.ToLower() != "null" && !int.TryParse(ApproverUserFK, out _)) throw new Exception("ApproverUserFK- Only exact entry value(no wildcards) allowed");
            if (VerifierUserFK.ToLower() != "null" && !int.TryParse(VerifierUserFK, out _)) throw new Exception("VerifierUserFK- Only exact entry value(no wildcards) allowed");

            // All eight conditions are joined with "and". For example, CreatedBy="12" with the
            // rest "NULL" gives "CreatedBy = 12 and SysRowVersion IS NULL and ...". Only CreatedOn
            // is wrapped in quotes.
            return DTO.JobAdvert(await Utils.V("select top 100 * from JobAdvert where" +
                    " CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + CreatedBy) +
                    " and SysRowVersion" + (SysRowVersion.ToLower() == "null" ? " IS NULL" : " = " + SysRowVersion) +
                    " and Verified" + (Verified.ToLower() == "null" ? " IS NULL" : " = " + Verified) +
                    " and UpdatedBy" + (UpdatedBy.ToLower() == "null" ? " IS NULL" : " = " + UpdatedBy) +
                    " and Approved" + (Approved.ToLower() == "null" ? " IS NULL" : " = " + Approved) +
                    " and CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : " = '" + CreatedOn + "'") +
                    " and ApproverUserFK" + (ApproverUserFK.ToLower() == "null" ? " IS NULL" : " = " + ApproverUserFK) +
                    " and VerifierUserFK" + (VerifierUserFK.ToLower() == "null" ? " IS NULL" : " = " + VerifierUserFK)
                )
            );
        }
        public static async Task<List<JobAdvert>> JobAdvert(string Filter, int PageNo, int PageSize)
        {
            return DTO.JobAdvert(await Utils.V(ErpWeb.Services.Models.JobAdvert.ALL(Filter, PageNo, PageSize)));
        }
        public static async Task<List<JobAdvert>> JobAdvert(string Filter, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // Only letters, digits, underscore, dot and square brackets are accepted. An empty
            // name passes the pattern, and a null name skips the check.
            if (FieldName != null && !Regex.IsMatch(FieldName, @"^[A-Za-z0-9_\.\[\]]*$")) throw new Exception("FieldName- Only a valid column name allowed");

            // Appends " and <FieldName> = <value>" after the SQL that JobAdvert.ALL builds.
            return DTO.JobAdvert(await Utils.V(ErpWeb.Services.Models.JobAdvert.ALL(Filter, PageNo, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<JobAdvert>> JobAdvert(string Filter, int PageNo, int PageSize, string Append)
        {
            // Append is added to the query text as it stands once IsFilterCondition accepts it.
            if (!IsFilterCondition(Append)) throw new Exception("Invalid filter");
            return DTO.JobAdvert(await Utils.V(ErpWeb.Services.Models.JobAdvert.ALL(Filter, PageNo, PageSize) + Append));
        }
        #endregion
        #endregion
    }
}
