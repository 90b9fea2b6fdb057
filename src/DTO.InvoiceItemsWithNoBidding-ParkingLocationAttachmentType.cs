using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Synchronous loader. Unlike the other record types here, this one has no awaitable
        /// overload, so callers needing async must wrap it themselves.
        /// </summary>
        public static List<InvoiceItemsWithNoBidding> InvoiceItemsWithNoBidding_X(string sql)
        {
            return InvoiceItemsWithNoBidding(Utils.W(sql));
        }
        

        /// <summary>
        /// Maps every row of the reader into a list. The mapper takes ownership of the reader and
        /// disposes it before returning, so callers must not read from it afterwards.
        /// </summary>
        public static List<InvoiceItemsWithNoBidding> InvoiceItemsWithNoBidding(SqlDataReader rdr)
        {
            // A using block accepts a null reference and simply skips disposal, so the null check
            // can sit inside it. Disposing here closes the reader even when a column lookup throws
            // partway through.
            using (rdr)
            {
                // A null reader gives null, not an empty list. A query with no rows gives an empty
                // list. Callers must handle both cases.
                if (rdr == null) return null;
                List<InvoiceItemsWithNoBidding> s = new List<InvoiceItemsWithNoBidding>();
                while (rdr.Read())
                {

                    // Columns are read by name, so column order in the SQL does not matter. A
                    // column missing from the result set makes the SqlDataReader indexer throw,
                    // and nothing here catches that. A NULL in a non-nullable field becomes its
                    // default (0, "" or false), so a stored 0 and a NULL look the same afterwards.
                    // The ...Null helpers keep NULL as null.
                    InvoiceItemsWithNoBidding ba = new InvoiceItemsWithNoBidding {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,InvoiceItemFK = Utils.GetDBInt32(rdr[A.OTWB.B(36634)], 0)
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. Only obtaining the reader is awaited; the row loop then runs
        /// synchronously on the continuation. It shares its name with the reader overload and
        /// differs only by parameter type, so the sync string loader takes the _X suffix.
        /// </summary>
        public static async Task<List<InvoicePayment>> InvoicePayment(string sql)
        {
            // The reader returned here is disposed inside the mapper, so the query's resources are
            // released when this task completes.
            return InvoicePayment(await Utils.V(sql));
        }

        public static List<InvoicePayment> InvoicePayment_X(string sql)
        {
            return InvoicePayment(Utils.W(sql));
        }
        

        /// <summary>
        /// Null reader gives null, no rows give an empty list, and the reader is always disposed on
        /// the way out.
        /// </summary>
        public static List<InvoicePayment> InvoicePayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoicePayment> s = new List<InvoicePayment>();
                while (rdr.Read())
                {

                    // Amount reads a NULL as 0, which cannot be told apart from a real zero
                    // payment. PostingChartFK stays nullable, so an unposted payment keeps null
                    // rather than 0.
                    InvoicePayment ba = new InvoicePayment {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,InvoiceFK = Utils.GetDBInt32(rdr[A.OTWB.B(36615)], 0)
		,PaymentRef = Utils.GetDBString(rdr[A.OTWB.B(38371)], "")
		,Amount = Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], 0)
		,PostingChartFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)])
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<InvoiceTaxDeducted>> InvoiceTaxDeducted(string sql)
        {
            return InvoiceTaxDeducted(await Utils.V(sql));
        }
        #endif

        public static List<InvoiceTaxDeducted> InvoiceTaxDeducted_X(string sql)
        {
            return InvoiceTaxDeducted(Utils.W(sql));
        }
        

        /// <summary>
        /// Same column set as InvoiceTaxIncluded. Keep the two mappers in step when the shared
        /// columns change.
        /// </summary>
        public static List<InvoiceTaxDeducted> InvoiceTaxDeducted(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceTaxDeducted> s = new List<InvoiceTaxDeducted>();
                while (rdr.Read())
                {

                    // TaxTypeFK and CustomerTaxAuthorityFK fall back to 0 on NULL, so 0 must never
                    // be a real key for them.
                    InvoiceTaxDeducted ba = new InvoiceTaxDeducted {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,InvoiceFK = Utils.GetDBInt32(rdr[A.OTWB.B(36615)], 0)
		,Amount = Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], 0)
		,TaxTypeFK = Utils.GetDBInt32(rdr[A.OTWB.B(45937)], 0)
		,CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr[A.OTWB.B(42368)], 0)
		,PostingChartFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)])
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded(string sql)
        {
            return InvoiceTaxIncluded(await Utils.V(sql));
        }
        #endif

        public static List<InvoiceTaxIncluded> InvoiceTaxIncluded_X(string sql)
        {
            return InvoiceTaxIncluded(Utils.W(sql));
        }
        

        /// <summary>
        /// Same column set and defaults as InvoiceTaxDeducted. Only the target type differs.
        /// </summary>
        public static List<InvoiceTaxIncluded> InvoiceTaxIncluded(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceTaxIncluded> s = new List<InvoiceTaxIncluded>();
                while (rdr.Read())
                {

                    InvoiceTaxIncluded ba = new InvoiceTaxIncluded {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,InvoiceFK = Utils.GetDBInt32(rdr[A.OTWB.B(36615)], 0)
		,Amount = Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], 0)
		,TaxTypeFK = Utils.GetDBInt32(rdr[A.OTWB.B(45937)], 0)
		,CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr[A.OTWB.B(42368)], 0)
		,PostingChartFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)])
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(string sql)
        {
            return RevenueBankAccount(await Utils.V(sql));
        }
        #endif

        public static List<RevenueBankAccount> RevenueBankAccount_X(string sql)
        {
            return RevenueBankAccount(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<RevenueBankAccount> RevenueBankAccount(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<RevenueBankAccount> s = new List<RevenueBankAccount>();
                while (rdr.Read())
                {

                    // DateStarted uses the non-nullable helper while DateStopped keeps NULL. An
                    // account with a null DateStopped has no stop date recorded.
                    RevenueBankAccount ba = new RevenueBankAccount {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,RevenueFK = Utils.GetDBInt32(rdr[A.OTWB.B(39557)], 0)
		,BankFK = Utils.GetDBInt32(rdr[A.OTWB.B(30572)], 0)
		,CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0)
		,DateStarted = Utils.GetDBDateTime(rdr[A.OTWB.B(29728)])
		,DateStopped = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29751)])
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<TelecomMast>> TelecomMast(string sql)
        {
            return TelecomMast(await Utils.V(sql));
        }
        #endif

        public static List<TelecomMast> TelecomMast_X(string sql)
        {
            return TelecomMast(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<TelecomMast> TelecomMast(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TelecomMast> s = new List<TelecomMast>();
                while (rdr.Read())
                {

                    // HeightInMetres reads a NULL as 0, so an unknown height shows up as zero
                    // metres. The date fields stay nullable.
                    TelecomMast ba = new TelecomMast {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,BilledPropertyFK = Utils.GetDBInt32(rdr[A.OTWB.B(38737)], 0)
		,MastId = Utils.GetDBString(rdr[A.OTWB.B(52501)], "")
		,DateErected = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(52514)])
		,ErectedByFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(52537)])
		,HeightInMetres = Utils.GetDBInt32(rdr[A.OTWB.B(52560)], 0)
		,IsPotable = Utils.GetDBBool(rdr[A.OTWB.B(38951)], false)
		,DateAbandoned = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(38970)])
		,LastInspectionDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(39077)])
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<TelecomMastAttachment>> TelecomMastAttachment(string sql)
        {
            return TelecomMastAttachment(await Utils.V(sql));
        }
        #endif

        public static List<TelecomMastAttachment> TelecomMastAttachment_X(string sql)
        {
            return TelecomMastAttachment(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<TelecomMastAttachment> TelecomMastAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TelecomMastAttachment> s = new List<TelecomMastAttachment>();
                while (rdr.Read())
                {

                    // FileSize and AttachmentType keep NULL as null, while Filename and MimeType
                    // turn NULL into an empty string.
                    TelecomMastAttachment ba = new TelecomMastAttachment {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,TelecomMastFK = Utils.GetDBInt32(rdr[A.OTWB.B(52589)], 0)
		,Filename = Utils.GetDBString(rdr[A.OTWB.B(32344)], "")
		,FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361)])
		,MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378)], "")
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,AttachmentType = Utils.GetDBInt32Null(rdr[A.OTWB.B(32395)])
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string sql)
        {
            return TelecomMastAttachmentType(await Utils.V(sql));
        }
        #endif

        public static List<TelecomMastAttachmentType> TelecomMastAttachmentType_X(string sql)
        {
            return TelecomMastAttachmentType(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<TelecomMastAttachmentType> TelecomMastAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TelecomMastAttachmentType> s = new List<TelecomMastAttachmentType>();
                while (rdr.Read())
                {

                    // This type reads no SysRef column, so its query need not return one. Adding
                    // that field here would make the lookup throw on result sets that lack the
                    // column.
                    TelecomMastAttachmentType ba = new TelecomMastAttachmentType {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,TelecomMastAttachmentTypeName = Utils.GetDBString(rdr[A.OTWB.B(52616)], "")
		,IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477)], false)
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string sql)
        {
            return ParkingAttendant(await Utils.V(sql));
        }
        #endif

        public static List<ParkingAttendant> ParkingAttendant_X(string sql)
        {
            return ParkingAttendant(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<ParkingAttendant> ParkingAttendant(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ParkingAttendant> s = new List<ParkingAttendant>();
                while (rdr.Read())
                {

                    // TimeResumed uses the non-nullable helper. TimeClosed stays null while a
                    // session is open.
                    ParkingAttendant ba = new ParkingAttendant {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,AttendantFK = Utils.GetDBInt32(rdr[A.OTWB.B(52675)], 0)
		,ParkingLocationFK = Utils.GetDBInt32(rdr[A.OTWB.B(40235)], 0)
		,TimeResumed = Utils.GetDBDateTime(rdr[A.OTWB.B(52698)])
		,TimeClosed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(52721)])
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. The reader is awaited, then mapped synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string sql)
        {
            return ParkingLocationAttachment(await Utils.V(sql));
        }
        #endif

        public static List<ParkingLocationAttachment> ParkingLocationAttachment_X(string sql)
        {
            return ParkingLocationAttachment(Utils.W(sql));
        }
        

        /// <summary>
        /// Disposes the reader. Null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<ParkingLocationAttachment> ParkingLocationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ParkingLocationAttachment> s = new List<ParkingLocationAttachment>();
                while (rdr.Read())
                {

                    // Same attachment fields as TelecomMastAttachment but keyed by
                    // ParkingLocationFK. Only the order of AttachmentType and Notes differs, which
                    // has no effect because columns are read by name.
                    ParkingLocationAttachment ba = new ParkingLocationAttachment {
		EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
		,ParkingLocationFK = Utils.GetDBInt32(rdr[A.OTWB.B(40235)], 0)
		,Filename = Utils.GetDBString(rdr[A.OTWB.B(32344)], "")
		,FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361)])
		,MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378)], "")
		,AttachmentType = Utils.GetDBInt32Null(rdr[A.OTWB.B(32395)])
		,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "")
		,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
		,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
		,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
		,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
		,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
		,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
		,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
		 }; 
                    s.Add(ba);

                }

                return s;
            }
        }
        
        /// <summary>
        /// Awaitable loader. It resolves to the reader overload of the same name and disposes the
        /// reader through it.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<ParkingLocationAttachmentType>> ParkingLocationAttachmentType(string sql)
        {
            return ParkingLocationAttachmentType(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous counterpart, which blocks the calling thread for the whole query.
        /// </summary>
        public static List<ParkingLocationAttachmentType> ParkingLocationAttachmentType_X(string sql)
        {
            return ParkingLocationAttachmentType(Utils.W(sql));
        }
    }
}
