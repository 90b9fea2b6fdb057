/*
 * Turns the rows of SQL Server result sets into lists of employee-related model objects, with one
 * group of mappers for each row type. A row type can have three entry points. The first is an
 * async method that takes SQL text, gets a reader from Utils.W on a thread-pool task and reads
 * rows with ReadAsync. The second is a blocking _X method that passes the reader from Utils.W to
 * an overload that takes a reader. The third is that overload, which reads rows synchronously from
 * a reader the caller supplies. Each mapping loop shown disposes its reader, returns null for a
 * null reader, and otherwise returns one object per row in reader order. Each column is looked up
 * by a name from TABLES.T and converted by a Utils.GetDB* helper.
 */
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Maps every row of a reader the caller has already executed into Employee objects, and
        /// closes that reader. For example, a reader with three rows gives a list of three, a
        /// reader with no rows gives an empty list, and a null reader gives null. Callers must test
        /// for null before touching Count.
        /// </summary>
        public static List<Employee> Employee(SqlDataReader rdr) {
            // The using block takes ownership of the reader. It is disposed when the method
            // returns, whether normally or by exception, so the caller must not read from it
            // afterwards. A null reader is allowed here because using skips Dispose when the value
            // is null.
            using (rdr) {
                // The null test sits inside the using, and a null reader is passed back as null
                // rather than turned into an empty list. This lets callers tell "no reader" apart
                // from "no rows".
                if (rdr == null)
                    return null;
                // All rows are buffered into this list, so the whole result set is held in memory
                // before the method returns. Nothing is streamed to the caller row by row.
                var collection = new List<Employee>();
                // Only the first result set is consumed, because NextResult is never called;
                // further result sets from a batch are left unread. Read returns false at the end
                // of the rows, so a result with zero rows leaves the loop at once.
                while (rdr.Read()) {
                    // Each property is filled by name through rdr[...]. SqlDataReader throws
                    // IndexOutOfRangeException for a name that is not in the result set, so the
                    // SQL must select every column named here, under the names TABLES.T gives.
                    // Non-nullable properties such as EntryID use helpers given a fallback
                    // argument (0, "" or false), while the *Null helpers fill nullable properties
                    // such as TitleFK and DateTerminated. ProcessingLimit is the one nullable read
                    // that is also passed a fallback (0M). Rows flagged IsDeleted are mapped like
                    // any other row, so any filtering on that flag has to be done in the query.
                    var item = new Employee {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        FirstName = Utils.GetDBString(rdr[TABLES.T[109691]], ""),
                        MiddleName = Utils.GetDBString(rdr[TABLES.T[148845]], ""),
                        LastName = Utils.GetDBString(rdr[TABLES.T[109674]], ""),
                        TitleFK = Utils.GetDBInt32Null(rdr[TABLES.T[148866]]),
                        StaffID = Utils.GetDBString(rdr[TABLES.T[148881]], ""),
                        Gender = Utils.GetDBString(rdr[TABLES.T[33826]], ""),
                        BirthDate = Utils.GetDBDateTime(rdr[TABLES.T[122550]]),
                        DateEmployed = Utils.GetDBDateTime(rdr[TABLES.T[148896]]),
                        DateTerminated = Utils.GetDBDateTimeNull(rdr[TABLES.T[63844]]),
                        RankFK = Utils.GetDBInt32Null(rdr[TABLES.T[106764]]),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        secLevel = Utils.GetDBByteNull(rdr[TABLES.T[148921]]),
                        Religion = Utils.GetDBString(rdr[TABLES.T[148938]], ""),
                        BirthTownFK = Utils.GetDBInt32Null(rdr[TABLES.T[148955]]),
                        StateOfResidenceFK = Utils.GetDBInt32Null(rdr[TABLES.T[148978]]),
                        UserDataFK = Utils.GetDBInt32Null(rdr[TABLES.T[38312]]),
                        PencomID = Utils.GetDBString(rdr[TABLES.T[149015]], ""),
                        ProcessingLimit = Utils.GetDBDecimalNull(rdr[TABLES.T[149032]], 0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], ""),
                        NoncorporateFK = Utils.GetDBInt32Null(rdr[TABLES.T[35363]]),
                        EmployerFK = Utils.GetDBInt32Null(rdr[TABLES.T[87573]]),
                        ReligionFK = Utils.GetDBInt32Null(rdr[TABLES.T[149063]]),
                        ExpectedRetirementDate = Utils.GetDBDateTimeNull(rdr[TABLES.T[149084]]),
                        RefID = Utils.GetDBString(rdr[TABLES.T[149129]], ""),
                        DateResumed = Utils.GetDBDateTimeNull(rdr[TABLES.T[144841]]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr[TABLES.T[32105]]),
                        FileNo = Utils.GetDBString(rdr[TABLES.T[115626]], ""),
                        EmploymentTypeFK = Utils.GetDBInt32Null(rdr[TABLES.T[149140]]),
                        ParentFK = Utils.GetDBInt32Null(rdr[TABLES.T[32796]])
                    };
                    // Rows are appended in the order the reader returns them. Any ordering the
                    // caller relies on must come from an ORDER BY in the SQL.
                    collection.Add(item);
                }
                // The return happens inside the using, so the reader is disposed after the list is
                // complete and before the caller receives the list.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for EmployeeAttachment rows: it runs the SQL through Utils.W and returns
        /// one EmployeeAttachment per row. Its field mapping repeats the reader overload further
        /// down field for field. A column that is added or renamed must be changed in both places,
        /// or the two forms will return different objects for the same query.
        /// </summary>
        public static async Task<List<EmployeeAttachment>> EmployeeAttachment(string sql) {
            // Utils.W is called inside Task.Run, so getting the reader happens on a thread-pool
            // thread while the awaiting caller's thread is free. Any exception Utils.W throws
            // surfaces at this await. The using disposes the reader when the method finishes,
            // including on the early null return.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // A null reader gives a null result. This is distinct from the empty list returned
                // when the query yields no rows.
                if (rdr == null) return null;
                // The task completes only after every row has been mapped into this list; rows are
                // not handed out one at a time.
                var collection = new List<EmployeeAttachment>();
                // ReadAsync moves to the next row without blocking, but each rdr[...] lookup
                // inside the loop is a synchronous read of the current row. As in the other
                // mappers, only the first result set is read.
                while (await rdr.ReadAsync()) {
                    // Every name taken from TABLES.T must be a column of the query, or the indexer
                    // throws partway through the mapping. EmployeeFK is a non-nullable int read
                    // with fallback 0, while FileSize and AttachmentType are read into nullable
                    // properties.
                    var item = new EmployeeAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Rows are added in reader order, so the SQL decides the order of attachments
                    // in the list.
                    collection.Add(item);
                }
                // Returning inside the using disposes the reader before the awaiting caller
                // resumes with the list.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeAttachment: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeAttachment> EmployeeAttachment_X(string sql) {
            // The reader from Utils.W is the argument, and its reader type selects the
            // SqlDataReader overload rather than the async string overload. That overload disposes
            // the reader, so this method needs no using of its own.
            return EmployeeAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous mapper for a reader supplied by the caller, and it closes that reader when
        /// done. Its field list must stay identical to the async EmployeeAttachment mapper above.
        /// </summary>
        public static List<EmployeeAttachment> EmployeeAttachment(SqlDataReader rdr) {
            // Ownership passes to this method: the caller's reader is disposed on return, even
            // when the method exits through an exception thrown by a column lookup.
            using (rdr) {
                // Inside the using, a null argument returns null instead of an empty list, so a
                // null from Utils.W reaches _X callers as null.
                if (rdr == null)
                    return null;
                // All rows are buffered here, so memory use grows with the number of rows the
                // query returns.
                var collection = new List<EmployeeAttachment>();
                // Read is a blocking call on the caller's thread; a result set with zero rows ends
                // the loop immediately and yields an empty list.
                while (rdr.Read()) {
                    // The column names here must match those in the async form exactly. A name
                    // missing from the query raises IndexOutOfRangeException from the indexer
                    // rather than leaving a default value.
                    var item = new EmployeeAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Each object is appended in reader order; the list never reorders rows or
                    // removes duplicates, so two identical rows give two objects.
                    collection.Add(item);
                }
                // The list is returned only after the last row, and the using then disposes the
                // reader.
                return collection;
            }
        }

        /// <summary>
        /// Attachment-type rows carry nine mapped fields: a name, an IsRequired flag and the shared
        /// audit columns, with no SysRef. A query for this type therefore need not select that
        /// column, while the attachment mappers do read it.
        /// </summary>
        public static async Task<List<EmployeeAttachmentType>> EmployeeAttachmentType(string sql) {
            // The reader is obtained off the caller's thread through Task.Run and disposed by the
            // using when mapping ends or fails.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // Null from Utils.W is reported as null, unlike an empty result, which gives an
                // empty list.
                if (rdr == null) return null;
                // Buffers all type rows before completing the task.
                var collection = new List<EmployeeAttachmentType>();
                // Only the first result set is read; each ReadAsync moves one row forward until it
                // returns false.
                while (await rdr.ReadAsync()) {
                    // IsRequired is read with fallback false and the name with fallback "". The
                    // remaining fields are the audit columns shared with every other mapper here.
                    var item = new EmployeeAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeAttachmentTypeName = Utils.GetDBString(rdr[TABLES.T[149173]], ""),
                        IsRequired = Utils.GetDBBool(rdr[TABLES.T[32477]], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0)
                    };
                    // Appended in reader order; any ordering comes from the SQL.
                    collection.Add(item);
                }
                // The reader is disposed by the using after this list is built.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeAttachmentType: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeAttachmentType> EmployeeAttachmentType_X(string sql) {
            // Passes the reader from Utils.W to the reader overload below, which disposes it and
            // maps the same nine fields as the async form.
            return EmployeeAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps a caller-supplied reader of attachment-type rows and closes it. This overload is
        /// also the target of EmployeeAttachmentType_X.
        /// </summary>
        public static List<EmployeeAttachmentType> EmployeeAttachmentType(SqlDataReader rdr) {
            // The using takes ownership, so the reader is closed on return or exception.
            using (rdr) {
                // A null reader returns null rather than an empty list.
                if (rdr == null)
                    return null;
                // Rows are gathered here in full before returning.
                var collection = new List<EmployeeAttachmentType>();
                // Synchronous read of the first result set only.
                while (rdr.Read()) {
                    // The field set must stay the same as the async mapper's, or the two entry
                    // points diverge for one query.
                    var item = new EmployeeAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeAttachmentTypeName = Utils.GetDBString(rdr[TABLES.T[149173]], ""),
                        IsRequired = Utils.GetDBBool(rdr[TABLES.T[32477]], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0)
                    };
                    // Order follows the reader.
                    collection.Add(item);
                }
                // Returned within the using, so the reader is already disposed when the caller
                // gets the list.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for EmployeeBankAccount rows. EmployeeFK and BankNameFK are non-nullable
        /// ints read with fallback 0, CurrencyFK is nullable, and DateOpened and DateClosed are
        /// nullable dates. The string fields AccountName, AccountNumber, IBAN, BVN and AccountID
        /// are all read with fallback "".
        /// </summary>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(string sql) {
            // Utils.W runs on a thread-pool task; the resulting reader is disposed by the using
            // when the method ends.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // A null reader yields a null list, not an empty one.
                if (rdr == null) return null;
                // The whole result is buffered, one EmployeeBankAccount per row.
                var collection = new List<EmployeeBankAccount>();
                // Rows are read asynchronously from the first result set only.
                while (await rdr.ReadAsync()) {
                    // Every TABLES.T name used here must be selected by the query, including audit
                    // columns such as SysRowVersion and SysRef; otherwise the indexer throws.
                    var item = new EmployeeBankAccount {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        BankNameFK = Utils.GetDBInt32(rdr[TABLES.T[119808]], 0),
                        AccountName = Utils.GetDBString(rdr[TABLES.T[70170]], ""),
                        AccountNumber = Utils.GetDBString(rdr[TABLES.T[70204]], ""),
                        IBAN = Utils.GetDBString(rdr[TABLES.T[137763]], ""),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[TABLES.T[31846]]),
                        DateOpened = Utils.GetDBDateTimeNull(rdr[TABLES.T[70262]]),
                        DateClosed = Utils.GetDBDateTimeNull(rdr[TABLES.T[70283]]),
                        BVN = Utils.GetDBString(rdr[TABLES.T[137880]], ""),
                        AccountID = Utils.GetDBString(rdr[TABLES.T[119252]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Rows are appended in reader order with no de-duplication.
                    collection.Add(item);
                }
                // Returning inside the using disposes the reader before the awaiting caller
                // resumes.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeBankAccount: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeBankAccount> EmployeeBankAccount_X(string sql) {
            // The reader is passed to the bank-account reader overload, which owns and disposes
            // it.
            return EmployeeBankAccount(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous counterpart of the async bank-account mapper, working on a reader the caller
        /// supplies and closing it. Both must list the same fields.
        /// </summary>
        public static List<EmployeeBankAccount> EmployeeBankAccount(SqlDataReader rdr) {
            // The caller's reader is disposed when this method returns.
            using (rdr) {
                // Null input is passed back as null.
                if (rdr == null)
                    return null;
                // Buffers every bank-account row before returning.
                var collection = new List<EmployeeBankAccount>();
                // Blocking Read on the caller's thread; no rows gives an empty list.
                while (rdr.Read()) {
                    // Same column contract as the async form: a name absent from the result set
                    // throws IndexOutOfRangeException instead of leaving the property at its
                    // default.
                    var item = new EmployeeBankAccount {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        BankNameFK = Utils.GetDBInt32(rdr[TABLES.T[119808]], 0),
                        AccountName = Utils.GetDBString(rdr[TABLES.T[70170]], ""),
                        AccountNumber = Utils.GetDBString(rdr[TABLES.T[70204]], ""),
                        IBAN = Utils.GetDBString(rdr[TABLES.T[137763]], ""),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[TABLES.T[31846]]),
                        DateOpened = Utils.GetDBDateTimeNull(rdr[TABLES.T[70262]]),
                        DateClosed = Utils.GetDBDateTimeNull(rdr[TABLES.T[70283]]),
                        BVN = Utils.GetDBString(rdr[TABLES.T[137880]], ""),
                        AccountID = Utils.GetDBString(rdr[TABLES.T[119252]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Appended in reader order.
                    collection.Add(item);
                }
                // The list is complete when returned, and the reader has been closed.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for EmployeeCv rows. CvDate is read with GetDBDateTime and no fallback
        /// argument, like Employee.BirthDate, whereas the audit dates use the nullable helper.
        /// </summary>
        public static async Task<List<EmployeeCv>> EmployeeCv(string sql) {
            // Getting the reader through Task.Run keeps the caller's thread free; the using
            // disposes the reader on every exit path.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // A null reader is reported as null.
                if (rdr == null) return null;
                // The result is buffered in full.
                var collection = new List<EmployeeCv>();
                // Reads the first result set only, one row per ReadAsync.
                while (await rdr.ReadAsync()) {
                    // EmployeeFK is non-nullable with fallback 0. The query must supply every
                    // named column.
                    var item = new EmployeeCv {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        CvDate = Utils.GetDBDateTime(rdr[TABLES.T[149226]]),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Reader order is kept.
                    collection.Add(item);
                }
                // Disposal of the reader happens as this return leaves the using.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeCv: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeCv> EmployeeCv_X(string sql) {
            // Passes the reader to the EmployeeCv reader overload, which disposes it.
            return EmployeeCv(Utils.W(sql));
        }

        /// <summary>
        /// Maps a caller-supplied reader of CV rows and closes it. Its fields must match the async
        /// EmployeeCv mapper.
        /// </summary>
        public static List<EmployeeCv> EmployeeCv(SqlDataReader rdr) {
            // Ownership of the reader moves to this method.
            using (rdr) {
                // Null in gives null out.
                if (rdr == null)
                    return null;
                // All CV rows are held in memory here.
                var collection = new List<EmployeeCv>();
                // Blocking row loop over the first result set.
                while (rdr.Read()) {
                    // CvDate uses GetDBDateTime with no fallback, as in the async form.
                    var item = new EmployeeCv {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        CvDate = Utils.GetDBDateTime(rdr[TABLES.T[149226]]),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Appended in reader order.
                    collection.Add(item);
                }
                // The reader is closed once this list is returned.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for attachments that belong to a CV rather than directly to an employee.
        /// The parent key is read into EmployeeCvFK from its own TABLES.T name, non-nullable with
        /// fallback 0. The other file fields match EmployeeAttachment.
        /// </summary>
        public static async Task<List<EmployeeCvAttachment>> EmployeeCvAttachment(string sql) {
            // Utils.W runs on a pool thread, and the using disposes the reader afterwards.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // Null from Utils.W gives a null list.
                if (rdr == null) return null;
                // Every CV attachment row is buffered before the task completes.
                var collection = new List<EmployeeCvAttachment>();
                // Only the first result set is read.
                while (await rdr.ReadAsync()) {
                    // The query must select EmployeeCvFK's column in place of the EmployeeFK
                    // column used by EmployeeAttachment; selecting only the latter makes the
                    // indexer throw.
                    var item = new EmployeeCvAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeCvFK = Utils.GetDBInt32(rdr[TABLES.T[149239]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Rows keep reader order.
                    collection.Add(item);
                }
                // The reader is disposed as the method returns.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeCvAttachment: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeCvAttachment> EmployeeCvAttachment_X(string sql) {
            // The reader goes to the CV-attachment reader overload, which closes it.
            return EmployeeCvAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous mapper for CV attachment rows from a caller-supplied reader, which it
        /// closes. It mirrors the async form field for field.
        /// </summary>
        public static List<EmployeeCvAttachment> EmployeeCvAttachment(SqlDataReader rdr) {
            // The caller's reader is disposed here on any exit.
            using (rdr) {
                // Returns null for a null reader.
                if (rdr == null)
                    return null;
                // Buffers all rows.
                var collection = new List<EmployeeCvAttachment>();
                // Blocking read of the first result set.
                while (rdr.Read()) {
                    // The fields must stay in step with the async CV-attachment mapper.
                    var item = new EmployeeCvAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeCvFK = Utils.GetDBInt32(rdr[TABLES.T[149239]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Reader order is kept.
                    collection.Add(item);
                }
                // The reader has been closed when the caller gets this list.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for CV attachment types: a name, an IsRequired flag and audit columns, with
        /// no SysRef read.
        /// </summary>
        public static async Task<List<EmployeeCvAttachmentType>> EmployeeCvAttachmentType(string sql) {
            // The reader is obtained on a pool thread and disposed by the using.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // Null reader gives null.
                if (rdr == null) return null;
                // Results are buffered in full.
                var collection = new List<EmployeeCvAttachmentType>();
                // Only the first result set is read asynchronously.
                while (await rdr.ReadAsync()) {
                    // The name column comes from its own TABLES.T entry, while IsRequired shares
                    // its entry with the other attachment-type mappers.
                    var item = new EmployeeCvAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeCvAttachmentTypeName = Utils.GetDBString(rdr[TABLES.T[149264]], ""),
                        IsRequired = Utils.GetDBBool(rdr[TABLES.T[32477]], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0)
                    };
                    // Reader order is kept.
                    collection.Add(item);
                }
                // The reader is disposed on return.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeCvAttachmentType: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeCvAttachmentType> EmployeeCvAttachmentType_X(string sql) {
            // The reader from Utils.W goes to the reader overload below, which disposes it.
            return EmployeeCvAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous mapper for CV attachment-type rows from a supplied reader, which it closes.
        /// </summary>
        public static List<EmployeeCvAttachmentType> EmployeeCvAttachmentType(SqlDataReader rdr) {
            // Takes ownership of the reader.
            using (rdr) {
                // A null reader yields null.
                if (rdr == null)
                    return null;
                // All rows are buffered.
                var collection = new List<EmployeeCvAttachmentType>();
                // Blocking loop over the first result set.
                while (rdr.Read()) {
                    // Must list the same nine fields as the async form.
                    var item = new EmployeeCvAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeCvAttachmentTypeName = Utils.GetDBString(rdr[TABLES.T[149264]], ""),
                        IsRequired = Utils.GetDBBool(rdr[TABLES.T[32477]], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0)
                    };
                    // Appended in reader order.
                    collection.Add(item);
                }
                // Returned after the reader is fully read; the using then closes it.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for EmployeeGuarantor rows. Both EmployeeFK and Guarantor are non-nullable
        /// ints read with fallback 0, while VerifiedBy and VerifiedOn are nullable, so a row that
        /// has not been verified is carried through as it comes from the helpers.
        /// </summary>
        public static async Task<List<EmployeeGuarantor>> EmployeeGuarantor(string sql) {
            // Utils.W runs inside Task.Run, and the using disposes the reader.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // Null reader gives null, not an empty list.
                if (rdr == null) return null;
                // Buffers all guarantor rows.
                var collection = new List<EmployeeGuarantor>();
                // Reads the first result set only.
                while (await rdr.ReadAsync()) {
                    // Every named column, including the verification columns, must be in the
                    // query.
                    var item = new EmployeeGuarantor {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        Guarantor = Utils.GetDBInt32(rdr[TABLES.T[149321]], 0),
                        VerifiedBy = Utils.GetDBInt32Null(rdr[TABLES.T[42291]]),
                        VerifiedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[88246]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Reader order is kept.
                    collection.Add(item);
                }
                // The reader is closed when this return leaves the using.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeGuarantor: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeGuarantor> EmployeeGuarantor_X(string sql) {
            // The reader is passed to the guarantor reader overload, which disposes it.
            return EmployeeGuarantor(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous guarantor mapper over a caller-supplied reader, which it closes. Its fields
        /// must match the async form.
        /// </summary>
        public static List<EmployeeGuarantor> EmployeeGuarantor(SqlDataReader rdr) {
            // The caller's reader is disposed on return.
            using (rdr) {
                // Null in, null out.
                if (rdr == null)
                    return null;
                // All rows are held in memory.
                var collection = new List<EmployeeGuarantor>();
                // Blocking read of the first result set.
                while (rdr.Read()) {
                    // Same column contract as the async guarantor mapper.
                    var item = new EmployeeGuarantor {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[TABLES.T[33667]], 0),
                        Guarantor = Utils.GetDBInt32(rdr[TABLES.T[149321]], 0),
                        VerifiedBy = Utils.GetDBInt32Null(rdr[TABLES.T[42291]]),
                        VerifiedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[88246]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Appended in reader order.
                    collection.Add(item);
                }
                // The reader is closed as this list is returned.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for attachments belonging to a guarantor record. The parent key
        /// EmployeeGuarantorFK is non-nullable with fallback 0; the file fields match the other
        /// attachment mappers.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(string sql) {
            // The reader is obtained on a pool thread and disposed by the using.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // A null reader is reported as null.
                if (rdr == null) return null;
                // Buffers all rows before the task completes.
                var collection = new List<EmployeeGuarantorAttachment>();
                // Only the first result set is read.
                while (await rdr.ReadAsync()) {
                    // The query must select the EmployeeGuarantorFK column, not EmployeeFK or
                    // EmployeeCvFK, or the indexer throws.
                    var item = new EmployeeGuarantorAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeGuarantorFK = Utils.GetDBInt32(rdr[TABLES.T[149340]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Reader order is kept.
                    collection.Add(item);
                }
                // The reader is disposed as the method returns.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeGuarantorAttachment: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeGuarantorAttachment> EmployeeGuarantorAttachment_X(string sql) {
            // Passes the reader to the guarantor-attachment reader overload, which closes it.
            return EmployeeGuarantorAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Synchronous guarantor-attachment mapper over a supplied reader, which it disposes. It
        /// mirrors the async form.
        /// </summary>
        public static List<EmployeeGuarantorAttachment> EmployeeGuarantorAttachment(SqlDataReader rdr) {
            // Takes ownership of the caller's reader.
            using (rdr) {
                // Returns null for a null reader.
                if (rdr == null)
                    return null;
                // All rows are buffered.
                var collection = new List<EmployeeGuarantorAttachment>();
                // Blocking loop over the first result set.
                while (rdr.Read()) {
                    // The fields must stay identical to the async guarantor-attachment mapper.
                    var item = new EmployeeGuarantorAttachment {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeGuarantorFK = Utils.GetDBInt32(rdr[TABLES.T[149340]], 0),
                        Filename = Utils.GetDBString(rdr[TABLES.T[32344]], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[TABLES.T[32361]]),
                        MimeType = Utils.GetDBString(rdr[TABLES.T[32378]], ""),
                        Notes = Utils.GetDBString(rdr[TABLES.T[29674]], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[TABLES.T[32395]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0),
                        SysRef = Utils.GetDBString(rdr[TABLES.T[29573]], "")
                    };
                    // Appended in reader order.
                    collection.Add(item);
                }
                // The reader is closed once the list is returned.
                return collection;
            }
        }

        /// <summary>
        /// Async mapper for guarantor attachment types: a name, an IsRequired flag and audit
        /// columns, with no SysRef read.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentType(string sql) {
            // Utils.W runs on a pool thread, and the using disposes the reader when mapping ends.
            using (var rdr = await Task.Run(() => Utils.W(sql))) {
                // Null reader gives a null list.
                if (rdr == null) return null;
                // The whole result is buffered.
                var collection = new List<EmployeeGuarantorAttachmentType>();
                // Reads the first result set asynchronously.
                while (await rdr.ReadAsync()) {
                    // IsRequired uses the same TABLES.T entry as the other attachment-type
                    // mappers; the name column has its own entry.
                    var item = new EmployeeGuarantorAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr[TABLES.T[29234]], 0),
                        EmployeeGuarantorAttachmentTypeName = Utils.GetDBString(rdr[TABLES.T[149339]], ""),
                        IsRequired = Utils.GetDBBool(rdr[TABLES.T[32477]], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29451]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29470]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[TABLES.T[29489]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[TABLES.T[29508]]),
                        IsDeleted = Utils.GetDBBool(rdr[TABLES.T[29527]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[TABLES.T[29546]], 0)
                    };
                    // Rows keep reader order.
                    collection.Add(item);
                }
                // The reader is disposed on return.
                return collection;
            }
        }

        /// <summary>
        /// Blocking form of EmployeeGuarantorAttachmentType: runs the SQL on a synchronous reader (Utils.W) and maps its rows.
        /// </summary>
        public static List<EmployeeGuarantorAttachmentType> EmployeeGuarantorAttachmentType_X(string sql) {
            return EmployeeGuarantorAttachmentType(Utils.W(sql));
        }

    }
}
