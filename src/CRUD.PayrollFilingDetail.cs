/*
 * Reads, updates and deletes PayrollFilingDetail rows within the partial CRUD class. The six
 * PayrollFilingDetail overloads each build a text, pass it to Utils.V and map the reader through
 * DTO.PayrollFilingDetail. Update and delete call PayrollFilingDetailCheck after
 * ValidateBeforePost. That check reloads the row by EntryID and rejects a SysRowVersion mismatch.
 * When someone other than the creator is named as the updater, it may also run further user
 * checks. Update then sends only the changed fields to Utils.K, and delete passes an EntryID
 * condition to Utils.M.
 */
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
        /// <summary>
        /// FieldName must pass IsColumnName, or ArgumentException is thrown. FieldValue is
        /// formatted with the invariant culture and appended after ALL's text between two B
        /// strings.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail(string FilterWhere, string FieldName, int FieldValue, int OrderingColumn, int OrderType)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingDetail.ALL(FilterWhere, OrderingColumn, OrderType) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingDetail(DR);
        }
        /// <summary>
        /// ExtraWhere is appended unchanged to ALL's output once IsFilterCondition accepts it.
        /// Otherwise a plain Exception is thrown and nothing is read.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail(string FilterWhere, int OrderingColumn, int OrderType, string ExtraWhere)
        {
            if (!IsFilterCondition(ExtraWhere)) throw new Exception("Invalid filter");
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingDetail.ALL(FilterWhere, OrderingColumn, OrderType) + ExtraWhere);
            return DTO.PayrollFilingDetail(DR);
        }
        /// <summary>
        /// This single-row lookup by EntryID is the overload PayrollFilingDetailCheck relies on,
        /// and that check expects exactly one element back.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail(int EntryID)
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2791652) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingDetail(DR);
        }
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail(string FilterWhere, int OrderingColumn, int OrderType)
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingDetail.ALL(FilterWhere, OrderingColumn, OrderType));
            return DTO.PayrollFilingDetail(DR);
        }
        /// <summary>
        /// Calls ALL with an empty filter, passing the Utils PageNumberDefault and PageSizeDefault
        /// constants as its second and third arguments.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail()
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingDetail.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PayrollFilingDetail(DR);
        }
        /// <summary>
        /// Each key may equal the string from A.OTWB.B(1525); otherwise it must parse as an int.
        /// The keys are checked in the order PayrollFilingFK, Staff, PayrollItemFK, and each
        /// failure has its own message. So with Staff "x" and PayrollItemFK "y", only the Staff
        /// error is raised. The parsed Value is discarded, and the original strings go into the
        /// text.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetail(string PayrollFilingFK, string Staff, string PayrollItemFK)
        {
            int Value;

            if (PayrollFilingFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PayrollFilingFK, out Value))
                throw new Exception(global::A.OTWB.B(2790468));
            if (Staff.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Staff, out Value))
                throw new Exception(global::A.OTWB.B(2548391));
            if (PayrollItemFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PayrollItemFK, out Value))
                throw new Exception(global::A.OTWB.B(2791777));

            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2791874) + PayrollFilingFK + global::A.OTWB.B(2547985) + Staff + global::A.OTWB.B(2792016) + PayrollItemFK + global::A.OTWB.B(1508159));
            return DTO.PayrollFilingDetail(DR);
        }

        /// <summary>
        /// PayrollFilingDetailCheck runs before any comparison, so a missing row, a version
        /// mismatch or a failed user check throws before any text is built. Each field is compared
        /// with DBObj as a valNull-formatted string and is added only when it differs. CreatedBy
        /// and CreatedOn are never compared, so this method leaves them unchanged.
        /// </summary>
        public async static Task<List<PayrollFilingDetail>> PayrollFilingDetailUpdate(PayrollFilingDetail PayrollFilingDetail)
        {
            await BusinessLogic.ValidateBeforePost(PayrollFilingDetail, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string FieldValueList = "", UpdateWhere = "", NewValue = "", OldValue = "";

            PayrollFilingDetail DBObj = await CRUD.PayrollFilingDetailCheck(PayrollFilingDetail);

            // EntryID only forms the condition and is never compared or written.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.EntryID.ToString(CultureInfo.InvariantCulture), true);
            UpdateWhere = UpdateWhere + global::A.OTWB.B(1492638) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(2790234) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.Staff.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.Staff.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(2221889) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.PayrollItemFK.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.PayrollItemFK.ToString(), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(2791512) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.PayAmount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.PayAmount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(2791572) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.UpdatedBy.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(1492412) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollFilingDetail.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBObj.UpdatedOn));
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(1492464) + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PayrollFilingDetail.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) FieldValueList = FieldValueList + global::A.OTWB.B(1492516) + NewValue;

            // When every field matches DBObj, null is returned and Utils.K is not called. This
            // also avoids Substring(2) on an empty string.
            if (FieldValueList == "")
                return null;

            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2791601), FieldValueList.Substring(2), UpdateWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PayrollFilingDetail(DR);
        }


        /// <summary>
        /// Validation comes first. PayrollFilingDetailCheck then throws on a missing row or a
        /// SysRowVersion mismatch, which stops the delete. The int from Utils.M is returned
        /// unchanged.
        /// </summary>
        public async static Task<int> PayrollFilingDetailDelete(PayrollFilingDetail PayrollFilingDetail)
        {
            string EntryID = "", Where = "";

            await BusinessLogic.ValidateBeforePost(PayrollFilingDetail, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            await CRUD.PayrollFilingDetailCheck(PayrollFilingDetail);

            EntryID = PayrollFilingDetail.EntryID.ToString(CultureInfo.InvariantCulture);
            Where = Where + global::A.OTWB.B(1492638) + EntryID;

            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2791601), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored row through the EntryID overload and throws unless exactly one row
        /// comes back, so both null and a two-row result fail. The stored SysRowVersion must equal
        /// the caller's, so an edit based on an older read is rejected before any other test.
        /// </summary>
        public async static Task<PayrollFilingDetail> PayrollFilingDetailCheck(PayrollFilingDetail PayrollFilingDetail)
        {
            List<PayrollFilingDetail> PayrollFilingDetailList = await CRUD.PayrollFilingDetail(PayrollFilingDetail.EntryID);
            if (PayrollFilingDetailList == null || PayrollFilingDetailList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            PayrollFilingDetail DBObj = PayrollFilingDetailList[0];

            if (DBObj.SysRowVersion != PayrollFilingDetail.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. For example, CreatedBy 5 with UpdatedBy 9 enters the block, while UpdatedBy
            // 5 or a null UpdatedBy returns DBObj at once.
            if (PayrollFilingDetail.UpdatedBy.HasValue && DBObj.CreatedBy.HasValue && DBObj.CreatedBy.Value != PayrollFilingDetail.UpdatedBy.Value)
            {
                List<Config> ApprovalPendingList = await DTO.Config(global::A.OTWB.B(14533) + PayrollFilingDetail.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updating user ends the check early and skips the
                // profile test below.
                if (ApprovalPendingList != null && ApprovalPendingList.Count > 0)
                    return DBObj;
                List<UserData> UserProfileList = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + DBObj.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The further test applies only when the profile loaded for DBObj.CreatedBy
                // exists, is active and is not deleted. It throws when the table is null, has no
                // rows, or has a first cell whose text equals the string from A.OTWB.B(1534). An
                // inactive or deleted profile skips it.
                if (UserProfileList != null && UserProfileList.Count > 0 && UserProfileList[0].IsActive && !UserProfileList[0].IsDeleted)
                {
                    DataTable dtFilter = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + PayrollFilingDetail.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + DBObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, String.Empty, String.Empty);
                    if (dtFilter == null || dtFilter.Rows.Count == 0 || dtFilter.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dtFilter = null;
                }
                ApprovalPendingList = null;
                UserProfileList = null;
            }
            return DBObj;
        }
    }
}
