using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #pragma warning disable    
    public static partial class DTO
    {
        #region "NoncorporateLocationAttachmentType"

        /// <summary>
        /// Maps every row of the reader to one record, in the order the query returns them.
        /// Duplicate rows are kept as separate records.
        /// </summary>
        public static List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType(SqlDataReader rdr)
        {

            // The using block goes first and wraps a reader that may be null. C# allows that and
            // skips Dispose on null. Every exit path, including an exception thrown while mapping
            // a row, closes the reader this method was handed. Callers must not touch the reader
            // after this call.
            using (rdr)
            {
                // A null reader gives null, not an empty list. A query that returns no rows gives
                // an empty list. Callers that treat both as "nothing found" must check for null
                // themselves.
                if (rdr == null) return null;

                List<NoncorporateLocationAttachmentType> s = new List<NoncorporateLocationAttachmentType>();


                while (rdr.Read())
                {
                   // Columns are looked up by name, so the SELECT may list them in any order and
                   // may include extra columns. A column missing from the result makes the
                   // SqlDataReader indexer throw, and the whole call fails with no partial list.
                   NoncorporateLocationAttachmentType a = new NoncorporateLocationAttachmentType
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , NoncorporateLocationAttachmentTypeName = Utils.GetDBString(rdr["NoncorporateLocationAttachmentTypeName"], "")
                     , IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)   
		                     };
                    s.Add(a);
                }

      return s;

            }
        }
        #endregion    

        #region "ServiceProviderBilling"
        /// <summary>
        /// Only the fetch is awaited. The rows are then read and mapped on the calling thread with
        /// the synchronous Read, so a large result still blocks after the await returns.
        /// </summary>
        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return ServiceProviderBilling(rdr);
        }
        /// <summary>
        /// Synchronous twin of the async overload. It gets its reader from Utils.W and then maps it
        /// through the same reader overload, so both paths build the same records.
        /// </summary>
        public static List<ServiceProviderBilling> ServiceProviderBilling_X(string sql)
        {
            return ServiceProviderBilling(Utils.W(sql));
        }

        /// <summary>
        /// Same rules as the other mappers: the reader is disposed on return, null in gives null
        /// out, and zero rows give an empty list.
        /// </summary>
        public static List<ServiceProviderBilling> ServiceProviderBilling(SqlDataReader rdr)
        {

            using (rdr)
            {

                if (rdr == null)
                   return null;

                List<ServiceProviderBilling> s = new List<ServiceProviderBilling>();


                while (rdr.Read())
                {
                   ServiceProviderBilling a = new ServiceProviderBilling
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , LocationServiceProviderFK = Utils.GetDBInt32(rdr["LocationServiceProviderFK"], 0)
                     , BillStartDate = Utils.GetDBDateTime(rdr["BillStartDate"])
                     , BillEndDate = Utils.GetDBDateTime(rdr["BillEndDate"])
                     , BillAmount = Utils.GetDBDecimal(rdr["BillAmount"], 0)
                     , IsCredit = Utils.GetDBBool(rdr["IsCredit"], false)
                     , DatePaid = Utils.GetDBDateTimeNull(rdr["DatePaid"])
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }

      return s;

            }
        }
        #endregion    

        #region "TaxPaymentExpected"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceVisitingTeam.cs
        public static async Task<List<TaxPaymentExpected>> TaxPaymentExpected(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return TaxPaymentExpected(rdr);
        }
        #endif
        public static List<TaxPaymentExpected> TaxPaymentExpected_X(string sql)
        {
            return TaxPaymentExpected(Utils.W(sql));
        }

        /// <summary>
        /// EndDate is nullable while StartDate is not. A null EndDate comes through as a null
        /// value, so code that checks date ranges must handle a period with no end.
        /// </summary>
        public static List<TaxPaymentExpected> TaxPaymentExpected(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<TaxPaymentExpected> s = new List<TaxPaymentExpected>();


                while (rdr.Read())
                {
                   TaxPaymentExpected a = new TaxPaymentExpected
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0)
                     , TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                     , StartDate = Utils.GetDBDateTime(rdr["StartDate"])
                     , EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"])
                     , AnnualAmountExpected = Utils.GetDBDecimal(rdr["AnnualAmountExpected"], 0)
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }

    return s;

            }
        }
        #endregion    

        #region "TaxPaymentFromAudit"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        public static async Task<List<TaxPaymentFromAudit>> TaxPaymentFromAudit(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return TaxPaymentFromAudit(rdr);
        }
        public static List<TaxPaymentFromAudit> TaxPaymentFromAudit_X(string sql)
        {
            return TaxPaymentFromAudit(Utils.W(sql));
        }

        /// <summary>
        /// AssessmentMonth is nullable while AssessmentYear is required, so a record can cover a
        /// whole year with no month. The two remittance columns use the nullable decimal getter and
        /// TaxAuditLiability uses the plain one.
        /// </summary>
        public static List<TaxPaymentFromAudit> TaxPaymentFromAudit(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<TaxPaymentFromAudit> s = new List<TaxPaymentFromAudit>();


                while (rdr.Read())
                {
                   TaxPaymentFromAudit a = new TaxPaymentFromAudit
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0)
                     , TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                     , AssessmentYear = Utils.GetDBInt32(rdr["AssessmentYear"], 0)
                     , AssessmentMonth = Utils.GetDBInt32Null(rdr["AssessmentMonth"])
                     , NormalRemittance = Utils.GetDBDecimalNull(rdr["NormalRemittance"], 0M)
                     , TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0)
                     , TaxAuditLiability = Utils.GetDBDecimal(rdr["TaxAuditLiability"], 0M)
                     , TaxAuditRemittance = Utils.GetDBDecimalNull(rdr["TaxAuditRemittance"], 0M)
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , LastRefreshDate = Utils.GetDBDateTime(rdr["LastRefreshDate"])
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }
      return s;

            }
        }
        #endregion    

        #region "TaxPaymentTrendAnnual"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return TaxPaymentTrendAnnual(rdr);
        }
        public static List<TaxPaymentTrendAnnual> TaxPaymentTrendAnnual_X(string sql)
        {
            return TaxPaymentTrendAnnual(Utils.W(sql));
        }

        public static List<TaxPaymentTrendAnnual> TaxPaymentTrendAnnual(SqlDataReader rdr)
        {

            using (rdr)
            {

                if (rdr == null)
                   return null;

                List<TaxPaymentTrendAnnual> s = new List<TaxPaymentTrendAnnual>();


                while (rdr.Read())
                {
                   TaxPaymentTrendAnnual a = new TaxPaymentTrendAnnual
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0)
                     , TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                     , pYear = Utils.GetDBInt16(rdr["Year"], 0)
                     , TotalPaid = Utils.GetDBDecimal(rdr["TotalPaid"], 0)
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , LastRefreshDate = Utils.GetDBDateTime(rdr["LastRefreshDate"])
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }

      return s;

            }
        }
        #endregion    

        #region "TaxPaymentTrendMonthly"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        public static async Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthly(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return TaxPaymentTrendMonthly(rdr);
        }
        public static List<TaxPaymentTrendMonthly> TaxPaymentTrendMonthly_X(string sql)
        {
            return TaxPaymentTrendMonthly(Utils.W(sql));
        }

        public static List<TaxPaymentTrendMonthly> TaxPaymentTrendMonthly(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<TaxPaymentTrendMonthly> s = new List<TaxPaymentTrendMonthly>();


                while (rdr.Read())
                {
                   TaxPaymentTrendMonthly a = new TaxPaymentTrendMonthly
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0)
                     , TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                     , pYear = Utils.GetDBInt16(rdr["pYear"], 0)
                     , pMonth = Utils.GetDBByte(rdr["pMonth"], 0)
                     , TotalPaid = Utils.GetDBDecimal(rdr["TotalPaid"], 0)
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , LastRefreshDate = Utils.GetDBDateTime(rdr["LastRefreshDate"])
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }

      return s;

            }
        }
        #endregion    

        #region "Pdf"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        public static async Task<List<Pdf>> Pdf(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return Pdf(rdr);
        }
        public static List<Pdf> Pdf_X(string sql)
        {
            return Pdf(Utils.W(sql));
        }

        /// <summary>
        /// FieldCount here is a column of the Pdf row and is nullable. It is not the reader's own
        /// FieldCount property.
        /// </summary>
        public static List<Pdf> Pdf(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<Pdf> s = new List<Pdf>();


                while (rdr.Read())
                {
                   Pdf a = new Pdf
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , PdfFileName = Utils.GetDBString(rdr["PdfFileName"], "")
                     , FileVersion = Utils.GetDBString(rdr["FileVersion"], "")
                     , DownloadLink = Utils.GetDBString(rdr["DownloadLink"], "")
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , InstructionsLink = Utils.GetDBString(rdr["InstructionsLink"], "")
                     , FieldCount = Utils.GetDBInt32Null(rdr["FieldCount"])   
		                     };
                    s.Add(a);
                }
      return s;

            }
        }
        #endregion    

        #region "PdfFields"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceVisitingTeam.cs
        public static async Task<List<PdfFields>> PdfFields(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return PdfFields(rdr);
        }
        #endif
        public static List<PdfFields> PdfFields_X(string sql)
        {
            return PdfFields(Utils.W(sql));
        }

        /// <summary>
        /// Position and size come from nullable decimal columns. TableMappingFK is nullable, while
        /// ColumnMapping falls back to an empty string, so "no mapping" looks different depending
        /// on which of the two a caller checks.
        /// </summary>
        public static List<PdfFields> PdfFields(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<PdfFields> s = new List<PdfFields>();


                while (rdr.Read())
                {
                   PdfFields a = new PdfFields
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , PdfFK = Utils.GetDBInt32(rdr["PdfFK"], 0)
                     , FieldName = Utils.GetDBString(rdr["FieldName"], "")
                     , FieldCaption = Utils.GetDBString(rdr["FieldCaption"], "")
                     , FieldControlType = Utils.GetDBString(rdr["FieldControlType"], "")
                     , FieldDataType = Utils.GetDBString(rdr["FieldDataType"], "")
                     , Notes = Utils.GetDBString(rdr["Notes"], "")
                     , TopLeftXLocation = Utils.GetDBDecimalNull(rdr["TopLeftXLocation"], 0M)
                     , TopLeftYLocation = Utils.GetDBDecimalNull(rdr["TopLeftYLocation"], 0M)
                     , SizeWidth = Utils.GetDBDecimalNull(rdr["SizeWidth"], 0M)
                     , SizeHeight = Utils.GetDBDecimalNull(rdr["SizeHeight"], 0M)
                     , TableMappingFK = Utils.GetDBInt32Null(rdr["TableMappingFK"])
                     , ColumnMapping = Utils.GetDBString(rdr["ColumnMapping"], "")
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")
                     , FieldLength = Utils.GetDBInt32Null(rdr["FieldLength"])
                     , FieldCaption2 = Utils.GetDBString(rdr["FieldCaption2"], "")   
		                     };
                    s.Add(a);
                }

                return s;

            }
        }
        #endregion    

        #region "ComplianceDocumentsRequested"
        /// <summary>
        /// Awaits the fetch, then maps synchronously through the reader overload below.
        /// </summary>
        public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return ComplianceDocumentsRequested(rdr);
        }
        public static List<ComplianceDocumentsRequested> ComplianceDocumentsRequested_X(string sql)
        {
            return ComplianceDocumentsRequested(Utils.W(sql));
        }

        /// <summary>
        /// DateRequested is required, while DateProvided and ComplianceVisitAttachmentFK are
        /// nullable, so an outstanding request comes through with both of them null.
        /// </summary>
        public static List<ComplianceDocumentsRequested> ComplianceDocumentsRequested(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;

                List<ComplianceDocumentsRequested> s = new List<ComplianceDocumentsRequested>();


                while (rdr.Read())
                {
                   ComplianceDocumentsRequested a = new ComplianceDocumentsRequested
		        		    {
                     EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                     , ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0)
                     , DocumentName = Utils.GetDBString(rdr["DocumentName"], "")
                     , DateRequested = Utils.GetDBDateTime(rdr["DateRequested"])
                     , DateProvided = Utils.GetDBDateTimeNull(rdr["DateProvided"])
                     , ComplianceVisitAttachmentFK = Utils.GetDBInt32Null(rdr["ComplianceVisitAttachmentFK"])
                     , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                     , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                     , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                     , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                     , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                     , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
                     , SysRef = Utils.GetDBString(rdr["SysRef"], "")   
		                     };
                    s.Add(a);
                }

                return s;

            }
        }
        #endregion    

        #region "ComplianceExpense"
        /// <summary>
        /// Awaits the fetch and hands the reader to the ComplianceExpense reader overload, which
        /// takes ownership of it from this point.
        /// </summary>
        public static async Task<List<ComplianceExpense>> ComplianceExpense(string sql)
        {  SqlDataReader rdr = await Utils.V(sql);
            return ComplianceExpense(rdr);
        }
        /// <summary>
        /// Synchronous twin that gets its reader from Utils.W and passes it to the same reader
        /// overload.
        /// </summary>
        public static List<ComplianceExpense> ComplianceExpense_X(string sql)
        {
            return ComplianceExpense(Utils.W(sql));
        }
#endregion
    }
}
#pragma warning restore
