/*
 * Turns SQL query results into typed lists for ten record kinds: court filing attachments, their
 * types, fees, fee payments and filing types, credit note transactions, and crime reports with
 * their attachments, attachment types and victims. Each kind has the same three methods. An async
 * method and a blocking _X method take query text and pass it to Utils.V or Utils.W. Both then
 * hand the result to a reader overload, which does all the row mapping. No state is shared between
 * methods, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region //#CourtFilingAttachment ==============================================================================
        /// <summary>
        /// Awaits Utils.V with the query text and passes its result unchanged to the reader
        /// overload. The returned list, or null, is exactly what that overload builds. Nothing is
        /// added to the query text, so the caller's SQL alone decides which rows come back, their
        /// order, and which columns exist.
        /// </summary>
        public static async Task<List<CourtFilingAttachment>> CourtFilingAttachment(string sql)
        {
            return CourtFilingAttachment(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking version of the async method above. It uses the same mapping, but its reader
        /// comes from Utils.W, and the method cannot return until that call and the full row loop
        /// have finished.
        /// </summary>
        public static List<CourtFilingAttachment> CourtFilingAttachment_X(string sql)
        {
            return CourtFilingAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader. The using block disposes it on every exit, including an
        /// exception thrown partway through the rows. In that case the rows mapped so far are
        /// dropped and nothing is returned.
        /// </summary>
        public static List<CourtFilingAttachment> CourtFilingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null, not an empty list. The using statement accepts null
                // without calling Dispose, so the check can sit inside it. Callers must handle
                // both results: null here, and an empty list for a query that matched no rows.
                if (rdr == null) return null;
                var xx = new List<CourtFilingAttachment>();
                // Each Read moves forward one row and adds exactly one object. A three-row result
                // gives a list with Count 3 in the reader's order, and zero rows leave the list
                // empty but non-null.
                while (rdr.Read())
                {
                    CourtFilingAttachment x = new CourtFilingAttachment();
                    // Columns are found by name, not position, so the query must select every
                    // column named below in any order. A missing column makes the SqlDataReader
                    // indexer throw IndexOutOfRangeException. Extra columns are never read.
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.CourtFilingFK = Utils.GetDBInt32(rdr["CourtFilingFK"]);
                    x.Filename = Utils.GetDBString(rdr["Filename"]);
                    // Each value passes through a Utils helper chosen per column. That helper's
                    // return type must be assignable to the property, so changing a property's
                    // type means changing its helper here as well.
                    x.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    x.MimeType = Utils.GetDBString(rdr["MimeType"]);
                    x.Notes = Utils.GetDBString(rdr["Notes"]);
                    x.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    // The object is added only after every column has been assigned, so a
                    // conversion failure on a row never leaves a half-filled entry in the list.
                    xx.Add(x);
                }
                // The list is returned from inside the using block. The reader is disposed on the
                // way out, so the list holds plain values with no link back to the reader.
                return xx;
            }
        }
        #endregion
        #region //#CourtFilingAttachmentType ==============================================================================
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentType(string sql)
        {
            return CourtFilingAttachmentType(await Utils.V(sql));
        }
        public static List<CourtFilingAttachmentType> CourtFilingAttachmentType_X(string sql)
        {
            return CourtFilingAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Same null, ownership and name-lookup rules as the attachment mapping. This mapping,
        /// however, reads no SysRef, so a query for these rows may leave that column out without
        /// failing.
        /// </summary>
        public static List<CourtFilingAttachmentType> CourtFilingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CourtFilingAttachmentType>();
                while (rdr.Read())
                {
                    CourtFilingAttachmentType x = new CourtFilingAttachmentType();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    // The name column is read with the string helper. Any query feeding this
                    // method must use this exact column name, since the indexer looks up a name
                    // and not an alias written elsewhere.
                    x.CourtFilingAttachmentTypeName = Utils.GetDBString(rdr["CourtFilingAttachmentTypeName"]);
                    x.IsRequired = Utils.GetDBBool(rdr["IsRequired"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CourtFilingFee ==============================================================================
        public static async Task<List<CourtFilingFee>> CourtFilingFee(string sql)
        {
            return CourtFilingFee(await Utils.V(sql));
        }
        public static List<CourtFilingFee> CourtFilingFee_X(string sql)
        {
            return CourtFilingFee(Utils.W(sql));
        }
        /// <summary>
        /// Maps fee rows. AmountDue and DueDate are read with the plain decimal and date helpers,
        /// not the Null-suffixed ones used for the audit columns.
        /// </summary>
        public static List<CourtFilingFee> CourtFilingFee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CourtFilingFee>();
                while (rdr.Read())
                {
                    CourtFilingFee x = new CourtFilingFee();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.CourtFilingFK = Utils.GetDBInt32(rdr["CourtFilingFK"]);
                    x.AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]);
                    x.DueDate = Utils.GetDBDateTime(rdr["DueDate"]);
                    // WebGUID is read through GetDBString, the string helper, and not through any
                    // Guid-specific conversion.
                    x.WebGUID = Utils.GetDBString(rdr["WebGUID"]);
                    // IsFullyPaid is read from its own column as stored. It is not worked out from
                    // the payment rows mapped further down, so the two can differ if the table
                    // does not keep them in step.
                    x.IsFullyPaid = Utils.GetDBBool(rdr["IsFullyPaid"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CourtFilingFeePayments ==============================================================================
        public static async Task<List<CourtFilingFeePayments>> CourtFilingFeePayments(string sql)
        {
            return CourtFilingFeePayments(await Utils.V(sql));
        }
        public static List<CourtFilingFeePayments> CourtFilingFeePayments_X(string sql)
        {
            return CourtFilingFeePayments(Utils.W(sql));
        }
        /// <summary>
        /// Maps payment rows. Each row carries CourtFilingFeeFK, while the fee mapping above
        /// carries CourtFilingFK. A query joining fees and payments must select both keys under
        /// these exact names for both mappings to work.
        /// </summary>
        public static List<CourtFilingFeePayments> CourtFilingFeePayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CourtFilingFeePayments>();
                while (rdr.Read())
                {
                    CourtFilingFeePayments x = new CourtFilingFeePayments();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.CourtFilingFeeFK = Utils.GetDBInt32(rdr["CourtFilingFeeFK"]);
                    // TransDate uses the plain date helper and ValueDate uses the Null-suffixed
                    // one. A query must still select both columns, even when it has no value date
                    // to give.
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);
                    x.BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"]);
                    // Amount goes through GetDBDecimal, the same helper the fee mapping uses for
                    // AmountDue.
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"]);
                    x.PaymentRef = Utils.GetDBString(rdr["PaymentRef"]);
                    x.ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"]);
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    x.PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CourtFilingType ==============================================================================
        public static async Task<List<CourtFilingType>> CourtFilingType(string sql)
        {
            return CourtFilingType(await Utils.V(sql));
        }
        public static List<CourtFilingType> CourtFilingType_X(string sql)
        {
            return CourtFilingType(Utils.W(sql));
        }
        /// <summary>
        /// Maps filing type rows. These carry a fee, a currency, a frequency and a start and end
        /// date, plus revenue and posting keys.
        /// </summary>
        public static List<CourtFilingType> CourtFilingType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CourtFilingType>();
                while (rdr.Read())
                {
                    CourtFilingType x = new CourtFilingType();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.FilingTypeFK = Utils.GetDBInt32(rdr["FilingTypeFK"]);
                    x.FilingFee = Utils.GetDBDecimal(rdr["FilingFee"]);
                    x.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    x.FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"]);
                    // StartDate goes through the plain date helper and EndDate through the
                    // Null-suffixed one. Any range check made after mapping must allow for the two
                    // helpers' return types differing.
                    x.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);
                    x.EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]);
                    x.RevenueFK = Utils.GetDBInt32(rdr["RevenueFK"]);
                    x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);
                    // IsRestrictedToLawyers is read through GetDBBool, the same helper used for
                    // IsDeleted. This mapping does not act on the flag; it only copies it.
                    x.IsRestrictedToLawyers = Utils.GetDBBool(rdr["IsRestrictedToLawyers"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CreditNote ==============================================================================
        /// <summary>
        /// The region label says CreditNote, but the methods and type are named
        /// CreditNotesTransaction. Search by the type name to find them.
        /// </summary>
        public static async Task<List<CreditNotesTransaction>> CreditNotesTransaction(string sql)
        {
            return CreditNotesTransaction(await Utils.V(sql));
        }
        public static List<CreditNotesTransaction> CreditNotesTransaction_X(string sql)
        {
            return CreditNotesTransaction(Utils.W(sql));
        }
        /// <summary>
        /// Maps credit note transaction rows. Like every reader overload here, it disposes the
        /// reader and returns null for a null reader.
        /// </summary>
        public static List<CreditNotesTransaction> CreditNotesTransaction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CreditNotesTransaction>();
                while (rdr.Read())
                {
                    CreditNotesTransaction x = new CreditNotesTransaction();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    // Debit and Credit are read as nullable integers through GetDBInt32Null, while
                    // the money value comes from Amount through GetDBDecimal.
                    x.Debit = Utils.GetDBInt32Null(rdr["Debit"]);
                    x.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);
                    x.TransRef = Utils.GetDBString(rdr["TransRef"]);
                    x.JobFK = Utils.GetDBInt32Null(rdr["JobFK"]);
                    x.Amount = Utils.GetDBDecimal(rdr["Amount"]);
                    x.ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]);
                    x.Credit = Utils.GetDBInt32Null(rdr["Credit"]);
                    // Quantity and UnitsOfMeasureFK are read separately. This code does not
                    // combine them with Amount.
                    x.Quantity = Utils.GetDBInt32Null(rdr["Quantity"]);
                    x.UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]);
                    x.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);
                    x.Notes = Utils.GetDBString(rdr["Notes"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CrimeReportings ==============================================================================
        public static async Task<List<CrimeReporting>> CrimeReporting(string sql)
        {
            return CrimeReporting(await Utils.V(sql));
        }
        public static List<CrimeReporting> CrimeReporting_X(string sql)
        {
            return CrimeReporting(Utils.W(sql));
        }
        /// <summary>
        /// Maps crime report rows. CrimeScene, TypeOfCrimeFK and DateOfCrime use the plain helpers,
        /// while the police report date, station and LegalProceedingFK use the Null-suffixed ones.
        /// </summary>
        public static List<CrimeReporting> CrimeReporting(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CrimeReporting>();
                while (rdr.Read())
                {
                    CrimeReporting x = new CrimeReporting();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.CrimeScene = Utils.GetDBInt32(rdr["CrimeScene"]);
                    x.TypeOfCrimeFK = Utils.GetDBInt32(rdr["TypeOfCrimeFK"]);
                    x.DateOfCrime = Utils.GetDBDateTime(rdr["DateOfCrime"]);
                    x.DateReportedPolice = Utils.GetDBDateTimeNull(rdr["DateReportedPolice"]);
                    // PoliceStationReportedTo is read with GetDBInt32Null. A query that joins in
                    // the station name still needs this column under this exact name.
                    x.PoliceStationReportedTo = Utils.GetDBInt32Null(rdr["PoliceStationReportedTo"]);
                    x.LegalProceedingFK = Utils.GetDBInt32Null(rdr["LegalProceedingFK"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CrimeReportingAttachment ==============================================================================
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachment(string sql)
        {
            return CrimeReportingAttachment(await Utils.V(sql));
        }
        public static List<CrimeReportingAttachment> CrimeReportingAttachment_X(string sql)
        {
            return CrimeReportingAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps the same column set as the court filing attachment mapping, except that
        /// CrimeReportingFK takes the place of CourtFilingFK. A change to one mapping's attachment
        /// columns may need the same change in the other.
        /// </summary>
        public static List<CrimeReportingAttachment> CrimeReportingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CrimeReportingAttachment>();
                while (rdr.Read())
                {
                    CrimeReportingAttachment x = new CrimeReportingAttachment();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    // CrimeReportingFK is read with the plain integer helper, as CourtFilingFK is
                    // in the court filing attachment mapping.
                    x.CrimeReportingFK = Utils.GetDBInt32(rdr["CrimeReportingFK"]);
                    x.Filename = Utils.GetDBString(rdr["Filename"]);
                    x.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    x.MimeType = Utils.GetDBString(rdr["MimeType"]);
                    x.Notes = Utils.GetDBString(rdr["Notes"]);
                    x.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CrimeReportingAttachmentType ==============================================================================
        public static async Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(string sql)
        {
            return CrimeReportingAttachmentType(await Utils.V(sql));
        }
        public static List<CrimeReportingAttachmentType> CrimeReportingAttachmentType_X(string sql)
        {
            return CrimeReportingAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Like the court filing attachment type mapping, this one reads no SysRef. It needs only
        /// the name, IsRequired, the audit columns and SysRowVersion.
        /// </summary>
        public static List<CrimeReportingAttachmentType> CrimeReportingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CrimeReportingAttachmentType>();
                while (rdr.Read())
                {
                    CrimeReportingAttachmentType x = new CrimeReportingAttachmentType();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    // The name column is CrimeReportingAttachmentTypeName, not a shared name, so a
                    // query written for court filing attachment types will fail here on the
                    // indexer lookup.
                    x.CrimeReportingAttachmentTypeName = Utils.GetDBString(rdr["CrimeReportingAttachmentTypeName"]);
                    x.IsRequired = Utils.GetDBBool(rdr["IsRequired"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    xx.Add(x);
                }
                return xx;
            }
        }
        #endregion
        #region //#CrimeVictim ==============================================================================
        /// <summary>
        /// Awaits Utils.V and forwards the result, as in every region above. The list order follows
        /// the caller's SQL.
        /// </summary>
        public static async Task<List<CrimeVictims>> CrimeVictims(string sql)
        {
            return CrimeVictims(await Utils.V(sql));
        }
        public static List<CrimeVictims> CrimeVictims_X(string sql)
        {
            return CrimeVictims(Utils.W(sql));
        }
        /// <summary>
        /// Maps victim rows. Each row links CrimeReportingFK to a Victim value, both read through
        /// the plain integer helper.
        /// </summary>
        public static List<CrimeVictims> CrimeVictims(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var xx = new List<CrimeVictims>();
                while (rdr.Read())
                {
                    CrimeVictims x = new CrimeVictims();
                    x.EntryID = Utils.GetDBInt32(rdr["EntryID"]);
                    x.CrimeReportingFK = Utils.GetDBInt32(rdr["CrimeReportingFK"]);
                    // Victim is read as a plain integer. This mapping does not look up or check
                    // what that number refers to.
                    x.Victim = Utils.GetDBInt32(rdr["Victim"]);
                    x.Notes = Utils.GetDBString(rdr["Notes"]);
                    x.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    x.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    x.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    x.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    x.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);
                    x.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);
                    // SysRef is read here, so queries for victims must select it, unlike the two
                    // attachment type mappings.
                    x.SysRef = Utils.GetDBString(rdr["SysRef"]);
                    xx.Add(x);
                }
                // Returned before the reader is disposed by the using block. A null reader never
                // reaches this line, because of the earlier return.
                return xx;
            }
        }
        #endregion
    }
}
