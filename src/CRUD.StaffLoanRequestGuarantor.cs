/*
 * Data-access operations for staff loan request guarantor records: update, soft delete, pre-delete
 * checks and several read queries. Edit and Delete first pass the item to
 * BusinessLogic.ValidateBeforePost, then reload the stored row by EntryID before writing through
 * the "s_StaffLoanRequestGuarantor_update_sql" procedure. Edit builds a readable change log by
 * comparing the incoming item with the stored row. Every read goes through Utils.V and is mapped
 * to objects by DTO.StaffLoanRequestGuarantor. DeletePermanent removes nothing; it returns the
 * stored row once its concurrency and session checks pass.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // <summary>
        // UPDATE
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> Edit(StaffLoanRequestGuarantor item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string log = "", almostSame = "", prev = "", curr = "";
            // Indexing [0] assumes the lookup by EntryID found a row.
            StaffLoanRequestGuarantor product = (await CRUD.StaffLoanRequestGuarantor(item.EntryID))[0];

            #region User Friendly Log Section

            // Despite the names, prev holds the incoming item's value and curr holds the stored
            // value. Only prev is written to the log, so the log records the new values.
            prev = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            almostSame += "Edited " + prev;

            prev = Utils.valNull(item.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            curr = Utils.valNull(product.StaffLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed field adds ",Name=>newValue". For example, if only GuarantorFK changes
            // from 7 to 9, log becomes ",Guarantor=>9".
            if (prev != curr) log += ",Staff_Loan_Request=>" + prev;

            prev = Utils.valNull(item.GuarantorFK.ToString(CultureInfo.InvariantCulture), true);
            curr = Utils.valNull(product.GuarantorFK.ToString(CultureInfo.InvariantCulture), true);
            if (prev != curr) log += ",Guarantor=>" + prev;

            prev = Utils.valNull(item.WasRepaidPromptly.ToString(CultureInfo.InvariantCulture), true);
            curr = Utils.valNull(product.WasRepaidPromptly.ToString(CultureInfo.InvariantCulture), true);
            if (prev != curr) log += ",Was_Repaid_Promptly=>" + prev;

            prev = Utils.valNull(item.UpdatedBy.ToString(), true);
            curr = Utils.valNull(product.UpdatedBy.ToString(), true);
            if (prev != curr) log += ",UpdatedBy=>" + prev;

            // UpdatedOn is compared as a formatted date string, so differences that ToDateString
            // does not show are not logged.
            prev = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            curr = Utils.valNull(Utils.ToDateString(product.UpdatedOn));
            if (prev != curr) log += ",UpdatedOn=>" + prev;

            prev = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            curr = Utils.valNull(product.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (prev != curr) log += ",Is_Deleted=>" + prev;

            prev = Utils.valNull(item.HasAgreedToGuarantorTermsAndConditions.ToString(CultureInfo.InvariantCulture), true);
            curr = Utils.valNull(product.HasAgreedToGuarantorTermsAndConditions.ToString(CultureInfo.InvariantCulture), true);
            if (prev != curr) log += ",Has_Agreed_To_Guarantor_Terms_And_Conditions=>" + prev;

            #endregion

            // When no tracked field differs, nothing is written and the caller receives null
            // rather than an empty list.
            if (log == "") return null;
            // Substring(1) drops the leading comma, so ",Guarantor=>9" becomes "Guarantor=>9". The
            // header "Edited 12" becomes "-Record Edited 12".
            SqlDataReader dr = await Utils.K("s_StaffLoanRequestGuarantor_update_sql", log.Substring(1), almostSame.Substring(0).Replace("Edited", "-Record Edited"));
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        // <summary>
        // DELETE
        // </summary>
        public static async Task<int> Delete(StaffLoanRequestGuarantor item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string log = "", prev;
            StaffLoanRequestGuarantor product = (await CRUD.StaffLoanRequestGuarantor(item.EntryID))[0];
            prev = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(prev))
                prev = "";
            log += "Edited " + prev;
            // Only the "-Record Edited <EntryID>" header is sent, with no field changes. The
            // returned int is whatever Utils.M yields.
            return await Utils.M("s_StaffLoanRequestGuarantor_update_sql", log.Substring(0).Replace("Edited", "-Record Edited"));
        }

        // <summary>
        // DELETE
        // </summary>
        public static async Task<StaffLoanRequestGuarantor> DeletePermanent(StaffLoanRequestGuarantor item)
        {
            //Get existing Item
            List<StaffLoanRequestGuarantor> items = await CRUD.StaffLoanRequestGuarantor(item.EntryID);
            // Zero matches or more than one both count as not found.
            if (items == null || items.Count != 1) throw new Exception("Item to Delete not found");
            StaffLoanRequestGuarantor showItem = items[0];
            //confirm record is still same
            if (showItem.SysRowVersion != item.SysRowVersion) throw new Exception("Please Refresh the current page");

            // The extra checks run only when the updater and the creator are both known and are
            // different users.
            if (item.UpdatedBy.HasValue && showItem.CreatedBy.HasValue && showItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A Config row with Code "LoginLocation" for the updater's id skips the session
                // and role checks.
                var conf = await DTO.Config("Where ComputerName LIKE '" + item.UpdatedBy.Value.ToString() + "' and Code='LoginLocation' ");
                if (conf == null || conf.Count == 0)
                {
                    var UserData = await DTO.UserData("Select TOP 1 IsActive, ActiveUntil, IsDeleted from UserController Where UserControllerEntryID='" + SqlLiteral(Utils.GetSessionValue(Sessions.UserEntryID, "")) + "' AND SessionID='" + SqlLiteral(Utils.GetSessionValue(Sessions.SessionID, "")) + "' AND IsActive=1 AND IsDeleted=0 AND UserProfileFK='" + showItem.CreatedBy.Value.ToString() + "' Order BY ActiveUntil DESC,PageNumber = " + 1.ToString() + ",TotalRecords = " + 1.ToString());
                    // The role check runs only when the current session's user row is active and
                    // not deleted. If no such row is found, the method returns without checking
                    // roles.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {
                        //Check if role has rights to Edit/Delete Records
                        var user = await Utils.GetDTAsync("SELECT TOP 1 COUNT(*) as Cunt from RoleController where IsActive=1 And IsDeleted=0 AND AccessRights LIKE '%Xd1%' AND XAction IN ('Edit','Delete') AND UserProfileFK=" + item.UpdatedBy.Value.ToString() + " AND RoleProfileFK=(Select RoleProfileFK from RoleController where IsActive=1 And IsDeleted=0 AND AccessRights LIKE '%Xd1%' AND XAction IN ('Edit','Delete') AND UserProfileFK=" + showItem.CreatedBy.Value.ToString() + ")", false, "", "");
                        // A missing row or a count of "0" means the updater has no active
                        // Edit/Delete role matching the creator's role, so the request is refused.
                        if (user == null || user.Rows.Count == 0 || user.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Record Attached to a Different Login Session");
                        }
                        user = null;
                    }
                }
            }
            return showItem;
        }

        // <summary>
        // ALL
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor()
        {
            // Unfiltered listing, limited to the default page number and page size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestGuarantor.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        // <summary>
        // BY ID
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the query holds only
            // digits and an optional minus sign.
            SqlDataReader dr = await Utils.V("SELECT * FROM tbStaffLoanRequestGuarantor WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        // <summary>
        // BY FOREIGN KEYS
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string StaffLoanRequestFK, string GuarantorFK)
        {
            int number;
            // An empty key means no filter. Any other value must parse as an int, or an exception
            // names the bad key.
            if (StaffLoanRequestFK.ToLower() != "" && !int.TryParse(StaffLoanRequestFK, out number))
                throw new Exception("Invalid Staff Loan Request");
            if (GuarantorFK.ToLower() != "" && !int.TryParse(GuarantorFK, out number))
                throw new Exception("Invalid Guarantor");
            // Both keys are passed as one comma-separated "Name = value" string. An empty key
            // leaves its "= " with no value.
            SqlDataReader dr = await Utils.V("StaffLoanRequestFK = " + StaffLoanRequestFK + ",GuarantorFK = " + GuarantorFK);
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        // <summary>
        // ALL PAGED
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string SearchString, int PageNumber, int TotalRecords)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestGuarantor.ALL(SearchString, PageNumber, TotalRecords));
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        // <summary>
        // ALL PAGED
        // </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string SearchString, string Filter_CreatedBy, int Filter_UpdatedBy, int PageNumber, int TotalRecords)
        {
            int number;
            // Same rule as the foreign-key filter: an empty CreatedBy is allowed, and anything
            // else must parse as an int.
            if (!string.IsNullOrEmpty(Filter_CreatedBy) && !int.TryParse(Filter_CreatedBy, out number))
                throw new Exception("Invalid Created By");
            // The CreatedBy and UpdatedBy filters are appended after the paged ALL text, in the
            // same comma-separated "Name = value" form.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestGuarantor.ALL(SearchString, PageNumber, TotalRecords) + ",CreatedBy = " + Filter_CreatedBy + ",UpdatedBy = " + Filter_UpdatedBy.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffLoanRequestGuarantor(dr);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture)?.Replace("'", "''") ?? "";
        }

    }
}
