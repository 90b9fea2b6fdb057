/*
 * Turns the rows of an open SQL data reader into a list of BankPayment objects, one per row, in
 * reader order. The mapping method takes ownership of the reader and disposes it whether it
 * returns normally or throws. Each column goes through a MyCode.Utils getter. EntryID, TransDate,
 * AmountPaid, IsDeleted and SysRowVersion use the non-nullable getters, and the keys and dates use
 * the Null variants.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Every column named below must be in the query's select list. A missing name throws, and
        /// the rows mapped so far are lost.
        /// </summary>
        public static List<BankPayment> BankPayment(SqlDataReader rdr)
        {
            // The reader is disposed on every exit, so callers must not use it after this call.
            using (rdr)
            {
                // A null reader gives null, while a query with no rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<BankPayment>();

                while (rdr.Read())
                {
                    // Both the debit and beneficiary bank account keys use nullable getters, so a
                    // payment row loads even when neither account is set.
                    var obj = new BankPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        DebitBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DebitBankAccountFK"]),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        TransRef = MyCode.Utils.GetDBString(rdr["TransRef"]),
                        PayrollProcessFK = MyCode.Utils.GetDBInt32Null(rdr["PayrollProcessFK"]),
                        AmountPaid = MyCode.Utils.GetDBDecimal(rdr["AmountPaid"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        BankRef = MyCode.Utils.GetDBString(rdr["BankRef"]),
                        Quantity = MyCode.Utils.GetDBInt32Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        BankNotes = MyCode.Utils.GetDBString(rdr["BankNotes"]),
                        BillHeaderFK = MyCode.Utils.GetDBInt32Null(rdr["BillHeaderFK"]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        BankAccountBalanceFK = MyCode.Utils.GetDBInt32Null(rdr["BankAccountBalanceFK"]),
                        PostingChartFK = MyCode.Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                        PaymentRef = MyCode.Utils.GetDBString(rdr["PaymentRef"]),
                        InvoiceFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceFK"]),
                        InvoiceRequestFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceRequestFK"]),
                        PaymentCount = MyCode.Utils.GetDBInt32Null(rdr["PaymentCount"]),
                        BeneficiaryBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr["BeneficiaryBankAccountFK"]),


                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
