/*
 * Reads, updates and deletes license application records for the shared CRUD class. Reads assemble
 * SQL text against vw_LicenseApplication, or take it from LicenseApplication.ALL, then pass it to
 * Utils.V and map the result through DTO.LicenseApplication. Put and Delete run in a fixed order.
 * BusinessLogic.ValidateBeforePost runs first. Get then reloads the stored row and enforces the
 * SysRowVersion match and the rule on editing records created by another user. Any failed check
 * throws, so no write text is built.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using ErpWeb.Services;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault, so it
        /// returns whatever first page LicenseApplication.ALL builds for those defaults.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication()
        {
            return DTO.LicenseApplication(await Utils.V(ErpWeb.Services.Models.LicenseApplication.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); //with custom paging
        }
        /// <summary>
        /// Filters by LicensedCustomerFK, not by EntryID; Get calls this overload, passing the
        /// record's EntryID as the argument.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(int CustomerID)
        {
            return DTO.LicenseApplication(await Utils.V("select * from [vw_LicenseApplication] where LicensedCustomerFK=" + CustomerID.ToString()));
        }

        /// <summary>
        /// Each argument is either the word all in any letter case, meaning no filter, or a value
        /// that must parse. NameLike must be an int matched to EntryID, LicenseNumberLike a date
        /// matched to LicenseEndDate, and Offset an int matched to LicenseAuthorityFK. All three
        /// are validated before any query, so one bad argument throws and nothing is read.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(string NameLike, string LicenseNumberLike, string Offset)
        {
            if (NameLike.ToLower()!= "all" && !int.TryParse(NameLike, out int output)) throw new Exception("Please enter valid EntryID");
            if (LicenseNumberLike.ToLower() != "all" && !DateTime.TryParse(LicenseNumberLike, out DateTime output1)) throw new Exception("Please enter valid LicenseEndDate");
            if (Offset.ToLower() != "all" && !int.TryParse(Offset, out int output2)) throw new Exception("Please enter valid LicenseAuthorityFK");

            // The fixed where 1=1 lets every active filter be appended with a leading and.
            // Example: ("5", "ALL", "3") yields select * from vw_LicenseApplication where 1=1 and
            // EntryID=5 and LicenseAuthorityFK=3.
            return DTO.LicenseApplication(await Utils.V("select * from vw_LicenseApplication where 1=1" + (NameLike.ToLower() != "all" ? " and EntryID=" + NameLike : "") + (LicenseNumberLike.ToLower() != "all" ? " and LicenseEndDate=" + LicenseNumberLike : "") + (Offset.ToLower() != "all" ? " and LicenseAuthorityFK=" + Offset : "")));
        }

        /// <summary>
        /// Passes the caller's where text and paging through LicenseApplication.ALL unchanged, so
        /// the caller owns the content of WhereClause.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(string WhereClause, int Offset, int Next)
        {
            return DTO.LicenseApplication(await Utils.V(ErpWeb.Services.Models.LicenseApplication.ALL(WhereClause, Offset, Next))); //with custom paging
        }

        /// <summary>
        /// Returns null when no compared column differs from the stored row, and in that case
        /// nothing is written. Otherwise Log holds one entry per changed column: a carriage return,
        /// a label, the » sign and the new value. Values holds only the EntryID key.
        /// </summary>
        public async static Task<List<LicenseApplication>> Put(LicenseApplication LicenseApplication)
        {
            // Validation precedes the reload, so a record that fails validation never reaches the
            // concurrency or ownership checks in Get.
            await BusinessLogic.ValidateBeforePost(LicenseApplication, Utils.CrudAction.Edit);
            string Log = ""; string Values = ""; string OldValue = ""; string NewValue = ""; 
            // LicenseApplication1 is the stored copy, and every OldValue below comes from it. Get
            // throws if the row is missing, duplicated, changed since it was read, or protected
            // from this editor by the restriction rule.
            LicenseApplication LicenseApplication1 = await Get(LicenseApplication);
            NewValue = Utils.valNull(LicenseApplication.EntryID.ToString(), true); Values = Values+", EntryID=" + NewValue;

            // A change to LicensedCustomerFK is logged under the label License Applicant rather
            // than its column name.
            NewValue = Utils.valNull(LicenseApplication.LicensedCustomerFK.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.LicensedCustomerFK.ToString(), true);
            if (NewValue != OldValue)
            Log = Log + "\r" + "License Applicant" + "»" + NewValue;
            // Dates pass through Utils.ToDateString before valNull, so the new and stored values
            // are compared in the same text form.
            NewValue = Utils.valNull(Utils.ToDateString(LicenseApplication.LicenseStartDate));
            OldValue = Utils.valNull(Utils.ToDateString(LicenseApplication1.LicenseStartDate));
            if (NewValue != OldValue)
                Log = Log + "\r" + "LicenseStartDate" + "»" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(LicenseApplication.LicenseEndDate));
            OldValue = Utils.valNull(Utils.ToDateString(LicenseApplication1.LicenseEndDate));
            if (NewValue != OldValue)
                Log = Log + "\r" + "LicenseEndDate" + "»" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(LicenseApplication.ActualStartDate));
            OldValue = Utils.valNull(Utils.ToDateString(LicenseApplication1.ActualStartDate));
            if (NewValue != OldValue)
                Log = Log + "\r" + "ActualStartDate" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.IsApproved.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.IsApproved.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "IsApproved" + "»" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(LicenseApplication.DateApproved));
            OldValue = Utils.valNull(Utils.ToDateString(LicenseApplication1.DateApproved));
            if (NewValue != OldValue)
                Log = Log + "\r" + "DateApproved" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.ApprovedBy.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.ApprovedBy.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "ApprovedBy" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.IsListed.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.IsListed.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "IsListed" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.ProfessionalMembershipCorporateFK.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.ProfessionalMembershipCorporateFK.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "ProfessionalMembershipCorporateFK" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.ProfessionalMembershipNoncorporateFK.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.ProfessionalMembershipNoncorporateFK.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "ProfessionalMembershipNoncorporateFK" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.BillDetailsFK.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.BillDetailsFK.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "BillDetailsFK" + "»" + NewValue;
            // Notes is the only string column here, and it goes to valNull without the second
            // argument used for the numeric and boolean fields.
            NewValue = Utils.valNull(LicenseApplication.Notes);
            OldValue = Utils.valNull(LicenseApplication1.Notes);
            if (NewValue != OldValue)
                Log = Log + "\r" + "Notes" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.ApplicantFK.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.ApplicantFK.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "ApplicantFK" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.UpdatedBy.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "UpdatedBy" + "»" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(LicenseApplication.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(LicenseApplication1.UpdatedOn));
            if (NewValue != OldValue)
                Log = Log + "\r" + "UpdatedOn" + "»" + NewValue;
            NewValue = Utils.valNull(LicenseApplication.IsDeleted.ToString(), true);
            OldValue = Utils.valNull(LicenseApplication1.IsDeleted.ToString(), true);
            if (NewValue != OldValue)
                Log = Log + "\r" + "IsDeleted" + "»" + NewValue;

            if (Log == "") return null;
            // Log.Substring(1) drops the leading carriage return and Values.Substring(2) drops the
            // leading comma and space. Any text equal to Utils.SysRowVersionClause() is removed
            // from Values. Example: if only IsListed changed, Log becomes IsListed, the » sign and
            // the new value, and Values becomes EntryID= followed by the key.
            return DTO.LicenseApplication(await Utils.K("LicenseApplication", Log.Substring(1), Values.Substring(2).Replace(Utils.SysRowVersionClause(),"")));
        }

        /// <summary>
        /// Returns the int from Utils.M. Get runs here for its checks, so a missing, duplicated,
        /// stale or protected row throws before any delete text is built.
        /// </summary>
        public async static Task<int> Delete(LicenseApplication LicenseApplication)
        {
            await BusinessLogic.ValidateBeforePost(LicenseApplication, Utils.CrudAction.Delete);
            string Values = ""; string WhereClause = "";
            LicenseApplication LicenseApplication1 = await Get(LicenseApplication);
            // WhereClause is the key's digits; after Substring(2) the text passed on is EntryID=
            // followed by that key, for example EntryID=42.
            WhereClause = LicenseApplication.EntryID.ToString(); if(string.IsNullOrEmpty(WhereClause)) WhereClause = "null";
            Values = Values + ", EntryID=" + WhereClause;
            return await Utils.M("LicenseApplication", Values.Substring(2).Replace(Utils.SysRowVersionClause(),""));
        }

        /// <summary>
        /// Reloads the stored record and enforces its rules before Put or Delete may proceed. The
        /// list must hold exactly one row, and its SysRowVersion must equal the caller's copy, so
        /// an edit based on an outdated read is rejected with a reload message.
        /// </summary>
        private async static Task<LicenseApplication> Get(LicenseApplication LicenseApplication)
        {
            var LicenseApplicationList = await CRUD.LicenseApplication(LicenseApplication.EntryID);
            if (LicenseApplicationList == null || LicenseApplicationList.Count != 1) throw new Exception("The record could not be found. Please reload the record and try update/delete again.");
            var LicenseApplication1 = LicenseApplicationList[0];
            if (LicenseApplication1.SysRowVersion != LicenseApplication.SysRowVersion) throw new Exception("The record has been changed by others. Please reload the record and try update/delete again.");
            // The ownership check applies only when the caller's UpdatedBy and the stored
            // CreatedBy are both set and name different users. A record edited by its creator, or
            // one lacking either value, goes straight to the return.
            if (LicenseApplication.UpdatedBy.HasValue && LicenseApplication1.CreatedBy.HasValue && LicenseApplication1.CreatedBy.Value != LicenseApplication.UpdatedBy.Value)
            {
                // Any non-deleted Config row named AllowLicenseApplicationRestrictFromOthers whose
                // UpdatedBy is the editing user lets the edit through with no further checks.
                var ApplicationConfigList = await DTO.Config("select* from Config where PropertyName = 'AllowLicenseApplicationRestrictFromOthers' and UpdatedBy=" + LicenseApplication.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                if (ApplicationConfigList == null || ApplicationConfigList.Count == 0)
                {
                    // The creator is looked up in vw_UserData together with the current session's
                    // user and session IDs. Only an active, non-deleted match goes on to the final
                    // test; without one, the edit is allowed.
                    var UserList = await DTO.UserData("select * from vw_UserData u where u.SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + " and u.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + " and u.EntryID=" + LicenseApplication1.CreatedBy.Value.ToString() + " and u.IsActive=" + 1.ToString() + " and u.IsDeleted<>" + 1.ToString());
                    if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                    {
                        var RecordOwnerConfigTable = await Utils.GetDTAsync("select IntValue from Config where PropertyName = 'AllowLicenseApplicationRestrictFromOthers' and UpdatedBy IN (" + LicenseApplication.UpdatedBy.Value.ToString() + ", " + LicenseApplication1.CreatedBy.Value.ToString() + ") and IsDeleted=0");
                        // Throws when no restriction row exists for either user, or when the first
                        // row read has IntValue 1. Example: with editor 8 and creator 5, a first
                        // row with IntValue 0 allows the edit, while IntValue 1 or no rows blocks
                        // it.
                        if (RecordOwnerConfigTable == null || RecordOwnerConfigTable.Rows.Count==0 || RecordOwnerConfigTable.Rows[0][0].ToString() == "1") { throw new Exception("You can update/delete only your record contact admin."); }
                    }
                }
            }
            return LicenseApplication1;
        }
    }
}
