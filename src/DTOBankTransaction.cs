using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query and passes the reader to the mapping overload, which then owns it and
        /// disposes it.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BankTransaction>> BankTransaction(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BankTransaction(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous path through MyCode.Utils.W; the mapping and null handling match the async
        /// path.
        /// </summary>
        public static List<BankTransaction> BankTransaction_X(string sql)
        {
            return DTO.BankTransaction(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Builds one BankTransaction per row, keeping reader order. Sender and recipient bank
        /// accounts, the transaction date and the amount use non-nullable getters; the party keys,
        /// balances and links to the parent, bills and payroll are read as nullable.
        /// </summary>
        public static List<BankTransaction> BankTransaction(SqlDataReader rdr)
        {
            // Disposal covers the null return, a failed column read and normal completion.
            using (rdr)
            {
                // Callers get null here, against an empty list when the query returns no rows.
                if (rdr == null) return null;
                var list = new List<BankTransaction>();

                // Every listed column has to be in the select list, including the gateway columns
                // at the end; one missing name throws and the partial list is lost.
                while (rdr.Read())
                {
                    var obj = new BankTransaction
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        SenderFK = MyCode.Utils.GetDBInt32Null(rdr["SenderFK"]),
                        SenderBankAccountFK = MyCode.Utils.GetDBInt32(rdr["SenderBankAccountFK"]),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        TransRef = MyCode.Utils.GetDBString(rdr["TransRef"]),
                        JobFK = MyCode.Utils.GetDBInt32Null(rdr["JobFK"]),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        RecipientFK = MyCode.Utils.GetDBInt32Null(rdr["RecipientFK"]),
                        RecipientBankAccountFK = MyCode.Utils.GetDBInt32(rdr["RecipientBankAccountFK"]),
                        Quantity = MyCode.Utils.GetDBInt32Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        DateApproved = MyCode.Utils.GetDBDateTimeNull(rdr["DateApproved"]),
                        DateSettled = MyCode.Utils.GetDBDateTimeNull(rdr["DateSettled"]),
                        PayrollProcessFK = MyCode.Utils.GetDBInt32Null(rdr["PayrollProcessFK"]),
                        InvoiceFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceFK"]),
                        InvoiceRequestFK = MyCode.Utils.GetDBInt32Null(rdr["InvoiceRequestFK"]),
                        PaymentCount = MyCode.Utils.GetDBInt32Null(rdr["PaymentCount"]),
                        BillHeaderFK = MyCode.Utils.GetDBInt32Null(rdr["BillHeaderFK"]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        PostingChartFK = MyCode.Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        SenderBankAccountBalanceFK = MyCode.Utils.GetDBInt32Null(rdr["SenderBankAccountBalanceFK"]),
                        RecipientBankAccountBalanceFK = MyCode.Utils.GetDBInt32Null(rdr["RecipientBankAccountBalanceFK"]),
                        ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                        BillingServiceFK = MyCode.Utils.GetDBInt32Null(rdr["BillingServiceFK"]),
                        PayrollServiceFK = MyCode.Utils.GetDBInt32Null(rdr["PayrollServiceFK"]),
                        PaymentGatewayFK = MyCode.Utils.GetDBInt32Null(rdr["PaymentGatewayFK"]),
                        GatewayReference = MyCode.Utils.GetDBString(rdr["GatewayReference"]),


                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
