/*
 * Turns SQL result rows into lists of payroll and pension entity objects for the partial static
 * DTO class, one list element per row. Each entity has up to three entry points: an async method
 * that takes SQL text and awaits Utils.V for its rows, a synchronous _X method that passes the
 * result of Utils.W to the reader overload, and a reader overload that maps the rows. Every
 * mapping loop reads columns by name and converts each value through a Utils.GetDB* helper. It
 * then adds the object and returns the full list once the rows run out. A null reader gives null,
 * while a reader with no rows gives an empty list, so callers must handle both.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
   public static partial class DTO
   {
       /// <summary>
       /// Maps every row of an open reader into PayrollFilingDetail objects and takes ownership of
       /// the reader. The reader is disposed on return or on an exception, so the caller must not
       /// read from it afterwards. Only the current result set is walked; any further result sets
       /// the query produced are left unread.
       /// </summary>
       public static List<PayrollFilingDetail> PayrollFilingDetail(SqlDataReader rdr)
        {
            // A using block accepts a null reader without error and simply skips disposal, which
            // is why the null test can sit inside it.
            using (rdr)
            {
                // Returning null here instead of an empty list lets callers tell a missing reader
                // apart from a query that matched no rows.
                if (rdr == null) return null;

                // The list is filled in full before it is returned, so memory grows with the row
                // count, and the caller gets objects that no longer depend on the disposed reader.
                List<PayrollFilingDetail> _objs = new List<PayrollFilingDetail>();
                // Read advances one row per pass and returns false after the last row; with zero
                // rows the body never runs and the empty list is returned.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so their order in the SELECT does not matter,
                    // but each named column must be present; the SqlDataReader indexer throws
                    // IndexOutOfRangeException for an unknown name. EntryID, PayrollFilingFK,
                    // Staff and PayAmount are given second arguments (0 and decimal.Zero), while
                    // PayrollItemFK and the audit columns go through the one-argument Null
                    // helpers.
                    PayrollFilingDetail _obj = new PayrollFilingDetail
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayrollFilingFK=Utils.GetDBInt32(rdr["PayrollFilingFK"], 0),
                        Staff=Utils.GetDBInt32(rdr["Staff"], 0),
                        PayrollItemFK=Utils.GetDBInt32Null(rdr["PayrollItemFK"]),
                        PayAmount=Utils.GetDBDecimal(rdr["PayAmount"], decimal.Zero),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Rows are appended in the order the reader returns them, so any ORDER BY in
                    // the query carries straight into the list: three rows yield Count 3, with
                    // index 0 holding the first row.
                    _objs.Add(_obj);
                }
                // The return sits inside the using block, so the reader is disposed after the list
                // is built and before the caller receives it.
                return _objs;
            }
        }
        /// <summary>
        /// Async entry point for PayrollFilingPayment: it awaits Utils.V with the SQL text, then
        /// maps rows with the same columns as the reader overload below. Only the call to Utils.V
        /// is awaited; the Read loop itself runs synchronously after that.
        /// </summary>
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment(string sql)
        {
            // The object from Utils.V is owned by this method and disposed when the block ends,
            // whether the loop finishes or a conversion throws.
            using (var rdr = await Utils.V(sql))
            {
                // A null result from Utils.V is passed on as a null list rather than turned into
                // an empty one.
                if (rdr == null) return null;

                List<PayrollFilingPayment> _objs = new List<PayrollFilingPayment>();
                while (rdr.Read())
                {
                    // PaymentDate goes through GetDBDateTime with no second argument, unlike the
                    // nullable CreatedOn and UpdatedOn. PaymentRef and ReceiptRef get the empty
                    // string as their second argument.
                    PayrollFilingPayment _obj = new PayrollFilingPayment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayrollFilingFK=Utils.GetDBInt32(rdr["PayrollFilingFK"], 0),
                        AmountPaid=Utils.GetDBDecimal(rdr["AmountPaid"], decimal.Zero),
                        PaymentDate=Utils.GetDBDateTime(rdr["PaymentDate"]),
                        PaymentRef=Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef=Utils.GetDBString(rdr["ReceiptRef"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Synchronous counterpart of the async PayrollFilingPayment method. Whatever Utils.W
        /// returns for the SQL text goes to the reader overload, which maps the rows and disposes
        /// that reader, so nothing has to be closed here.
        /// </summary>
        public static List<PayrollFilingPayment> PayrollFilingPayment_X(string sql)
        {
            return PayrollFilingPayment(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PayrollFilingPayment with the same thirteen columns as the async
        /// loader. The two initializers are separate copies, so a column added to one must be added
        /// to the other or the two paths will fill different fields.
        /// </summary>
        public static List<PayrollFilingPayment> PayrollFilingPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PayrollFilingPayment> _objs = new List<PayrollFilingPayment>();
                while (rdr.Read())
                {
                    PayrollFilingPayment _obj = new PayrollFilingPayment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayrollFilingFK=Utils.GetDBInt32(rdr["PayrollFilingFK"], 0),
                        AmountPaid=Utils.GetDBDecimal(rdr["AmountPaid"], decimal.Zero),
                        PaymentDate=Utils.GetDBDateTime(rdr["PaymentDate"]),
                        PaymentRef=Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef=Utils.GetDBString(rdr["ReceiptRef"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PayrollItem, a short record of EntryID and PayrollItemName plus audit
        /// columns. Unlike most entities here it reads no SysRef column, so its query need not
        /// return one.
        /// </summary>
        public static async Task<List<PayrollItem>> PayrollItem(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                // The null-versus-empty distinction holds here as in the reader overloads: null
                // only when Utils.V yields null, an empty list when the query matched nothing.
                if (rdr == null) return null;

                List<PayrollItem> _objs = new List<PayrollItem>();
                while (rdr.Read())
                {
                    PayrollItem _obj = new PayrollItem
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayrollItemName=Utils.GetDBString(rdr["PayrollItemName"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Runs the SQL through Utils.W and hands the result straight to the reader overload; any
        /// exception raised while mapping reaches the caller unchanged.
        /// </summary>
        public static List<PayrollItem> PayrollItem_X(string sql)
        {
            return PayrollItem(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PayrollItem. Its eight-column list must match the async method's,
        /// and the reader passed in is disposed by the using block whether it held zero rows or
        /// many.
        /// </summary>
        public static List<PayrollItem> PayrollItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PayrollItem> _objs = new List<PayrollItem>();
                while (rdr.Read())
                {
                    PayrollItem _obj = new PayrollItem
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayrollItemName=Utils.GetDBString(rdr["PayrollItemName"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionEntitlement rows. Amount gets decimal.Zero as its second
        /// argument and DateStarted uses the date helper without one, while DateStopped goes
        /// through the nullable date helper the same way CreatedOn does.
        /// </summary>
        public static async Task<List<PensionEntitlement>> PensionEntitlement(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionEntitlement> _objs = new List<PensionEntitlement>();
                while (rdr.Read())
                {
                    // PensionGroupFK is read through GetDBInt32 with 0 as its second argument,
                    // while the Pensioner loaders read their own PensionGroupFK through the Null
                    // helper, so the two classes type this column differently.
                    PensionEntitlement _obj = new PensionEntitlement
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionGroupFK=Utils.GetDBInt32(rdr["PensionGroupFK"], 0),
                        Amount=Utils.GetDBDecimal(rdr["Amount"], decimal.Zero),
                        DateStarted=Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped=Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionEntitlement; it returns the reader overload's result as is, so the
        /// null and empty-list cases pass straight through.
        /// </summary>
        public static List<PensionEntitlement> PensionEntitlement_X(string sql)
        {
            return PensionEntitlement(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionEntitlement. It consumes the reader to the end of the current
        /// result set, and a second call with the same reader would find it already disposed by the
        /// first.
        /// </summary>
        public static List<PensionEntitlement> PensionEntitlement(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionEntitlement> _objs = new List<PensionEntitlement>();
                while (rdr.Read())
                {
                    PensionEntitlement _obj = new PensionEntitlement
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionGroupFK=Utils.GetDBInt32(rdr["PensionGroupFK"], 0),
                        Amount=Utils.GetDBDecimal(rdr["Amount"], decimal.Zero),
                        DateStarted=Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped=Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionGroup rows. Besides the name and Email it carries ParentFK,
        /// DepartmentFK and BelongsTo, each read through the one-argument Null helper with no
        /// default.
        /// </summary>
        public static async Task<List<PensionGroup>> PensionGroup(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionGroup> _objs = new List<PensionGroup>();
                while (rdr.Read())
                {
                    // EntryID is the only integer column here given a second argument (0);
                    // PensionGroupName, Email and SysRef get the empty string.
                    PensionGroup _obj = new PensionGroup
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK=Utils.GetDBInt32Null(rdr["ParentFK"]),
                        PensionGroupName=Utils.GetDBString(rdr["PensionGroupName"], ""),
                        Email=Utils.GetDBString(rdr["Email"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], ""),
                        DepartmentFK=Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        BelongsTo=Utils.GetDBInt32Null(rdr["BelongsTo"])
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionGroup; it adds nothing between Utils.W and the reader overload, so
        /// its behaviour on null, empty and failing input is that overload's.
        /// </summary>
        public static List<PensionGroup> PensionGroup_X(string sql)
        {
            return PensionGroup(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionGroup with the same thirteen columns as the async loader. The
        /// two initializers are separate copies, so a schema change needs both edited.
        /// </summary>
        public static List<PensionGroup> PensionGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionGroup> _objs = new List<PensionGroup>();
                while (rdr.Read())
                {
                    PensionGroup _obj = new PensionGroup
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK=Utils.GetDBInt32Null(rdr["ParentFK"]),
                        PensionGroupName=Utils.GetDBString(rdr["PensionGroupName"], ""),
                        Email=Utils.GetDBString(rdr["Email"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], ""),
                        DepartmentFK=Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        BelongsTo=Utils.GetDBInt32Null(rdr["BelongsTo"])
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionPayment rows, one object per row carrying a PensionerFK plus
        /// year, month, due and paid values.
        /// </summary>
        public static async Task<List<PensionPayment>> PensionPayment(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionPayment> _objs = new List<PensionPayment>();
                while (rdr.Read())
                {
                    // pYear and pMonth go through the Int16 and Byte helpers, each with 0 as the
                    // second argument, rather than the Int32 helper used for the keys. DueDate
                    // uses the date helper without a default, while PaidDate uses the nullable
                    // one.
                    PensionPayment _obj = new PensionPayment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        pYear=Utils.GetDBInt16(rdr["pYear"], 0),
                        pMonth=Utils.GetDBByte(rdr["pMonth"], 0),
                        DueDate=Utils.GetDBDateTime(rdr["DueDate"]),
                        PaidDate=Utils.GetDBDateTimeNull(rdr["PaidDate"]),
                        PaymentRef=Utils.GetDBString(rdr["PaymentRef"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionPayment; the reader from Utils.W is disposed by the overload it is
        /// passed to, even when a missing column makes the mapping throw.
        /// </summary>
        public static List<PensionPayment> PensionPayment_X(string sql)
        {
            return PensionPayment(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionPayment, mapping fourteen columns per row. For example, a row
        /// with EntryID 7 and PensionerFK 3 becomes one object with those two values, with the
        /// remaining fields converted column by column.
        /// </summary>
        public static List<PensionPayment> PensionPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionPayment> _objs = new List<PensionPayment>();
                while (rdr.Read())
                {
                    PensionPayment _obj = new PensionPayment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        pYear=Utils.GetDBInt16(rdr["pYear"], 0),
                        pMonth=Utils.GetDBByte(rdr["pMonth"], 0),
                        DueDate=Utils.GetDBDateTime(rdr["DueDate"]),
                        PaidDate=Utils.GetDBDateTimeNull(rdr["PaidDate"]),
                        PaymentRef=Utils.GetDBString(rdr["PaymentRef"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for Pensioner rows. EntryID, NoncorporateFK and AgencyLastWorkedFK get 0 as
        /// their second argument, while PensionGroupFK and CustomerBankAccountFK use the Null
        /// helper.
        /// </summary>
        public static async Task<List<Pensioner>> Pensioner(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<Pensioner> _objs = new List<Pensioner>();
                while (rdr.Read())
                {
                    // RetirementDate uses the date helper without a default and DateStopped the
                    // nullable one. PencomID is read as a string with the empty string as its
                    // second argument.
                    Pensioner _obj = new Pensioner
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK=Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        AgencyLastWorkedFK=Utils.GetDBInt32(rdr["AgencyLastWorkedFK"], 0),
                        RetirementDate=Utils.GetDBDateTime(rdr["RetirementDate"]),
                        DateStopped=Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        PensionGroupFK=Utils.GetDBInt32Null(rdr["PensionGroupFK"]),
                        CustomerBankAccountFK=Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]),
                        PencomID=Utils.GetDBString(rdr["PencomID"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for Pensioner. Being synchronous, it runs the whole mapping on the calling
        /// thread and returns only after the last row has been read.
        /// </summary>
        public static List<Pensioner> Pensioner_X(string sql)
        {
            return Pensioner(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for Pensioner. All fifteen named columns are required in the result, and
        /// a missing one such as CustomerBankAccountFK makes the indexer throw before any list is
        /// returned.
        /// </summary>
        public static List<Pensioner> Pensioner(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<Pensioner> _objs = new List<Pensioner>();
                while (rdr.Read())
                {
                    Pensioner _obj = new Pensioner
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK=Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        AgencyLastWorkedFK=Utils.GetDBInt32(rdr["AgencyLastWorkedFK"], 0),
                        RetirementDate=Utils.GetDBDateTime(rdr["RetirementDate"]),
                        DateStopped=Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        PensionGroupFK=Utils.GetDBInt32Null(rdr["PensionGroupFK"]),
                        CustomerBankAccountFK=Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]),
                        PencomID=Utils.GetDBString(rdr["PencomID"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionerAttachment rows, each linked through PensionerFK and carrying
        /// Filename, FileSize, MimeType and Notes. FileSize and AttachmentType use the Null helper,
        /// while the text columns get empty-string defaults.
        /// </summary>
        public static async Task<List<PensionerAttachment>> PensionerAttachment(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionerAttachment> _objs = new List<PensionerAttachment>();
                while (rdr.Read())
                {
                    PensionerAttachment _obj = new PensionerAttachment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        Filename=Utils.GetDBString(rdr["Filename"], ""),
                        FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType=Utils.GetDBString(rdr["MimeType"], ""),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionerAttachment; it shares the reader overload's handling of null
        /// readers and empty results.
        /// </summary>
        public static List<PensionerAttachment> PensionerAttachment_X(string sql)
        {
            return PensionerAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionerAttachment. Its column set matches
        /// PensionerVerificationAttachment except that the link column is PensionerFK rather than
        /// PensionerVerificationFK.
        /// </summary>
        public static List<PensionerAttachment> PensionerAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionerAttachment> _objs = new List<PensionerAttachment>();
                while (rdr.Read())
                {
                    PensionerAttachment _obj = new PensionerAttachment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        Filename=Utils.GetDBString(rdr["Filename"], ""),
                        FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType=Utils.GetDBString(rdr["MimeType"], ""),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionerAttachmentType rows. Like PayrollItem it reads no SysRef
        /// column, and IsRequired is read with false as its second argument, the same as IsDeleted.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionerAttachmentType> _objs = new List<PensionerAttachmentType>();
                while (rdr.Read())
                {
                    PensionerAttachmentType _obj = new PensionerAttachmentType
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerAttachmentTypeName=Utils.GetDBString(rdr["PensionerAttachmentTypeName"], ""),
                        IsRequired=Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionerAttachmentType, passing the result of Utils.W to the reader
        /// overload unchanged.
        /// </summary>
        public static List<PensionerAttachmentType> PensionerAttachmentType_X(string sql)
        {
            return PensionerAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionerAttachmentType with nine columns. An empty result gives an
        /// empty list, which differs from the null returned for a null reader.
        /// </summary>
        public static List<PensionerAttachmentType> PensionerAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionerAttachmentType> _objs = new List<PensionerAttachmentType>();
                while (rdr.Read())
                {
                    PensionerAttachmentType _obj = new PensionerAttachmentType
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerAttachmentTypeName=Utils.GetDBString(rdr["PensionerAttachmentTypeName"], ""),
                        IsRequired=Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionerVerification rows, the widest mapping here at sixteen columns.
        /// VerifiedByFK and VerificationRoleFK get 0 as their second argument, whereas
        /// VerificationModeFK uses the Null helper.
        /// </summary>
        public static async Task<List<PensionerVerification>> PensionerVerification(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionerVerification> _objs = new List<PensionerVerification>();
                while (rdr.Read())
                {
                    // IsVerifiedOk is read with false as its default argument and VerifiedOn
                    // through the date helper without a default. HashKey is copied as a string
                    // with an empty-string default and is not interpreted here.
                    PensionerVerification _obj = new PensionerVerification
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        VerifiedByFK=Utils.GetDBInt32(rdr["VerifiedByFK"], 0),
                        VerifiedOn=Utils.GetDBDateTime(rdr["VerifiedOn"]),
                        IsVerifiedOk=Utils.GetDBBool(rdr["IsVerifiedOk"], false),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], ""),
                        VerificationModeFK=Utils.GetDBInt32Null(rdr["VerificationModeFK"]),
                        HashKey=Utils.GetDBString(rdr["HashKey"], ""),
                        VerificationRoleFK=Utils.GetDBInt32(rdr["VerificationRoleFK"], 0)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionerVerification; it returns whatever the reader overload produces,
        /// be it a filled list, an empty list or null.
        /// </summary>
        public static List<PensionerVerification> PensionerVerification_X(string sql)
        {
            return PensionerVerification(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionerVerification. VerificationModeFK, HashKey and
        /// VerificationRoleFK are listed after the audit columns, but since lookup is by name the
        /// query may return them in any position.
        /// </summary>
        public static List<PensionerVerification> PensionerVerification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionerVerification> _objs = new List<PensionerVerification>();
                while (rdr.Read())
                {
                    PensionerVerification _obj = new PensionerVerification
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerFK=Utils.GetDBInt32(rdr["PensionerFK"], 0),
                        VerifiedByFK=Utils.GetDBInt32(rdr["VerifiedByFK"], 0),
                        VerifiedOn=Utils.GetDBDateTime(rdr["VerifiedOn"]),
                        IsVerifiedOk=Utils.GetDBBool(rdr["IsVerifiedOk"], false),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], ""),
                        VerificationModeFK=Utils.GetDBInt32Null(rdr["VerificationModeFK"]),
                        HashKey=Utils.GetDBString(rdr["HashKey"], ""),
                        VerificationRoleFK=Utils.GetDBInt32(rdr["VerificationRoleFK"], 0)
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// Async loader for PensionerVerificationAttachment rows, linked to a verification record
        /// through PensionerVerificationFK, which is read with 0 as its second argument.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PensionerVerificationAttachment> _objs = new List<PensionerVerificationAttachment>();
                while (rdr.Read())
                {
                    PensionerVerificationAttachment _obj = new PensionerVerificationAttachment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerVerificationFK=Utils.GetDBInt32(rdr["PensionerVerificationFK"], 0),
                        Filename=Utils.GetDBString(rdr["Filename"], ""),
                        FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType=Utils.GetDBString(rdr["MimeType"], ""),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
        /// <summary>
        /// _X wrapper for PensionerVerificationAttachment; the reader it obtains is disposed by the
        /// overload before this method returns.
        /// </summary>
        public static List<PensionerVerificationAttachment> PensionerVerificationAttachment_X(string sql)
        {
            return PensionerVerificationAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Reader overload for PensionerVerificationAttachment. Like the others, it stops when Read
        /// reports no more rows and leaves any later result sets unread.
        /// </summary>
        public static List<PensionerVerificationAttachment> PensionerVerificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PensionerVerificationAttachment> _objs = new List<PensionerVerificationAttachment>();
                while (rdr.Read())
                {
                    PensionerVerificationAttachment _obj = new PensionerVerificationAttachment
                    {
                        EntryID=Utils.GetDBInt32(rdr["EntryID"], 0),
                        PensionerVerificationFK=Utils.GetDBInt32(rdr["PensionerVerificationFK"], 0),
                        Filename=Utils.GetDBString(rdr["Filename"], ""),
                        FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType=Utils.GetDBString(rdr["MimeType"], ""),
                        Notes=Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted=Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef=Utils.GetDBString(rdr["SysRef"], "")
                    };
                    _objs.Add(_obj);
                }
                return _objs;
            }
        }
   }
}
