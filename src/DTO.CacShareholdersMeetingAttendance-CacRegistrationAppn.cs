using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

    public static List<CacShareholdersMeetingAttendance> CacShareholdersMeetingAttendance(SqlDataReader rdr)
    {
        // The using block disposes the reader when the method ends, whether rows were read, none
        // were read, or a column lookup threw. The caller gives up the reader by passing it in and
        // must not read from it or reuse it afterwards.
        using (rdr)
        {
            // A null reader is allowed because C# skips disposal on a null resource in a using
            // block. The result is then null rather than an empty list, so callers must tell "no
            // reader" apart from "no rows".
            if (rdr == null)
                return null;

            // A query that returns no rows still produces an empty, non-null list.
            List<CacShareholdersMeetingAttendance> s = new List<CacShareholdersMeetingAttendance>();
            // The reader only moves forward and is read once. Each row becomes exactly one record,
            // and the list keeps the order the query returned.
            while (rdr.Read())
            {
                // Each indexer lookup by name throws IndexOutOfRangeException if the query did not
                // select that column. The SQL must therefore return every column named here,
                // whatever else it returns. Non-nullable members take the fallback passed as the
                // second argument, and the ...Null helpers are used for members that may stay
                // empty.
                CacShareholdersMeetingAttendance tbl = new CacShareholdersMeetingAttendance
                {
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                    CacShareholdersMeetingFK = Utils.GetDBInt32(rdr["CacShareholdersMeetingFK"], 0),
                    CacShareholderFK = Utils.GetDBInt32(rdr["CacShareholderFK"], 0),
                    ProxyFK = Utils.GetDBInt32Null(rdr["ProxyFK"]),
                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
                };
                s.Add(tbl);
            }
            return s;
        }

    }

        /// <summary>
        /// The task is already complete when it is returned, because the query and the mapping run
        /// on the calling thread before this method returns. An exception from Utils.GetReader or
        /// from the mapping is thrown straight to the caller; it is not stored in the task.
        /// Awaiting this method therefore never frees the thread while the database works.
        /// </summary>
        #if REPEAT // built in DTO.CacSharesTransfer-InvoicePaymentInstruction.cs
        public static Task<List<CacSharesTransfer>> CacSharesTransfer(string sql)
        {
            // Same pattern as every other string overload here. The SQL runs synchronously and the
            // finished result is wrapped in a task, so this is neither cancellable nor
            // asynchronous I/O.
            TaskCompletionSource<List<CacSharesTransfer>> tcs = new TaskCompletionSource<List<CacSharesTransfer>>();
            tcs.SetResult(DTO.CacSharesTransfer(Utils.W(sql)));
            return tcs.Task;
        }
        #endif
        /// <summary>
        /// Same work as the task-returning overload, but it returns the list directly. Use this
        /// form when no task is needed, since the wrapper adds nothing else.
        /// </summary>
        public static List<CacSharesTransfer> CacSharesTransfer_X(string sql)
        {
            return DTO.CacSharesTransfer(Utils.W(sql));
        }
        /// <summary>
        /// This maps share-transfer rows. Null reader gives null, no rows give an empty list, and
        /// the reader is disposed on return.
        /// </summary>
        public static List<CacSharesTransfer> CacSharesTransfer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<CacSharesTransfer> s = new List<CacSharesTransfer>();

                while (rdr.Read())
                {
                    // TransferDate and FilingDate use the non-null DateTime helper, unlike the
                    // audit dates, so the query must supply them in the form that helper accepts.
                    // DateConfirmed and ConfirmedBy stay nullable so that an unconfirmed transfer
                    // can be represented.
                    CacSharesTransfer tbl = new CacSharesTransfer
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CacCompanyFK = Utils.GetDBInt32(rdr["CacCompanyFK"], 0),
                        DivestingShareholderFK = Utils.GetDBInt32(rdr["DivestingShareholderFK"], 0),
                        InvestingShareholderFK = Utils.GetDBInt32(rdr["InvestingShareholderFK"], 0),
                        QuantityTransferred = Utils.GetDBInt32(rdr["QuantityTransferred"], 0),
                        TransferDate = Utils.GetDBDateTime(rdr["TransferDate"]),
                        FilingDate = Utils.GetDBDateTime(rdr["FilingDate"]),
                        FiledBy = Utils.GetDBInt32(rdr["FiledBy"], 0),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        ConfirmedBy = Utils.GetDBInt32Null(rdr["ConfirmedBy"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<LienType>> LienType(string sql)
        {
            TaskCompletionSource<List<LienType>> tcs = new TaskCompletionSource<List<LienType>>();
            tcs.SetResult(DTO.LienType(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<LienType> LienType_X(string sql)
        {
            return DTO.LienType(Utils.W(sql));
        }
        /// <summary>
        /// Lien type rows carry no SysRef column. Unlike the other mappers, this one does not need
        /// the query to select it.
        /// </summary>
        public static List<LienType> LienType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<LienType> s = new List<LienType>();

                while (rdr.Read())
                {
                    LienType tbl = new LienType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        LienTypeName = Utils.GetDBString(rdr["LienTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string sql)
        {
            TaskCompletionSource<List<PayrollPaymentInstruction>> tcs = new TaskCompletionSource<List<PayrollPaymentInstruction>>();
            tcs.SetResult(DTO.PayrollPaymentInstruction(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<PayrollPaymentInstruction> PayrollPaymentInstruction_X(string sql)
        {
            return DTO.PayrollPaymentInstruction(Utils.W(sql));
        }
        /// <summary>
        /// PaymentEndDate is nullable while PaymentStartDate is not. A row with no end date maps to
        /// a null end, not to a default date.
        /// </summary>
        public static List<PayrollPaymentInstruction> PayrollPaymentInstruction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PayrollPaymentInstruction> s = new List<PayrollPaymentInstruction>();

                while (rdr.Read())
                {
                    // The six fee and payee amount columns all go through GetDBDecimalNull with 0
                    // passed as its second argument. Keep that argument if the helper changes,
                    // because every amount column here relies on it in the same way.
                    PayrollPaymentInstruction tbl = new PayrollPaymentInstruction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]),
                        EmployerBankFK = Utils.GetDBInt32Null(rdr["EmployerBankFK"]),
                        PayeeBankAccountFK = Utils.GetDBInt32(rdr["PayeeBankAccountFK"], 0),
                        PaymentStartDate = Utils.GetDBDateTime(rdr["PaymentStartDate"]),
                        PaymentEndDate = Utils.GetDBDateTimeNull(rdr["PaymentEndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"], 0),
                        ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"], 0),
                        ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"], 0),
                        ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"], 0),
                        PayeeAmountPercent = Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"], 0),
                        PayeeAmountFixed = Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"], 0)
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacNameReservation>> CacNameReservation(string sql)
        {
            TaskCompletionSource<List<CacNameReservation>> tcs = new TaskCompletionSource<List<CacNameReservation>>();
            tcs.SetResult(DTO.CacNameReservation(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacNameReservation> CacNameReservation_X(string sql)
        {
            return DTO.CacNameReservation(Utils.W(sql));
        }
        public static List<CacNameReservation> CacNameReservation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CacNameReservation> s = new List<CacNameReservation>();
                while (rdr.Read())
                {
                    // NameCount is read as a nullable byte. The column must fit the range that
                    // helper reads, and values outside it cannot be held by the member.
                    CacNameReservation tbl = new CacNameReservation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CacNameReservationAppnFK = Utils.GetDBInt32(rdr["CacNameReservationAppnFK"], 0),
                        CompanyName = Utils.GetDBString(rdr["CompanyName"], ""),
                        NameCount = Utils.GetDBByteNull(rdr["NameCount"]),
                        CacCompanyFK = Utils.GetDBInt32Null(rdr["CacCompanyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacNameReservationAppn>> CacNameReservationAppn(string sql)
        {
            TaskCompletionSource<List<CacNameReservationAppn>> tcs = new TaskCompletionSource<List<CacNameReservationAppn>>();
            tcs.SetResult(DTO.CacNameReservationAppn(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacNameReservationAppn> CacNameReservationAppn_X(string sql)
        {
            return DTO.CacNameReservationAppn(Utils.W(sql));
        }
        public static List<CacNameReservationAppn> CacNameReservationAppn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CacNameReservationAppn> s = new List<CacNameReservationAppn>();
                while (rdr.Read())
                {
                    // ApplicationDate is non-null, while BillDetailsFK stays nullable so that an
                    // application without a bill can be represented.
                    CacNameReservationAppn tbl = new CacNameReservationAppn()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0),
                        ApplicationDate = Utils.GetDBDateTime(rdr["ApplicationDate"]),
                        IncorporationTypeFK = Utils.GetDBInt32(rdr["IncorporationTypeFK"], 0),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string sql)
        {
            TaskCompletionSource<List<CacNameReservationAppnProcessing>> tcs = new TaskCompletionSource<List<CacNameReservationAppnProcessing>>();
            tcs.SetResult(DTO.CacNameReservationAppnProcessing(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacNameReservationAppnProcessing> CacNameReservationAppnProcessing_X(string sql)
        {
            return DTO.CacNameReservationAppnProcessing(Utils.W(sql));
        }
        public static List<CacNameReservationAppnProcessing> CacNameReservationAppnProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<CacNameReservationAppnProcessing> s = new List<CacNameReservationAppnProcessing>();

                while (rdr.Read())
                {
                    // DateCompleted is nullable, so a processing step that has started but not
                    // finished keeps a null completion date.
                    CacNameReservationAppnProcessing tbl = new CacNameReservationAppnProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CacNameReservationAppnFK = Utils.GetDBInt32(rdr["CacNameReservationAppnFK"], 0),
                        CacNameReservationAppnProcessingActionFK = Utils.GetDBInt32(rdr["CacNameReservationAppnProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingAction(string sql)
        {
            TaskCompletionSource<List<CacNameReservationAppnProcessingAction>> tcs = new TaskCompletionSource<List<CacNameReservationAppnProcessingAction>>();
            tcs.SetResult(DTO.CacNameReservationAppnProcessingAction(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacNameReservationAppnProcessingAction> CacNameReservationAppnProcessingAction_X(string sql)
        {
            return DTO.CacNameReservationAppnProcessingAction(Utils.W(sql));
        }
        public static List<CacNameReservationAppnProcessingAction> CacNameReservationAppnProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CacNameReservationAppnProcessingAction> s = new List<CacNameReservationAppnProcessingAction>();
                while (rdr.Read())
                {
                    // SortOrder is held as a string. Any ordering done on it is text ordering, so
                    // for example "10" sorts before "9" unless values are padded. ParentFK is
                    // nullable so that a top-level action maps to null.
                    CacNameReservationAppnProcessingAction tbl = new CacNameReservationAppnProcessingAction()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(string sql)
        {
            TaskCompletionSource<List<CacNameReservationAppnProcessingException>> tcs = new TaskCompletionSource<List<CacNameReservationAppnProcessingException>>();
            tcs.SetResult(DTO.CacNameReservationAppnProcessingException(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacNameReservationAppnProcessingException> CacNameReservationAppnProcessingException_X(string sql)
        {
            return DTO.CacNameReservationAppnProcessingException(Utils.W(sql));
        }
        public static List<CacNameReservationAppnProcessingException> CacNameReservationAppnProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<CacNameReservationAppnProcessingException> s = new List<CacNameReservationAppnProcessingException>();

                while (rdr.Read())
                {
                    // DateResolved is nullable, so an exception that is still open keeps a null
                    // resolution date. ResolutionNotes is still read, and the query must select
                    // it.
                    CacNameReservationAppnProcessingException tbl = new CacNameReservationAppnProcessingException
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CacNameReservationAppnFK = Utils.GetDBInt32(rdr["CacNameReservationAppnFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

        /// <summary>
        /// Runs synchronously; errors are thrown here rather than stored in the task.
        /// </summary>
        public static Task<List<CacRegistrationAppn>> CacRegistrationAppn(string sql)
        {
            TaskCompletionSource<List<CacRegistrationAppn>> tcs = new TaskCompletionSource<List<CacRegistrationAppn>>();
            tcs.SetResult(DTO.CacRegistrationAppn(Utils.W(sql)));
            return tcs.Task;
        }
        public static List<CacRegistrationAppn> CacRegistrationAppn_X(string sql)
        {
            return DTO.CacRegistrationAppn(Utils.W(sql));
        }
        public static List<CacRegistrationAppn> CacRegistrationAppn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<CacRegistrationAppn> s = new List<CacRegistrationAppn>();

                while (rdr.Read())
                {
                    // CacNameReservationFK is read as a required integer. A registration row is
                    // mapped against exactly one name reservation, with the passed fallback used
                    // when the column yields none.
                    CacRegistrationAppn tbl = new CacRegistrationAppn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CacNameReservationFK = Utils.GetDBInt32(rdr["CacNameReservationFK"], 0),
                        ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0),
                        DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"]),
                        IncorporationTypeFK = Utils.GetDBInt32(rdr["IncorporationTypeFK"], 0),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(tbl);
                }
                return s;
            }

        }

    }
}
