/*
 * Turns SQL Server query results into typed lists for the WsNqr tables: the API row, requests,
 * request detail rows, responses and response detail rows. Each reader overload takes ownership of
 * the SqlDataReader it is given, disposes it, reads it forward one row at a time and builds one
 * new object per row by looking up every column by name through Utils conversion helpers. The
 * string overloads come in pairs, an async one and a synchronous one ending in _X, and both hand
 * the result of Utils.W(sql) to the same-named method; the CustomerBankAccountRestricted pair at
 * the end has the same shape. The types are linked by integer columns named after the level above
 * them (WsNqrAPIFK, WsNqrRequestFK, WsNqrResponseFK). No state is shared between calls; each works
 * only on its own reader and list.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        //RPT X
        public static List<WsNqrAPI> WsNqrAPI(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader when mapping ends, even when a column lookup or
            // conversion throws partway through a row, so callers must not touch rdr after this
            // call. C# using accepts a null reference and just skips the Dispose call, which is
            // why the null check can sit inside it.
            using (rdr)
            {
                // A null reader returns null rather than an empty list, so callers must tell "no
                // reader" (null) apart from "no rows" (an empty list with Count 0).
                if (rdr == null) { return null; }
                List<WsNqrAPI> objs = new List<WsNqrAPI>();
                // Read moves forward one row per pass and returns false after the last row, so
                // rows land in objs in the order the query returned them; a result with no rows
                // leaves the loop at once and returns an empty list.
                while (rdr.Read())
                {
                    WsNqrAPI obj = new WsNqrAPI();

// Every column is looked up by name, so the query must return every column listed below;
// SqlDataReader throws IndexOutOfRangeException for a name it lacks. Because lookup is by name,
// the column order in the SELECT does not matter. Calls with a second argument pass 0, "" or false
// to the helper, while the Null-named helpers for int, byte and date columns take none.
obj.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
obj.FunctionName = Utils.GetDBString(rdr["FunctionName"], "");
obj.HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], "");
obj.HttpMethod = Utils.GetDBString(rdr["HttpMethod"], "");
obj.XmlRoot = Utils.GetDBString(rdr["XmlRoot"], "");
obj.XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], "");
obj.XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], "");
obj.Notes = Utils.GetDBString(rdr["Notes"], "");
obj.HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], "");
obj.RequestFields = Utils.GetDBString(rdr["RequestFields"], "");
obj.RequestTransFields = Utils.GetDBString(rdr["RequestTransFields"], "");
obj.ResponseFields = Utils.GetDBString(rdr["ResponseFields"], "");
obj.ResponseTransFields = Utils.GetDBString(rdr["ResponseTransFields"], "");
obj.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
// SysRowVersion goes through the 64-bit integer helper with 0 passed, unlike the 32-bit EntryID.
obj.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                    // A new object is created for each row and none is reused, so every list entry
                    // is independent of the others.
                    objs.Add(obj);
                }
                return objs;
            }
        }


        //RPT Async
        public static async Task<List<WsNqrRequest>> WsNqrRequest(string sql)
        {
            // The body has no await, so the query and the whole mapping run synchronously on the
            // caller's thread, and the returned task is already complete when the caller gets it.
            return WsNqrRequest(Utils.W(sql));
        }

        //RPT Sync
        public static List<WsNqrRequest> WsNqrRequest_X(string sql)
        {
            // Both wrappers take only a string, and C# cannot overload on return type alone, so
            // the synchronous twin needs the _X suffix; it makes the same call without the Task
            // wrapper.
            return WsNqrRequest(Utils.W(sql));
        }






        //RPT X
        public static List<WsNqrRequest> WsNqrRequest(System.Data.SqlClient.SqlDataReader rdr)
        {
            // Same ownership, null and empty-result rules as the WsNqrAPI reader overload above.
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<WsNqrRequest> objs = new List<WsNqrRequest>();
                while (rdr.Read())
                {
                    WsNqrRequest obj = new WsNqrRequest();

obj.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// WsNqrAPIFK is an integer named after the WsNqrAPI type and, like EntryID, is passed 0 rather
// than read as nullable.
obj.WsNqrAPIFK = Utils.GetDBInt32(rdr["WsNqrAPIFK"], 0);
obj.RequestGuid = Utils.GetDBString(rdr["RequestGuid"], "");
obj.account_name = Utils.GetDBString(rdr["account_name"], "");
obj.account_number = Utils.GetDBString(rdr["account_number"], "");
obj.address = Utils.GetDBString(rdr["address"], "");
// amount, fee, sub_amount and the phone columns use GetDBDecimalNull but still pass 0M, unlike the
// byte and int Null helpers, which take no second argument.
obj.amount = Utils.GetDBDecimalNull(rdr["amount"], 0M);
obj.bank_no = Utils.GetDBString(rdr["bank_no"], "");
obj.bank_number = Utils.GetDBString(rdr["bank_number"], "");
// channel, code_type, order_type, payee and payer kyc_level, qr_cate, sub_fixed and user_kyc_level
// all go through GetDBByteNull; changing one of these columns' SQL type means changing its helper
// too.
obj.channel = Utils.GetDBByteNull(rdr["channel"]);
obj.code_type = Utils.GetDBByteNull(rdr["code_type"]);
obj.contact = Utils.GetDBString(rdr["contact"], "");
obj.email = Utils.GetDBString(rdr["email"], "");
obj.end_time = Utils.GetDBDateTimeNull(rdr["end_time"]);
obj.fee = Utils.GetDBDecimalNull(rdr["fee"], 0M);
obj.institution_number = Utils.GetDBString(rdr["institution_number"], "");
obj.mch_no = Utils.GetDBString(rdr["mch_no"], "");
obj.name = Utils.GetDBString(rdr["name"], "");
obj.order_no = Utils.GetDBString(rdr["order_no"], "");
obj.order_sn = Utils.GetDBString(rdr["order_sn"], "");
obj.order_type = Utils.GetDBByteNull(rdr["order_type"]);
// page is the only int column here read as nullable apart from PayerFK, PayeeFK and the audit
// columns.
obj.page = Utils.GetDBInt32Null(rdr["page"]);
obj.payee_account_name = Utils.GetDBString(rdr["payee_account_name"], "");
obj.payee_account_number = Utils.GetDBString(rdr["payee_account_number"], "");
obj.payee_bank_no = Utils.GetDBString(rdr["payee_bank_no"], "");
obj.payee_bank_verification_number = Utils.GetDBString(rdr["payee_bank_verification_number"], "");
obj.payee_kyc_level = Utils.GetDBByteNull(rdr["payee_kyc_level"]);
obj.payer_account_name = Utils.GetDBString(rdr["payer_account_name"], "");
obj.payer_account_number = Utils.GetDBString(rdr["payer_account_number"], "");
obj.payer_bank_no = Utils.GetDBString(rdr["payer_bank_no"], "");
obj.payer_bank_verification_number = Utils.GetDBString(rdr["payer_bank_verification_number"], "");
obj.payer_kyc_level = Utils.GetDBByteNull(rdr["payer_kyc_level"]);
// phone and phone_number go through the decimal helper, not the string one, so callers get
// numbers, not text.
obj.phone = Utils.GetDBDecimalNull(rdr["phone"], 0M);
obj.phone_number = Utils.GetDBDecimalNull(rdr["phone_number"], 0M);
obj.qr_cate = Utils.GetDBByteNull(rdr["qr_cate"]);
obj.sign = Utils.GetDBString(rdr["sign"], "");
obj.start_time = Utils.GetDBDateTimeNull(rdr["start_time"]);
obj.sub_amount = Utils.GetDBDecimalNull(rdr["sub_amount"], 0M);
obj.sub_fixed = Utils.GetDBByteNull(rdr["sub_fixed"]);
obj.sub_mch_no = Utils.GetDBString(rdr["sub_mch_no"], "");
obj.sub_no = Utils.GetDBString(rdr["sub_no"], "");
obj.timestamp = Utils.GetDBString(rdr["timestamp"], "");
obj.tin = Utils.GetDBString(rdr["tin"], "");
obj.user_account_name = Utils.GetDBString(rdr["user_account_name"], "");
obj.user_account_number = Utils.GetDBString(rdr["user_account_number"], "");
obj.user_bank_no = Utils.GetDBString(rdr["user_bank_no"], "");
obj.user_bank_verification_number = Utils.GetDBString(rdr["user_bank_verification_number"], "");
obj.user_gps = Utils.GetDBString(rdr["user_gps"], "");
obj.user_kyc_level = Utils.GetDBByteNull(rdr["user_kyc_level"]);
// PayerFK and PayeeFK use the nullable int helper, unlike WsNqrAPIFK above, which is passed 0.
obj.PayerFK = Utils.GetDBInt32Null(rdr["PayerFK"]);
obj.PayeeFK = Utils.GetDBInt32Null(rdr["PayeeFK"]);
obj.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
obj.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
// These four columns sit after the audit block; since lookup is by name, their place in this list
// has no effect on the result.
obj.SysRef = Utils.GetDBString(rdr["SysRef"], "");
obj.DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
obj.EdReference = Utils.GetDBString(rdr["EdReference"], "");
obj.ClientName = Utils.GetDBString(rdr["ClientName"], "");

                    objs.Add(obj);
                }
                return objs;
            }
        }


        //RPT Async
        public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTrans(string sql)
        {
            // Async wrapper for request detail rows; like the other async wrappers it has no
            // await, so it runs to completion before returning.
            return WsNqrRequestTrans(Utils.W(sql));
        }

        //RPT Sync
        public static List<WsNqrRequestTrans> WsNqrRequestTrans_X(string sql)
        {
            // Synchronous twin of the wrapper above, making the same call.
            return WsNqrRequestTrans(Utils.W(sql));
        }






        //RPT X
        public static List<WsNqrRequestTrans> WsNqrRequestTrans(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<WsNqrRequestTrans> objs = new List<WsNqrRequestTrans>();
                while (rdr.Read())
                {
                    WsNqrRequestTrans obj = new WsNqrRequestTrans();

obj.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// WsNqrRequestFK and RowCnt are both passed 0, so the resulting objects expose them as plain ints.
obj.WsNqrRequestFK = Utils.GetDBInt32(rdr["WsNqrRequestFK"], 0);
obj.RowCnt = Utils.GetDBInt32(rdr["RowCnt"], 0);
obj.account_name = Utils.GetDBString(rdr["account_name"], "");
obj.account_number = Utils.GetDBString(rdr["account_number"], "");
obj.bank_no = Utils.GetDBString(rdr["bank_no"], "");
obj.contact = Utils.GetDBString(rdr["contact"], "");
obj.email = Utils.GetDBString(rdr["email"], "");
obj.name = Utils.GetDBString(rdr["name"], "");
// phone, sub_amount and sub_phone_number come back through the decimal helper, matching how the
// request mapper reads its phone columns.
obj.phone = Utils.GetDBDecimalNull(rdr["phone"], 0M);
obj.sub_amount = Utils.GetDBDecimalNull(rdr["sub_amount"], 0M);
obj.sub_email = Utils.GetDBString(rdr["sub_email"], "");
obj.sub_fixed = Utils.GetDBByteNull(rdr["sub_fixed"]);
obj.sub_name = Utils.GetDBString(rdr["sub_name"], "");
obj.sub_phone_number = Utils.GetDBDecimalNull(rdr["sub_phone_number"], 0M);
obj.tin = Utils.GetDBString(rdr["tin"], "");
obj.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
obj.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
obj.SysRef = Utils.GetDBString(rdr["SysRef"], "");
// usr_notes and EdReference sit after the audit block; their position has no effect because lookup
// is by name.
obj.usr_notes = Utils.GetDBString(rdr["usr_notes"], "");
obj.EdReference = Utils.GetDBString(rdr["EdReference"], "");

                    objs.Add(obj);
                }
                return objs;
            }
        }


        //RPT Async
        public static async Task<List<WsNqrResponse>> WsNqrResponse(string sql)
        {
            // Async wrapper for response rows, built the same way as the request wrappers.
            return WsNqrResponse(Utils.W(sql));
        }

        //RPT Sync
        public static List<WsNqrResponse> WsNqrResponse_X(string sql)
        {
            // Synchronous twin of the wrapper above.
            return WsNqrResponse(Utils.W(sql));
        }






        //RPT X
        public static List<WsNqrResponse> WsNqrResponse(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<WsNqrResponse> objs = new List<WsNqrResponse>();
                while (rdr.Read())
                {
                    WsNqrResponse obj = new WsNqrResponse();

obj.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// Response rows carry WsNqrRequestFK, the same column name the request detail rows use.
obj.WsNqrRequestFK = Utils.GetDBInt32(rdr["WsNqrRequestFK"], 0);
obj.ResponseGuid = Utils.GetDBString(rdr["ResponseGuid"], "");
obj.AccountName = Utils.GetDBString(rdr["AccountName"], "");
obj.AccountNumber = Utils.GetDBString(rdr["AccountNumber"], "");
obj.Amount = Utils.GetDBDecimalNull(rdr["Amount"], 0M);
obj.BankVerificationNumber = Utils.GetDBString(rdr["BankVerificationNumber"], "");
obj.BeneficiaryAccountName = Utils.GetDBString(rdr["BeneficiaryAccountName"], "");
obj.BeneficiaryAccountNumber = Utils.GetDBString(rdr["BeneficiaryAccountNumber"], "");
obj.BeneficiaryBankVerificationNumber = Utils.GetDBString(rdr["BeneficiaryBankVerificationNumber"], "");
// BeneficiaryKYCLevel is read as a string, while KYCLevel and OriginatorKYCLevel below go through
// the byte helper, so these three do not share a type on the object.
obj.BeneficiaryKYCLevel = Utils.GetDBString(rdr["BeneficiaryKYCLevel"], "");
obj.ChannelCode = Utils.GetDBByteNull(rdr["ChannelCode"]);
obj.CodeUrl = Utils.GetDBString(rdr["CodeUrl"], "");
obj.DestinationInstitutionCode = Utils.GetDBString(rdr["DestinationInstitutionCode"], "");
obj.Emvco_code = Utils.GetDBString(rdr["Emvco_code"], "");
obj.InstitutionNumber = Utils.GetDBString(rdr["InstitutionNumber"], "");
obj.KYCLevel = Utils.GetDBByteNull(rdr["KYCLevel"]);
obj.Mch_no = Utils.GetDBString(rdr["Mch_no"], "");
obj.MerchantAddTime = Utils.GetDBDateTimeNull(rdr["MerchantAddTime"]);
obj.MerchantAddress = Utils.GetDBString(rdr["MerchantAddress"], "");
obj.MerchantContactName = Utils.GetDBString(rdr["MerchantContactName"], "");
obj.MerchantEmail = Utils.GetDBString(rdr["MerchantEmail"], "");
obj.MerchantName = Utils.GetDBString(rdr["MerchantName"], "");
obj.MerchantPhoneNumber = Utils.GetDBDecimalNull(rdr["MerchantPhoneNumber"], 0M);
obj.MerchantTIN = Utils.GetDBString(rdr["MerchantTIN"], "");
obj.NameEnquiryRef = Utils.GetDBString(rdr["NameEnquiryRef"], "");
obj.Narration = Utils.GetDBString(rdr["Narration"], "");
obj.OrderSn = Utils.GetDBString(rdr["OrderSn"], "");
obj.OriginatorAccountName = Utils.GetDBString(rdr["OriginatorAccountName"], "");
obj.OriginatorAccountNumber = Utils.GetDBString(rdr["OriginatorAccountNumber"], "");
obj.OriginatorBankVerificationNumber = Utils.GetDBString(rdr["OriginatorBankVerificationNumber"], "");
obj.OriginatorKYCLevel = Utils.GetDBByteNull(rdr["OriginatorKYCLevel"]);
obj.Page = Utils.GetDBInt32Null(rdr["Page"]);
obj.PaymentReference = Utils.GetDBString(rdr["PaymentReference"], "");
obj.QrType = Utils.GetDBByteNull(rdr["QrType"]);
obj.ReturnCode = Utils.GetDBString(rdr["ReturnCode"], "");
obj.ReturnMsg = Utils.GetDBString(rdr["ReturnMsg"], "");
obj.SessionID = Utils.GetDBString(rdr["SessionID"], "");
obj.SubMerchantName = Utils.GetDBString(rdr["SubMerchantName"], "");
obj.Sub_mch_no = Utils.GetDBString(rdr["Sub_mch_no"], "");
obj.Sub_name = Utils.GetDBString(rdr["Sub_name"], "");
// TotalPages and TotalRows are read through the decimal helper, while Page above is a nullable
// int.
obj.TotalPages = Utils.GetDBDecimalNull(rdr["TotalPages"], 0M);
obj.TotalRows = Utils.GetDBDecimalNull(rdr["TotalRows"], 0M);
obj.TransactionLocation = Utils.GetDBString(rdr["TransactionLocation"], "");
obj.order_no = Utils.GetDBString(rdr["order_no"], "");
obj.order_sn = Utils.GetDBString(rdr["order_sn"], "");
obj.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
obj.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
obj.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                    objs.Add(obj);
                }
                return objs;
            }
        }


        //RPT Async
        public static async Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string sql)
        {
            // Async wrapper for response detail rows, built the same way as the other async
            // wrappers.
            return WsNqrResponseTrans(Utils.W(sql));
        }

        //RPT Sync
        public static List<WsNqrResponseTrans> WsNqrResponseTrans_X(string sql)
        {
            // Synchronous twin of the wrapper above.
            return WsNqrResponseTrans(Utils.W(sql));
        }






        //RPT X
        public static List<WsNqrResponseTrans> WsNqrResponseTrans(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<WsNqrResponseTrans> objs = new List<WsNqrResponseTrans>();
                while (rdr.Read())
                {
                    WsNqrResponseTrans obj = new WsNqrResponseTrans();

obj.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// WsNqrResponseFK and RowCnt are passed 0, like EntryID.
obj.WsNqrResponseFK = Utils.GetDBInt32(rdr["WsNqrResponseFK"], 0);
obj.RowCnt = Utils.GetDBInt32(rdr["RowCnt"], 0);
obj.Amount = Utils.GetDBDecimalNull(rdr["Amount"], 0M);
obj.Emvco_code = Utils.GetDBString(rdr["Emvco_code"], "");
obj.InstitutionName = Utils.GetDBString(rdr["InstitutionName"], "");
obj.M_tin = Utils.GetDBString(rdr["M_tin"], "");
obj.Mch_no = Utils.GetDBString(rdr["Mch_no"], "");
obj.MerchantName = Utils.GetDBString(rdr["MerchantName"], "");
obj.Name = Utils.GetDBString(rdr["Name"], "");
obj.OrderNo = Utils.GetDBString(rdr["OrderNo"], "");
obj.OrderSn = Utils.GetDBString(rdr["OrderSn"], "");
obj.OrderType = Utils.GetDBByteNull(rdr["OrderType"]);
obj.Remark = Utils.GetDBString(rdr["Remark"], "");
obj.State = Utils.GetDBString(rdr["State"], "");
obj.SubMerchantName = Utils.GetDBString(rdr["SubMerchantName"], "");
obj.Sub_mch_no = Utils.GetDBString(rdr["Sub_mch_no"], "");
obj.Sub_name = Utils.GetDBString(rdr["Sub_name"], "");
obj.Sub_no = Utils.GetDBString(rdr["Sub_no"], "");
// Time is the only date column here outside the audit block, read through the nullable date
// helper.
obj.Time = Utils.GetDBDateTimeNull(rdr["Time"]);
obj.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
obj.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
obj.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                    objs.Add(obj);
                }
                return objs;
            }
        }


        //RPT Async
        public static async Task<List<CustomerBankAccountRestricted>> CustomerBankAccountRestricted(string sql)
        {
            // Same shape as the other async wrappers: hands the result of Utils.W(sql) to the
            // same-named method, with no await.
            return CustomerBankAccountRestricted(Utils.W(sql));
        }

        //RPT Sync
        public static List<CustomerBankAccountRestricted> CustomerBankAccountRestricted_X(string sql)
        {
            // Synchronous twin of the wrapper above, with the _X suffix because both take only a
            // string.
            return CustomerBankAccountRestricted(Utils.W(sql));
        }
    }
}
