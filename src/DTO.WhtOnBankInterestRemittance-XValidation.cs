namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public static partial class DTO
    {
        /// <summary>
        /// Builds one bank-interest remittance per row of a reader the caller has already opened.
        /// The method takes ownership of that reader and disposes it on every path, so the caller
        /// must not read from it or close it afterwards.
        /// </summary>
        public static List<WhtOnBankInterestRemittance> WhtOnBankInterestRemittance(SqlDataReader rdr)
        {
            // A using block on a null reference is legal and simply skips Dispose, which is why
            // the null check can sit inside the block instead of before it.
            using (rdr)
            {
                // A null reader gives back null, not an empty list. Callers can tell "no reader"
                // from "reader with zero rows" only by this difference, so both cases must stay as
                // they are.
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnBankInterestRemittance> l = new List<WhtOnBankInterestRemittance>();
                // Rows are read one at a time, forward only, and the list keeps the reader's
                // order. A row whose column is missing from the result set throws from the
                // indexer, and that exception leaves the method after the reader has been
                // disposed.
                while (rdr.Read())
                {
                    // Required columns that come back as database NULL fall back to 0, "" or
                    // false. An FK of 0 can therefore mean either a stored zero or a missing
                    // value. Nullable columns keep their null.
                    WhtOnBankInterestRemittance credit = new WhtOnBankInterestRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnBankInterestFK = Utils.GetDBInt32(rdr["WhtOnBankInterestFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Runs the query and maps every row to a contract deduction. Only opening the reader is
        /// awaited; the row loop below runs synchronously on the continuation.
        /// </summary>
        #if REPEAT // built in DTO.WasteTruck-XValidation.cs
        public static async Task<List<WhtOnContract>> WhtOnContract(string sql)
        {
            // The reader is declared in the using statement, so it is disposed even when mapping a
            // row throws halfway through the result set.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader means no result set was produced. The method returns null, not an
                // empty list, and callers have to check for that before they iterate.
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnContract> l = new List<WhtOnContract>();
                while (rdr.Read())
                {
                    // The column list here must stay identical to the one in the reader overload
                    // below. The two copies are maintained separately, and a column added to only
                    // one of them makes the two ways of reading disagree.
                    WhtOnContract credit = new WhtOnContract()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        ContractAwardedBy = Utils.GetDBInt32(rdr["ContractAwardedBy"], 0),
                        ContractName = Utils.GetDBString(rdr["ContractName"], ""),
                        ContractTypeFK = Utils.GetDBInt32(rdr["ContractTypeFK"], 0),
                        ContractAmount = Utils.GetDBDecimalNull(rdr["ContractAmount"], 0M),
                        ContractPayment = Utils.GetDBDecimal(rdr["ContractPayment"], 0M),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        ContractStartDate = Utils.GetDBDateTime(rdr["ContractStartDate"]),
                        ContractEndDate = Utils.GetDBDateTimeNull(rdr["ContractEndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }
        #endif

        /// <summary>
        /// The synchronous overload is chosen because the result is a List, not a Task. This means
        /// the value passed on has to be a reader, and that reader is disposed by the called
        /// method.
        /// </summary>
        public static List<WhtOnContract> WhtOnContract_X(string sql) => WhtOnContract(Utils.W(sql));

        /// <summary>
        /// Reader-based variant of the contract mapping. It takes ownership of the reader and
        /// disposes it when it finishes, including when it returns early on null.
        /// </summary>
        public static List<WhtOnContract> WhtOnContract(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null, not an empty list, when there is no reader, in the same way as the
                // query-based overload.
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnContract> l = new List<WhtOnContract>();
                while (rdr.Read())
                {
                    WhtOnContract credit = new WhtOnContract()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        ContractAwardedBy = Utils.GetDBInt32(rdr["ContractAwardedBy"], 0),
                        ContractName = Utils.GetDBString(rdr["ContractName"], ""),
                        ContractTypeFK = Utils.GetDBInt32(rdr["ContractTypeFK"], 0),
                        ContractAmount = Utils.GetDBDecimalNull(rdr["ContractAmount"], 0M),
                        ContractPayment = Utils.GetDBDecimal(rdr["ContractPayment"], 0M),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        ContractStartDate = Utils.GetDBDateTime(rdr["ContractStartDate"]),
                        ContractEndDate = Utils.GetDBDateTimeNull(rdr["ContractEndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads remittances paid against contract deductions. Each row is linked back to its
        /// deduction through WhtOnContractFK, which becomes 0 when the column is NULL.
        /// </summary>
        public static async Task<List<WhtOnContractRemittance>> WhtOnContractRemittance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Returns null when no reader could be obtained. An empty result set instead gives
                // an empty list.
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnContractRemittance> l = new List<WhtOnContractRemittance>();
                while (rdr.Read())
                {
                    // BankAccountFK is a required int here, so a NULL account maps to 0, not to
                    // null.
                    WhtOnContractRemittance credit = new WhtOnContractRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnContractFK = Utils.GetDBInt32(rdr["WhtOnContractFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes whatever reader it is given.
        /// </summary>
        public static List<WhtOnContractRemittance> WhtOnContractRemittance_X(string sql) => WhtOnContractRemittance(Utils.W(sql));

        /// <summary>
        /// Takes ownership of an open reader and disposes it once the rows are mapped or when the
        /// reader is null.
        /// </summary>
        public static List<WhtOnContractRemittance> WhtOnContractRemittance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnContractRemittance> l = new List<WhtOnContractRemittance>();
                while (rdr.Read())
                {
                    WhtOnContractRemittance credit = new WhtOnContractRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnContractFK = Utils.GetDBInt32(rdr["WhtOnContractFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads dividend deductions. StartPeriod, EndPeriod and DividendPaymentDate use the
        /// non-nullable date helper, so the database must supply them, unlike the audit dates.
        /// </summary>
        public static async Task<List<WhtOnDividend>> WhtOnDividend(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    // Returns null, not an empty list, when there is no reader.
                    return null;
                }
                List<WhtOnDividend> l = new List<WhtOnDividend>();
                while (rdr.Read())
                {
                    WhtOnDividend credit = new WhtOnDividend()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        DividendDeclaredBy = Utils.GetDBInt32(rdr["DividendDeclaredBy"], 0),
                        Shareholding = Utils.GetDBInt32Null(rdr["Shareholding"]),
                        StartPeriod = Utils.GetDBDateTime(rdr["StartPeriod"]),
                        EndPeriod = Utils.GetDBDateTime(rdr["EndPeriod"]),
                        DividendAmount = Utils.GetDBDecimal(rdr["DividendAmount"], 0M),
                        DividendPaymentDate = Utils.GetDBDateTime(rdr["DividendPaymentDate"]),
                        Registrar = Utils.GetDBInt32Null(rdr["Registrar"]),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Returns synchronously through the reader overload, and the reader is disposed there.
        /// </summary>
        public static List<WhtOnDividend> WhtOnDividend_X(string sql) => WhtOnDividend(Utils.W(sql));

        /// <summary>
        /// Reader-based variant. It has the same column list and null behaviour as the query
        /// overload, and it disposes the reader that is passed in.
        /// </summary>
        public static List<WhtOnDividend> WhtOnDividend(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnDividend> l = new List<WhtOnDividend>();
                while (rdr.Read())
                {
                    WhtOnDividend credit = new WhtOnDividend()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        DividendDeclaredBy = Utils.GetDBInt32(rdr["DividendDeclaredBy"], 0),
                        Shareholding = Utils.GetDBInt32Null(rdr["Shareholding"]),
                        StartPeriod = Utils.GetDBDateTime(rdr["StartPeriod"]),
                        EndPeriod = Utils.GetDBDateTime(rdr["EndPeriod"]),
                        DividendAmount = Utils.GetDBDecimal(rdr["DividendAmount"], 0M),
                        DividendPaymentDate = Utils.GetDBDateTime(rdr["DividendPaymentDate"]),
                        Registrar = Utils.GetDBInt32Null(rdr["Registrar"]),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads the beneficiaries of a dividend. Each row is linked to its dividend through
        /// WhtOnDividendFK, which becomes 0 when the column is NULL.
        /// </summary>
        public static async Task<List<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiaries(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    // Returns null, not an empty list, when there is no reader.
                    return null;
                }
                List<WhtOnDividendBeneficiaries> l = new List<WhtOnDividendBeneficiaries>();
                while (rdr.Read())
                {
                    WhtOnDividendBeneficiaries credit = new WhtOnDividendBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnDividendFK = Utils.GetDBInt32(rdr["WhtOnDividendFK"], 0),
                        Beneficiary = Utils.GetDBInt32Null(rdr["Beneficiary"]),
                        StateOfResidence = Utils.GetDBInt32Null(rdr["StateOfResidence"]),
                        DividendAmount = Utils.GetDBDecimalNull(rdr["DividendAmount"], 0M),
                        WhtDeducted = Utils.GetDBDecimalNull(rdr["WhtDeducted"], 0M),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes the reader.
        /// </summary>
        public static List<WhtOnDividendBeneficiaries> WhtOnDividendBeneficiaries_X(string sql) => WhtOnDividendBeneficiaries(Utils.W(sql));

        /// <summary>
        /// Takes ownership of the reader and disposes it on every path.
        /// </summary>
        public static List<WhtOnDividendBeneficiaries> WhtOnDividendBeneficiaries(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnDividendBeneficiaries> l = new List<WhtOnDividendBeneficiaries>();
                while (rdr.Read())
                {
                    WhtOnDividendBeneficiaries credit = new WhtOnDividendBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnDividendFK = Utils.GetDBInt32(rdr["WhtOnDividendFK"], 0),
                        Beneficiary = Utils.GetDBInt32Null(rdr["Beneficiary"]),
                        StateOfResidence = Utils.GetDBInt32Null(rdr["StateOfResidence"]),
                        DividendAmount = Utils.GetDBDecimalNull(rdr["DividendAmount"], 0M),
                        WhtDeducted = Utils.GetDBDecimalNull(rdr["WhtDeducted"], 0M),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads dividend remittances. Unlike the contract and rent remittances, each row also
        /// carries TaxAuthorityFK, and this column must be present in the result set.
        /// </summary>
        public static async Task<List<WhtOnDividendRemittance>> WhtOnDividendRemittance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    // Returns null, not an empty list, when there is no reader.
                    return null;
                }
                List<WhtOnDividendRemittance> l = new List<WhtOnDividendRemittance>();
                while (rdr.Read())
                {
                    WhtOnDividendRemittance credit = new WhtOnDividendRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnDividendFK = Utils.GetDBInt32(rdr["WhtOnDividendFK"], 0),
                        TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes the reader.
        /// </summary>
        public static List<WhtOnDividendRemittance> WhtOnDividendRemittance_X(string sql) => WhtOnDividendRemittance(Utils.W(sql));

        /// <summary>
        /// Reader-based variant. It keeps the same column list as the query overload, including
        /// TaxAuthorityFK.
        /// </summary>
        public static List<WhtOnDividendRemittance> WhtOnDividendRemittance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnDividendRemittance> l = new List<WhtOnDividendRemittance>();
                while (rdr.Read())
                {
                    WhtOnDividendRemittance credit = new WhtOnDividendRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnDividendFK = Utils.GetDBInt32(rdr["WhtOnDividendFK"], 0),
                        TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads rent deductions. RentalPeriodEnd is nullable, so an open-ended rental keeps a null
        /// end date.
        /// </summary>
        public static async Task<List<WhtOnRent>> WhtOnRent(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Returns null, not an empty list, when there is no reader. The check is written
                // on one line here but behaves the same as in the other methods.
                if (rdr == null) return null;
                List<WhtOnRent> l = new List<WhtOnRent>();
                while (rdr.Read())
                {
                    WhtOnRent credit = new WhtOnRent()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        Landlord = Utils.GetDBInt32(rdr["Landlord"], 0),
                        RentedProperty = Utils.GetDBInt32(rdr["RentedProperty"], 0),
                        RentalPeriodAmount = Utils.GetDBDecimal(rdr["RentalPeriodAmount"], 0M),
                        RentalPeriodStart = Utils.GetDBDateTime(rdr["RentalPeriodStart"]),
                        RentalPeriodEnd = Utils.GetDBDateTimeNull(rdr["RentalPeriodEnd"]),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes the reader.
        /// </summary>
        public static List<WhtOnRent> WhtOnRent_X(string sql) => WhtOnRent(Utils.W(sql));

        /// <summary>
        /// Takes ownership of the reader and disposes it on every path.
        /// </summary>
        public static List<WhtOnRent> WhtOnRent(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnRent> l = new List<WhtOnRent>();
                while (rdr.Read())
                {
                    WhtOnRent credit = new WhtOnRent()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtDeductionFK = Utils.GetDBInt32(rdr["WhtDeductionFK"], 0),
                        Landlord = Utils.GetDBInt32(rdr["Landlord"], 0),
                        RentedProperty = Utils.GetDBInt32(rdr["RentedProperty"], 0),
                        RentalPeriodAmount = Utils.GetDBDecimal(rdr["RentalPeriodAmount"], 0M),
                        RentalPeriodStart = Utils.GetDBDateTime(rdr["RentalPeriodStart"]),
                        RentalPeriodEnd = Utils.GetDBDateTimeNull(rdr["RentalPeriodEnd"]),
                        WhtDeducted = Utils.GetDBDecimal(rdr["WhtDeducted"], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads rent remittances. The account column here is CustomerBankAccountFK, not
        /// BankAccountFK, so queries must alias it accordingly.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    // Returns null, not an empty list, when there is no reader.
                    return null;
                }
                List<WhtOnRentRemittance> l = new List<WhtOnRentRemittance>();
                while (rdr.Read())
                {
                    WhtOnRentRemittance credit = new WhtOnRentRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnRentFK = Utils.GetDBInt32(rdr["WhtOnRentFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes the reader.
        /// </summary>
        public static List<WhtOnRentRemittance> WhtOnRentRemittance_X(string sql) => WhtOnRentRemittance(Utils.W(sql));

        /// <summary>
        /// Takes ownership of the reader and disposes it on every path.
        /// </summary>
        public static List<WhtOnRentRemittance> WhtOnRentRemittance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<WhtOnRentRemittance> l = new List<WhtOnRentRemittance>();
                while (rdr.Read())
                {
                    WhtOnRentRemittance credit = new WhtOnRentRemittance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WhtOnRentFK = Utils.GetDBInt32(rdr["WhtOnRentFK"], 0),
                        AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Reads the table validation rules. Each rule holds check SQL, the message to show and
        /// flags for the operations it applies to. This record has no SysRef column, and adding a
        /// SysRef read would make every existing query that lacks that column throw.
        /// </summary>
        public static async Task<List<XValidation>> XValidation(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    // Returns null, not an empty list, when there is no reader.
                    return null;
                }
                List<XValidation> l = new List<XValidation>();
                while (rdr.Read())
                {
                    // A NULL operation flag becomes false, so a rule with unset flags applies to
                    // none of insert, update or delete. A NULL ShouldExist also becomes false.
                    XValidation credit = new XValidation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TableName = Utils.GetDBString(rdr["TableName"], ""),
                        ChkSQL = Utils.GetDBString(rdr["ChkSQL"], ""),
                        ErrorMsg = Utils.GetDBString(rdr["ErrorMsg"], ""),
                        IsDelete = Utils.GetDBBool(rdr["IsDelete"], false),
                        IsInsert = Utils.GetDBBool(rdr["IsInsert"], false),
                        IsUpdate = Utils.GetDBBool(rdr["IsUpdate"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        ShouldExist = Utils.GetDBBool(rdr["ShouldExist"], false)
                    };
                    l.Add(credit);
                }
                return l;
            }
        }

        /// <summary>
        /// Resolves to the reader overload, which disposes the reader.
        /// </summary>
        public static List<XValidation> XValidation_X(string sql) => XValidation(Utils.W(sql));

        /// <summary>
        /// Takes ownership of the reader and disposes it on every path, with the same columns as
        /// the query overload.
        /// </summary>
        public static List<XValidation> XValidation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<XValidation> l = new List<XValidation>();
                while (rdr.Read())
                {
                    XValidation credit = new XValidation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TableName = Utils.GetDBString(rdr["TableName"], ""),
                        ChkSQL = Utils.GetDBString(rdr["ChkSQL"], ""),
                        ErrorMsg = Utils.GetDBString(rdr["ErrorMsg"], ""),
                        IsDelete = Utils.GetDBBool(rdr["IsDelete"], false),
                        IsInsert = Utils.GetDBBool(rdr["IsInsert"], false),
                        IsUpdate = Utils.GetDBBool(rdr["IsUpdate"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        ShouldExist = Utils.GetDBBool(rdr["ShouldExist"], false)
                    };
                    l.Add(credit);
                }
                return l;
            }
        }
    }
}
