/*
 * Maps payment line rows to WsBrarerexApiPaymentRequestTrans objects, each holding an amount,
 * payment date, beneficiary details, response code and text, and a PaymentStatusRef column.
 * WsBrarerexApiPaymentRequestTrans_X feeds sql.W() to the SqlDataReader overload, and the string
 * overload awaits Utils.V(sql); both read twenty-one columns by name and return rows in reader
 * order. The WsElvedorApiUploadTrans mapping has the same layout with Vendor in place of
 * Beneficiary and no PaymentStatusRef.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps payment batch lines from a query. Each row carries WsBrarerexApiPaymentRequestFK
        /// pointing at its batch, so the query decides which batches are included. Only the reader
        /// open is awaited.
        /// </summary>
        public async static Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans(string sql)
        {

            using (var rdr = await Utils.V(sql))
            {

                // A missing reader gives null; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                var ss = new List<WsBrarerexApiPaymentRequestTrans>();

                // Read returns false after the last row, ending the loop.
                while (rdr.Read())
                {
                    // All twenty-one columns must be in the result set; the lookup matches names
                    // exactly first and then ignoring case, so a column aliased with a different
                    // spelling is not found and the indexer throws.
                    var s = new WsBrarerexApiPaymentRequestTrans
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsBrarerexApiPaymentRequestFK = Utils.GetDBInt32(rdr["WsBrarerexApiPaymentRequestFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"]),
                        Remarks = Utils.GetDBString(rdr["Remarks"]),
                        BeneficiaryCode = Utils.GetDBString(rdr["BeneficiaryCode"]),
                        BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"]),
                        BeneficiaryAcctNumber = Utils.GetDBString(rdr["BeneficiaryAcctNumber"]),
                        BeneficiaryBankCode = Utils.GetDBString(rdr["BeneficiaryBankCode"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                        PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"]),

                    };

                    ss.Add(s);
                }

                return ss;
            }
        }

        public static List<WsBrarerexApiPaymentRequestTrans> WsBrarerexApiPaymentRequestTrans_X(string sql)
        {
            // Bound to the SqlDataReader overload because only that overload returns a List
            // directly; this path has no await.
            return WsBrarerexApiPaymentRequestTrans(sql.W());
        }
        public static List<WsBrarerexApiPaymentRequestTrans> WsBrarerexApiPaymentRequestTrans(SqlDataReader rdr)
        {
            // The reader is disposed when the block exits, normally or through an exception from a
            // getter, so it is closed even if a row fails to map.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsBrarerexApiPaymentRequestTrans>();

                while (rdr.Read())
                {
                    // Amount is read with the plain decimal getter and PaymentDate with the plain
                    // date getter, while the audit fields use the Null variants; this body must
                    // stay column for column identical to the async one.
                    var s = new WsBrarerexApiPaymentRequestTrans
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsBrarerexApiPaymentRequestFK = Utils.GetDBInt32(rdr["WsBrarerexApiPaymentRequestFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"]),
                        Remarks = Utils.GetDBString(rdr["Remarks"]),
                        BeneficiaryCode = Utils.GetDBString(rdr["BeneficiaryCode"]),
                        BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"]),
                        BeneficiaryAcctNumber = Utils.GetDBString(rdr["BeneficiaryAcctNumber"]),
                        BeneficiaryBankCode = Utils.GetDBString(rdr["BeneficiaryBankCode"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                        PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"]),

                    };

                    // An exception on any row discards the rows already mapped, since the list is
                    // only returned after the loop.
                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
