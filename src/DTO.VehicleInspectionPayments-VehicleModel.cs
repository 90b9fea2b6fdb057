using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DTO => Data Transfer Object
    /// </summary>
    public static partial class DTO
    {
        public static List<VehicleInspectionPayments>
        VehicleInspectionPayments(SqlDataReader rdr)
        {
            // The using block owns the reader, so it is disposed on every exit path, including the
            // early null return and any exception thrown while reading. A null reader is allowed
            // here because a using statement skips Dispose when the resource is null.
            using(rdr)
            {
                // A null reader gives a null result, not an empty list. Callers must tell the two
                // apart: null means no reader came back, and an empty list means the query ran and
                // returned zero rows.
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleInspectionPayments>();
                // Every row is read into memory before the reader is disposed. This is required
                // because the objects must not depend on the reader once the using block ends. A
                // large result set is held whole in the list.
                while (rdr.Read())
                {
                    VehicleInspectionPayments x = new VehicleInspectionPayments();
                    // Columns are looked up by name, so the order of columns in the query does not
                    // matter. If a named column is missing from the result set, the SqlDataReader
                    // indexer throws and no list is returned. For non-nullable fields the second
                    // argument is the fallback passed to Utils, so a stored 0 and a fallback 0
                    // look the same afterwards.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleInspectionFK = Utils.GetDBInt32(rdr["VehicleInspectionFK"], 0);			/**int**/
                    // No fallback is passed for this non-nullable date, unlike the int, decimal,
                    // string and bool fields. Whatever Utils returns for a missing value lands in
                    // the field unchanged.
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);			/**datetime**/
                    // The nullable getters take no fallback, so the field type keeps the chance to
                    // be empty.
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);			/**datetime?**/
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0);			/**int**/
                    // Amount is read as decimal, so money values keep their exact scale. It falls
                    // back to 0 the same way the int fields do.
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);			/**decimal**/
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"],"");			/**string**/
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"],"");			/**string**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    // SysRowVersion is read as a 64-bit value into a long. Narrowing it to int
                    // would overflow once values pass 2,147,483,647.
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleInspectionType</c>] result}
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async Task<List<VehicleInspectionType>>
        VehicleInspectionType(string sql)
        {
            // Utils.W is synchronous, so Task.Run moves the query onto a thread-pool thread and
            // the caller's thread is not blocked while it runs. The row loop below still calls the
            // blocking Read on the continuation thread. The reader is disposed by this using
            // block, not by the reader overload.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Same null-versus-empty rule as the reader overloads: null only when Utils.W
                // gives no reader.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleInspectionType>();
                // This loop repeats the field mapping of the reader overload of the same name. A
                // column added, renamed or retyped in one must be changed in the other, or the
                // awaitable call and the direct call return different data.
                while (rdr.Read())
                {
                    VehicleInspectionType x = new VehicleInspectionType();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleInspectionTypeName = Utils.GetDBString(rdr["VehicleInspectionTypeName"],"");			/**string**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }
        #endif

        /// <summary>
        /// Data Transfer {der [<c>VehicleInspectionType</c>] result}
        /// </summary>
        public static List<VehicleInspectionType> VehicleInspectionType_X(string sql)
        {
            // The reader argument selects the SqlDataReader overload, which takes ownership of the
            // reader and disposes it. The _X suffix is needed because a second method taking a
            // string with the same name could not differ only by return type from the awaitable
            // one. Calling VehicleInspectionType(sql) with a string would instead start the
            // awaitable version and return a Task.
            return DTO.VehicleInspectionType(Utils.W(sql));
        }
        public static List<VehicleInspectionType>
        VehicleInspectionType(SqlDataReader rdr)
        {
            // The reader passed in is disposed when this method returns, so a caller must not use
            // it afterwards. Each reader can be mapped only once.
            using(rdr)
            {
                // Null input gives a null result. Zero rows give an empty list.
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleInspectionType>();
                while (rdr.Read())
                {
                    VehicleInspectionType x = new VehicleInspectionType();
                    // Mapping must stay in step with the awaitable VehicleInspectionType above.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleInspectionTypeName = Utils.GetDBString(rdr["VehicleInspectionTypeName"],"");			/**string**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleInsurance</c>] result}
        /// </summary>
        public static async Task<List<VehicleInsurance>>
        VehicleInsurance(string sql)
        {
            // Query runs on the thread pool through Task.Run. This using block disposes the reader
            // after all rows are copied.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means Utils.W gave no reader. An empty result set gives an empty list
                // instead.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleInsurance>();
                while (rdr.Read())
                {
                    VehicleInsurance x = new VehicleInsurance();
                    // Field mapping is duplicated in the reader overload below and must be kept
                    // identical.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0);			/**int**/
                    x.InsuranceCompany = Utils.GetDBInt32(rdr["InsuranceCompany"], 0);			/**int**/
                    x.InsuranceTypeFK = Utils.GetDBInt32(rdr["InsuranceTypeFK"], 0);			/**int**/
                    // Both coverage dates are non-nullable and get no fallback. No check is made
                    // here that the start date is before the expiry date.
                    x.CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"]);			/**datetime**/
                    x.CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"]);			/**datetime**/
                    x.InsuranceRef = Utils.GetDBString(rdr["InsuranceRef"],"");			/**string**/
                    // BillDetailsFK stays nullable, unlike VehicleTypeFK, which falls back to 0.
                    x.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);			/**int?**/
                    x.VehicleTypeFK = Utils.GetDBInt32(rdr["VehicleTypeFK"], 0);			/**int**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleInsurance</c>] result}
        /// </summary>
        public static List<VehicleInsurance> VehicleInsurance_X(string sql)
        {
            // Hands the reader to the SqlDataReader overload, which disposes it.
            return DTO.VehicleInsurance(Utils.W(sql));
        }
        public static List<VehicleInsurance>
        VehicleInsurance(SqlDataReader rdr)
        {
            // The reader is owned and disposed here. Null input returns null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleInsurance>();
                while (rdr.Read())
                {
                    VehicleInsurance x = new VehicleInsurance();
                    // Mapping must match the awaitable VehicleInsurance above.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0);			/**int**/
                    x.InsuranceCompany = Utils.GetDBInt32(rdr["InsuranceCompany"], 0);			/**int**/
                    x.InsuranceTypeFK = Utils.GetDBInt32(rdr["InsuranceTypeFK"], 0);			/**int**/
                    x.CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"]);			/**datetime**/
                    x.CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"]);			/**datetime**/
                    x.InsuranceRef = Utils.GetDBString(rdr["InsuranceRef"],"");			/**string**/
                    x.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);			/**int?**/
                    x.VehicleTypeFK = Utils.GetDBInt32(rdr["VehicleTypeFK"], 0);			/**int**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleInsurancePayments</c>] result}
        /// </summary>
        public static async Task<List<VehicleInsurancePayments>>
        VehicleInsurancePayments(string sql)
        {
            // Query runs on the thread pool. The reader is disposed once the list is complete.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null here is different from an empty list.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleInsurancePayments>();
                while (rdr.Read())
                {
                    VehicleInsurancePayments x = new VehicleInsurancePayments();
                    // This mapping has the same fields as the inspection and licence-fee payment
                    // mappings except for the parent key column. It is also duplicated in the
                    // reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleInsuranceFK = Utils.GetDBInt32(rdr["VehicleInsuranceFK"], 0);			/**int**/
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);			/**datetime**/
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);			/**datetime?**/
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0);			/**int**/
                    // Decimal amount with a 0 fallback. A fallback amount cannot be told apart
                    // from a real zero payment.
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);			/**decimal**/
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"],"");			/**string**/
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"],"");			/**string**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleInsurancePayments</c>] result}
        /// </summary>
        public static List<VehicleInsurancePayments> VehicleInsurancePayments_X(string sql)
        {
            // The SqlDataReader overload takes ownership of the reader and disposes it.
            return DTO.VehicleInsurancePayments(Utils.W(sql));
        }
        public static List<VehicleInsurancePayments>
        VehicleInsurancePayments(SqlDataReader rdr)
        {
            // Disposes the passed reader on every exit. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleInsurancePayments>();
                while (rdr.Read())
                {
                    VehicleInsurancePayments x = new VehicleInsurancePayments();
                    // Must stay in step with the awaitable VehicleInsurancePayments.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleInsuranceFK = Utils.GetDBInt32(rdr["VehicleInsuranceFK"], 0);			/**int**/
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);			/**datetime**/
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);			/**datetime?**/
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0);			/**int**/
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);			/**decimal**/
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"],"");			/**string**/
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"],"");			/**string**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicense</c>] result}
        /// </summary>
        public static async Task<List<VehicleLicense>>
        VehicleLicense(string sql)
        {
            // Offloads the blocking query. The reader is disposed here after all rows are read.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null result only when no reader is returned.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleLicense>();
                while (rdr.Read())
                {
                    VehicleLicense x = new VehicleLicense();
                    // Mapping is duplicated in the reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0);			/**int**/
                    // Start and expiry dates are non-nullable with no fallback, and their order is
                    // not checked.
                    x.LicenseStartDate = Utils.GetDBDateTime(rdr["LicenseStartDate"]);			/**datetime**/
                    x.LicenseExpiryDate = Utils.GetDBDateTime(rdr["LicenseExpiryDate"]);			/**datetime**/
                    x.LicenseNumber = Utils.GetDBString(rdr["LicenseNumber"],"");			/**string**/
                    x.IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"]);			/**int?**/
                    x.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicense</c>] result}
        /// </summary>
        public static List<VehicleLicense> VehicleLicense_X(string sql)
        {
            // Passes ownership of the reader to the SqlDataReader overload.
            return DTO.VehicleLicense(Utils.W(sql));
        }
        public static List<VehicleLicense>
        VehicleLicense(SqlDataReader rdr)
        {
            // Disposes the reader it is given. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleLicense>();
                while (rdr.Read())
                {
                    VehicleLicense x = new VehicleLicense();
                    // Must match the awaitable VehicleLicense.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0);			/**int**/
                    x.LicenseStartDate = Utils.GetDBDateTime(rdr["LicenseStartDate"]);			/**datetime**/
                    x.LicenseExpiryDate = Utils.GetDBDateTime(rdr["LicenseExpiryDate"]);			/**datetime**/
                    x.LicenseNumber = Utils.GetDBString(rdr["LicenseNumber"],"");			/**string**/
                    x.IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"]);			/**int?**/
                    x.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFee</c>] result}
        /// </summary>
        public static async Task<List<VehicleLicenseFee>>
        VehicleLicenseFee(string sql)
        {
            // Offloads the blocking query. This block disposes the reader.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means no reader, not no rows.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleLicenseFee>();
                while (rdr.Read())
                {
                    VehicleLicenseFee x = new VehicleLicenseFee();
                    // Mapping is duplicated in the reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0);			/**int**/
                    // The fee is decimal with a 0 fallback. CurrencyFK stays nullable, so a fee
                    // can carry no currency.
                    x.LicenseFee = Utils.GetDBDecimal(rdr["LicenseFee"], 0);			/**decimal**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    // FeeFrequencyFK falls back to 0 rather than null.
                    x.FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0);			/**int**/
                    x.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);			/**datetime**/
                    x.ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]);			/**datetime**/
                    x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFee</c>] result}
        /// </summary>
        public static List<VehicleLicenseFee> VehicleLicenseFee_X(string sql)
        {
            // The reader overload takes ownership and disposes the reader.
            return DTO.VehicleLicenseFee(Utils.W(sql));
        }
        public static List<VehicleLicenseFee>
        VehicleLicenseFee(SqlDataReader rdr)
        {
            // Disposes the given reader. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleLicenseFee>();
                while (rdr.Read())
                {
                    VehicleLicenseFee x = new VehicleLicenseFee();
                    // Must match the awaitable VehicleLicenseFee.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0);			/**int**/
                    x.LicenseFee = Utils.GetDBDecimal(rdr["LicenseFee"], 0);			/**decimal**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0);			/**int**/
                    x.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);			/**datetime**/
                    x.ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]);			/**datetime**/
                    x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeeAttachment</c>] result}
        /// </summary>
        public static async Task<List<VehicleLicenseFeeAttachment>>
        VehicleLicenseFeeAttachment(string sql)
        {
            // Offloads the blocking query. The reader is disposed here.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means no reader, not an empty result.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleLicenseFeeAttachment>();
                while (rdr.Read())
                {
                    VehicleLicenseFeeAttachment x = new VehicleLicenseFeeAttachment();
                    // Only attachment metadata is read here. The mapping is duplicated in the
                    // reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeFK = Utils.GetDBInt32(rdr["VehicleLicenseFeeFK"], 0);			/**int**/
                    x.Filename = Utils.GetDBString(rdr["Filename"],"");			/**string**/
                    // FileSize is a nullable int, so sizes are limited to the int range.
                    x.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);			/**int?**/
                    x.MimeType = Utils.GetDBString(rdr["MimeType"],"");			/**string**/
                    x.Notes = Utils.GetDBString(rdr["Notes"],"");			/**string**/
                    x.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeeAttachment</c>] result}
        /// </summary>
        public static List<VehicleLicenseFeeAttachment> VehicleLicenseFeeAttachment_X(string sql)
        {
            // The reader overload takes ownership and disposes the reader.
            return DTO.VehicleLicenseFeeAttachment(Utils.W(sql));
        }
        public static List<VehicleLicenseFeeAttachment>
        VehicleLicenseFeeAttachment(SqlDataReader rdr)
        {
            // Disposes the given reader. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleLicenseFeeAttachment>();
                while (rdr.Read())
                {
                    VehicleLicenseFeeAttachment x = new VehicleLicenseFeeAttachment();
                    // Must match the awaitable VehicleLicenseFeeAttachment.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeFK = Utils.GetDBInt32(rdr["VehicleLicenseFeeFK"], 0);			/**int**/
                    x.Filename = Utils.GetDBString(rdr["Filename"],"");			/**string**/
                    x.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);			/**int?**/
                    x.MimeType = Utils.GetDBString(rdr["MimeType"],"");			/**string**/
                    x.Notes = Utils.GetDBString(rdr["Notes"],"");			/**string**/
                    x.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeeAttachmentType</c>] result}
        /// </summary>
        public static async Task<List<VehicleLicenseFeeAttachmentType>>
        VehicleLicenseFeeAttachmentType(string sql)
        {
            // Offloads the blocking query. The reader is disposed here.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means no reader was returned.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleLicenseFeeAttachmentType>();
                while (rdr.Read())
                {
                    VehicleLicenseFeeAttachmentType x = new VehicleLicenseFeeAttachmentType();
                    // Unlike most mappings in this file, this type reads no SysRef column. Adding
                    // one to the query has no effect until it is mapped in both overloads.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeAttachmentTypeName = Utils.GetDBString(rdr["VehicleLicenseFeeAttachmentTypeName"],"");			/**string**/
                    // IsRequired falls back to false.
                    x.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);			/**bool**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeeAttachmentType</c>] result}
        /// </summary>
        public static List<VehicleLicenseFeeAttachmentType> VehicleLicenseFeeAttachmentType_X(string sql)
        {
            // The reader overload takes ownership and disposes the reader.
            return DTO.VehicleLicenseFeeAttachmentType(Utils.W(sql));
        }
        public static List<VehicleLicenseFeeAttachmentType>
        VehicleLicenseFeeAttachmentType(SqlDataReader rdr)
        {
            // Disposes the given reader. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleLicenseFeeAttachmentType>();
                while (rdr.Read())
                {
                    VehicleLicenseFeeAttachmentType x = new VehicleLicenseFeeAttachmentType();
                    // Must match the awaitable VehicleLicenseFeeAttachmentType, including the
                    // absent SysRef column.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeAttachmentTypeName = Utils.GetDBString(rdr["VehicleLicenseFeeAttachmentTypeName"],"");			/**string**/
                    x.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);			/**bool**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeePayments</c>] result}
        /// </summary>
        public static async Task<List<VehicleLicenseFeePayments>>
        VehicleLicenseFeePayments(string sql)
        {
            // Offloads the blocking query. The reader is disposed here.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null is kept distinct from an empty list.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleLicenseFeePayments>();
                while (rdr.Read())
                {
                    VehicleLicenseFeePayments x = new VehicleLicenseFeePayments();
                    // This is the same payment layout as the other payment mappings, keyed by
                    // VehicleLicenseFeeFK. It is duplicated in the reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeFK = Utils.GetDBInt32(rdr["VehicleLicenseFeeFK"], 0);			/**int**/
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);			/**datetime**/
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);			/**datetime?**/
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0);			/**int**/
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);			/**decimal**/
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"],"");			/**string**/
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"],"");			/**string**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleLicenseFeePayments</c>] result}
        /// </summary>
        public static List<VehicleLicenseFeePayments> VehicleLicenseFeePayments_X(string sql)
        {
            // The reader overload takes ownership and disposes the reader.
            return DTO.VehicleLicenseFeePayments(Utils.W(sql));
        }
        public static List<VehicleLicenseFeePayments>
        VehicleLicenseFeePayments(SqlDataReader rdr)
        {
            // Disposes the given reader. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                    return null;
                var ret_val = new List<VehicleLicenseFeePayments>();
                while (rdr.Read())
                {
                    VehicleLicenseFeePayments x = new VehicleLicenseFeePayments();
                    // Must match the awaitable VehicleLicenseFeePayments.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.VehicleLicenseFeeFK = Utils.GetDBInt32(rdr["VehicleLicenseFeeFK"], 0);			/**int**/
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);			/**datetime**/
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);			/**datetime?**/
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0);			/**int**/
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);			/**decimal**/
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"],"");			/**string**/
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"],"");			/**string**/
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);			/**int?**/
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);			/**int?**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    x.SysRef = Utils.GetDBString(rdr["SysRef"],"");			/**string**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleManufacturer</c>] result}
        /// </summary>
        public static async Task<List<VehicleManufacturer>>
        VehicleManufacturer(string sql)
        {
            // Offloads the blocking query. The reader is disposed here.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means no reader was returned.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleManufacturer>();
                while (rdr.Read())
                {
                    VehicleManufacturer x = new VehicleManufacturer();
                    // No SysRef column is read for this type. The mapping is duplicated in the
                    // reader overload below.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.ManufacturerName = Utils.GetDBString(rdr["ManufacturerName"],"");			/**string**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleManufacturer</c>] result}
        /// </summary>
        public static List<VehicleManufacturer> VehicleManufacturer_X(string sql)
        {
            // The reader overload takes ownership and disposes the reader.
            return DTO.VehicleManufacturer(Utils.W(sql));
        }
        public static List<VehicleManufacturer>
        VehicleManufacturer(SqlDataReader rdr)
        {
            // Disposes the given reader. Null input gives null.
            using(rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleManufacturer>();
                while (rdr.Read())
                {
                    VehicleManufacturer x = new VehicleManufacturer();
                    // Must match the awaitable VehicleManufacturer.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    x.ManufacturerName = Utils.GetDBString(rdr["ManufacturerName"],"");			/**string**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }

        /// <summary>
        /// Data Transfer {der [<c>VehicleModel</c>] result}
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async Task<List<VehicleModel>>
        VehicleModel(string sql)
        {
            // Offloads the blocking query. The reader is disposed here.
            using(var rdr = await Task.Run(() => Utils.W(sql)))
            {
                // Null means no reader, not zero rows.
                if (rdr == null)
                {
                    return null;
                }
                var ret_val = new List<VehicleModel>();
                while (rdr.Read())
                {
                    VehicleModel x = new VehicleModel();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);			/**int**/
                    // ManufacturerFK falls back to 0 rather than null.
                    x.ManufacturerFK = Utils.GetDBInt32(rdr["ManufacturerFK"], 0);			/**int**/
                    x.ModelName = Utils.GetDBString(rdr["ModelName"],"");			/**string**/
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);			/**int?**/
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);			/**datetime?**/
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);			/**int?**/
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);			/**datetime?**/
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);			/**bool**/
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);			/**long**/
                    ret_val.Add(x);
                }
                return ret_val;
            }
        }
        #endif

        /// <summary>
        /// Data Transfer {der [<c>VehicleModel</c>] result}
        /// </summary>
        public static List<VehicleModel> VehicleModel_X(string sql)
        {
            // The reader argument selects a SqlDataReader overload named VehicleModel, not the
            // awaitable string version above.
            return DTO.VehicleModel(Utils.W(sql));
        }
    }
}
