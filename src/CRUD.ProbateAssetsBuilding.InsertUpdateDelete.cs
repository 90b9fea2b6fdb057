/*
 * Reads and writes probateassetsbuilding rows using literal SQL text. Insert builds four parallel
 * strings (column list, value list, column=value pairs, and an "and"-joined filter on ProbateFK
 * and AddressLocationFK) and passes them to I. Insert, Update and Delete each run
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call validateAndGetOldEntry,
 * which reloads the row, enforces a matching SysRowVersion and checks the updater against the
 * creator through Config, Users and profiles queries. Update sends only columns whose formatted
 * value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  Вывод полных данных
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Set(READ_CRUD2)
        /// </summary>
        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding()
        {
            // An empty filter plus Utils.PageNumberDefault and Utils.PageSizeDefault are passed to
            // ALL.
            return DTO.ProbateAssetsBuilding(await V(ErpWeb.Services.Models.ProbateAssetsBuilding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Get(READ_CRUD)
        /// </summary>
        /// <param name="EntryID"></param>
        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(int EntryID)
        {
            // All columns are selected for one EntryID. validateAndGetOldEntry requires exactly
            // one row from this query.
            return DTO.ProbateAssetsBuilding(await V(@"
select * 
from
    probateassetsbuilding p
where 
    p.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Insert(INSERT)
        /// </summary>
        /// <param name="R"></param>
        public static async Task<List<ProbateAssetsBuilding>> Insert(ProbateAssetsBuilding R)
        {
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Create);
            string par = "", whr = "", valTest = "", val = "", upd = "";
            //1
            valTest = valNull(R.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            whr += " and ProbateFK=" + valTest;
            val += ", " + valTest;
            par += ", ProbateFK";
            upd += ", ProbateFK=" + valTest;
            //2
            valTest = valNull(R.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            whr += " and AddressLocationFK=" + valTest;
            val += ", " + valTest;
            par += ", AddressLocationFK";
            upd += ", AddressLocationFK=" + valTest;
            //3
            valTest = valNull(R.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            val += ", " + valTest;
            par += ", CurrentValuation";
            upd += ", CurrentValuation=" + valTest;
            //4
            valTest = valNull(R.ValuationDate.ToDateString());
            val += ", " + valTest;
            par += ", ValuationDate";
            upd += ", ValuationDate=" + valTest;
            //5
            valTest = valNull(R.Notes);
            val += ", " + valTest;
            par += ", Notes";
            upd += ", Notes=" + valTest;
            //6
            valTest = valNull(R.ProbateAttachmentFK.ToString(), true);
            val += ", " + valTest;
            par += ", ProbateAttachmentFK";
            upd += ", ProbateAttachmentFK=" + valTest;
            //9
            valTest = valNull(R.CreatedBy.ToString(), true);
            val += ", " + valTest;
            par += ", CreatedBy";
            upd += ", CreatedBy=" + valTest;
            //10
            valTest = valNull(R.CreatedOn.ToDateString());
            val += ", " + valTest;
            par += ", CreatedOn";
            upd += ", CreatedOn=" + valTest;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever R
            // carries.
            valTest = "null";
            val += ", " + valTest;
            par += ", UpdatedBy";
            upd += ", UpdatedBy=" + valTest;

            valTest = "null";
            val += ", " + valTest;
            par += ", UpdatedOn";
            upd += ", UpdatedOn=" + valTest;

            valTest = "0";
            val += ", " + valTest;
            par += ", IsDeleted";
            upd += ", IsDeleted=" + valTest;
            // Example with ProbateFK 7 and AddressLocationFK 3: the filter becomes "ProbateFK=7
            // and AddressLocationFK=3", and par becomes "ProbateFK, AddressLocationFK,
            // CurrentValuation, ...". Replace turns any ", " left in the filter into ",".
            SqlDataReader dataSet = await I("probateassetsbuilding", par.Substring(2), val.Substring(2), upd.Substring(2), whr.Substring(5).Replace(", ", ","));
            return DTO.ProbateAssetsBuilding(dataSet);
        }
        /// <summary>
        /// Update(UPDATE)
        /// </summary>
        /// <param name="R"></param>
        public static async Task<List<ProbateAssetsBuilding>> Update(ProbateAssetsBuilding R)
        {
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Edit);
            string par = "", whr = "", valTest = "", valMag = "";

            // The stored row, kept in cr, is fetched only after validation passes. Every field
            // below is compared against it.
            var crud = await validateAndGetOldEntry(R);
            var cr = crud;
            crud = null;
            //1
            valTest = valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the filter and is never part of the changed columns.
            whr += " and EntryID=" + valTest;
            //2

            valTest = valNull(R.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            valMag = valNull(cr.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            // The same formatting applies to both sides, so an unchanged value produces identical
            // strings and is left out of par.
            if (valTest != valMag)
            {
                par += ", ProbateFK=" + valTest;
            }
            //3

            valTest = valNull(R.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            valMag = valNull(cr.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (valTest != valMag)
            {
                par += ", AddressLocationFK=" + valTest;
            }
            //4

            valTest = valNull(R.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            valMag = valNull(cr.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            if (valTest != valMag)
            {
                par += ", CurrentValuation=" + valTest;
            }
            //5

            valTest = valNull(R.ValuationDate.ToDateString());
            valMag = valNull(cr.ValuationDate.ToDateString());
            if (valTest != valMag)
            {
                par += ", ValuationDate=" + valTest;
            }
            //6

            valTest = valNull(R.Notes);
            valMag = valNull(cr.Notes);
            if (valTest != valMag)
            {
                par += ", Notes=" + valTest;
            }
            //7

            valTest = valNull(R.ProbateAttachmentFK.ToString(), true);
            valMag = valNull(cr.ProbateAttachmentFK.ToString(), true);
            if (valTest != valMag)
            {
                par += ", ProbateAttachmentFK=" + valTest;
            }
            //10

            valTest = valNull(R.UpdatedBy.ToString(), true);
            valMag = valNull(cr.UpdatedBy.ToString(), true);
            if (valTest != valMag)
            {
                par += ", UpdatedBy=" + valTest;
            }
            //11

            valTest = valNull(R.UpdatedOn.ToDateString());
            valMag = valNull(cr.UpdatedOn.ToDateString());
            if (valTest != valMag)
            {
                par += ", UpdatedOn=" + valTest;
            }
            //13

            valTest = valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valMag = valNull(cr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valTest != valMag)
            {
                par += ", IsDeleted=" + valTest;
            }
            // With no differing column, null is returned and K is never called.
            if (par == "")
            {
                return null;
            }
            // If only Notes changed, par becomes "Notes=..." after Substring(2), and the filter
            // becomes "EntryID=42" for row 42.
            SqlDataReader dataSet = await K("probateassetsbuilding", par.Substring(2), whr.Substring(5).Replace(", ", ","));
            return DTO.ProbateAssetsBuilding(dataSet);
        }
        /// <summary>
        /// Delete(DELETE)
        /// </summary>
        /// <param name="R"></param>
        public static async Task<int> Delete(ProbateAssetsBuilding R)
        {
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Delete);
            string par = "", val = "";
            // The lookup is made for its exceptions: a missing, concurrently changed or forbidden
            // row stops the delete.
            var crud = await validateAndGetOldEntry(R);
            var cr = crud;
            crud = null;
            //1
            val = R.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
                val = "";
            par += " and EntryID=" + val;
            // " and EntryID=42" becomes "EntryID=42" after Substring(5), so M receives a filter on
            // EntryID alone.
            return await M("probateassetsbuilding", par.Substring(5).Replace(", ", ","));
        }
        /// <summary>
        /// validateAndGetOldEntry(BEFORE_POST)
        /// </summary>
        /// <param name="R"></param>
        public static async Task<ProbateAssetsBuilding> validateAndGetOldEntry(ProbateAssetsBuilding R)
        {

            var program = await ProbateAssetsBuilding(R.EntryID);
            // Zero rows or more than one row both raise RowNotFoundException.
            if (program == null || program.Count != 1)
                throw (new Exception("RowNotFoundException"));
            var oldEntry = program[0];
            // A SysRowVersion that differs from the caller's means the row was saved since it was
            // read.
            if (oldEntry.SysRowVersion != R.SysRowVersion)
                throw (new Exception("DBConcurrencyError"));

            // The checks below run only when UpdatedBy and CreatedBy are both set and name
            // different users.
            if (R.UpdatedBy != null && oldEntry.CreatedBy != null && oldEntry.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // The query looks for a Config entry whose EntryID is the updater's id and whose
                // EntityConfigFK is the AccountStatus entry. Any match returns the stored row at
                // once, skipping the Users and profiles checks.
                var UsrCheck = await DTO.Config("select EntityConfigName.Title from Config as EntityConfigName WHERE EntityConfigName.EntryID=" + R.UpdatedBy.Value.ToString() + " and (EntityConfigName.EntityConfigFK = (Select EntryID from Config where ConfigKey = 'AccountStatus'))");
                if (UsrCheck != null && UsrCheck.Count > 0)
                {
                    return oldEntry;
                }
                // The query matches Users rows whose parent_user_id is the session user and whose
                // session_id is the quoted session id. user_id must be the creator or 1, and
                // IsActive must be 1. Only the first row's IsActive and IsDeleted are inspected.
                var Usr = await DTO.UserData("SELECT * FROM Users where parent_user_id = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and session_id= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " and (user_id= " + oldEntry.CreatedBy.Value.ToString() + " or user_id =" + 1.ToString() + ") and IsActive=" + 1.ToString());
                if (Usr != null && Usr.Count > 0 && Usr[0].IsActive && !Usr[0].IsDeleted)
                {
                    // The query reads the profile name of the updater whose parent_user_id is the
                    // creator, counting only active, undeleted profiles and users. No row, or a
                    // profile named "administrator", raises ForbiddenException.
                    var da = await GetDTAsync("select ProfileName from profiles pr inner join users u on u.profile_id = pr.EntryID where u.EntryID=" + R.UpdatedBy.Value.ToString() + " and u.parent_user_id=" + oldEntry.CreatedBy.Value.ToString() + " and pr.IsDeleted=0 and u.IsDeleted = 0 and pr.IsActive=1", false, "", "");
                    if (da == null || da.Rows.Count == 0 || da.Rows[0][0].ToString() == "administrator")
                    {
                        throw (new Exception("ForbiddenException"));
                    }
                    da = null;
                }
            }
            // The stored row is returned so Update can diff against it.
            return oldEntry;
        }
    }
}
