/*
 * Reads PatientProfileAttachmentType rows through overloads that differ only in how the SQL is
 * built, and checks whether a change to a row may go ahead. Each read passes its SQL text to
 * Utils.V and maps the result with DTO.PatientProfileAttachmentType. The paged variants start from
 * PatientProfileAttachmentType.ALL and append caller text only after IsFilterCondition or
 * IsColumnName accepts it. UpdatePatientProfileAttachmentType issues no write: it reloads the
 * stored row by EntryID and enforces the SysRowVersion match. When the updater is not the creator,
 * it also runs a chain of permission lookups before returning the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType()
        {
            // This uses an empty filter with the Utils default page number and size.
            var SqlDataReader = await Utils.V(Models.PatientProfileAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(int EntryID)
        {
            // No row-count check is made; the caller receives the mapped list as is.
            var SqlDataReader = await Utils.V("select PatientProfileAttachmentType.* from PatientProfileAttachmentType  where PatientProfileAttachmentType.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(string CreatedBy)
        {
            // A CreatedBy value longer than 150 characters is refused, unless it is the word null
            // in any letter case.
            if (CreatedBy.ToLower() != "null" && CreatedBy.Length > 150)
            {
                throw new Exception("(91402) بيانات خاطئة");
            }

            // Null in any case becomes an IS NULL test, and any other value an equality test on
            // the text from SingleQuotesExceptNull. For example, "NULL" gives where
            // PatientProfileAttachmentType.CreatedBy IS NULL.
            var SqlDataReader = await Utils.V("select PatientProfileAttachmentType.* from PatientProfileAttachmentType  where PatientProfileAttachmentType.CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(CreatedBy)));

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(string CreatedBy, int PageIndex, int PageRowsNo)
        {
            // The caller's page index and page row count go straight to ALL.
            var SqlDataReader = await Utils.V(Models.PatientProfileAttachmentType.ALL(CreatedBy, PageIndex, PageRowsNo));

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(string CreatedBy, int PageIndex, int PageRowsNo, string SearchCondition)
        {
            // SearchCondition is appended verbatim to the ALL text, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(SearchCondition)) throw new Exception("Invalid filter");
            var SqlDataReader = await Utils.V(Models.PatientProfileAttachmentType.ALL(CreatedBy, PageIndex, PageRowsNo) + SearchCondition);

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(string CreatedBy, string ColumnName, int ColumnValue, int PageIndex, int PageRowsNo)
        {
            // ColumnName is spliced in as an identifier, so IsColumnName must accept it. The value
            // is an int rendered in the invariant culture, so ColumnName IsRequired with value 1
            // adds " and IsRequired = 1".
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            var SqlDataReader = await Utils.V(Models.PatientProfileAttachmentType.ALL(CreatedBy, PageIndex, PageRowsNo) + " and " + ColumnName + " = " + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.PatientProfileAttachmentType(SqlDataReader);
        }

        #region PatientProfileAttachmentType - Update Row - All Fields
        /// <summary>
        /// Issues no write itself. Returns the stored row when the caller's copy is current and the
        /// caller may change it, and throws otherwise.
        /// </summary>
        public static async Task<PatientProfileAttachmentType> UpdatePatientProfileAttachmentType(PatientProfileAttachmentType PatientProfileAttachmentType)
        {
            // Reuses the by-EntryID overload to fetch the stored row.
            var PatientProfileAttachmentTypeLst = await CRUD.PatientProfileAttachmentType(PatientProfileAttachmentType.EntryID);
            // Exactly one stored row is required; none or several throws.
            if (!(PatientProfileAttachmentTypeLst != null && PatientProfileAttachmentTypeLst.Count == 1)) throw new Exception("(076301) بيانات خاطئة");
            var PatientProfileAttachmentTypeOld = PatientProfileAttachmentTypeLst[0];
            // A SysRowVersion different from the stored one means the row changed after it was
            // loaded, so the save is refused.
            if (PatientProfileAttachmentTypeOld.SysRowVersion != PatientProfileAttachmentType.SysRowVersion) throw new Exception("(076306) من فضلك قم بعمل عودة + تحديث للشاشة ومن ثم كرر محاولة الحفظ");

            // The ownership checks run only when both the updater and the stored creator are known
            // and differ; otherwise the stored row is returned at once.
            if (PatientProfileAttachmentType.UpdatedBy != null && PatientProfileAttachmentTypeOld.CreatedBy != null)
            {
                if (PatientProfileAttachmentTypeOld.CreatedBy != PatientProfileAttachmentType.UpdatedBy)
                {
                    // Any row for the updater in EntryIDOfUserAllowedToUpdateOthersTransaction
                    // ends the checks in favour of the update.
                    var CheckTransactionOwner = await DTO.Config("select * from EntryIDOfUserAllowedToUpdateOthersTransaction  where  EntryIDOfUserAllowedToUpdateOthersTransaction.EntryID = " + PatientProfileAttachmentType.UpdatedBy.Value.ToString());
                    if (CheckTransactionOwner != null && CheckTransactionOwner.Count > 0)
                    {
                        return PatientProfileAttachmentTypeOld;
                    }

                    // Loads the creator's Admin record. The leading SQL line comment embeds the
                    // session values, and the select adds constant CanAdd and CanEdit columns of
                    // '1'.
                    var UserData = await DTO.UserData("-- Check if this user (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " + " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + ") is the Owner or is one of the bosses who are allowed to view the transaction" +
                            "   select Admin.*, '1' as CanAdd, '1' as CanEdit from [dbo].[Admin] " +
                            "    where  [UserName] IS NOT NULL" +
                            "    and [Admin].[EntryID] = " + PatientProfileAttachmentTypeOld.CreatedBy.Value.ToString() +
                            " -- CanAdd: " + 1.ToString() + ", CanEdit: " + 1.ToString()
                            );
                    // Only an active, non-deleted creator leads to the sharing check; an unknown,
                    // inactive or deleted creator leaves the update allowed.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        var CheckIfDataTransactionOwnershipIsShared = await MyCode.Utils.GetDTAsync(
                            "select * from [dbo].[AllowedUserGroupToUpdateUserTransaction]  where AllowedUserGroupToUpdateUserTransaction.[UserEntryID] = " + PatientProfileAttachmentType.UpdatedBy.Value.ToString() +
                            " and  AllowedUserGroupToUpdateUserTransaction.[UserEntryIDTransactionOwner] = " + PatientProfileAttachmentTypeOld.CreatedBy.Value.ToString()
                            );
                        // Throws when no AllowedUserGroupToUpdateUserTransaction row links this
                        // updater to this owner, or when the first column of the first row reads
                        // "1"; any other value lets the update through.
                        if (CheckIfDataTransactionOwnershipIsShared == null || CheckIfDataTransactionOwnershipIsShared.Rows.Count == 0 || CheckIfDataTransactionOwnershipIsShared.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("(39996) هذه البيانات تخص مستخدم آخر وليس لديك صلاحية تعديلها - برجاء التأكد حيث ان هناك خطوة سوف تسبب تنفيذها تعديل البيانات الخاصة بهذا المستخدم");
                        }
                        CheckIfDataTransactionOwnershipIsShared = null;
                    }
                }
            }

            return PatientProfileAttachmentTypeOld;
        }
        #endregion
    }
}
