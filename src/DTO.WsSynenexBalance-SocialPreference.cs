using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// This builds WsSynenexBalance items from a reader the caller already opened. Unlike the
        /// other types in this class, it has only this reader overload here, with no string-based
        /// async or _X form. The reader is always disposed by this method, so callers must not use
        /// it afterwards.
        /// </summary>
        public static List<WsSynenexBalance> WsSynenexBalance(SqlDataReader rdr)
        {
            WsSynenexBalance ba;
            List<WsSynenexBalance> s;

            // A using on a null reference is allowed in C#, so this null check can safely sit
            // inside the block. A non-null reader is closed even if a column lookup below throws.
            using (rdr)
            {
                // Null in gives null out. An open reader with no rows gives an empty list instead.
                if (rdr is null)
                {
                    return null;
                }
                s = new List<WsSynenexBalance>();

                // Rows are read forward once, and only the first result set is consumed. Any later
                // result sets from the same query are dropped when the reader is disposed.
                while (rdr.Read())
                {
                    // DrAmount and CrAmount are read separately. DateStamp, CreatedBy, CreatedOn,
                    // UpdatedBy and UpdatedOn use the Null helpers, while BalanceDate uses the
                    // non-null date helper. The source columns must keep matching these helpers.
                    ba = new WsSynenexBalance
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        WsNibssppApiFK = GetDBInt32(rdr["WsNibssppApiFK"], 0),
                        ClientId = GetDBString(rdr["ClientId"], ""),
                        BankSortCode = GetDBString(rdr["BankSortCode"], ""),
                        AccountNumber = GetDBString(rdr["AccountNumber"], ""),
                        AccountName = GetDBString(rdr["AccountName"], ""),
                        BalanceDate = GetDBDateTime(rdr["BalanceDate"]),
                        DrAmount = GetDBDecimalNull(rdr["DrAmount"], 0),
                        Status = GetDBString(rdr["Status"], ""),
                        Reason = GetDBString(rdr["Reason"], ""),
                        DateStamp = GetDBDateTimeNull(rdr["DateStamp"]),
                        CustomerBankAccountFK = GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                        CrAmount = GetDBDecimalNull(rdr["CrAmount"], 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        public static async Task<List<ContractAward>> ContractAward(string sql)
        {
            // ba and s are declared outside the lambda and captured by it. Each call gets its own
            // pair, so concurrent calls do not share them.
            ContractAward ba;
            List<ContractAward> s;
            // The query text is passed straight to Utils.V. Whatever builds sql decides
            // which rows come back and in what order, and the list keeps that order.
            SqlDataReader rdr = await Utils.V(sql);

            // The reader was already obtained asynchronously, but Read() and the column lookups
            // below are synchronous, so the mapping runs on a thread-pool thread. That thread
            // stays busy for as long as the rows take to stream in. Turning this into an async
            // loop would also mean changing how rdr is read.
            return await Task.Run(() =>
            {
                // The using sits inside the lambda, so the reader is disposed on the worker thread
                // after the last row, or when a column lookup throws. If it moved outside
                // Task.Run, the reader would be disposed before the lambda runs.
                using (rdr)
                {
                    // A null reader gives back null, and a reader with no rows gives back an empty
                    // list. Callers that need to tell "no reader" apart from "no matches" depend
                    // on this difference.
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<ContractAward>();

                    while (rdr.Read())
                    {
                        // Every column is looked up by name, and SqlDataReader throws
                        // IndexOutOfRangeException for a name it does not have. The SELECT behind
                        // sql must therefore return every column named here, for example EntryID,
                        // ParentFK and AwardedBy. A narrower projection fails on the first row,
                        // not on an empty result.
                        ba = new ContractAward
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            ParentFK = GetDBInt32Null(rdr["ParentFK"]),
                            ContractName = GetDBString(rdr["ContractName"], ""),
                            AwardDate = GetDBDateTime(rdr["AwardDate"]),
                            ContractAwardTypeFK = GetDBInt32(rdr["ContractAwardTypeFK"], 0),
                            TotalContractSum = GetDBDecimal(rdr["TotalContractSum"], 0),
                            VatAmount = GetDBDecimalNull(rdr["VatAmount"], 0),
                            WhtAmount = GetDBDecimalNull(rdr["WhtAmount"], 0),
                            OtherTaxAmount = GetDBDecimalNull(rdr["OtherTaxAmount"], 0),
                            ExpectedStartDate = GetDBDateTime(rdr["ExpectedStartDate"]),
                            ExpectedEndDate = GetDBDateTime(rdr["ExpectedEndDate"]),
                            ActualStartDate = GetDBDateTimeNull(rdr["ActualStartDate"]),
                            ActualEndDate = GetDBDateTimeNull(rdr["ActualEndDate"]),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], ""),
                            AwardedBy = GetDBInt32(rdr["AwardedBy"], 0)
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form of ContractAward. It hands the result of W(sql) to the
        /// reader overload below, which takes ownership of that reader and disposes it.
        /// </summary>
        public static List<ContractAward> ContractAward_X(string sql)
        {
            return ContractAward(W(sql));
        }
        /// <summary>
        /// This maps every remaining row of rdr to a ContractAward and disposes rdr whether it
        /// succeeds or throws. It returns null only when rdr itself is null.
        /// </summary>
        public static List<ContractAward> ContractAward(SqlDataReader rdr)
        {
            ContractAward ba;
            List<ContractAward> s;

            // The using covers the whole loop, so an exception while mapping a row still closes
            // the reader.
            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<ContractAward>();

                while (rdr.Read())
                {
                    // This field list must stay in step with the one in the async overload above.
                    // The two are separate copies, and a column added to only one makes the sync
                    // and async results differ.
                    ba = new ContractAward
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = GetDBInt32Null(rdr["ParentFK"]),
                        ContractName = GetDBString(rdr["ContractName"], ""),
                        AwardDate = GetDBDateTime(rdr["AwardDate"]),
                        ContractAwardTypeFK = GetDBInt32(rdr["ContractAwardTypeFK"], 0),
                        TotalContractSum = GetDBDecimal(rdr["TotalContractSum"], 0),
                        VatAmount = GetDBDecimalNull(rdr["VatAmount"], 0),
                        WhtAmount = GetDBDecimalNull(rdr["WhtAmount"], 0),
                        OtherTaxAmount = GetDBDecimalNull(rdr["OtherTaxAmount"], 0),
                        ExpectedStartDate = GetDBDateTime(rdr["ExpectedStartDate"]),
                        ExpectedEndDate = GetDBDateTime(rdr["ExpectedEndDate"]),
                        ActualStartDate = GetDBDateTimeNull(rdr["ActualStartDate"]),
                        ActualEndDate = GetDBDateTimeNull(rdr["ActualEndDate"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                        AwardedBy = GetDBInt32(rdr["AwardedBy"], 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads ContractAwardee rows asynchronously. It returns null when no reader is
        /// produced, and an empty list when the query matches nothing.
        /// </summary>
        public static async Task<List<ContractAwardee>> ContractAwardee(string sql)
        {
            ContractAwardee ba;
            List<ContractAwardee> s;
            SqlDataReader rdr = await Utils.V(sql);

            // As in ContractAward, the row loop is synchronous and runs on a pool thread.
            return await Task.Run(() =>
            {
                using (rdr)
                {
                    // The stray semicolon after this block is an empty statement and has no
                    // effect.
                    if (rdr is null)
                    {
                        return null;
                    };
                    s = new List<ContractAwardee>();

                    while (rdr.Read())
                    {
                        // The query must return every column named here, including
                        // ContractAwardRoleFK and SysRef. Any one that is missing throws on the
                        // first row.
                        ba = new ContractAwardee
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            ContractAwardFK = GetDBInt32(rdr["ContractAwardFK"], 0),
                            AwardeeFK = GetDBInt32(rdr["AwardeeFK"], 0),
                            DateStarted = GetDBDateTime(rdr["DateStarted"]),
                            DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
                            ContractSum = GetDBDecimalNull(rdr["ContractSum"], 0),
                            ContractAwardRoleFK = GetDBInt32Null(rdr["ContractAwardRoleFK"]),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], "")
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload it is
        /// passed to.
        /// </summary>
        public static List<ContractAwardee> ContractAwardee_X(string sql)
        {
            return ContractAwardee(W(sql));
        }
        /// <summary>
        /// This disposes rdr on every path and returns null only for a null reader.
        /// </summary>
        public static List<ContractAwardee> ContractAwardee(SqlDataReader rdr)
        {
            ContractAwardee ba;
            List<ContractAwardee> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                };
                s = new List<ContractAwardee>();

                while (rdr.Read())
                {
                    // This must match the async ContractAwardee mapping field for field. The blank
                    // line inside the initializer has no effect.
                    ba = new ContractAwardee
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ContractAwardFK = GetDBInt32(rdr["ContractAwardFK"], 0),
                        AwardeeFK = GetDBInt32(rdr["AwardeeFK"], 0),
                        DateStarted = GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
                        ContractSum = GetDBDecimalNull(rdr["ContractSum"], 0),
                        ContractAwardRoleFK = GetDBInt32Null(rdr["ContractAwardRoleFK"]),

                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads ContractAwardMilestone rows asynchronously. The query needs only EntryID,
        /// MilestoneName and the audit columns, with no SysRef.
        /// </summary>
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(string sql)
        {
            ContractAwardMilestone ba;
            List<ContractAwardMilestone> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<ContractAwardMilestone>();

                    while (rdr.Read())
                    {
                        // SysRowVersion is read through the Int64 helper. The column must be
                        // convertible by GetDBInt64, or each row fails.
                        ba = new ContractAwardMilestone
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            MilestoneName = GetDBString(rdr["MilestoneName"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is owned and disposed by the
        /// overload below.
        /// </summary>
        public static List<ContractAwardMilestone> ContractAwardMilestone_X(string sql)
        {
            return ContractAwardMilestone(W(sql));
        }
        /// <summary>
        /// This maps milestones from an open reader and always disposes it. Null in gives null out.
        /// </summary>
        public static List<ContractAwardMilestone> ContractAwardMilestone(SqlDataReader rdr)
        {
            ContractAwardMilestone ba;
            List<ContractAwardMilestone> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<ContractAwardMilestone>();

                while (rdr.Read())
                {
                    ba = new ContractAwardMilestone
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        MilestoneName = GetDBString(rdr["MilestoneName"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads ContractAwardRole rows asynchronously. Null means no reader, and an empty
        /// list means no rows.
        /// </summary>
        public static async Task<List<ContractAwardRole>> ContractAwardRole(string sql)
        {
            ContractAwardRole ba;
            List<ContractAwardRole> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<ContractAwardRole>();

                    while (rdr.Read())
                    {
                        // The query must supply ContractAwardRoleName and the audit columns by
                        // these exact names.
                        ba = new ContractAwardRole
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            ContractAwardRoleName = GetDBString(rdr["ContractAwardRoleName"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload below.
        /// </summary>
        public static List<ContractAwardRole> ContractAwardRole_X(string sql)
        {
            return ContractAwardRole(W(sql));
        }
        /// <summary>
        /// This maps roles from an open reader and disposes it on every path.
        /// </summary>
        public static List<ContractAwardRole> ContractAwardRole(SqlDataReader rdr)
        {
            ContractAwardRole ba;
            List<ContractAwardRole> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<ContractAwardRole>();

                while (rdr.Read())
                {
                    ba = new ContractAwardRole
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ContractAwardRoleName = GetDBString(rdr["ContractAwardRoleName"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads ContractAwardType rows asynchronously, with the same null and empty-list
        /// rules as the other loaders.
        /// </summary>
        public static async Task<List<ContractAwardType>> ContractAwardType(string sql)
        {
            ContractAwardType ba;
            List<ContractAwardType> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<ContractAwardType>();

                    while (rdr.Read())
                    {
                        // The query must supply ContractAwardTypeName and the audit columns by
                        // these exact names.
                        ba = new ContractAwardType
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            ContractAwardTypeName = GetDBString(rdr["ContractAwardTypeName"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload below.
        /// </summary>
        public static List<ContractAwardType> ContractAwardType_X(string sql)
        {
            return ContractAwardType(W(sql));
        }
        /// <summary>
        /// This maps types from an open reader and disposes it on every path.
        /// </summary>
        public static List<ContractAwardType> ContractAwardType(SqlDataReader rdr)
        {
            ContractAwardType ba;
            List<ContractAwardType> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<ContractAwardType>();

                while (rdr.Read())
                {
                    ba = new ContractAwardType
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        ContractAwardTypeName = GetDBString(rdr["ContractAwardTypeName"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads JobAdvancePayment rows asynchronously. Null means no reader, and an empty
        /// list means no matching rows.
        /// </summary>
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(string sql)
        {
            JobAdvancePayment ba;
            List<JobAdvancePayment> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<JobAdvancePayment>();

                    while (rdr.Read())
                    {
                        // DueDays goes through the byte helper, so the column must fit GetDBByte
                        // for every row. CurrencyFK, SettlementJobFK, CostAllocation and ItemCount
                        // stay nullable.
                        ba = new JobAdvancePayment
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            JobFK = GetDBInt32(rdr["JobFK"], 0),
                            DueDays = GetDBByte(rdr["DueDays"], 0),
                            Amount = GetDBDecimal(rdr["Amount"], 0),
                            CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
                            TransDate = GetDBDateTime(rdr["TransDate"]),
                            Reference = GetDBString(rdr["Reference"], ""),
                            Notes = GetDBString(rdr["Notes"], ""),
                            SettlementJobFK = GetDBInt32Null(rdr["SettlementJobFK"]),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], ""),
                            CostAllocation = GetDBInt32Null(rdr["CostAllocation"]),
                            ItemCount = GetDBInt32Null(rdr["ItemCount"])
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload below.
        /// </summary>
        public static List<JobAdvancePayment> JobAdvancePayment_X(string sql)
        {
            return JobAdvancePayment(W(sql));
        }
        /// <summary>
        /// This maps advance payments from an open reader and always disposes it. Keep its field
        /// list identical to the async one.
        /// </summary>
        public static List<JobAdvancePayment> JobAdvancePayment(SqlDataReader rdr)
        {
            JobAdvancePayment ba;
            List<JobAdvancePayment> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<JobAdvancePayment>();

                while (rdr.Read())
                {
                    ba = new JobAdvancePayment
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        JobFK = GetDBInt32(rdr["JobFK"], 0),
                        DueDays = GetDBByte(rdr["DueDays"], 0),
                        Amount = GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = GetDBDateTime(rdr["TransDate"]),
                        Reference = GetDBString(rdr["Reference"], ""),
                        Notes = GetDBString(rdr["Notes"], ""),
                        SettlementJobFK = GetDBInt32Null(rdr["SettlementJobFK"]),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                        CostAllocation = GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = GetDBInt32Null(rdr["ItemCount"])
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads JobContractPayment rows asynchronously, with the same null and empty-list
        /// rules as the other loaders.
        /// </summary>
        public static async Task<List<JobContractPayment>> JobContractPayment(string sql)
        {
            JobContractPayment ba;
            List<JobContractPayment> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<JobContractPayment>();

                    while (rdr.Read())
                    {
                        // ContractAwardMilestoneFK is read as a non-null int here, while
                        // CurrencyFK, CostAllocation and ItemCount stay nullable. The query must
                        // return all of these columns.
                        ba = new JobContractPayment
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            JobFK = GetDBInt32(rdr["JobFK"], 0),
                            ContractAwardMilestoneFK = GetDBInt32(rdr["ContractAwardMilestoneFK"], 0),
                            Amount = GetDBDecimal(rdr["Amount"], 0),
                            CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
                            TransDate = GetDBDateTime(rdr["TransDate"]),
                            Reference = GetDBString(rdr["Reference"], ""),
                            Notes = GetDBString(rdr["Notes"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], ""),
                            CostAllocation = GetDBInt32Null(rdr["CostAllocation"]),
                            ItemCount = GetDBInt32Null(rdr["ItemCount"])
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload below.
        /// </summary>
        public static List<JobContractPayment> JobContractPayment_X(string sql)
        {
            return JobContractPayment(W(sql));
        }
        /// <summary>
        /// This maps contract payments from an open reader and disposes it on every path. Keep it
        /// in step with the async copy.
        /// </summary>
        public static List<JobContractPayment> JobContractPayment(SqlDataReader rdr)
        {
            JobContractPayment ba;
            List<JobContractPayment> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<JobContractPayment>();

                while (rdr.Read())
                {
                    ba = new JobContractPayment
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        JobFK = GetDBInt32(rdr["JobFK"], 0),
                        ContractAwardMilestoneFK = GetDBInt32(rdr["ContractAwardMilestoneFK"], 0),
                        Amount = GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = GetDBDateTime(rdr["TransDate"]),
                        Reference = GetDBString(rdr["Reference"], ""),
                        Notes = GetDBString(rdr["Notes"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], ""),
                        CostAllocation = GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = GetDBInt32Null(rdr["ItemCount"])
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads BankTransactionBeneficiary rows asynchronously. Null means no reader, and an
        /// empty list means no rows.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(string sql)
        {
            BankTransactionBeneficiary ba;
            List<BankTransactionBeneficiary> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<BankTransactionBeneficiary>();

                    while (rdr.Read())
                    {
                        // Beneficiary is read as a plain int, while RevenueFK and PostingChartFK
                        // stay nullable. AgencyCode and RevenueCode come back as strings.
                        ba = new BankTransactionBeneficiary
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            BankTransactionFK = GetDBInt32(rdr["BankTransactionFK"], 0),
                            Beneficiary = GetDBInt32(rdr["Beneficiary"], 0),
                            Amount = GetDBDecimal(rdr["Amount"], 0),
                            RevenueFK = GetDBInt32Null(rdr["RevenueFK"]),
                            AgencyCode = GetDBString(rdr["AgencyCode"], ""),
                            RevenueCode = GetDBString(rdr["RevenueCode"], ""),
                            PostingChartFK = GetDBInt32Null(rdr["PostingChartFK"]),
                            Notes = GetDBString(rdr["Notes"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], "")
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        #endif
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload below.
        /// </summary>
        public static List<BankTransactionBeneficiary> BankTransactionBeneficiary_X(string sql)
        {
            return BankTransactionBeneficiary(W(sql));
        }
        /// <summary>
        /// This maps beneficiaries from an open reader and always disposes it. It must list the
        /// same fields as the async copy.
        /// </summary>
        public static List<BankTransactionBeneficiary> BankTransactionBeneficiary(SqlDataReader rdr)
        {
            BankTransactionBeneficiary ba;
            List<BankTransactionBeneficiary> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<BankTransactionBeneficiary>();

                while (rdr.Read())
                {
                    ba = new BankTransactionBeneficiary
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        BankTransactionFK = GetDBInt32(rdr["BankTransactionFK"], 0),
                        Beneficiary = GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = GetDBDecimal(rdr["Amount"], 0),
                        RevenueFK = GetDBInt32Null(rdr["RevenueFK"]),
                        AgencyCode = GetDBString(rdr["AgencyCode"], ""),
                        RevenueCode = GetDBString(rdr["RevenueCode"], ""),
                        PostingChartFK = GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = GetDBString(rdr["Notes"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads NoncorporateSocialPreference rows asynchronously, with the same null and
        /// empty-list rules as the other loaders.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreference(string sql)
        {
            NoncorporateSocialPreference ba;
            List<NoncorporateSocialPreference> s;
            SqlDataReader rdr = await Utils.V(sql);

            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<NoncorporateSocialPreference>();

                    while (rdr.Read())
                    {
                        // Top5 goes through the nullable byte helper, so the column must fit
                        // GetDBByteNull.
                        ba = new NoncorporateSocialPreference
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                            SocialPreferenceFK = GetDBInt32(rdr["SocialPreferenceFK"], 0),
                            Top5 = GetDBByteNull(rdr["Top5"]),
                            Notes = GetDBString(rdr["Notes"], ""),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = GetDBString(rdr["SysRef"], "")
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        #endif
        /// <summary>
        /// This is the synchronous form. The reader from W(sql) is disposed by the overload it is
        /// passed to.
        /// </summary>
        public static List<NoncorporateSocialPreference> NoncorporateSocialPreference_X(string sql)
        {
            return NoncorporateSocialPreference(W(sql));
        }
        /// <summary>
        /// This maps social preferences for a noncorporate record from an open reader and disposes
        /// it on every path.
        /// </summary>
        public static List<NoncorporateSocialPreference> NoncorporateSocialPreference(SqlDataReader rdr)
        {
            NoncorporateSocialPreference ba;
            List<NoncorporateSocialPreference> s;

            using (rdr)
            {
                if (rdr is null)
                {
                    return null;
                }
                s = new List<NoncorporateSocialPreference>();

                while (rdr.Read())
                {
                    ba = new NoncorporateSocialPreference
                    {
                        EntryID = GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"], 0),
                        SocialPreferenceFK = GetDBInt32(rdr["SocialPreferenceFK"], 0),
                        Top5 = GetDBByteNull(rdr["Top5"]),
                        Notes = GetDBString(rdr["Notes"], ""),
                        CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = GetDBString(rdr["SysRef"], "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// This loads SocialPreference rows asynchronously. The query needs SocialPreferenceCatFK
        /// and the audit columns, with no SysRef.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<SocialPreference>> SocialPreference(string sql)
        {
            SocialPreference ba;
            List<SocialPreference> s;
            // The blank line here has no effect. The reader is awaited before the mapping starts,
            // just as in the other loaders.
            SqlDataReader rdr = await Utils.V(sql);


            return await Task.Run(() =>
            {
                using (rdr)
                {
                    if (rdr is null)
                    {
                        return null;
                    }
                    s = new List<SocialPreference>();

                    while (rdr.Read())
                    {
                        // Every column named here must be present in the result, or the first row
                        // throws IndexOutOfRangeException.
                        ba = new SocialPreference
                        {
                            EntryID = GetDBInt32(rdr["EntryID"], 0),
                            SocialPreferenceName = GetDBString(rdr["SocialPreferenceName"], ""),
                            SocialPreferenceCatFK = GetDBInt32(rdr["SocialPreferenceCatFK"], 0),
                            CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
                        };

                        s.Add(ba);
                    }
                    return s;
                }
            });
        }
        #endif
        /// <summary>
        /// This is the synchronous form of SocialPreference. It passes the result of W(sql) on for
        /// mapping.
        /// </summary>
        public static List<SocialPreference> SocialPreference_X(string sql)
        {
            return SocialPreference(W(sql));
        }
    }
}
