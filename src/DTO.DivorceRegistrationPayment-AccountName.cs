using System; 
using System.Collections.Generic;
using System.Data.SqlClient; 
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{ 
    public static partial class DTO
    {
        /// <summary>
        /// Builds one DivorceRegistrationPayment per row of an open reader. A null reader gives
        /// null, an empty result set gives an empty list, so callers must tell those two cases
        /// apart.
        /// </summary>
        public static List<DivorceRegistrationPayment> DivorceRegistrationPayment(SqlDataReader rdr) 
        {
            // The reader is disposed when this method returns, on success or on an exception
            // thrown while reading. The caller must not use it afterwards, and any further result
            // sets on it are lost.
            using (rdr) {
                // The using block accepts null and disposes nothing, so this check can sit inside
                // it. Moving it outside the block would not change the behaviour.
                if (rdr == null) return null;
                List<DivorceRegistrationPayment> s = new List<DivorceRegistrationPayment>();
                // Only the current result set is read, from the first row to the last. The rows
                // keep the order the query returns.
                while (rdr.Read()) {
                    // Every column is looked up by name, so the query must return each of these
                    // columns. A missing or renamed column throws and the whole list is lost, not
                    // just that row. Columns read through the Null helpers keep an empty value as
                    // null. The others get the fallback shown, such as 0, "" or false, so a stored
                    // 0 and a database NULL look the same in the result.
                    DivorceRegistrationPayment r = new DivorceRegistrationPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        DivorceRegistrationFeeFK = MyCode.Utils.GetDBInt32(rdr["DivorceRegistrationFeeFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = MyCode.Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaidBy = MyCode.Utils.GetDBInt32Null(rdr["PaidBy"]),
                        PaymentRef = MyCode.Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = MyCode.Utils.GetDBString(rdr["ReceiptRef"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                // The list only holds rows read before the reader ran out. An exception partway
                // through returns nothing.
                return s;
            }
        }
        /// <summary>
        /// The awaited version of ProbateApplicationFee_X. Both feed the same reader mapper below,
        /// so a column change belongs only in that mapper.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string sql)
        {
            // sql goes through unchanged. Whatever builds it must also have built the column list
            // that the mapper expects.
            return ProbateApplicationFee(await MyCode.Utils.V(sql)); 
        }
        /// <summary>
        /// The blocking counterpart of the async overload above. It takes the same sql and gives
        /// the same result, null included.
        /// </summary>
        public static List<ProbateApplicationFee> ProbateApplicationFee_X(string sql)
        {
            return ProbateApplicationFee(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps probate application fee rows. It keeps the same rules as the other mappers: null
        /// reader gives null, no rows gives an empty list, and the reader is always disposed here.
        /// </summary>
        public static List<ProbateApplicationFee> ProbateApplicationFee(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<ProbateApplicationFee> s = new List<ProbateApplicationFee>();
                while (rdr.Read()) {
                    // DueDate keeps null when the database holds none. Amount falls back to 0, so
                    // an unset amount cannot be told from a zero fee.
                    ProbateApplicationFee r = new ProbateApplicationFee
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProbateFK = MyCode.Utils.GetDBInt32(rdr["ProbateFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        DueDate = MyCode.Utils.GetDBDateTimeNull(rdr["DueDate"]),
                        WebGUID = MyCode.Utils.GetDBString(rdr["WebGUID"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for beneficiary rows. It maps through the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<ProbateBeneficiary>> ProbateBeneficiary(string sql)
        {
            return ProbateBeneficiary(await MyCode.Utils.V(sql)); 
        }
        #endif
        /// <summary>
        /// The synchronous twin of ProbateBeneficiary(string). Both must stay in step with the
        /// column set read below.
        /// </summary>
        public static List<ProbateBeneficiary> ProbateBeneficiary_X(string sql)
        {
            return ProbateBeneficiary(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps probate beneficiary rows. Beneficiary and RelationshipToDeceased fall back to 0
        /// rather than null, so 0 must not be taken as a real key.
        /// </summary>
        public static List<ProbateBeneficiary> ProbateBeneficiary(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<ProbateBeneficiary> s = new List<ProbateBeneficiary>();
                while (rdr.Read()) {
                    ProbateBeneficiary r = new ProbateBeneficiary
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProbateFK = MyCode.Utils.GetDBInt32(rdr["ProbateFK"], 0),
                        Beneficiary = MyCode.Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        RelationshipToDeceased = MyCode.Utils.GetDBInt32(rdr["RelationshipToDeceased"], 0),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for probate payments. It shares the reader mapper with
        /// ProbateRegistrationPayment_X.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string sql)
        {
            return ProbateRegistrationPayment(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<ProbateRegistrationPayment> ProbateRegistrationPayment_X(string sql)
        {
            return ProbateRegistrationPayment(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps probate payment rows. This has the same shape as the divorce and wedding payment
        /// mappers, but the parent key here is ProbateApplicationFeeFK.
        /// </summary>
        public static List<ProbateRegistrationPayment> ProbateRegistrationPayment(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<ProbateRegistrationPayment> s = new List<ProbateRegistrationPayment>();
                while (rdr.Read()) {
                    // TransDate is read with the non-nullable helper and no fallback. ValueDate
                    // may stay null, so a payment can carry a transaction date with no value date.
                    ProbateRegistrationPayment r = new ProbateRegistrationPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProbateApplicationFeeFK = MyCode.Utils.GetDBInt32(rdr["ProbateApplicationFeeFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = MyCode.Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaidBy = MyCode.Utils.GetDBInt32Null(rdr["PaidBy"]),
                        PaymentRef = MyCode.Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = MyCode.Utils.GetDBString(rdr["ReceiptRef"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for valuation codes.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<PropertyValuationCode>> PropertyValuationCode(string sql)
        {
            return PropertyValuationCode(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<PropertyValuationCode> PropertyValuationCode_X(string sql)
        {
            return PropertyValuationCode(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps valuation code rows. This query needs no SysRef column, because none is read here.
        /// </summary>
        public static List<PropertyValuationCode> PropertyValuationCode(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<PropertyValuationCode> s = new List<PropertyValuationCode>();
                while (rdr.Read()) {
                    // PropertyValuationCodeName falls back to "". An unnamed code still lands in
                    // the list rather than being skipped.
                    PropertyValuationCode r = new PropertyValuationCode
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyValuationCodeName = MyCode.Utils.GetDBString(rdr["PropertyValuationCodeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for registration types.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<RegistrationType>> RegistrationType(string sql)
        {
            return RegistrationType(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<RegistrationType> RegistrationType_X(string sql)
        {
            return RegistrationType(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps registration type rows. RevenueFK stays nullable, so a type need not point at a
        /// revenue entry.
        /// </summary>
        public static List<RegistrationType> RegistrationType(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<RegistrationType> s = new List<RegistrationType>();
                while (rdr.Read()) {
                    RegistrationType r = new RegistrationType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RegistrationTypeName = MyCode.Utils.GetDBString(rdr["RegistrationTypeName"], ""),
                        RevenueFK = MyCode.Utils.GetDBInt32Null(rdr["RevenueFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for fee schedules. It shares the reader mapper with
        /// RegistryFees_X.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<RegistryFees>> RegistryFees(string sql)
        {
            return RegistryFees(await  MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<RegistryFees> RegistryFees_X(string sql)
        {
            return RegistryFees(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps registry fee schedule rows. Several rows can share one RegistrationTypeFK with
        /// different dates, and no date filtering happens here.
        /// </summary>
        public static List<RegistryFees> RegistryFees(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<RegistryFees> s = new List<RegistryFees>();
                while (rdr.Read()) {
                    // StartDate uses the non-nullable helper, while EndDate may stay null. A null
                    // EndDate passes through unchanged for callers to interpret. RegistryFee and
                    // AccountNameFK fall back to 0, and CurrencyFK may stay null.
                    RegistryFees r = new RegistryFees
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RegistrationTypeFK = MyCode.Utils.GetDBInt32(rdr["RegistrationTypeFK"], 0),
                        RegistryFee = MyCode.Utils.GetDBDecimal(rdr["RegistryFee"], 0),
                        CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        StartDate = MyCode.Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = MyCode.Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        AccountNameFK = MyCode.Utils.GetDBInt32(rdr["AccountNameFK"], 0),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for wedding fees.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<WeddingRegistrationFee>> WeddingRegistrationFee(string sql)
        {
            return WeddingRegistrationFee(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<WeddingRegistrationFee> WeddingRegistrationFee_X(string sql)
        {
            return WeddingRegistrationFee(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps wedding fee rows. Its column set matches ProbateApplicationFee, apart from
        /// WeddingFK in place of ProbateFK.
        /// </summary>
        public static List<WeddingRegistrationFee> WeddingRegistrationFee(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<WeddingRegistrationFee> s = new List<WeddingRegistrationFee>();
                while (rdr.Read()) {
                    WeddingRegistrationFee r = new WeddingRegistrationFee
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WeddingFK = MyCode.Utils.GetDBInt32(rdr["WeddingFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        DueDate = MyCode.Utils.GetDBDateTimeNull(rdr["DueDate"]),
                        WebGUID = MyCode.Utils.GetDBString(rdr["WebGUID"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for wedding payments.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<WeddingRegistrationPayment>> WeddingRegistrationPayment(string sql)
        {
            return WeddingRegistrationPayment(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<WeddingRegistrationPayment> WeddingRegistrationPayment_X(string sql)
        {
            return WeddingRegistrationPayment(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps wedding payment rows. Its column set matches the divorce and probate payment
        /// mappers, keyed by WeddingRegistrationFeeFK.
        /// </summary>
        public static List<WeddingRegistrationPayment> WeddingRegistrationPayment(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<WeddingRegistrationPayment> s = new List<WeddingRegistrationPayment>();
                while (rdr.Read()) {
                    WeddingRegistrationPayment r = new WeddingRegistrationPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WeddingRegistrationFeeFK = MyCode.Utils.GetDBInt32(rdr["WeddingRegistrationFeeFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = MyCode.Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaidBy = MyCode.Utils.GetDBInt32Null(rdr["PaidBy"]),
                        PaymentRef = MyCode.Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = MyCode.Utils.GetDBString(rdr["ReceiptRef"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for access roles.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<ACLRole>> ACLRole(string sql)
        {
            return ACLRole(await MyCode.Utils.V(sql)); 
        }
        #endif
        public static List<ACLRole> ACLRole_X(string sql)
        {
            return ACLRole(MyCode.Utils.W(sql)); 
        }
        /// <summary>
        /// Maps access role rows. There is no SysRef column here. SecLevel may stay null, and
        /// IsDenied falls back to false when empty.
        /// </summary>
        public static List<ACLRole> ACLRole(SqlDataReader rdr) 
        {
            using (rdr) {
                if (rdr == null) return null;
                List<ACLRole> s = new List<ACLRole>();
                while (rdr.Read()) {
                    // IsDenied and IsDeleted both fall back to false. A role whose flags are unset
                    // therefore reads as neither denied nor deleted.
                    ACLRole r = new ACLRole
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RoleName = MyCode.Utils.GetDBString(rdr["RoleName"], ""),
                        SecLevel = MyCode.Utils.GetDBInt32Null(rdr["SecLevel"]),
                        IsDenied = MyCode.Utils.GetDBBool(rdr["IsDenied"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(r);
                }
                return s;
            }
        }
        /// <summary>
        /// The async entry point for account names. It hands the sql to the AccountName overload
        /// that takes a reader.
        /// </summary>
        #if REPEAT // built in DTO.ACLRole-PropertyValuationCode.cs
        public static async Task<List<AccountName>> AccountName(string sql)
        {
            return AccountName(await MyCode.Utils.V(sql)); 
        }
        #endif
        /// <summary>
        /// The synchronous twin of AccountName(string). It uses the same overload and returns the
        /// same result.
        /// </summary>
        public static List<AccountName> AccountName_X(string sql)
        {
            return AccountName(MyCode.Utils.W(sql)); 
        }
    }
}
