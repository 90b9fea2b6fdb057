/*
 * Deletes and looks up VehicleOvernightParkingFeeAttachment rows and inserts
 * VehicleOvernightParkingFeePayments rows. SQL text is passed to the Utils helpers, and DTO turns
 * each reader into a list. Delete first runs VehicleOvernightParkingFeeAttachmentCheck, which
 * loads the stored row with SelectByPK. The check throws on a missing row or a SysRowVersion
 * mismatch, and when dbo.fnUserUpdateDenied reports a denial for an editor who is not the creator.
 * The select methods read from vwOvernightParkingFeeAttachmentSearch or the model's ALL paging
 * query, and some first check caller fragments with IsFilterCondition. Insert builds column,
 * value, update and key lists together.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "ParkingFeeAttachment"

        #region "Insert"

        /// <summary>
        /// Deletes by EntryID alone once the check passes, and returns the int from Utils.M
        /// unchanged.
        /// </summary>
        public static async Task<int> Delete(VehicleOvernightParkingFeeAttachment VehicleOvernightParkingFeeAttachment)
        {
            string vs = "";
            string vsValues = "";

            VehicleOvernightParkingFeeAttachment Parent = await CRUD.VehicleOvernightParkingFeeAttachmentCheck(VehicleOvernightParkingFeeAttachment);

            string IdentityValue = VehicleOvernightParkingFeeAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(IdentityValue))
            {
                IdentityValue = "0";
            }

            vs += " AND [EntryID] = " + IdentityValue + "";

            // Substring(5) removes the leading ' AND ', so for EntryID 42 the condition becomes
            // '[EntryID] = 42'.
            return await Utils.M("tbVehicleOvernightParkingFeeAttachment", vs.Substring(5).Replace("[EntryID],", ""));
        }

        #endregion

        #region "Update"

        /// <summary>
        /// Returns the stored row after the checks below. Failures are reported as constant codes
        /// such as RECORD_NOT_FOUND rather than sentences.
        /// </summary>
        public static async Task<VehicleOvernightParkingFeeAttachment> VehicleOvernightParkingFeeAttachmentCheck(VehicleOvernightParkingFeeAttachment VehicleOvernightParkingFeeAttachment)
        {
            //Get Databse Data
            List<VehicleOvernightParkingFeeAttachment> ParentQuery = await SelectByPK(VehicleOvernightParkingFeeAttachment.EntryID);
            if (ParentQuery == null || ParentQuery.Count != 1)
                throw new Exception("RECORD_NOT_FOUND");

            VehicleOvernightParkingFeeAttachment Parent = ParentQuery[0];

            if (Parent.SysRowVersion != VehicleOvernightParkingFeeAttachment.SysRowVersion)
                throw new Exception("RECORD_HASBEENUPDATED");

            // The permission check runs only when both UpdatedBy and the stored CreatedBy are set
            // and they differ.
            if (VehicleOvernightParkingFeeAttachment.UpdatedBy.HasValue && Parent.CreatedBy.HasValue &&
                Parent.CreatedBy.Value != VehicleOvernightParkingFeeAttachment.UpdatedBy.Value)
            {
                // Calls uspGetUserProfile with these arguments, in order: the session user ID (0
                // when missing), the session ID through SingleQuotesExceptNull, the creator's ID,
                // then 0, 1 and 1.
                List<UserData> ListUserData = await DTO.UserData("uspGetUserProfile " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Parent.CreatedBy.Value + ",0,1," + 1);

                // A missing, inactive or deleted creator skips the function call, so the edit is
                // allowed.
                if (ListUserData != null && ListUserData.Count > 0 && ListUserData[0].IsActive && !ListUserData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnUserUpdateDenied(" + VehicleOvernightParkingFeeAttachment.UpdatedBy.Value +
                        ", " + Parent.CreatedBy.Value + ")", false, "", "");
                    // A result of 1 from fnUserUpdateDenied, or no row at all, throws. Any other
                    // value lets the edit go ahead.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("YOU_DO_NOT_HAVE_PERMISSION_TO_PERFORM_THIS_ACTION_PLEASE_CONTACT_ADMINISTRATOR");
                    }
                    dt = null;
                }

                ListUserData = null;
            }

            return Parent;
        }
        #endregion

        #region "SelectAll" 

        public static async Task<List<VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachment()
        {
            SqlDataReader SqlR = await Utils.V(
                Models.VehicleOvernightParkingFeeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }

        #endregion

        #region "SelectByPK" 

        /// <summary>
        /// Used by the check. The int key is appended without quotes, and callers expect exactly
        /// one row for an existing EntryID.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAttachment>> SelectByPK(int PK)
        {
            SqlDataReader SqlR = await Utils.V(
                "SELECT * FROM vwOvernightParkingFeeAttachmentSearch WHERE EntryID = " + PK.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }
        #endregion

        #region "Query SELECT" 
        /// <summary>
        /// Both the filter and the order text must pass IsFilterCondition before they are placed
        /// after WHERE and ORDER BY.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAttachment>> SelectByQRY(string QRY, string QRYOrder)
        {
            if (!IsFilterCondition(QRY)) throw new Exception("Invalid filter");
            if (!IsFilterCondition(QRYOrder)) throw new Exception("Invalid filter");
            SqlDataReader SqlR = await Utils.V(
                "SELECT * FROM vwOvernightParkingFeeAttachmentSearch WHERE " + QRY + " ORDER BY " + QRYOrder
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }

        /// <summary>
        /// Paging only: QRY is handed to the model's ALL builder as its criteria.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAttachment>> SelectByQRYPage(string QRY, int PageIndex, int PageSize)
        {
            SqlDataReader SqlR = await Utils.V(
                Models.VehicleOvernightParkingFeeAttachment.ALL(QRY, PageIndex, PageSize)
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }

        public static async Task<List<VehicleOvernightParkingFeeAttachment>> SelectByQRYPage(string QRYFilter, string QRYOrder, int Limit, int PageIndex, int PageSize)
        {
            // Only QRYOrder is checked here. QRYFilter goes to ALL as criteria, and the order text
            // and Limit are appended after the ALL text.
            if (!IsFilterCondition(QRYOrder)) throw new Exception("Invalid filter");
            SqlDataReader SqlR = await Utils.V(
                Models.VehicleOvernightParkingFeeAttachment.ALL(QRYFilter, PageIndex, PageSize) + " ORDER BY " + QRYOrder + "LIMIT " + Limit.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }

        public static async Task<List<VehicleOvernightParkingFeeAttachment>> SelectByQRYPage(string QRY, int PageIndex, int PageSize, string QRYOrder)
        {
            // QRYOrder is appended to the ALL text as it is, so it must carry its own leading
            // space and keyword.
            SqlDataReader SqlR = await Utils.V(
                Models.VehicleOvernightParkingFeeAttachment.ALL(QRY, PageIndex, PageSize) + QRYOrder
            );

            return DTO.VehicleOvernightParkingFeeAttachment(SqlR);
        }
        #endregion

        #endregion

        #region "ParkingFeePayments"

        #region "Insert"

        /// <summary>
        /// Builds one call for tbVehicleOvernightParkingFeePayments. The field, value and update
        /// SET text grow together. VehicleOvernightParkingFeeFK and TransDate also form the key
        /// WHERE passed to Utils.I.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeePayments>> Insert(VehicleOvernightParkingFeePayments VehicleOvernightParkingFeePayments)
        {
            string vsFields = "";
            string vsWhere = "";
            string vsValue = "";
            string vsValues = "";
            string vsUpdate = "";

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
            vsWhere += " AND [VehicleOvernightParkingFeeFK] = " + vsValue;
            vsValues += ", " + vsValue;
            vsFields += ", [VehicleOvernightParkingFeeFK]";
            vsUpdate += ", [VehicleOvernightParkingFeeFK] = " + vsValue;

            // Dates and the two reference strings call valNull without the true flag. Numbers and
            // keys pass true.
            vsValue = Utils.valNull(Utils.ToDateString(VehicleOvernightParkingFeePayments.TransDate));
            vsWhere += " AND [TransDate] = " + vsValue;
            vsValues += ", " + vsValue;
            vsFields += ", [TransDate]";
            vsUpdate += ", [TransDate] = " + vsValue;

            vsValue = Utils.valNull(Utils.ToDateString(VehicleOvernightParkingFeePayments.ValueDate));
            vsValues += ", " + vsValue;
            vsFields += ", [ValueDate]";
            vsUpdate += ", [ValueDate] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            vsValues += ", " + vsValue;
            vsFields += ", [BankAccountFK]";
            vsUpdate += ", [BankAccountFK] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.Amount.ToString(CultureInfo.InvariantCulture), true);
            vsValues += ", " + vsValue;
            vsFields += ", [Amount]";
            vsUpdate += ", [Amount] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.PaymentRef);
            vsValues += ", " + vsValue;
            vsFields += ", [PaymentRef]";
            vsUpdate += ", [PaymentRef] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.ReceiptRef);
            vsValues += ", " + vsValue;
            vsFields += ", [ReceiptRef]";
            vsUpdate += ", [ReceiptRef] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.CurrencyFK.ToString(), true);
            vsValues += ", " + vsValue;
            vsFields += ", [CurrencyFK]";
            vsUpdate += ", [CurrencyFK] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.PaidBy.ToString(), true);
            vsValues += ", " + vsValue;
            vsFields += ", [PaidBy]";
            vsUpdate += ", [PaidBy] = " + vsValue;

            vsValue = Utils.valNull(VehicleOvernightParkingFeePayments.CreatedBy.ToString(), true);
            vsValues += ", " + vsValue;
            vsFields += ", [CreatedBy]";
            vsUpdate += ", [CreatedBy] = " + vsValue;

            vsValue = Utils.valNull(Utils.ToDateString(VehicleOvernightParkingFeePayments.CreatedOn));
            vsValues += ", " + vsValue;
            vsFields += ", [CreatedOn]";
            vsUpdate += ", [CreatedOn] = " + vsValue;

            // SysRowVersion is written as 0, IsDeleted as 0 and IsActive as 1, in both the insert
            // and the update lists.
            vsValue = "0";
            vsValues += ", " + vsValue;
            vsFields += ", [SysRowVersion]";
            vsUpdate += ", [SysRowVersion] = " + vsValue;

            vsValue = "0";
            vsValues += ", " + vsValue;
            vsFields += ", [IsDeleted]";
            vsUpdate += ", [IsDeleted] = " + vsValue;

            vsValue = "1";
            vsValues += ", " + vsValue;
            vsFields += ", [IsActive]";
            vsUpdate += ", [IsActive] = " + vsValue;

            // Substring(2) and Substring(5) drop the leading separators. For a fee key of 7,
            // vsWhere becomes '[VehicleOvernightParkingFeeFK] = 7 AND [TransDate] = ...'.
            SqlDataReader SqlR = await Utils.I("tbVehicleOvernightParkingFeePayments", vsFields.Substring(2), vsValues.Substring(2), vsUpdate.Substring(2),
                vsWhere.Substring(5).Replace("[EntryID],", ""));

            return DTO.VehicleOvernightParkingFeePayments(SqlR);
        }

        #endregion

        #endregion
    }
}
