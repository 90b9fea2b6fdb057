/*
 * Reads, updates and deletes vehicle inspection payment rows. The read overloads build SQL text,
 * either the model's shared ALL query, a lookup by EntryID, or a free WHERE with ORDER BY, and map
 * the reader through DTO.VehicleInspectionPayments. Update and Delete both call Validate first. It
 * reloads the stored row by EntryID, requires an exact row-version match and applies the check on
 * changing another user's row, and Update compares against the row it returns. Only columns whose
 * text differs are written, and an unchanged item yields null instead of a list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleInspectionPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(int EntryID)
        {
            // Invariant formatting keeps the key as plain digits in the SQL text.
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleInspectionPayments WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string Where, string Order)
        {
            // Order goes after ORDER BY and must pass IsFilterCondition first. "WHERE 1 = 1" lets
            // Where be empty or supply further conditions joined with AND.
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleInspectionPayments WHERE 1 = 1 " + Where + " ORDER BY " + Order);
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string Where, int Start, int Size)
        {
            // Uses the same ALL builder as the other overloads, with the caller's Where and
            // position values.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleInspectionPayments.ALL(Where, Start, Size));
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string Where, string Column, int Value, int Start, int Size)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleInspectionPayments.ALL(Where, Start, Size) + " " + Column + " " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Collects complete list of Equipment Transfer Payments    
        /// </summary>    
        /// <returns>The list of Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string Where, int Start,int Size, string Order)
        {
            // Order is appended right after the ALL text with no separator, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Order)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleInspectionPayments.ALL(Where , Start,Size) + Order);
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Method updates Equipment Transfer Payments    
        /// </summary>    
        /// <returns>Updated Equipment Transfer Payments</returns>    
        public async static Task<List<VehicleInspectionPayments>> Update(VehicleInspectionPayments VehicleInspectionPaymentsItem)
        {
            string Values = "";
            string Where = "";
            string NewValue = "";
            string OldValue = "";
            // Validate runs before any SQL is built. A missing row, a stale version or a refused
            // ownership check throws before anything is written.
            var SavedItem = await Validate(VehicleInspectionPaymentsItem);

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition carries a leading " AND " that Substring(5) removes later, leaving
            // "EntryID = 42" for EntryID 42.
            Where += " AND EntryID = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(SavedItem.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as formatted text against the saved row and is added to the
            // SET list only when it differs. CreatedBy and CreatedOn are not in the list, so
            // Update never changes them.
            if (NewValue != OldValue) Values += ", VehicleInspectionFK = " + NewValue;

            // Dates on both sides go through Utils.ToDateString, so they are compared in one text
            // form.
            NewValue = Utils.valNull(Utils.ToDateString(VehicleInspectionPaymentsItem.TransDate));
            OldValue = Utils.valNull(Utils.ToDateString(SavedItem.TransDate));
            if (NewValue != OldValue) Values += ", TransDate = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(VehicleInspectionPaymentsItem.ValueDate));
            OldValue = Utils.valNull(Utils.ToDateString(SavedItem.ValueDate));
            if (NewValue != OldValue) Values += ", ValueDate = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(SavedItem.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Values += ", BankAccountFK = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.Amount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(SavedItem.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Values += ", Amount = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.PaymentRef);
            OldValue = Utils.valNull(SavedItem.PaymentRef);
            if (NewValue != OldValue) Values += ", PaymentRef = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.ReceiptRef);
            OldValue = Utils.valNull(SavedItem.ReceiptRef);
            if (NewValue != OldValue) Values += ", ReceiptRef = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.CurrencyFK.ToString(), true);
            OldValue = Utils.valNull(SavedItem.CurrencyFK.ToString(), true);
            if (NewValue != OldValue) Values += ", CurrencyFK = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.PaidBy.ToString(), true);
            OldValue = Utils.valNull(SavedItem.PaidBy.ToString(), true);
            if (NewValue != OldValue) Values += ", PaidBy = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(SavedItem.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Values += ", UpdatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(VehicleInspectionPaymentsItem.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(SavedItem.UpdatedOn));
            if (NewValue != OldValue) Values += ", UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(VehicleInspectionPaymentsItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(SavedItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Values += ", IsDeleted = " + NewValue;

            // Nothing changed, so no write happens and the caller receives null.
            if (Values == "")
                return null;

            // Substring(2) removes the leading ", ". With only Amount and PaidBy changed, the list
            // begins ", Amount = ..." and loses its first two characters.
            SqlDataReader reader = await Utils.K("VehicleInspectionPayments", Values.Substring(2), Where.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.VehicleInspectionPayments(reader);
        }
        /// <summary>    
        /// Method deletes Equipment Transfer Payments by primary key    
        /// </summary>    
        /// <returns>Number of Equipment Transfer Payments</returns>    
        public async static Task<int> Delete(VehicleInspectionPayments VehicleInspectionPaymentsItem)
        {
            string Where = "";
            string KeyValue = "";
            // Validate is called for its checks: a missing or stale row, or one the ownership
            // check refuses, throws and nothing is deleted.
            var SavedItem = await Validate(VehicleInspectionPaymentsItem);
            KeyValue = VehicleInspectionPaymentsItem.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(KeyValue))
                KeyValue = "0";
            Where += " AND EntryID = " + KeyValue;
            // The condition becomes "EntryID = 42" for EntryID 42, and the int returned by Utils.M
            // is passed back to the caller unchanged.
            return await Utils.M("VehicleInspectionPayments", Where.Substring(5).Replace("= NULL", "IS NULL"));
        }
        /// <summary>
        /// Loads the stored payment by EntryID and throws a coded message in three cases: the row
        /// is missing or duplicated (T009), the row version differs (T007), or the updater differs
        /// from the creator and the database function refuses (T014). Otherwise it returns the
        /// stored row.
        /// </summary>
        private async static Task<VehicleInspectionPayments> Validate(VehicleInspectionPayments VehicleInspectionPaymentsItem)
        {
            var items = await CRUD.VehicleInspectionPayments(VehicleInspectionPaymentsItem.EntryID);
            if (items == null || items.Count != 1)
                throw new Exception("T009:Unacceptable transferred data in: Equipment Transfer Payment");
            var SavedItem = items[0];
            if (SavedItem.SysRowVersion != VehicleInspectionPaymentsItem.SysRowVersion)
                throw new Exception("T007:Unacceptable transferred data version in: Equipment Transfer Payment");

            // Checked only when both ids are present and differ; otherwise the row-version check
            // is the only gate.
            if (VehicleInspectionPaymentsItem.UpdatedBy != null && SavedItem.CreatedBy != null && SavedItem.CreatedBy != VehicleInspectionPaymentsItem.UpdatedBy)
            {
                var UserData = await DTO.UserData("AND Users.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND Users.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0") + " AND Users.BureauFK = " + SavedItem.CreatedBy.Value.ToString() + " ORDER BY Users.EntryID OFFSET " + 0.ToString() + " ROWS FETCH NEXT " + 1.ToString() + " ROWS ONLY");
                // When the creator's user row is not found, or is inactive or deleted, the
                // function check is skipped and the stored row is returned.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.ZalsavikFn_ADMS_IsUserInGroup(" + VehicleInspectionPaymentsItem.UpdatedBy.Value.ToString() + " , " + SavedItem.CreatedBy.Value .ToString() + ")");

                    // A missing result counts as a refusal, the same as a returned 0.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("T014:Unacceptable transferred data access level in: Equipment Transfer Payment");
                    }
                    dt = null;
                }
            }
            return SavedItem;
        }
    }
}
