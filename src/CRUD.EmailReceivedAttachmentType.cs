/*
 * Read helpers for e-mail attachment types, an edit-stamp operation and a general insert helper.
 * The read overloads append a condition to the model's ALL query, run it with Utils.V and map the
 * rows with DTO.EmailReceivedAttachmentType. EditEmailReceivedAttachmentTypeAsync first validates,
 * then awaits GetEmailReceivedAttachmentTypeToEditAsync. Only if that lookup and permission check
 * passes does Utils.M receive a statement that sets the row's update date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType()
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmailReceivedAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// فایل های ضمیمه پیام ها بر حسب شماره ردیف پیام
        /// </summary>
        public static async Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(int emailReceivedEntryID)
        {
            // Adds a WHERE on EmailReceivedEntryID directly after the ALL text.
            // GetEmailReceivedAttachmentTypeToEditAsync passes a row's EntryID here, so its lookup
            // also matches on EmailReceivedEntryID.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " where EmailReceivedEntryID=" + emailReceivedEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.EmailReceivedAttachmentType(sqlDataReader);
        }

        public static async Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(string Filter)
        {
            // The text "null", in any letter case, skips the length check. Any other filter longer
            // than 150 characters throws.
            if (Filter.ToLower() != "null" && Filter.Length > 150)
            {
                throw new Exception("Invalid filter1");
            }
            else
            {
                // Builds a contains-match on Title by joining the quoted filter between two N'%'
                // literals with the SQL + operator.
                var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " where EmailReceivedAttachmentType.Title like N'%' + " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Filter) + " + N'%'");
                return DTO.EmailReceivedAttachmentType(sqlDataReader);
            }
        }

        public static async Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(string Filter, int MaxRecords, int RowIndex)
        {
            // Filter, MaxRecords and RowIndex go to ALL's three parameters in that order.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL(Filter, MaxRecords, RowIndex));
            return DTO.EmailReceivedAttachmentType(sqlDataReader);
        }

        public static async Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(string Filter, string FieldName, int FieldValue, int MaxRecords, int RowIndex)
        {
            // FieldName must pass IsColumnName before it is concatenated; the value is an int
            // formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL(Filter, MaxRecords, RowIndex) + " and " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.EmailReceivedAttachmentType(sqlDataReader);
        }

        public static async Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(string Filter, int MaxRecords, int RowIndex, string SQLExpressionForAuthorization)
        {
            // The authorisation expression must pass IsFilterCondition and is appended word for
            // word after the ALL text.
            if (!IsFilterCondition(SQLExpressionForAuthorization)) throw new Exception("Invalid filter");
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmailReceivedAttachmentType.ALL(Filter, MaxRecords, RowIndex) + SQLExpressionForAuthorization);
            return DTO.EmailReceivedAttachmentType(sqlDataReader);
        }

        public static async Task<int> InsertNewEntryRowAsync(object InputParam, string EntryType)
        {
            // The table name comes from the runtime type's Name, so the object's class name must
            // match the target table. A null InputParam throws here.
            System.Type InputParamType = InputParam.GetType();
            var InsertCommand = "INSERT INTO " + InputParamType.Name;

            return await Utils.NB(InsertCommand, EntryType); //New Entry
        }

        public static async Task<int> EditEmailReceivedAttachmentTypeAsync(EmailReceivedAttachmentType InputRow)
        {
            // Validation runs with CrudAction.Delete.
            await BusinessLogic.ValidateBeforePost(InputRow, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string strUpdate = "";
            string strEntryID = "";
            // Called only for its checks and exceptions; the returned row is not used.
            await GetEmailReceivedAttachmentTypeToEditAsync(InputRow);

            strEntryID = InputRow.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID))
            {
                strEntryID = "null";
            }
            // Substring(5) removes the leading " and ", and ModifiedDate is then renamed. For
            // example, EntryID 9 sends "update EmailReceivedAttachmentType set
            // UpdatedDate=getdate() WHERE EntryID = 9".
            strUpdate = strUpdate + " and update EmailReceivedAttachmentType set ModifiedDate=getdate() WHERE EntryID = " + strEntryID;

            return await ErpWeb.Services.MyCode.Utils.M("EmailReceivedAttachmentType", strUpdate.Substring(5).Replace("ModifiedDate", "UpdatedDate"));
        }

        /// <summary>
        /// Returns the stored row when exactly one row matches and the versions agree. The edit is
        /// allowed when either id is missing, the editor is the creator, or the editor has an
        /// active, non-deleted M.CanEditAllRecords config. Otherwise, if the V_SecUser query
        /// returns an active, non-deleted user, two more conditions must hold. The current date
        /// must lie between the SysParam MinDateToAllowEdit and MaxDateToAllowEdit values, and the
        /// editor must appear as CreatedBy in SysAutoUpdateLog for this table's active UPD_BLL
        /// function with the creator as DocumentEntryID.
        /// </summary>
        private static async Task<EmailReceivedAttachmentType> GetEmailReceivedAttachmentTypeToEditAsync(EmailReceivedAttachmentType InputRow)
        {
            EmailReceivedAttachmentType DBRecoreInfo = null;
            if ((await CRUD.EmailReceivedAttachmentType(InputRow.EntryID)) is var dbRecords && dbRecords != null && dbRecords.Count == 1)
            {
                DBRecoreInfo = dbRecords[0];
            }
            else
            {
                throw new Exception("Error finding record to update from database");
            }

            if (DBRecoreInfo.SysRowVersion != InputRow.SysRowVersion)
            {
                // Thrown when the stored row version differs from the caller's.
                throw new Exception("این نسخه بسیار قدیمی شده است، صفحه را رفرش و مجدد تلاش کنید");
            }
            else
            {
                if (!InputRow.UpdatedBy.HasValue || !DBRecoreInfo.CreatedBy.HasValue || DBRecoreInfo.CreatedBy.Value == InputRow.UpdatedBy.Value)
                {
                    //allow to edit
                }
                else
                {
                    var UserConfig = await DTO.Config("select * from Config where IsActive=1 and IsDeleted=0 and UserEntryID=" + InputRow.UpdatedBy.Value.ToString() + " and Name like N'M.CanEditAllRecords'");
                    if (UserConfig != null && UserConfig.Count > 0)
                    {
                        //Allow to edit record
                    }
                    else
                    {
                        // Missing session values default to the text null. The session id is
                        // quoted, while the user ids are inserted as numbers.
                        var UserInfo = await DTO.UserData("select *,CanEditData=1, CanEditAllData=1 from V_SecUser where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and ParticipantSecurityUserEntryID=" + DBRecoreInfo.CreatedBy.Value.ToString() + " and IgnoreSecurityFilter1In0=" + 1.ToString() + " and (IsActive=1 or " + 1.ToString() + "=1)");
                        if (UserInfo != null && UserInfo.Count > 0 && UserInfo[0].IsActive && !UserInfo[0].IsDeleted)
                        {
                            System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select 1 where getdate() between(select top 1 VAL from SysParam where Code=N'MinDateToAllowEdit') and(select top 1 VAL from SysParam where Code=N'MaxDateToAllowEdit') and " + InputRow.UpdatedBy.Value.ToString() + " in (select CreatedBy from SysAutoUpdateLog l where l.SysAutoUpdateFunctionEntryID= (select top 1 s.Entryid from MetaTable t inner join SysAutoUpdateFunction s on s.MetaTableEntryID=t.EntryID where t.Code=N'EmailReceivedAttachmentType' and s.Code=N'UPD_BLL' and s.IsActive=1 and s.IsDeleted=0) and l.DocumentEntryID=" + DBRecoreInfo.CreatedBy.Value.ToString() + ")");
                            // Only a first cell equal to "1" allows the edit; any other result
                            // throws.
                            if ((dt != null && dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "1"))
                            {
                                //Allow to Edit
                                dt = null;
                            }
                            else
                            {
                                dt = null;
                                throw new Exception("امکان ویرایش وجود ندارد");
                            }
                        }
                        UserConfig = null;
                        UserInfo = null;
                    }
                }

                return DBRecoreInfo;
            }
        }
    }
}
