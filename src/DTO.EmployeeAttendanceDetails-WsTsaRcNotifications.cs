/*
 * Turns query results into typed lists, one mapping per entity: each mapper walks a SqlDataReader
 * forward with Read, builds one object per row by reading named columns through Utils helpers, and
 * returns the objects in row order. Apart from EmployeeAttendanceDetails, which has only a reader
 * overload, each entity has three forms. An async method hands the SQL text to Utils.W inside
 * Task.Run and maps the awaited reader; a reader overload maps and disposes a reader it is given;
 * an _X method passes Utils.W(sql) straight into that overload. Every mapping returns null for a
 * null reader and an empty list when there are no rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DataTransferObjects. Methods that return lists from SqlDataReader
    /// </summary>
    public static partial class DTO
    {
        #region EmployeeAttendanceDetails


        /// <summary>
        /// Maps every remaining row of the given reader to an EmployeeAttendanceDetails and takes
        /// ownership of the reader. The using block disposes it on return or on an exception, so
        /// the caller must not read from it afterwards. This entity has no SQL-text or _X form, so
        /// callers must supply the reader themselves. Rows the caller already consumed before the
        /// call are not revisited, because the reader only moves forward.
        /// </summary>
        public static List<EmployeeAttendanceDetails> EmployeeAttendanceDetails(SqlDataReader rdr)
        {
            // A using statement on a null reference is legal in C# and simply skips Dispose. That
            // is why the null check can sit inside the block instead of before it.
            using (rdr)
            {
                // A null reader gives a null result rather than an empty list. Callers must
                // therefore tell "no reader" (null) apart from "no rows" (empty list).
                if (rdr == null) return null;

                var lst = new List<EmployeeAttendanceDetails>();
                // Each Read advances one row and returns false after the last. A three-row result
                // runs the body three times and yields a list of three in reader order. Zero rows
                // leaves the list empty. Rows are not de-duplicated, so repeated rows give
                // repeated objects.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must return every listed column
                    // under exactly these names. Indexing a SqlDataReader with a name it lacks
                    // throws IndexOutOfRangeException. The using block then disposes the reader,
                    // and the partly built list is lost with the exception.
                    var ett = new EmployeeAttendanceDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeAttendanceFK = Utils.GetDBInt32(rdr["EmployeeAttendanceFK"], 0),
                        AttendedPersonFK = Utils.GetDBInt32(rdr["AttendedPersonFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                // The list is returned from inside the using block, so the reader is disposed
                // after the return value is fixed and before the caller receives it.
                return lst;
            }
        }
        #endregion

        #region DealerPlateNumber


        /// <summary>
        /// Passes the SQL text to Utils.W inside Task.Run, awaits the SqlDataReader it returns,
        /// then maps the rows to DealerPlateNumber objects. Only the Utils.W call is moved onto a
        /// thread-pool task; the Read loop below runs synchronously after the await. The column
        /// mapping repeats the one in the reader overload below, so a column added or renamed must
        /// be changed in both places.
        /// </summary>
        public static async Task<List<DealerPlateNumber>> DealerPlateNumber(string sql)
        {
            // The awaited reader is declared in the using so it is disposed once the list is
            // built, or when a column lookup throws partway through the rows.
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                // A null reader from Utils.W completes the task with null, not with an empty list.
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumber>();
                while (rdr.Read())
                {
                    // Column names here must match the SELECT list of the SQL passed in. A missing
                    // column throws at the indexer, and the exception surfaces as a faulted task
                    // for whoever awaits this method.
                    var ett = new DealerPlateNumber
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IssuedBy = Utils.GetDBInt32(rdr["IssuedBy"], 0),
                        IssuedTo = Utils.GetDBInt32(rdr["IssuedTo"], 0),
                        IssuedAt = Utils.GetDBInt32(rdr["IssuedAt"], 0),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Staff = Utils.GetDBInt32Null(rdr["Staff"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Synchronous path: Utils.W(sql) runs on the calling thread and its reader goes to the
        /// reader overload below, which maps and disposes it. The argument is a SqlDataReader, so
        /// overload resolution picks that synchronous overload rather than the async string
        /// overload of the same name. The result is therefore a plain list, not a task.
        /// </summary>
        public static List<DealerPlateNumber> DealerPlateNumber_X(string sql)
        {
           return DealerPlateNumber(Utils.W(sql));
        }

        /// <summary>
        /// Maps a caller-supplied reader into DealerPlateNumber objects with the same columns as
        /// the async version, then disposes that reader, so it must not be reused afterwards. It
        /// returns null for a null reader and an empty list for a reader with no rows.
        /// </summary>
        public static List<DealerPlateNumber> DealerPlateNumber(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumber>();
                // Reading stops at the end of the current result set. Any further result sets the
                // reader holds are never visited, since NextResult is not called.
                while (rdr.Read())
                {
                    var ett = new DealerPlateNumber
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IssuedBy = Utils.GetDBInt32(rdr["IssuedBy"], 0),
                        IssuedTo = Utils.GetDBInt32(rdr["IssuedTo"], 0),
                        IssuedAt = Utils.GetDBInt32(rdr["IssuedAt"], 0),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Staff = Utils.GetDBInt32Null(rdr["Staff"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region DealerPlateNumberDetails


        /// <summary>
        /// Same flow as the other async mappers, for DealerPlateNumberDetails: Utils.W(sql) runs
        /// inside Task.Run, and the awaited reader is read row by row. The task yields null for a
        /// null reader, otherwise the mapped rows in reader order. Its column list is duplicated in
        /// the reader overload below and must be kept in step with it.
        /// </summary>
        public static async Task<List<DealerPlateNumberDetails>> DealerPlateNumberDetails(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumberDetails>();
                while (rdr.Read())
                {
                    // PlateNumber is read through GetDBInt32Null, while PlateNumberFull,
                    // PlateNumberPrefix and PlateNumberSuffix go through GetDBString with an
                    // empty-string argument. The query must return all four columns under these
                    // names.
                    var ett = new DealerPlateNumberDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DealerPlateNumberFK = Utils.GetDBInt32(rdr["DealerPlateNumberFK"], 0),
                        PlateNumberFull = Utils.GetDBString(rdr["PlateNumberFull"], ""),
                        PlateNumberPrefix = Utils.GetDBString(rdr["PlateNumberPrefix"], ""),
                        PlateNumber = Utils.GetDBInt32Null(rdr["PlateNumber"]),
                        PlateNumberSuffix = Utils.GetDBString(rdr["PlateNumberSuffix"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Calls Utils.W(sql) synchronously and lets the reader overload below map and dispose the
        /// result. A null reader comes back as a null list.
        /// </summary>
        public static List<DealerPlateNumberDetails> DealerPlateNumberDetails_X(string sql)
        {
            return DealerPlateNumberDetails(Utils.W(sql));
        }

        /// <summary>
        /// Reader-taking form for DealerPlateNumberDetails. It owns and disposes the reader it is
        /// given, and it reads only forward from the reader's current position. A reader with no
        /// rows gives an empty list.
        /// </summary>
        public static List<DealerPlateNumberDetails> DealerPlateNumberDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumberDetails>();
                // One DealerPlateNumberDetails is added per row. Thirteen named columns are read
                // for each row, so every one must be in the result set.
                while (rdr.Read())
                {
                    var ett = new DealerPlateNumberDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DealerPlateNumberFK = Utils.GetDBInt32(rdr["DealerPlateNumberFK"], 0),
                        PlateNumberFull = Utils.GetDBString(rdr["PlateNumberFull"], ""),
                        PlateNumberPrefix = Utils.GetDBString(rdr["PlateNumberPrefix"], ""),
                        PlateNumber = Utils.GetDBInt32Null(rdr["PlateNumber"]),
                        PlateNumberSuffix = Utils.GetDBString(rdr["PlateNumberSuffix"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region EmployeeNetpay


        /// <summary>
        /// Maps rows to EmployeeNetpay objects after awaiting the reader from Utils.W(sql) on a
        /// thread-pool task. All twenty-one listed columns must be present in the query result, or
        /// the first missing name throws and faults the task. The same mapping is repeated in the
        /// reader overload below.
        /// </summary>
        public static async Task<List<EmployeeNetpay>> EmployeeNetpay(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<EmployeeNetpay>();
                while (rdr.Read())
                {
                    // GrossPay is read with GetDBDecimal and a 0 argument, while GrossDeductions
                    // and MaxWithdrawalAllowed use GetDBDecimalNull. Nothing is computed from
                    // these figures here; each property takes its column value as the Utils helper
                    // converts it.
                    var ett = new EmployeeNetpay
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"], 0),
                        GrossPay = Utils.GetDBDecimal(rdr["GrossPay"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        GrossDeductions = Utils.GetDBDecimalNull(rdr["GrossDeductions"]),
                        EmailSent = Utils.GetDBDateTimeNull(rdr["EmailSent"]),
                        IsArrears = Utils.GetDBBool(rdr["IsArrears"]),
                        ArrearsPayRollProcessFK = Utils.GetDBInt32Null(rdr["ArrearsPayRollProcessFK"]),
                        PayGradeFK = Utils.GetDBInt32Null(rdr["PayGradeFK"]),
                        MainDeploymentFK = Utils.GetDBInt32Null(rdr["MainDeploymentFK"]),
                        MaxWithdrawalAllowed = Utils.GetDBDecimalNull(rdr["MaxWithdrawalAllowed"]),
                        PayeeBankAccountFK = Utils.GetDBInt32Null(rdr["PayeeBankAccountFK"]),
                        PaySlipUrl = Utils.GetDBString(rdr["PaySlipUrl"], ""),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }



        #endregion

        /// <summary>
        /// Synchronous counterpart of the async EmployeeNetpay. It passes the reader from
        /// Utils.W(sql) to the overload below, which picks the reader version because of the
        /// argument type.
        /// </summary>
        public static List<EmployeeNetpay> EmployeeNetpay_X(string sql)
        {
            return EmployeeNetpay(Utils.W(sql));
        }
        /// <summary>
        /// Maps a caller-supplied reader to EmployeeNetpay objects and disposes it afterwards. It
        /// returns null for a null reader and an empty list when no rows remain.
        /// </summary>
        public static List<EmployeeNetpay> EmployeeNetpay(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<EmployeeNetpay>();
                // A result of, say, two payroll rows yields two objects in the same order. No
                // grouping or totalling across rows happens here.
                while (rdr.Read())
                {
                    var ett = new EmployeeNetpay
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"], 0),
                        GrossPay = Utils.GetDBDecimal(rdr["GrossPay"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        GrossDeductions = Utils.GetDBDecimalNull(rdr["GrossDeductions"]),
                        EmailSent = Utils.GetDBDateTimeNull(rdr["EmailSent"]),
                        IsArrears = Utils.GetDBBool(rdr["IsArrears"]),
                        ArrearsPayRollProcessFK = Utils.GetDBInt32Null(rdr["ArrearsPayRollProcessFK"]),
                        PayGradeFK = Utils.GetDBInt32Null(rdr["PayGradeFK"]),
                        MainDeploymentFK = Utils.GetDBInt32Null(rdr["MainDeploymentFK"]),
                        MaxWithdrawalAllowed = Utils.GetDBDecimalNull(rdr["MaxWithdrawalAllowed"]),
                        PayeeBankAccountFK = Utils.GetDBInt32Null(rdr["PayeeBankAccountFK"]),
                        PaySlipUrl = Utils.GetDBString(rdr["PaySlipUrl"], ""),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region RoadType


        /// <summary>
        /// Async mapper for RoadType. Unlike most entities in this class, RoadType reads only eight
        /// columns and no SysRef, so a query for it does not need to select SysRef.
        /// </summary>
        public static async Task<List<RoadType>> RoadType(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<RoadType>();
                while (rdr.Read())
                {
                    // EntryID and RoadTypeName come first, then the audit columns. All eight names
                    // must appear in the result set.
                    var ett = new RoadType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RoadTypeName = Utils.GetDBString(rdr["RoadTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Runs Utils.W(sql) on the calling thread and forwards its reader to the RoadType reader
        /// overload, which maps and disposes it.
        /// </summary>
        public static List<RoadType> RoadType_X(string sql)
        {
            return RoadType(Utils.W(sql));
        }

        /// <summary>
        /// Reader-taking RoadType mapper with the same eight columns as the async form. It owns and
        /// disposes the reader and returns null only when the reader itself is null.
        /// </summary>
        public static List<RoadType> RoadType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<RoadType>();
                while (rdr.Read())
                {
                    var ett = new RoadType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RoadTypeName = Utils.GetDBString(rdr["RoadTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region DealerPlateNumberBilling


        /// <summary>
        /// Async mapper for DealerPlateNumberBilling, following the same Task.Run, await and
        /// Read-loop flow. A null reader gives a null task result.
        /// </summary>
        public static async Task<List<DealerPlateNumberBilling>> DealerPlateNumberBilling(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumberBilling>();
                while (rdr.Read())
                {
                    // IssuedDate and ExpiryDate are read with GetDBDateTime, while the audit dates
                    // use GetDBDateTimeNull. BillDetailsFK is read through GetDBInt32Null.
                    var ett = new DealerPlateNumberBilling
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DealerPlateNumberDetailsFK = Utils.GetDBInt32(rdr["DealerPlateNumberDetailsFK"], 0),
                        IssuedDate = Utils.GetDBDateTime(rdr["IssuedDate"]),
                        ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Synchronous path for DealerPlateNumberBilling: the reader from Utils.W(sql) goes
        /// straight to the overload below, which maps and disposes it.
        /// </summary>
        public static List<DealerPlateNumberBilling> DealerPlateNumberBilling_X(string sql)
        {
            return DealerPlateNumberBilling(Utils.W(sql));
        }

        /// <summary>
        /// Maps a supplied reader into DealerPlateNumberBilling objects using the same columns as
        /// the async method. Both mappings must change together when a column changes.
        /// </summary>
        public static List<DealerPlateNumberBilling> DealerPlateNumberBilling(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<DealerPlateNumberBilling>();
                while (rdr.Read())
                {
                    var ett = new DealerPlateNumberBilling
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DealerPlateNumberDetailsFK = Utils.GetDBInt32(rdr["DealerPlateNumberDetailsFK"], 0),
                        IssuedDate = Utils.GetDBDateTime(rdr["IssuedDate"]),
                        ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region OwnershipChangeType


        /// <summary>
        /// Async mapper for OwnershipChangeType. Like RoadType, it reads eight columns and no
        /// SysRef.
        /// </summary>
        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<OwnershipChangeType>();
                while (rdr.Read())
                {
                    var ett = new OwnershipChangeType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OwnershipChangeTypeName = Utils.GetDBString(rdr["OwnershipChangeTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Forwards the reader from Utils.W(sql) to the OwnershipChangeType reader overload on the
        /// calling thread and returns its list, or null for a null reader.
        /// </summary>
        public static List<OwnershipChangeType> OwnershipChangeType_X(string sql)
        {
            return OwnershipChangeType(Utils.W(sql));
        }

        /// <summary>
        /// Reader-taking OwnershipChangeType mapper. It disposes the reader it receives, and zero
        /// rows give an empty list.
        /// </summary>
        public static List<OwnershipChangeType> OwnershipChangeType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<OwnershipChangeType>();
                while (rdr.Read())
                {
                    var ett = new OwnershipChangeType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OwnershipChangeTypeName = Utils.GetDBString(rdr["OwnershipChangeTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region HospitalManager


        /// <summary>
        /// Async mapper for HospitalManager. Each row carries two foreign-key columns,
        /// MedicalHospitalFK and NoncorporateFK, both read with GetDBInt32 and a 0 argument, plus
        /// the audit columns and SysRef.
        /// </summary>
        public static async Task<List<HospitalManager>> HospitalManager(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<HospitalManager>();
                while (rdr.Read())
                {
                    var ett = new HospitalManager
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MedicalHospitalFK = Utils.GetDBInt32(rdr["MedicalHospitalFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Synchronous path for HospitalManager: Utils.W(sql) is called directly and its reader is
        /// mapped and disposed by the overload below.
        /// </summary>
        public static List<HospitalManager> HospitalManager_X(string sql)
        {
            return HospitalManager(Utils.W(sql));
        }

        /// <summary>
        /// Maps a supplied reader to HospitalManager objects in reader order. Duplicate rows are
        /// kept as separate objects.
        /// </summary>
        public static List<HospitalManager> HospitalManager(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<HospitalManager>();
                while (rdr.Read())
                {
                    var ett = new HospitalManager
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MedicalHospitalFK = Utils.GetDBInt32(rdr["MedicalHospitalFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region AffidavitType


        /// <summary>
        /// Async mapper for AffidavitType. ParentFK is read through GetDBInt32Null, unlike the
        /// EntryID column read with GetDBInt32.
        /// </summary>
        public static async Task<List<AffidavitType>> AffidavitType(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<AffidavitType>();
                while (rdr.Read())
                {
                    var ett = new AffidavitType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AffidavitTypeName = Utils.GetDBString(rdr["AffidavitTypeName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Sends the reader from Utils.W(sql) into the AffidavitType reader overload, which maps
        /// and disposes it.
        /// </summary>
        public static List<AffidavitType> AffidavitType_X(string sql)
        {
            return AffidavitType(Utils.W(sql));
        }

        /// <summary>
        /// Reader-taking AffidavitType mapper with the same ten columns as the async form. It
        /// returns null for a null reader and an empty list for no rows.
        /// </summary>
        public static List<AffidavitType> AffidavitType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<AffidavitType>();
                while (rdr.Read())
                {
                    var ett = new AffidavitType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AffidavitTypeName = Utils.GetDBString(rdr["AffidavitTypeName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }
        #region WsTsaRcNotifications


        /// <summary>
        /// Async mapper for WsTsaRcNotifications, the widest row in this class at thirty-nine named
        /// columns. Every one must be in the SELECT list, or the indexer throws and faults the
        /// task. The reader is disposed by the using whether the loop finishes or throws.
        /// </summary>
        public static async Task<List<WsTsaRcNotifications>> WsTsaRcNotifications(string sql)
        {
            using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
            {
                if (rdr == null) return null;

                var lst = new List<WsTsaRcNotifications>();
                while (rdr.Read())
                {
                    // Amount uses GetDBDecimal with a 0 argument and Fee uses GetDBDecimalNull.
                    // CollectionDate uses GetDBDateTime and Bvn uses GetDBInt32Null. Most of the
                    // other columns go through GetDBString with an empty-string argument.
                    var ett = new WsTsaRcNotifications
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsTsaRcRequestFK = Utils.GetDBInt32(rdr["WsTsaRcRequestFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        BankBranchCode = Utils.GetDBString(rdr["BankBranchCode"], ""),
                        BankCode = Utils.GetDBString(rdr["BankCode"], ""),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CollectionDate = Utils.GetDBDateTime(rdr["CollectionDate"]),
                        FeedType = Utils.GetDBString(rdr["FeedType"], ""),
                        MdaCode = Utils.GetDBString(rdr["MdaCode"], ""),
                        PayerFK = Utils.GetDBInt32(rdr["PayerFK"], 0),
                        PayerEmailAddress = Utils.GetDBString(rdr["PayerEmailAddress"], ""),
                        PayerFullName = Utils.GetDBString(rdr["PayerFullName"], ""),
                        PayerPhoneNumber = Utils.GetDBString(rdr["PayerPhoneNumber"], ""),
                        PaymentChannelCode = Utils.GetDBString(rdr["PaymentChannelCode"], ""),
                        PaymentCurrency = Utils.GetDBString(rdr["PaymentCurrency"], ""),
                        RequestId = Utils.GetDBString(rdr["RequestId"], ""),
                        CollectionCode = Utils.GetDBString(rdr["CollectionCode"], ""),
                        GifmisGrrCode = Utils.GetDBString(rdr["GifmisGrrCode"], ""),
                        Narration = Utils.GetDBString(rdr["Narration"], ""),
                        Tin = Utils.GetDBString(rdr["Tin"], ""),
                        Bvn = Utils.GetDBInt32Null(rdr["Bvn"]),
                        Fee = Utils.GetDBDecimalNull(rdr["Fee"]),
                        PsspCode = Utils.GetDBString(rdr["PsspCode"], ""),
                        SessionId = Utils.GetDBString(rdr["SessionId"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ResponseDesp = Utils.GetDBString(rdr["ResponseDesp"], ""),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        MdaBillRef = Utils.GetDBString(rdr["MdaBillRef"], ""),
                        BeneficiaryEmailAddress = Utils.GetDBString(rdr["BeneficiaryEmailAddress"], ""),
                        BeneficiaryFullName = Utils.GetDBString(rdr["BeneficiaryFullName"], ""),
                        BeneficiaryPhoneNumber = Utils.GetDBString(rdr["BeneficiaryPhoneNumber"], ""),
                        MdaRecipientFK = Utils.GetDBInt32(rdr["MdaRecipientFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                return lst;
            }
        }

        #endregion

        /// <summary>
        /// Synchronous path for WsTsaRcNotifications: it passes the reader from Utils.W(sql) to the
        /// overload below, which returns a plain list rather than a task.
        /// </summary>
        public static List<WsTsaRcNotifications> WsTsaRcNotifications_X(string sql)
        {
            return WsTsaRcNotifications(Utils.W(sql));
        }

        /// <summary>
        /// Maps a caller-supplied reader to WsTsaRcNotifications objects and disposes it. This
        /// duplicates the thirty-nine-column mapping of the async method, so both must be edited
        /// together.
        /// </summary>
        public static List<WsTsaRcNotifications> WsTsaRcNotifications(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var lst = new List<WsTsaRcNotifications>();
                while (rdr.Read())
                {
                    var ett = new WsTsaRcNotifications
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsTsaRcRequestFK = Utils.GetDBInt32(rdr["WsTsaRcRequestFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        BankBranchCode = Utils.GetDBString(rdr["BankBranchCode"], ""),
                        BankCode = Utils.GetDBString(rdr["BankCode"], ""),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CollectionDate = Utils.GetDBDateTime(rdr["CollectionDate"]),
                        FeedType = Utils.GetDBString(rdr["FeedType"], ""),
                        MdaCode = Utils.GetDBString(rdr["MdaCode"], ""),
                        PayerFK = Utils.GetDBInt32(rdr["PayerFK"], 0),
                        PayerEmailAddress = Utils.GetDBString(rdr["PayerEmailAddress"], ""),
                        PayerFullName = Utils.GetDBString(rdr["PayerFullName"], ""),
                        PayerPhoneNumber = Utils.GetDBString(rdr["PayerPhoneNumber"], ""),
                        PaymentChannelCode = Utils.GetDBString(rdr["PaymentChannelCode"], ""),
                        PaymentCurrency = Utils.GetDBString(rdr["PaymentCurrency"], ""),
                        RequestId = Utils.GetDBString(rdr["RequestId"], ""),
                        CollectionCode = Utils.GetDBString(rdr["CollectionCode"], ""),
                        GifmisGrrCode = Utils.GetDBString(rdr["GifmisGrrCode"], ""),
                        Narration = Utils.GetDBString(rdr["Narration"], ""),
                        Tin = Utils.GetDBString(rdr["Tin"], ""),
                        Bvn = Utils.GetDBInt32Null(rdr["Bvn"]),
                        Fee = Utils.GetDBDecimalNull(rdr["Fee"]),
                        PsspCode = Utils.GetDBString(rdr["PsspCode"], ""),
                        SessionId = Utils.GetDBString(rdr["SessionId"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ResponseDesp = Utils.GetDBString(rdr["ResponseDesp"], ""),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        MdaBillRef = Utils.GetDBString(rdr["MdaBillRef"], ""),
                        BeneficiaryEmailAddress = Utils.GetDBString(rdr["BeneficiaryEmailAddress"], ""),
                        BeneficiaryFullName = Utils.GetDBString(rdr["BeneficiaryFullName"], ""),
                        BeneficiaryPhoneNumber = Utils.GetDBString(rdr["BeneficiaryPhoneNumber"], ""),
                        MdaRecipientFK = Utils.GetDBInt32(rdr["MdaRecipientFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };

                    lst.Add(ett);
                }
                // The returned list holds one object per row read, in reader order. The reader is
                // disposed as the using block exits.
                return lst;
            }
        }
    }
}
