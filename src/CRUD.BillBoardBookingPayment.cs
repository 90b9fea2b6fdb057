/*
 * Edits and deletes booking payments and reads them back. Update and Delete both call
 * CheckEditable first, which reloads the payment by EntryID and requires a matching SysRowVersion.
 * When another user is updating, CheckEditable also checks the session user and an authorization
 * row. Update then compares each field's formatted old and new text through the local AddChange
 * and sends only the differences to Utils.K, while Delete sends only the id condition to Utils.M.
 * The read overloads join caller values to B fragments or to BillBoardBookingPayment.ALL, and DTO
 * maps the reader.
 */
using ErpWeb.Services.Models;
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
        public static async Task<List<BillBoardBookingPayment>> Update(BillBoardBookingPayment obj)
        {
            string setClause = "";
            string whereClause = "";

            // CheckEditable throws before any text is built if the row is gone, has changed since
            // it was read or fails the creator check; the row it returns supplies the old values.
            BillBoardBookingPayment oldObj = await CRUD.CheckEditable(obj);

            // Captures setClause and appends the column piece plus the new value only when the two
            // formatted texts differ, so unchanged fields add nothing.
            void AddChange(string newValue, string oldValue, string column)
            {
                if (newValue != oldValue)
                {
                    setClause = setClause + column + newValue;
                }
            }

            // The condition is fixed by the EntryID from obj, the same id that was used to load
            // oldObj.
            whereClause = whereClause + global::A.OTWB.B(1492638) + Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Twelve fields are compared, and CreatedBy and CreatedOn are not among them. If only
            // AmountPaid goes from 100 to 150, the texts differ for that field alone and setClause
            // holds one piece.
            AddChange(Utils.valNull(obj.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldObj.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(2550318));
            AddChange(Utils.valNull(obj.AmountPaid.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldObj.AmountPaid.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(1885836));
            AddChange(Utils.valNull(obj.CurrencyFK.ToString(), true),
                Utils.valNull(oldObj.CurrencyFK.ToString(), true),
                global::A.OTWB.B(1506558));
            AddChange(Utils.valNull(Utils.ToDateString(obj.TransDate)),
                Utils.valNull(Utils.ToDateString(oldObj.TransDate)),
                global::A.OTWB.B(1499653));
            AddChange(Utils.valNull(Utils.ToDateString(obj.ValueDate)),
                Utils.valNull(Utils.ToDateString(oldObj.ValueDate)),
                global::A.OTWB.B(1545806));
            AddChange(Utils.valNull(obj.BankAccountFK?.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldObj.BankAccountFK?.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(1493800));
            AddChange(Utils.valNull(obj.PaymentRef),
                Utils.valNull(oldObj.PaymentRef),
                global::A.OTWB.B(1560136));
            AddChange(Utils.valNull(obj.ReceiptRef),
                Utils.valNull(oldObj.ReceiptRef),
                global::A.OTWB.B(2497296));
            AddChange(Utils.valNull(obj.PaidBy.ToString(), true),
                Utils.valNull(oldObj.PaidBy.ToString(), true),
                global::A.OTWB.B(2296050));
            AddChange(Utils.valNull(obj.UpdatedBy.ToString(), true),
                Utils.valNull(oldObj.UpdatedBy.ToString(), true),
                global::A.OTWB.B(1492412));
            AddChange(Utils.valNull(Utils.ToDateString(obj.UpdatedOn)),
                Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn)),
                global::A.OTWB.B(1492464));
            AddChange(Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(1492516));

            // When there are no differences, returns null without calling Utils.K.
            if (setClause == "")
            {
                return null;
            }

            // Substring(2) cuts two leading characters from setClause and Substring(5) cuts five
            // from whereClause, the same cuts made when payments are created.
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2551606), setClause.Substring(2),
                whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<int> Delete(BillBoardBookingPayment obj)
        {
            string whereClause = "";

            // Called for its throws: a row that is missing, stale or owned by another user stops
            // the delete.
            await CRUD.CheckEditable(obj);

            string entryId = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            whereClause = whereClause + global::A.OTWB.B(1492638) + entryId;

            return await Utils.M(global::A.OTWB.B(2551606),
                whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Impossibile trovare il record da aggiornare!</exception>
        /// <exception cref="System.Exception">Impossibile aggiornare: il record è stato modificato!</exception>
        private static async Task<BillBoardBookingPayment> CheckEditable(BillBoardBookingPayment obj)
        {
            // Reloads through the int overload below; exactly one row must come back, and its
            // SysRowVersion must equal the caller's, so stale edits fail.
            List<BillBoardBookingPayment> oldObjList = await CRUD.BillBoardBookingPayment(obj.EntryID);
            if (oldObjList == null || oldObjList.Count != 1)
            {
                throw new Exception("Impossibile trovare il record da aggiornare!");
            }
            BillBoardBookingPayment oldObj = oldObjList[0];

            if (!(oldObj.SysRowVersion == obj.SysRowVersion))
            {
                throw new Exception("Impossibile aggiornare: il record è stato modificato!");
            }

            // There is no Config bypass here, unlike the attachment type and benefit type checks:
            // when another user updates, the UserData query runs.
            if (obj.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // After a B fragment, the query adds the session user id, the session id, the
                // creator's EntryID and filters for an active, non-deleted login.
                List<UserData> lusr = await DTO.UserData(global::A.OTWB.B(393123) + $"{Utils.GetSessionValue(Sessions.UserEntryID, "")}" +
                        $" AND Sessions.SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'" +
                        $" AND UserData.EntryID={oldObj.CreatedBy.Value}" +
                        $" AND (Login.IsActive = {1})" +
                        $" AND (Login.IsDeleted = {0})");

                // If no active, non-deleted user row returns, the authorization test is skipped
                // and the stored row is returned.
                if (lusr != null && lusr.Count > 0 && lusr[0].IsActive && !lusr[0].IsDeleted)
                {
                    // For updater 9 on a row created by 7, a locked EmployeeAuthorizations row
                    // with UserFK 9 and SupervisorFK 7 is needed; no row, or an IsActive reading
                    // true in any case, throws.
                    DataTable dtAUT = await Utils.GetDTAsync($"SELECT IsActive FROM [dbo].[EmployeeAuthorizations] WHERE UserFK = {obj.UpdatedBy.Value} AND SupervisorFK= {oldObj.CreatedBy.Value} AND eConductLocked = 'true'", false, "", "");
                    if (dtAUT == null || dtAUT.Rows.Count == 0 || string.Equals(dtAUT.Rows[0][0].ToString(), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("Impossibile aggiornare: il record è stato creato da un altro utente! Solo l'utente creatore può aggiornare il record!");
                    }
                    dtAUT = null;
                }

                lusr = null;
            }

            return oldObj;
        }

        /// <summary>
        /// An unfiltered read with the default page number and size.
        /// </summary>
        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillBoardBookingPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(int entryId)
        {
            // CheckEditable uses this to reload one payment, with the id formatted in invariant
            // culture.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2551665) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string column, string comparison, string value)
        {
            // column, comparison and value are joined between B fragments in that order.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2551799) + column + global::A.OTWB.B(1854488) + comparison + global::A.OTWB.B(2128823) + value);
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string predicate, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillBoardBookingPayment.ALL(predicate, page, pageSize));
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string predicate, string column, int value, int page, int pageSize)
        {
            // column must pass IsColumnName; value is an int in invariant form, appended between
            // two B fragments after the ALL text.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillBoardBookingPayment.ALL(predicate, page, pageSize) +
                global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardBookingPayment(reader);
        }

        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string predicate, int page, int pageSize, string suffix)
        {
            // suffix is appended directly after the ALL text once IsFilterCondition accepts it;
            // otherwise Invalid filter is thrown.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillBoardBookingPayment.ALL(predicate, page, pageSize) + suffix);
            return DTO.BillBoardBookingPayment(reader);
        }
    }
}
