/*
 * Reads JobAccountingTaxFees rows with SQL text passed to Utils.V and mapped by
 * DTO.JobAccountingTaxFees, and updates or soft-deletes them. Update and Delete both go through
 * CheckBeforePost first. It loads the row by EntryID, rejects a missing row or a SysRowVersion
 * mismatch, and applies the creator and override-rights checks before any write. Update compares
 * each incoming field with the stored row and sends only changed columns to Utils.K. Delete sets
 * IsDeleted to 1 through GetExecAsync and keeps the row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ================================== GET ==================================
        /// <summary>
        /// Reads the first default-sized page with an empty filter.
        /// </summary>
        public async static Task<List<JobAccountingTaxFees>> JobAccountingTaxFees()
        {
            SqlDataReader sqlDataReader;
            sqlDataReader = await Utils.V(ErpWeb.Services.Models.JobAccountingTaxFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.JobAccountingTaxFees(sqlDataReader);
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless overload above, because C# prefers
        /// the candidate that needs no default arguments. This overload is reached only when at
        /// least one argument is passed.
        /// </summary>
        public async static Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(string AdvanceFilter = "", int pageIndex = 1, int pageSize = 25)
        {
            SqlDataReader sqlDataReader;
            sqlDataReader = await Utils.V(ErpWeb.Services.Models.JobAccountingTaxFees.ALL(AdvanceFilter, pageIndex, pageSize));

            return DTO.JobAccountingTaxFees(sqlDataReader);
        }

        public async static Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(int EntryID)
        {
            SqlDataReader sqlDataReader;
            // The TableSelectTopThousand text sits between "select" and "*". The EntryID filter
            // normally gives zero or one row, and CheckBeforePost requires exactly one.
            sqlDataReader = await Utils.V(@"select " + Globals.Globals.TableSelectTopThousand + @"* from JobAccountingTaxFees where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.JobAccountingTaxFees(sqlDataReader);
        }

        /// <summary>
        /// Each argument must either equal "0" in lowercase or parse as an int, or as a DateTime
        /// for TransDate. The value "0" passes for TransDate too and is then compared as
        /// TransDate='0'. A null argument throws at ToLower. int.TryParse accepts surrounding
        /// whitespace and a sign, and the checked text is appended exactly as received. The query
        /// always adds IsDeleted=0, so soft-deleted rows never match.
        /// </summary>
        public async static Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(string JobFK, string Accountant, string BillingFrequencyFK, string TransDate, string CurrencyFK, string CostAllocation)
        {
            int intValue;
            DateTime dateValue;

            // === only numbers and dates may reach the query ===
            if (JobFK.ToLower() != "0" && !int.TryParse(JobFK, out intValue))
                throw (new Exception("Invalid JobFK!"));
            if (Accountant.ToLower() != "0" && !int.TryParse(Accountant, out intValue))
                throw (new Exception("Invalid Accountant!"));
            if (BillingFrequencyFK.ToLower() != "0" && !int.TryParse(BillingFrequencyFK, out intValue))
                throw (new Exception("Invalid BillingFrequencyFK!"));
            if (TransDate.ToLower() != "0" && !DateTime.TryParse(TransDate, out dateValue))
                throw (new Exception("Invalid TransDate!"));
            if (CurrencyFK.ToLower() != "0" && !int.TryParse(CurrencyFK, out intValue))
                throw (new Exception("Invalid CurrencyFK!"));
            if (CostAllocation.ToLower() != "0" && !int.TryParse(CostAllocation, out intValue))
                throw (new Exception("Invalid CostAllocation!"));

            SqlDataReader sqlDataReader;
            sqlDataReader = await Utils.V(@"select * from JobAccountingTaxFees where JobFK=" + JobFK
                + " and Accountant=" + Accountant
                + " and BillingFrequencyFK=" + BillingFrequencyFK
                + " and TransDate='" + TransDate
                + "' and CurrencyFK=" + CurrencyFK
                + " and CostAllocation=" + CostAllocation
                + " and IsDeleted=0");

            return DTO.JobAccountingTaxFees(sqlDataReader);
        }

        #endregion


        #region ================================= CRUD =================================

        /// <summary>
        /// Returns null when no column changed, without calling Utils.K.
        /// </summary>
        public async static Task<List<JobAccountingTaxFees>> Update(JobAccountingTaxFees Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Edit);

            string SQl = "";
            string Where = "";
            string NewValue = "";
            string OldValue = "";

            // OldEntity is the stored row that every comparison below is made against.
            // CheckBeforePost throws first when the row is missing, stale or the rights check
            // fails.
            var OldEntity = await CheckBeforePost(Entity);

            // EntryID goes only into Where. Where.Substring(5) later removes the five characters
            // of the leading " AND ", leaving "EntryID=n".
            NewValue = Utils.valNull(Entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + @" AND EntryID=" + NewValue;

            // === only changed columns are written ===
            NewValue = Utils.valNull(Entity.JobFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntity.JobFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQl = SQl + ", JobFK=" + NewValue;

            NewValue = Utils.valNull(Entity.Accountant.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntity.Accountant.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQl = SQl + ", Accountant=" + NewValue;

            NewValue = Utils.valNull(Entity.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntity.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQl = SQl + ", TeamSize=" + NewValue;

            NewValue = Utils.valNull(Entity.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            OldValue = Utils.valNull(OldEntity.BillingRate.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", BillingRate=" + NewValue;

            NewValue = Utils.valNull(Entity.BillingFrequencyFK.ToString(), true);
            OldValue = Utils.valNull(OldEntity.BillingFrequencyFK.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", BillingFrequencyFK=" + NewValue;

            NewValue = Utils.valNull(Entity.Amount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntity.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQl = SQl + ", Amount=" + NewValue;

            NewValue = Utils.valNull(Entity.CurrencyFK.ToString(), true);
            OldValue = Utils.valNull(OldEntity.CurrencyFK.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", CurrencyFK=" + NewValue;

            // Dates are compared after ToDateString, so two values that format to the same text
            // count as unchanged.
            NewValue = Utils.valNull(Utils.ToDateString(Entity.TransDate));
            OldValue = Utils.valNull(Utils.ToDateString(OldEntity.TransDate));
            if (NewValue != OldValue) SQl = SQl + ", TransDate=" + NewValue;

            NewValue = Utils.valNull(Entity.Reference);
            OldValue = Utils.valNull(OldEntity.Reference);
            if (NewValue != OldValue) SQl = SQl + ", Reference=" + NewValue;

            NewValue = Utils.valNull(Entity.Notes);
            OldValue = Utils.valNull(OldEntity.Notes);
            if (NewValue != OldValue) SQl = SQl + ", Notes=" + NewValue;

            // UpdatedBy and UpdatedOn are written only when they differ from the stored values,
            // like any other column.
            NewValue = Utils.valNull(Entity.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldEntity.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", UpdatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(Entity.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldEntity.UpdatedOn));
            if (NewValue != OldValue) SQl = SQl + ", UpdatedOn=" + NewValue;

            NewValue = Utils.valNull(Entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQl = SQl + ", IsDeleted=" + NewValue;

            NewValue = Utils.valNull(Entity.CostAllocation.ToString(), true);
            OldValue = Utils.valNull(OldEntity.CostAllocation.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", CostAllocation=" + NewValue;

            NewValue = Utils.valNull(Entity.ItemCount.ToString(), true);
            OldValue = Utils.valNull(OldEntity.ItemCount.ToString(), true);
            if (NewValue != OldValue) SQl = SQl + ", ItemCount=" + NewValue;

            // Returning here keeps Utils.K from receiving an empty set list.
            if (SQl == "") { return null; }

            SqlDataReader sqlDataReader;
            // SQl.Substring(2) removes the ", " in front of the first changed column. For example,
            // ", Notes='x', Amount=5" becomes "Notes='x', Amount=5".
            sqlDataReader = await ErpWeb.Services.MyCode.Utils.K("JobAccountingTaxFees", SQl.Substring(2), Where.Substring(5));

            return DTO.JobAccountingTaxFees(sqlDataReader);
        }

        /// <summary>
        /// Returns the result of GetExecAsync. IsDeleted is always set to 1, whatever the entity's
        /// own IsDeleted holds, and the row stays in the table.
        /// </summary>
        public async static Task<int> Delete(JobAccountingTaxFees Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Delete);

            string SQl = "";
            string ID = "";

            // Called only for its checks; its throw stops the delete before the statement runs.
            await CheckBeforePost(Entity);

            ID = Entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) { ID = "0"; }

            SQl = SQl + @"Update JobAccountingTaxFees set IsDeleted = 1 where EntryID=" + ID;
            return await ErpWeb.Services.MyCode.Utils.GetExecAsync(SQl);
        }

        /// <summary>
        /// Returns the stored row for Update to compare against. Throws on a missing row, a version
        /// mismatch, or a failed rights check.
        /// </summary>
        private async static Task<JobAccountingTaxFees> CheckBeforePost(JobAccountingTaxFees Entity)
        {
            #region CHECKS
            // === restricts concorrency overwriting based on passed SysRowVersion ===
            var List = await CRUD.JobAccountingTaxFees(Entity.EntryID);
            // Zero rows and more than one row both throw "Record Not Found!".
            if (List == null || !(List.Count == 1)) throw (new Exception("Record Not Found!"));
            var OldEntity = List[0];
            if (!(OldEntity.SysRowVersion == Entity.SysRowVersion))
                throw (new Exception("Update Failed! Data has changed since last load"));
            // === END - restricts concorrency overwriting based on passed SysRowVersion ===


            // === restricts delete or update of user who did not create the entry ===
            if ((Entity.UpdatedBy != null && OldEntity.CreatedBy != null) && (OldEntity.CreatedBy.Value != Entity.UpdatedBy.Value))
            {
                // === but allow override from admin or from user of greater seniority ===
                const int pageIndex = 1;
                const int pageSize = 1;
                List<Config> lookupSecondary = null;
                // Looks up a config row whose InternalKeyWord equals the updater's id. If one is
                // found, the user and rights lookups are skipped and the stored row is returned.
                lookupSecondary = await DTO.Config("Where InternalKeyWord='" + Entity.UpdatedBy.Value.ToString() + "' ");  //SysSecurityUsersFK
                if (lookupSecondary == null || lookupSecondary.Count == 0)
                {
                    // With pageIndex and pageSize both 1, the query is OFFSET (1 - 1) = 0 rows and
                    // FETCH NEXT 1, so only the highest-seniority row decides. An empty result or
                    // an inactive or deleted user skips the rights query, and the row is returned.
                    var UserList = await DTO.UserData("where EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + " and e.AllowDocEditing=1 or SecurityUsersFK=" + OldEntity.CreatedBy.Value.ToString() + " ORDER BY SecurityUserseniority DESC OFFSET (" + pageIndex.ToString() + " - 1) ROWS FETCH NEXT " + pageSize.ToString() + " ROWS ONLY");
                    if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                    {
                        // The case does a bitwise AND of the Override flag with
                        // SecurityUsersRights: 0 gives 'Invalid', anything else gives 'Valid', and
                        // isnull turns a null result into 'Invalid'. The row also has to meet the
                        // seniority condition. If the updater's seniority is below the creator's,
                        // no row comes back and the next check throws.
                        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select isnull((case " + ((int)SecurityCondition.Rights.Override).ToString() + " & SecurityUsersRights when 0 then 'Invalid' else 'Valid' end), 'Invalid') from SecurityUsers where EntryID=" + Entity.UpdatedBy.Value.ToString() + " and SecurityUserSeniority >= (select SecurityUserSeniority from SecurityUsers where EntryID=" + OldEntity.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Invalid")
                        {
                            throw (new Exception("Update or Delete Failed! Only entry creator or user with 'Override' rights can do that."));
                        }
                        dt = null;
                    }
                    UserList = null;
                }
                lookupSecondary = null;
            }
            // === END - restricts delete or update of user who did not create the entry ===
            #endregion CHECKS

            return OldEntity;
        }

        #endregion

    }
}
