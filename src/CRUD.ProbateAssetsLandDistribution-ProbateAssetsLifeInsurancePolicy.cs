/*
 * Checks a land distribution row before it is edited, reads land distribution lists, and creates
 * life insurance policy assets. The check loads the row by EntryID, compares SysRowVersion, and,
 * when the updater is not the creator, lets an active Config row bypass the rest. Otherwise it
 * looks up the creator and, if that user is active and not deleted, asks dbo.CanEditRecordOf for
 * permission. The read overloads build SQL text from ALL or a direct SELECT, after checking the
 * arguments they take. The policy create method builds column, value, update and match fragments
 * for Utils.I.
 */
#pragma warning disable IDE0017, IDE0018

using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsLandDistribution        
        /// <summary>
        /// Returns the stored row for the caller to compare against. It throws when the row is not
        /// found exactly once, when its version changed, or when permission is denied.
        /// </summary>
        public async static Task<ProbateAssetsLandDistribution> ProbateAssetsLandDistribution_CheckBeforeEdit(ProbateAssetsLandDistribution c) {
            var lst = await ProbateAssetsLandDistribution(c.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception("Record not found.");
            var o = lst[0];
            if (o.SysRowVersion != c.SysRowVersion)
                throw new Exception("Record was changed by another user.");
            // The ownership checks below are skipped unless both ids are present and differ.
            if (c.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != c.UpdatedBy.Value) {
                var cfg = await DTO.Config("SELECT * FROM Config WITH(NOLOCK) where UserFK=" + c.UpdatedBy.Value.ToString() + " and IsActive=1");
                // Any active Config row for the updating user allows the edit straight away.
                if (cfg != null && cfg.Count > 0)
                    return o;
                // Missing session values default to "0", and the session id is passed through
                // SingleQuotesExceptNull before it is placed in the EXEC text.
                var usr = await DTO.UserData("EXEC GetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @EntryID=" + o.CreatedBy.Value.ToString()
                    + ", @IsActive=" + 1.ToString()
                    + ", @Count=" + 1.ToString());
                // If the creator is not found, is inactive or is deleted, the permission function
                // is never called and the edit is allowed.
                if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted) {
                    DataTable q = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + c.UpdatedBy.Value.ToString() + ", " + o.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null or empty result, or a scalar of "0", denies the edit.
                    if (q == null || q.Rows.Count == 0 || q.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit this record.");
                    q = null;
                }
            }
            return o;
        }

        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution() {
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V(Models.ProbateAssetsLandDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return q;
        }

        /// <summary>
        /// Reads with NOLOCK by EntryID, so the result may include data from uncommitted
        /// transactions.
        /// </summary>
        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(int iEntryID) {
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V("SELECT * FROM ProbateAssetsLandDistribution WITH(NOLOCK) where  EntryID=" + iEntryID.ToString(CultureInfo.InvariantCulture)));
            return q;
        }

        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(string id, string sActionType) {
            // Each argument must parse as an int unless it is the literal "undefined" (any case).
            // A null reference throws from ToLower.
            if (id.ToLower() != "undefined" && !int.TryParse(id, out _))
                throw new Exception("Values are not valid to get data.");
            if (sActionType.ToLower() != "undefined" && !int.TryParse(sActionType, out _))
                throw new Exception("Values are not valid to get data.");
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V("SELECT * FROM ProbateAssetsLandDistribution WITH(NOLOCK) where  EntryID=" + id +" and " + sActionType));
            return q;
        }

        /// <summary>
        /// The first argument is passed to ALL unchanged, along with the page index and count.
        /// </summary>
        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(string sActionType, int index, int count) {            
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V(Models.ProbateAssetsLandDistribution.ALL(sActionType, index, count)));
            return q;
        }

        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(string sActionType, string sField, int iValue, int index, int count) {
            // The field name must pass IsColumnName. For example, "ProbateRelativesFK" with the
            // value 12 appends " AND ProbateRelativesFK=12".
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V(Models.ProbateAssetsLandDistribution.ALL(sActionType, index, count) + " AND " + sField + "=" + iValue.ToString(CultureInfo.InvariantCulture)));
            return q;
        }

        public async static Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(string sActionType, int index, int count, string orderby) {
            // The text is appended after ALL only if IsFilterCondition accepts it.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            var q = DTO.ProbateAssetsLandDistribution(await Utils.V(Models.ProbateAssetsLandDistribution.ALL(sActionType, index, count) + orderby));
            return q;
        }
       
        #endregion


        #region ProbateAssetsLifeInsurancePolicy

        /// <summary>
        /// Validates the policy, then builds column, value and SET lists with a leading ", " and a
        /// match condition with a leading " AND ". ProbateFK, CorporateFK and Notes form the match,
        /// but CurrentValuation, the attachment and the audit fields do not.
        /// </summary>
        public async static Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy_Create(ProbateAssetsLifeInsurancePolicy c) {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            #region RUN SQL COMMAND
            #region SQL
            string Col = "", Where = "", Par = "", Val = "", Set = "";
            Par = Utils.valNull(c.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            Where +=" AND ProbateFK=" + Par;
            Val +=", " + Par;
            Col +=", ProbateFK";
            Set +=", ProbateFK="+Par;
            Par = Utils.valNull(c.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Where +=" AND CorporateFK=" + Par;
            Val +=", " + Par;
            Col +=", CorporateFK";
            Set +=", CorporateFK="+Par;   
            Par = Utils.valNull(c.CurrentValuation.ToString(CultureInfo.InvariantCulture), true);
            Val +=", " + Par;
            Col +=", CurrentValuation";
            Set +=", CurrentValuation="+Par;         
            Par = Utils.valNull(c.Notes);
            Where +=" AND Notes=" + Par;
            Val +=", " + Par;
            Col +=", Notes";
            Set +=", Notes="+Par;
            Par = Utils.valNull(c.ProbateAttachmentFK.ToString(), true);
            Val +=", " + Par;
            Col +=", ProbateAttachmentFK";
            Set +=", ProbateAttachmentFK="+Par; 
            Par = Utils.valNull(c.CreatedBy.ToString(), true);
            Val +=", " + Par;
            Col +=", CreatedBy";
            Set +=", CreatedBy="+Par;
            Par = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            Val +=", " + Par;
            Col +=", CreatedOn";
            Set +=", CreatedOn="+Par;
            // New policies are stored as active and not deleted, and their SysRowVersion is set to
            // NULL.
            Par = "1";
            Val +=", " + Par;
            Col +=", IsActive";
            Set +=", IsActive="+Par;
            Par = "0";
            Val +=", " + Par;
            Col +=", IsDeleted";
            Set +=", IsDeleted="+Par;
            Par = "NULL";
            Val +=", " + Par;
            Col +=", SysRowVersion";
            Set +=", SysRowVersion="+Par;
            #endregion SQL

            // Any "=NULL" in the match condition becomes " IS NULL", because in SQL a comparison
            // with = NULL is never true. For example, "CorporateFK=NULL" becomes "CorporateFK IS
            // NULL".
            var q = DTO.ProbateAssetsLifeInsurancePolicy(await Utils.I("tbProbateAssetsLifeInsurancePolicy", Col.Substring(2), Val.Substring(2), Set.Substring(2), Where.Substring(5).Replace("=NULL", " IS NULL")));
            #endregion
            return q;
        }

        #endregion

    }
}
