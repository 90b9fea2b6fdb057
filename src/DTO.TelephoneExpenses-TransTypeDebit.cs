/*
 * Maps rows of a SqlDataReader into lists of typed model objects, one mapping routine per
 * table-like shape, all as static members of the partial DTO class. Most shapes get three entry
 * points: an async method taking a SQL string that awaits Utils.V(sql), a synchronous _X method
 * that passes Utils.W(sql), and an overload taking the reader itself, which does the actual
 * mapping. Both string-taking methods hand their result straight to the reader overload, so
 * disposal, null handling and column mapping live in one place per shape. Each reader overload
 * owns and disposes the reader it receives.
 */
using ErpWeb.Services.Models;
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
		/// <summary>
		/// Turns every row of the reader into a TelephoneExpenses object and returns them in reader
		/// order. For example, three rows give a three-element list and zero rows give an empty
		/// list. Only a null reader gives null. The caller gives up the reader: it is disposed when
		/// this method returns, so it cannot be read again afterwards.
		/// </summary>
		public static List<TelephoneExpenses> TelephoneExpenses(SqlDataReader rdr)
        {
			// The using wraps the reader before the null check. This is valid C#, because a using
			// statement skips Dispose when the resource is null. The reader is also disposed if a
			// column lookup or conversion throws partway through the loop.
			using (rdr)
            {
                // A null reader yields null rather than an empty list. Callers must therefore tell
                // "no reader" apart from "no rows" and handle both.
                if (rdr == null) return null;
                // The list is filled completely before returning. Nothing reads from the reader
                // lazily after it is disposed.
                List<TelephoneExpenses> rows = new List<TelephoneExpenses>();
                // Read advances one row at a time and returns false once the rows are exhausted,
                // which ends the loop.
                while (rdr.Read())
                {
                   // Each property is looked up by column name. A query that omits any of these
                   // columns makes the SqlDataReader indexer throw IndexOutOfRangeException.
                   // Columns read through the Null-suffixed helpers take no fallback argument,
                   // while the others are given 0, "" or false. Amount passes the int literal 0,
                   // which C# converts implicitly to decimal.
                   var row = new TelephoneExpenses 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							GLTransFK = Utils.GetDBInt32(rdr["GLTransFK"], 0),
							Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
							CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
							EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
							TelephoneNumber = Utils.GetDBInt32(rdr["TelephoneNumber"], 0),
							SupplierFK = Utils.GetDBInt32(rdr["SupplierFK"], 0),
							SupplierRef = Utils.GetDBString(rdr["SupplierRef"], ""),
							JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
							SysRef = Utils.GetDBString(rdr["SysRef"], "")
						};
                    // Rows are appended in the order the reader returns them, so any ORDER BY in
                    // the query carries through to the list.
                    rows.Add(row);
                }
                // Reached only after Read returns false. The using block then disposes the reader
                // on the way out.
                return rows;
            }
        }

        /// <summary>
        /// Awaits Utils.V(sql) and passes its result to the reader overload below, so the returned
        /// list, or null, comes from that mapping. The method name is shared with the reader
        /// overload because the parameter types differ.
        /// </summary>
        public static async Task<List<TerminationType>> TerminationType(string sql)
        {
			return TerminationType(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous counterpart of the async method. It needs the _X suffix because C# cannot
        /// overload two methods that take the same string parameter and differ only in return type.
        /// It passes Utils.W(sql) to the same reader overload.
        /// </summary>
        public static List<TerminationType> TerminationType_X(string sql)
        {
			return TerminationType(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a TerminationType holding a name plus the audit and version columns. It
        /// follows the same rules as the mapper above: the reader is disposed on return, a null
        /// reader gives null, and zero rows give an empty list.
        /// </summary>
        public static List<TerminationType> TerminationType(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TerminationType> rows = new List<TerminationType>();
                while (rdr.Read())
                {
                   // Unlike several other shapes in this class, this mapping reads no SysRef
                   // column. A query written for it therefore does not need to select one.
                   var row = new TerminationType 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TerminationTypeName = Utils.GetDBString(rdr["TerminationTypeName"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>
        /// Async entry for TicketTenor. It awaits Utils.V(sql) and delegates to the reader
        /// overload.
        /// </summary>
        public static async Task<List<TicketTenor>> TicketTenor(string sql)
        {
			return TicketTenor(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for TicketTenor using Utils.W(sql). The _X suffix keeps it distinct
        /// from the async method with the same parameter list.
        /// </summary>
        public static List<TicketTenor> TicketTenor_X(string sql)
        {
			return TicketTenor(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TicketTenor objects. The null, empty and disposal behaviour is the same as
        /// in the other reader overloads here.
        /// </summary>
        public static List<TicketTenor> TicketTenor(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TicketTenor> rows = new List<TicketTenor>();
                while (rdr.Read())
                {
                   var row = new TicketTenor 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TenorName = Utils.GetDBString(rdr["TenorName"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>
        /// Async entry for TicketType. It awaits Utils.V(sql) and delegates to the reader overload.
        /// </summary>
        public static async Task<List<TicketType>> TicketType(string sql)
        {
			return TicketType(await Utils.V(sql));
        }

        public static List<TicketType> TicketType_X(string sql)
        {
			return TicketType(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TicketType objects, reading the name column TicketTypeName together with
        /// the shared audit and version columns.
        /// </summary>
        public static List<TicketType> TicketType(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TicketType> rows = new List<TicketType>();
                while (rdr.Read())
                {
                   var row = new TicketType 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TicketTypeName = Utils.GetDBString(rdr["TicketTypeName"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>
        /// Async entry for Title. It awaits Utils.V(sql) and delegates to the reader overload.
        /// </summary>
        public static async Task<List<Title>> Title(string sql)
        {
			return Title(await Utils.V(sql));
        }

        public static List<Title> Title_X(string sql)
        {
			return Title(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to Title objects. An empty result gives an empty list, and a null reader gives
        /// null.
        /// </summary>
        public static List<Title> Title(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<Title> rows = new List<Title>();
                while (rdr.Read())
                {
                   var row = new Title 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TitleName = Utils.GetDBString(rdr["TitleName"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TrafficViolation>> TrafficViolation(string sql)
        {
			return TrafficViolation(await Utils.V(sql));
        }

        public static List<TrafficViolation> TrafficViolation_X(string sql)
        {
			return TrafficViolation(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TrafficViolation objects. This is one of the wider shapes, mixing required
        /// foreign keys (with fallback 0) and nullable ones.
        /// </summary>
        public static List<TrafficViolation> TrafficViolation(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TrafficViolation> rows = new List<TrafficViolation>();
                while (rdr.Read())
                {
                   // ViolationDate goes through GetDBDateTime with no fallback, unlike the
                   // Null-suffixed date helpers used for CreatedOn and UpdatedOn. DriverFK,
                   // BookedBy, ReportedBy, BillDetailsFK and VehicleImageFK use the Null-suffixed
                   // helper, while VehicleFK, VehicleOwnerFK and ViolationTypeFK fall back to 0.
                   var row = new TrafficViolation 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
							DriverFK = Utils.GetDBInt32Null(rdr["DriverFK"]),
							VehicleOwnerFK = Utils.GetDBInt32(rdr["VehicleOwnerFK"], 0),
							ViolationTypeFK = Utils.GetDBInt32(rdr["ViolationTypeFK"], 0),
							ViolationDate = Utils.GetDBDateTime(rdr["ViolationDate"]),
							BookedBy = Utils.GetDBInt32Null(rdr["BookedBy"]),
							ReportedBy = Utils.GetDBInt32Null(rdr["ReportedBy"]),
							BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
							SysRef = Utils.GetDBString(rdr["SysRef"], ""),
							VehicleImageFK = Utils.GetDBInt32Null(rdr["VehicleImageFK"])
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(string sql)
        {
			return TrafficViolationAttachment(await Utils.V(sql));
        }

        public static List<TrafficViolationAttachment> TrafficViolationAttachment_X(string sql)
        {
			return TrafficViolationAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TrafficViolationAttachment objects. Each row is linked to its violation
        /// through TrafficViolationFK, which falls back to 0.
        /// </summary>
        public static List<TrafficViolationAttachment> TrafficViolationAttachment(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TrafficViolationAttachment> rows = new List<TrafficViolationAttachment>();
                while (rdr.Read())
                {
                   // FileSize and AttachmentType are read with the Null-suffixed integer helper.
                   // Filename, MimeType and Notes fall back to an empty string.
                   var row = new TrafficViolationAttachment 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TrafficViolationFK = Utils.GetDBInt32(rdr["TrafficViolationFK"], 0),
							Filename = Utils.GetDBString(rdr["Filename"], ""),
							FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
							MimeType = Utils.GetDBString(rdr["MimeType"], ""),
							Notes = Utils.GetDBString(rdr["Notes"], ""),
							AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
							SysRef = Utils.GetDBString(rdr["SysRef"], "")
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TrafficViolationAttachmentType>> TrafficViolationAttachmentType(string sql)
        {
			return TrafficViolationAttachmentType(await Utils.V(sql));
        }

        public static List<TrafficViolationAttachmentType> TrafficViolationAttachmentType_X(string sql)
        {
			return TrafficViolationAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TrafficViolationAttachmentType objects, including the IsRequired flag,
        /// which falls back to false like IsDeleted.
        /// </summary>
        public static List<TrafficViolationAttachmentType> TrafficViolationAttachmentType(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TrafficViolationAttachmentType> rows = new List<TrafficViolationAttachmentType>();
                while (rdr.Read())
                {
                   var row = new TrafficViolationAttachmentType 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TrafficViolationAttachmentTypeName = Utils.GetDBString(rdr["TrafficViolationAttachmentTypeName"], ""),
							IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TrafficViolationPayments>> TrafficViolationPayments(string sql)
        {
			return TrafficViolationPayments(await Utils.V(sql));
        }

        public static List<TrafficViolationPayments> TrafficViolationPayments_X(string sql)
        {
			return TrafficViolationPayments(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TrafficViolationPayments objects. Amount is read as decimal with fallback
        /// 0.
        /// </summary>
        public static List<TrafficViolationPayments> TrafficViolationPayments(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TrafficViolationPayments> rows = new List<TrafficViolationPayments>();
                while (rdr.Read())
                {
                   // TransDate uses the non-nullable date helper, while ValueDate uses the
                   // Null-suffixed one. A query feeding this mapper must select both columns.
                   var row = new TrafficViolationPayments 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TrafficViolationFK = Utils.GetDBInt32(rdr["TrafficViolationFK"], 0),
							TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
							ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
							BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
							Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
							PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
							ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
							CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
							PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
							SysRef = Utils.GetDBString(rdr["SysRef"], "")
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TransType>> TransType(string sql)
        {
			return TransType(await Utils.V(sql));
        }

        public static List<TransType> TransType_X(string sql)
        {
			return TransType(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TransType objects, reading TransTypeName with the shared audit and version
        /// columns and no SysRef.
        /// </summary>
        public static List<TransType> TransType(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TransType> rows = new List<TransType>();
                while (rdr.Read())
                {
                   var row = new TransType 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TransTypeName = Utils.GetDBString(rdr["TransTypeName"], ""),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(string sql)
        {
			return TransTypeCredit(await Utils.V(sql));
        }

        public static List<TransTypeCredit> TransTypeCredit_X(string sql)
        {
			return TransTypeCredit(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to TransTypeCredit objects, each pairing a TransTypeFK with an AccountChartFK.
        /// Both foreign keys fall back to 0.
        /// </summary>
        public static List<TransTypeCredit> TransTypeCredit(SqlDataReader rdr)
        {
			using (rdr)
            {
                if (rdr == null) return null;
                List<TransTypeCredit> rows = new List<TransTypeCredit>();
                while (rdr.Read())
                {
                   var row = new TransTypeCredit 
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
							TransTypeFK = Utils.GetDBInt32(rdr["TransTypeFK"], 0),
							AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
							SysRef = Utils.GetDBString(rdr["SysRef"], "")
						};
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>
        /// Async entry for TransTypeDebit. It awaits Utils.V(sql) and hands the result to the
        /// reader-taking TransTypeDebit overload. That overload decides what a null reader or an
        /// empty result returns.
        /// </summary>
        public static async Task<List<TransTypeDebit>> TransTypeDebit(string sql)
        {
			return TransTypeDebit(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for TransTypeDebit. It passes Utils.W(sql) to the same reader-taking
        /// overload, and the _X suffix again avoids a clash with the async method's signature.
        /// </summary>
        public static List<TransTypeDebit> TransTypeDebit_X(string sql)
        {
			return TransTypeDebit(Utils.W(sql));
        }
    }
}
