/*
 * Provides concurrency-checked loading, lookups and writes for InsurancePlanBenefits and
 * InsurancePlanPremium rows. UpdateInsurancePlanBenefits reloads the stored benefit row by
 * EntryID, rejects a row version mismatch and may run an ownership check, then returns the stored
 * copy as the baseline for edits and deletes. The InsurancePlanBenefits overloads turn an id, four
 * key values or a paged where clause into SQL text. That text is passed to Utils.V, and
 * DTO.InsurancePlanBenefits converts the result into a list. InsertInsurancePlanPremium builds
 * parallel column, value, assignment and match strings for one insert. UpdateInsurancePlanPremium
 * reloads the row, validates it and compares row versions before handing off the write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        

        /// <summary>
        /// Writes nothing itself; it returns the stored row so callers can diff against it or use
        /// the call only as a guard. Exactly one stored row must match EntryID and its
        /// SysRowVersion must equal the caller's, or an exception is thrown.
        /// </summary>
        public async static Task<InsurancePlanBenefits> UpdateInsurancePlanBenefits(InsurancePlanBenefits insurancePlanBenefits)
        {
         
            var prevDRObj = await InsurancePlanBenefits(insurancePlanBenefits.EntryID);
            if (prevDRObj == null || prevDRObj.Count != 1) throw new Exception("Internal Error: Unable to fetch previous version of record.");
            var prevObj = prevDRObj[0];

            if (prevObj.SysRowVersion != insurancePlanBenefits.SysRowVersion) throw new Exception("Internal Error: Row Version Mismatch");

            // The ownership branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user editing a row they created skips it.
            if (insurancePlanBenefits.UpdatedBy.HasValue
                && prevObj.CreatedBy.HasValue
                && prevObj.CreatedBy.Value != insurancePlanBenefits.UpdatedBy.Value)
            {
                // Finding any users row for the editor whose OwnerUserFK is not 1 (null counts as
                // 1) ends the check and lets the change through.
                var checkOwner = await DTO.Config("select OwnerUserFK from users where entryID = " + insurancePlanBenefits.UpdatedBy.Value.ToString() + "  and isnull(OwnerUserFK,1) <> 1;");
                if (checkOwner == null || checkOwner.Count == 0)
                {
                    // Looks up a UserData row using the current session's user and session id
                    // together with the creator's id, with single quotes in the session id
                    // doubled. Only the first returned row is examined.
                    var ud = await DTO.UserData("select top 1 * from espLaravel..UserData as UserData  where (isActive = 1 and isnull(isDeleted,0) = 0 and (isnull(OwnerLoginFK,0) = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " or UserData.isSuperAdmin = 1 or UserData.isAdmin = 1 or UserData.isPanelUsers = 1) and SessionID = '" + (MyCode.Utils.GetSessionValue(Sessions.SessionID) ?? "").Replace("'", "''")
                        + "') or  isnull(OwnerUserFK,0) <> 1 and UserData.EntryID ="
                        + prevObj.CreatedBy.Value.ToString() + " and isnull(UserData.isSuperAdmin,0) <> 0 and isnull(UserData.isAdmin,0) <> 0 and isnull(UserData.isPanelUsers,0) <> 0 and UserData.LoginCompanyFK = " + 1.ToString() + " and UserData.CompanyFK = " + 1.ToString());
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // Subtracts the creator's owner userLevel from the editor's owner
                        // userLevel, with each defaulting to 1000 when missing. A result of 0
                        // rejects the change: for example 5 minus 5, or both owners absent giving
                        // 1000 minus 1000. Any other difference, positive or negative, passes.
                        var check = await MyCode.Utils.GetDTAsync("select isnull((SELECT userLevel from users where entryID = (select OwnerUserFK from users where entryID = " + insurancePlanBenefits.UpdatedBy.Value.ToString() + " )),1000)-isnull((SELECT userLevel from users where entryID = (select OwnerUserFK from users where entryID = " + prevObj.CreatedBy.Value.ToString()  + " )),1000)", false);
                        if (check == null || check.Rows.Count == 0 || ((check.Rows[0][0]).ToString()) == "0") throw new Exception("There is nothing to update. The information is the same. Also, please check other Reference Tables with separate Primary Key but same Unique Key");
                        check = null;
                    }
                    ud = null;
                }
                checkOwner = null;
            }
            return prevObj;
        }
                
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits()
        {
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    ErpWeb.Services.Models.InsurancePlanBenefits.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            ));
        }
                
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(int EntryID)
        {
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    "select * from InsurancePlanBenefits where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)
            ));
        }
                
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string insuranceCompanyFK, string insurancePlanFK, string benefitTypeFK, string frequencyFK)
        {
            int parsed;
            // Every key must be the word null in any letter case or parse as an int. Only null or
            // numeric text can therefore reach the SQL appended below.
            if (insuranceCompanyFK.ToLower() != "null" && !int.TryParse(insuranceCompanyFK, out parsed)) throw new Exception("Invalid value for InsuranceCompanyFK");
            if (insurancePlanFK.ToLower() != "null" && !int.TryParse(insurancePlanFK, out parsed)) throw new Exception("Invalid value for InsurancePlanFK");
            if (benefitTypeFK.ToLower() != "null" && !int.TryParse(benefitTypeFK, out parsed)) throw new Exception("Invalid value for BenefitTypeFK");
            if (frequencyFK.ToLower() != "null" && !int.TryParse(frequencyFK, out parsed)) throw new Exception("Invalid value for FrequencyFK");
            // Each key becomes either IS NULL or an equality, so passing null matches rows where
            // that key is missing. For example insurancePlanFK "7" yields [InsurancePlanFK] = 7.
            // Soft-deleted rows are excluded through isnull(isDeleted,0) = 0.
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    "select * from InsurancePlanBenefits where [InsuranceCompanyFK]" + (insuranceCompanyFK.ToLower() == "null" ? " IS NULL" : " = " + insuranceCompanyFK) + " and [InsurancePlanFK]" + (insurancePlanFK.ToLower() == "null" ? " IS NULL" : " = " + insurancePlanFK) + " and [BenefitTypeFK]" + (benefitTypeFK.ToLower() == "null" ? " IS NULL" : " = " + benefitTypeFK) + " and [FrequencyFK]" + (frequencyFK.ToLower() == "null" ? " IS NULL" : " = " + frequencyFK) + " and isnull(isDeleted,0) = 0"
            ));
        }
                
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string whereClause, int page, int pageSize)
        {
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    ErpWeb.Services.Models.InsurancePlanBenefits.ALL(whereClause, page, pageSize)
            ));
        }
                
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string whereClause, string FKType, int FKValue, int page, int pageSize)
        {
            // FKType is appended as a bare column name, so it must pass IsColumnName first.
            // FKValue is formatted with the invariant culture.
            if (!IsColumnName(FKType)) throw new ArgumentException("Invalid column name.", nameof(FKType));
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    ErpWeb.Services.Models.InsurancePlanBenefits.ALL(whereClause, page, pageSize) + " and " + FKType + " = " + FKValue.ToString(CultureInfo.InvariantCulture)
            ));
        }
                
        /// <summary>
        /// orderBy is appended directly after the ALL text, so it must supply its own leading space
        /// and keywords.
        /// </summary>
        public async static Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string whereClause, int page, int pageSize, string orderBy)
        {
            return DTO.InsurancePlanBenefits( await MyCode.Utils.V(
                    ErpWeb.Services.Models.InsurancePlanBenefits.ALL(whereClause, page, pageSize) + orderBy
            ));
        }
                
        /// <summary>
        /// Builds five strings in step: s is the match condition over the four key columns, c the
        /// column list, c1 the values, and c2 the assignment list. Each fragment starts with a
        /// separator that the final Substring calls remove. PremiumAmount, BrandName and the audit
        /// columns are written but are not part of s.
        /// </summary>
        public async static Task<List<InsurancePlanPremium>> InsertInsurancePlanPremium(InsurancePlanPremium InsurancePlanPremium)
        {
            await BusinessLogic.ValidateBeforePost(InsurancePlanPremium, Utils.CrudAction.Create);
            var s = new string('x', 0) + "";
            var c = new string('x', 0) + "";
            var c1 = new string('x', 0) + "";
            var c2 = new string('x', 0) + "";
            var myVal = new string('x', 0) + "";

            myVal = Utils.valNull(InsurancePlanPremium.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true); s = s + " and [InsuranceCompanyFK] = " + myVal; c1 = c1 + " ," + myVal; c = c + ", [InsuranceCompanyFK]"; c2 = c2 + " ,InsuranceCompanyFK=" + myVal;
            myVal = Utils.valNull(InsurancePlanPremium.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true); s = s + " and [InsurancePlanFK] = " + myVal; c1 = c1 + " ," + myVal; c = c + ", [InsurancePlanFK]"; c2 = c2 + " ,InsurancePlanFK=" + myVal;
            myVal = Utils.valNull(InsurancePlanPremium.FrequencyFK.ToString(CultureInfo.InvariantCulture), true); s = s + " and [FrequencyFK] = " + myVal; c1 = c1 + " ," + myVal; c = c + ", [FrequencyFK]"; c2 = c2 + " ,FrequencyFK=" + myVal;
            myVal = Utils.valNull(InsurancePlanPremium.FamilySize.ToString(CultureInfo.InvariantCulture), true); s = s + " and [FamilySize] = " + myVal; c1 = c1 + " ," + myVal; c = c + ", [FamilySize]"; c2 = c2 + " ,FamilySize=" + myVal;
            myVal = Utils.valNull(InsurancePlanPremium.PremiumAmount.ToString(CultureInfo.InvariantCulture), true); c1 = c1 + " ," + myVal; c = c + ", [PremiumAmount]"; c2 = c2 + " ,PremiumAmount=" + myVal;

            myVal = Utils.valNull(InsurancePlanPremium.CreatedBy.ToString(), true); 
            c1 = c1 + " ," + myVal; 
            c = c + ", [CreatedBy]";
            c2 = c2 + ", CreatedBy=" + myVal;

            myVal = Utils.valNull(InsurancePlanPremium.CreatedOn.ToDateString());
            c1 = c1 + " ," + myVal;
            c = c + ", [CreatedOn]";
            c2 = c2 + ", CreatedOn=" + myVal;

            // New rows always start with no updater, no update time and isDeleted 0, whatever the
            // incoming object holds.
            myVal = "null";
            c1 = c1 + " ," + myVal;
            c = c + ", [UpdatedBy]";
            c2 = c2 + ", UpdatedBy=" + myVal;

            myVal = "null";
            c1 = c1 + " ," + myVal;
            c = c + ", [UpdatedOn]";
            c2 = c2 + ", UpdatedOn=" + myVal;

            myVal = "0";
            c1 = c1 + " ," + myVal;
            c = c + ", [isDeleted]";
            c2 = c2 + ", isDeleted=" + myVal;

            myVal = Utils.valNull(InsurancePlanPremium.BrandName);
            c1 = c1 + " ," + myVal;
            c = c + ", [BrandName]";
            c2 = c2 + ", BrandName=" + myVal;

            // Substring(5) drops the leading " and " from s, and Substring(2) drops the
            // two-character separator from the other strings. Replacing "= null" with "is null"
            // makes a missing key match, because equality with null never does. For example, a
            // null FamilySize gives [FamilySize] is null.
            var drObj = await Utils.I("InsurancePlanPremium", c.Substring(2), c1.Substring(2), c2.Substring(2), s.Substring(5).Replace("= null", "is null"));
            return DTO.InsurancePlanPremium(drObj);
        }
        

        /// <summary>
        /// The stored row is fetched and its count checked before validation, so a missing or
        /// duplicate EntryID fails before any business rule runs.
        /// </summary>
        public async static Task<List<InsurancePlanPremium>> UpdateInsurancePlanPremium(InsurancePlanPremium insurancePlanPremium)
        {
            var InsurancePlanPremiumPrev = await InsurancePlanPremium(g => g.EntryID, insurancePlanPremium.EntryID);
            if (InsurancePlanPremiumPrev == null || InsurancePlanPremiumPrev.Count != 1) throw new Exception("Internal Error: Unable to fetch previous version of record.");

            await BusinessLogic.ValidateBeforePost(insurancePlanPremium, Utils.CrudAction.Update);
            
            var toThrow = false;
            if (InsurancePlanPremiumPrev == null || InsurancePlanPremiumPrev.Count != 1)
            {
                toThrow = true;
            }
            else if (InsurancePlanPremiumPrev[0].SysRowVersion != insurancePlanPremium.SysRowVersion)
            {
                toThrow = true;
                // On a version mismatch the caller's EntryID is negated, which changes the object
                // the caller holds. No write is attempted, and the method ends in the exception
                // below.
                insurancePlanPremium.EntryID = -insurancePlanPremium.EntryID;
            }

            InsurancePlanPremium InsurancePlanPremiumUpdt = null;
            if (toThrow == false && InsurancePlanPremiumPrev != null && InsurancePlanPremiumPrev.Count == 1) InsurancePlanPremiumUpdt = await UpdateInsurancePlanPremium(InsurancePlanPremiumPrev[0], insurancePlanPremium);

            // Success requires the returned row's SysRowVersion to be exactly one above the
            // caller's, for example 4 in and 5 out. The fresh copy is then reloaded by EntryID.
            // Any other outcome, including a skipped write, throws.
            if (InsurancePlanPremiumUpdt != null && InsurancePlanPremiumUpdt.SysRowVersion == insurancePlanPremium.SysRowVersion + 1)
            {
                return await CRUD.InsurancePlanPremium(null, InsurancePlanPremiumUpdt.EntryID);
            }
            else
            {
                throw new Exception("There is nothing to update. The information is the same. Also, please check other Reference Tables with separate Primary Key but same Unique Key");
            }
        } 
    }
}
