/*
 * Turns SQL result rows into lists of corporate records, with one set of three mappers for each
 * record kind. The async mapper awaits Utils.V for a reader. The _X method passes the reader from
 * Utils.W to a third overload that takes a SqlDataReader. Both mapping paths build one object per
 * row in reader order, dispose the reader when done, and return null when no reader came back, or
 * an empty list when the query matched nothing. Columns are read by name, so the two copies of
 * each field list must stay identical and the SQL must select every column they name.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

    /// <summary>
    /// Runs the query through Utils.V and builds one CorporateAttachmentType per row. A query
    /// yielding 3 rows gives a list of 3. A query yielding 0 rows gives an empty list. The method
    /// returns null only when Utils.V hands back no reader.
    /// </summary>
    public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string sql) 
            {
            // The using block disposes the reader on every exit path, including the early null
            // return and any exception raised while a column is converted.
            using (var rdr = await Utils.V(sql))
            {
                // Callers must check for null before iterating. An empty list means the query ran
                // and matched nothing, while null means no reader was produced.
                if (rdr == null) return null;
                var s = new List<CorporateAttachmentType>();
                // Read is called synchronously even though the method is async. Only the wait for
                // Utils.V is awaited, so pulling rows blocks the calling thread.
                while (rdr.Read())
                {
                    // Each column is looked up by name, so on a SqlDataReader a name the query did
                    // not select throws IndexOutOfRangeException and the call returns no partial
                    // list. Required fields pass a fallback argument (0, "", false), while the
                    // audit columns use the ...Null readers.
                    var o = new CorporateAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateAttachmentTypeName = Utils.GetDBString(rdr["CorporateAttachmentTypeName"], "")
    ,IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    // IsDeleted is only copied, not checked, so soft-deleted rows appear in the
                    // list unless the SQL filters them out.
                    s.Add(o);
                }
                // The list is returned from inside the using block, so the reader is disposed only
                // after every row has been mapped.
                return s;
            }
        }
        /// <summary>
        /// Utils.W's result matches the SqlDataReader overload below rather than the string
        /// overload, so this call stays synchronous and returns the list without a Task.
        /// </summary>
        public static List<CorporateAttachmentType> CorporateAttachmentType_X(string sql) 
            {
            return CorporateAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows from a reader the caller already opened and takes ownership of it. The reader
        /// is disposed on return, so the caller must not read from it afterwards.
        /// </summary>
        public static List<CorporateAttachmentType> CorporateAttachmentType(SqlDataReader rdr) 
        {
            // A using statement accepts a null reader and skips disposal, which is why the null
            // check can sit inside the block.
            using (rdr)
            {
                // A null reader gives null, matching the async mapper's result for the same case.
                if (rdr == null) return null;
                var s = new List<CorporateAttachmentType>();
                while (rdr.Read())
                {
                    // This field list must match the async copy above. Changing a column in only
                    // one copy makes the two paths return different objects for the same row.
                    var o = new CorporateAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateAttachmentTypeName = Utils.GetDBString(rdr["CorporateAttachmentTypeName"], "")
    ,IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Same row-to-object path as the other async mappers, here for CorporateFinancial rows.
    /// CorporateFK carries the parent entity's key as a plain int, and no parent object is loaded.
    /// </summary>
    public static async Task<List<CorporateFinancial>> CorporateFinancial(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                // As in every mapper here, a missing reader gives null rather than an empty list.
                if (rdr == null) return null;
                var s = new List<CorporateFinancial>();
                while (rdr.Read())
                {
                    // ReportDateAsAt goes through GetDBDateTime, which takes no fallback argument,
                    // unlike the audit dates read with GetDBDateTimeNull. Among the non-audit
                    // columns, only StaffStrength uses a ...Null reader.
                    var o = new CorporateFinancial()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,ReportDateAsAt = Utils.GetDBDateTime(rdr["ReportDateAsAt"])
    ,PeriodCoveredInMonths = Utils.GetDBInt32(rdr["PeriodCoveredInMonths"], 0)
    ,StaffStrength = Utils.GetDBInt32Null(rdr["StaffStrength"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                // Rows come back in the order the query produced them. Nothing here sorts them by
                // ReportDateAsAt, so any ordering must come from the SQL.
                return s;
            }
        }
        /// <summary>
        /// Blocking wrapper that routes Utils.W's reader into the SqlDataReader overload of
        /// CorporateFinancial.
        /// </summary>
        public static List<CorporateFinancial> CorporateFinancial_X(string sql) 
            {
            return CorporateFinancial(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader passed in once mapping ends. A reader with zero rows yields an empty
        /// list, and a null reader yields null.
        /// </summary>
        public static List<CorporateFinancial> CorporateFinancial(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateFinancial>();
                while (rdr.Read())
                {
                    // Kept column for column identical to the async copy. PeriodCoveredInMonths
                    // and CorporateFK pass 0 as their fallback argument.
                    var o = new CorporateFinancial()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,ReportDateAsAt = Utils.GetDBDateTime(rdr["ReportDateAsAt"])
    ,PeriodCoveredInMonths = Utils.GetDBInt32(rdr["PeriodCoveredInMonths"], 0)
    ,StaffStrength = Utils.GetDBInt32Null(rdr["StaffStrength"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Builds CorporateFinancialDetails rows. Each one holds two required keys:
    /// CorporateFinancialFK, pointing at a CorporateFinancial entry, and FinancialItemFK.
    /// </summary>
    public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateFinancialDetails>();
                while (rdr.Read())
                {
                    // Amount is read with GetDBDecimal and 0 as its fallback argument. CurrencyFK
                    // goes through GetDBInt32Null and takes no fallback.
                    var o = new CorporateFinancialDetails()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFinancialFK = Utils.GetDBInt32(rdr["CorporateFinancialFK"], 0)
    ,FinancialItemFK = Utils.GetDBInt32(rdr["FinancialItemFK"], 0)
    ,Amount = Utils.GetDBDecimal(rdr["Amount"], 0)
    ,CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                // The list holds every matched row, so several rows for the same
                // CorporateFinancialFK and FinancialItemFK pair are all kept. No duplicates are
                // merged here.
                return s;
            }
        }
        /// <summary>
        /// Synchronous entry for detail rows. The reader from Utils.W is disposed by the overload
        /// it is handed to.
        /// </summary>
        public static List<CorporateFinancialDetails> CorporateFinancialDetails_X(string sql) 
            {
            return CorporateFinancialDetails(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership rule as the other reader overloads: the reader is consumed and disposed
        /// here.
        /// </summary>
        public static List<CorporateFinancialDetails> CorporateFinancialDetails(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateFinancialDetails>();
                while (rdr.Read())
                {
                    // Must stay in step with the async field list. Amount and CurrencyFK are read
                    // the same way in both copies.
                    var o = new CorporateFinancialDetails()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFinancialFK = Utils.GetDBInt32(rdr["CorporateFinancialFK"], 0)
    ,FinancialItemFK = Utils.GetDBInt32(rdr["FinancialItemFK"], 0)
    ,Amount = Utils.GetDBDecimal(rdr["Amount"], 0)
    ,CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps identification records for a corporate entity. CorporateFK and IdentificationTypeFK
    /// pass 0 as their fallback argument, while IssuedBy and StateOfIssue are read with
    /// GetDBInt32Null.
    /// </summary>
    public static async Task<List<CorporateIdentification>> CorporateIdentification(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentification>();
                while (rdr.Read())
                {
                    // IssuedDate and ExpiryDate are both read with GetDBDateTime and no fallback.
                    // Nothing here compares them, so their order is whatever the stored row holds.
                    var o = new CorporateIdentification()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,IdentificationTypeFK = Utils.GetDBInt32(rdr["IdentificationTypeFK"], 0)
    ,IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"])
    ,RefCode = Utils.GetDBString(rdr["RefCode"], "")
    ,IssuedDate = Utils.GetDBDateTime(rdr["IssuedDate"])
    ,ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"])
    ,StateOfIssue = Utils.GetDBInt32Null(rdr["StateOfIssue"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Blocking wrapper for identification rows. It resolves to the SqlDataReader overload, not
        /// the async string overload.
        /// </summary>
        public static List<CorporateIdentification> CorporateIdentification_X(string sql) 
            {
            return CorporateIdentification(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the given reader. Zero rows give an empty list.
        /// </summary>
        public static List<CorporateIdentification> CorporateIdentification(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentification>();
                while (rdr.Read())
                {
                    // Mirror of the async field list. RefCode passes "" as its fallback argument
                    // in both copies.
                    var o = new CorporateIdentification()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,IdentificationTypeFK = Utils.GetDBInt32(rdr["IdentificationTypeFK"], 0)
    ,IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"])
    ,RefCode = Utils.GetDBString(rdr["RefCode"], "")
    ,IssuedDate = Utils.GetDBDateTime(rdr["IssuedDate"])
    ,ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"])
    ,StateOfIssue = Utils.GetDBInt32Null(rdr["StateOfIssue"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps attachment rows tied to a CorporateIdentification through CorporateIdentificationFK.
    /// Only descriptive columns are read: file name, size, MIME type, notes and attachment type. No
    /// content column is read.
    /// </summary>
    public static async Task<List<CorporateIdentificationAttachment>> CorporateIdentificationAttachment(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentificationAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType go through GetDBInt32Null. Filename, MimeType
                    // and Notes pass "" as their fallback argument.
                    var o = new CorporateIdentificationAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateIdentificationFK = Utils.GetDBInt32(rdr["CorporateIdentificationFK"], 0)
    ,Filename = Utils.GetDBString(rdr["Filename"], "")
    ,FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
    ,MimeType = Utils.GetDBString(rdr["MimeType"], "")
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous path for identification attachments, using the reader returned by Utils.W.
        /// </summary>
        public static List<CorporateIdentificationAttachment> CorporateIdentificationAttachment_X(string sql) 
            {
            return CorporateIdentificationAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and disposes it after the last row is read.
        /// </summary>
        public static List<CorporateIdentificationAttachment> CorporateIdentificationAttachment(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentificationAttachment>();
                while (rdr.Read())
                {
                    // Must match the async copy, including the optional FileSize and
                    // AttachmentType columns.
                    var o = new CorporateIdentificationAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateIdentificationFK = Utils.GetDBInt32(rdr["CorporateIdentificationFK"], 0)
    ,Filename = Utils.GetDBString(rdr["Filename"], "")
    ,FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
    ,MimeType = Utils.GetDBString(rdr["MimeType"], "")
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps rows naming attachment kinds for identifications, with the same shape as
    /// CorporateAttachmentType. It reads no SysRef column, so its query does not need to select
    /// one.
    /// </summary>
    public static async Task<List<CorporateIdentificationAttachmentType>> CorporateIdentificationAttachmentType(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentificationAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired passes false as its fallback argument. The mapper only copies the
                    // flag, and nothing here uses it to check attachments.
                    var o = new CorporateIdentificationAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateIdentificationAttachmentTypeName = Utils.GetDBString(rdr["CorporateIdentificationAttachmentTypeName"], "")
    ,IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Blocking wrapper that feeds Utils.W's reader to the overload below.
        /// </summary>
        public static List<CorporateIdentificationAttachmentType> CorporateIdentificationAttachmentType_X(string sql) 
            {
            return CorporateIdentificationAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it receives, even when the early null return is taken.
        /// </summary>
        public static List<CorporateIdentificationAttachmentType> CorporateIdentificationAttachmentType(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateIdentificationAttachmentType>();
                while (rdr.Read())
                {
                    // Same nine columns as the async copy above. They must be changed together.
                    var o = new CorporateIdentificationAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateIdentificationAttachmentTypeName = Utils.GetDBString(rdr["CorporateIdentificationAttachmentTypeName"], "")
    ,IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps the link rows between a corporate entity and an industry classification: two required
    /// keys plus the audit and reference columns.
    /// </summary>
    public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassification(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateIndustryClassification>();
                while (rdr.Read())
                {
                    // Each row becomes its own entry, so repeated CorporateFK and
                    // IndustryClassificationFK pairs appear more than once. Nothing here removes
                    // duplicates.
                    var o = new CorporateIndustryClassification()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,IndustryClassificationFK = Utils.GetDBInt32(rdr["IndustryClassificationFK"], 0)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous counterpart that relies on overload resolution to pick the SqlDataReader
        /// mapper.
        /// </summary>
        public static List<CorporateIndustryClassification> CorporateIndustryClassification_X(string sql) 
            {
            return CorporateIndustryClassification(Utils.W(sql));
        }
        /// <summary>
        /// Consumes the supplied reader. A null reader gives null rather than an empty list.
        /// </summary>
        public static List<CorporateIndustryClassification> CorporateIndustryClassification(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateIndustryClassification>();
                while (rdr.Read())
                {
                    // Identical column list to the async mapper. A new column must be added to
                    // both copies.
                    var o = new CorporateIndustryClassification()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,IndustryClassificationFK = Utils.GetDBInt32(rdr["IndustryClassificationFK"], 0)
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps link records holding a LinkAddress and its LinkTypeFK, along with the columns that
    /// track verification of that address.
    /// </summary>
    public static async Task<List<CorporateLink>> CorporateLink(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateLink>();
                while (rdr.Read())
                {
                    // VerificationCode passes "" as its fallback argument.
                    // DateVerificationCodeSent, DateCodeVerified and CodeVerifiedBy go through the
                    // ...Null readers. IsActive and IsPrimary pass false. Nothing here enforces a
                    // single primary link per CorporateFK, so the list holds whatever the query
                    // matched.
                    var o = new CorporateLink()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,LinkTypeFK = Utils.GetDBInt32(rdr["LinkTypeFK"], 0)
    ,LinkAddress = Utils.GetDBString(rdr["LinkAddress"], "")
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,IsActive = Utils.GetDBBool(rdr["IsActive"], false)
    ,IsPrimary = Utils.GetDBBool(rdr["IsPrimary"], false)
    ,ContactName = Utils.GetDBString(rdr["ContactName"], "")
    ,VerificationCode = Utils.GetDBString(rdr["VerificationCode"], "")
    ,DateVerificationCodeSent = Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"])
    ,DateCodeVerified = Utils.GetDBDateTimeNull(rdr["DateCodeVerified"])
    ,CodeVerifiedBy = Utils.GetDBInt32Null(rdr["CodeVerifiedBy"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Objects are added one per row, so the list length equals the number of rows
                    // read. For example, 2 links for one entity give a list of 2.
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Blocking entry for link rows, built on the reader returned by Utils.W.
        /// </summary>
        public static List<CorporateLink> CorporateLink_X(string sql) 
            {
            return CorporateLink(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the passed reader after mapping. The caller keeps no usable reader.
        /// </summary>
        public static List<CorporateLink> CorporateLink(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateLink>();
                while (rdr.Read())
                {
                    // Same 19 columns as the async copy. The verification fields must stay aligned
                    // in both.
                    var o = new CorporateLink()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,LinkTypeFK = Utils.GetDBInt32(rdr["LinkTypeFK"], 0)
    ,LinkAddress = Utils.GetDBString(rdr["LinkAddress"], "")
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,IsActive = Utils.GetDBBool(rdr["IsActive"], false)
    ,IsPrimary = Utils.GetDBBool(rdr["IsPrimary"], false)
    ,ContactName = Utils.GetDBString(rdr["ContactName"], "")
    ,VerificationCode = Utils.GetDBString(rdr["VerificationCode"], "")
    ,DateVerificationCodeSent = Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"])
    ,DateCodeVerified = Utils.GetDBDateTimeNull(rdr["DateCodeVerified"])
    ,CodeVerifiedBy = Utils.GetDBInt32Null(rdr["CodeVerifiedBy"])
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps location rows, the widest record in this set at 22 columns. Each row ties CorporateFK
    /// to an AddressLocationFK.
    /// </summary>
    public static async Task<List<CorporateLocation>> CorporateLocation(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateLocation>();
                while (rdr.Read())
                {
                    // DateOccupied goes through GetDBDateTime with no fallback, while DateVacated
                    // uses GetDBDateTimeNull. IsHeadOffice, IsRegionalOffice and
                    // IsRegisteredOffice are read independently, so one row can carry all three.
                    // Columns are read by name, so their order in this initializer does not need
                    // to match the query's column order.
                    var o = new CorporateLocation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0)
    ,DateOccupied = Utils.GetDBDateTime(rdr["DateOccupied"])
    ,DateVacated = Utils.GetDBDateTimeNull(rdr["DateVacated"])
    ,IsHeadOffice = Utils.GetDBBool(rdr["IsHeadOffice"], false)
    ,IsRegionalOffice = Utils.GetDBBool(rdr["IsRegionalOffice"], false)
    ,IsRegisteredOffice = Utils.GetDBBool(rdr["IsRegisteredOffice"], false)
    ,LandlordFK = Utils.GetDBInt32Null(rdr["LandlordFK"])
    ,LastInspectionFK = Utils.GetDBInt32Null(rdr["LastInspectionFK"])
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
    ,LocationName = Utils.GetDBString(rdr["LocationName"], "")
    ,AddressVerified = Utils.GetDBBool(rdr["AddressVerified"], false)
    ,VerifiedBy = Utils.GetDBInt32Null(rdr["VerifiedBy"])
    ,AdjoiningStreets = Utils.GetDBString(rdr["AdjoiningStreets"], "")
                    };
                    // Soft-deleted or vacated locations are added like any other row. Any
                    // filtering belongs in the SQL.
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous path for location rows through the SqlDataReader overload.
        /// </summary>
        public static List<CorporateLocation> CorporateLocation_X(string sql) 
            {
            return CorporateLocation(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and disposes it when the using block ends.
        /// </summary>
        public static List<CorporateLocation> CorporateLocation(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateLocation>();
                while (rdr.Read())
                {
                    // Must mirror the async list exactly, including LocationName, AddressVerified,
                    // VerifiedBy and AdjoiningStreets.
                    var o = new CorporateLocation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0)
    ,DateOccupied = Utils.GetDBDateTime(rdr["DateOccupied"])
    ,DateVacated = Utils.GetDBDateTimeNull(rdr["DateVacated"])
    ,IsHeadOffice = Utils.GetDBBool(rdr["IsHeadOffice"], false)
    ,IsRegionalOffice = Utils.GetDBBool(rdr["IsRegionalOffice"], false)
    ,IsRegisteredOffice = Utils.GetDBBool(rdr["IsRegisteredOffice"], false)
    ,LandlordFK = Utils.GetDBInt32Null(rdr["LandlordFK"])
    ,LastInspectionFK = Utils.GetDBInt32Null(rdr["LastInspectionFK"])
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
    ,LocationName = Utils.GetDBString(rdr["LocationName"], "")
    ,AddressVerified = Utils.GetDBBool(rdr["AddressVerified"], false)
    ,VerifiedBy = Utils.GetDBInt32Null(rdr["VerifiedBy"])
    ,AdjoiningStreets = Utils.GetDBString(rdr["AdjoiningStreets"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }



    /// <summary>
    /// Maps officer appointment rows. Officer and CorporateFK pass 0 as their fallback argument,
    /// while OfficerDesignationFK is read with GetDBInt32Null.
    /// </summary>
    public static async Task<List<CorporateOfficers>> CorporateOfficers(string sql) 
            {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var s = new List<CorporateOfficers>();
                while (rdr.Read())
                {
                    // DateAppointed goes through GetDBDateTime with no fallback, while
                    // DateTerminated uses GetDBDateTimeNull. The mapper only copies both dates and
                    // computes nothing from them.
                    var o = new CorporateOfficers()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,Officer = Utils.GetDBInt32(rdr["Officer"], 0)
    ,OfficerDesignationFK = Utils.GetDBInt32Null(rdr["OfficerDesignationFK"])
    ,DateAppointed = Utils.GetDBDateTime(rdr["DateAppointed"])
    ,DateTerminated = Utils.GetDBDateTimeNull(rdr["DateTerminated"])
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }
        }
        /// <summary>
        /// Blocking wrapper for officer rows, resolved to the SqlDataReader overload.
        /// </summary>
        public static List<CorporateOfficers> CorporateOfficers_X(string sql) 
            {
            return CorporateOfficers(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the given reader. A reader with no rows yields an empty list.
        /// </summary>
        public static List<CorporateOfficers> CorporateOfficers(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<CorporateOfficers>();
                while (rdr.Read())
                {
                    // Same 14 columns as the async officer mapper. Both copies change together.
                    var o = new CorporateOfficers()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
    ,CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0)
    ,Officer = Utils.GetDBInt32(rdr["Officer"], 0)
    ,OfficerDesignationFK = Utils.GetDBInt32Null(rdr["OfficerDesignationFK"])
    ,DateAppointed = Utils.GetDBDateTime(rdr["DateAppointed"])
    ,DateTerminated = Utils.GetDBDateTimeNull(rdr["DateTerminated"])
    ,Notes = Utils.GetDBString(rdr["Notes"], "")
    ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
    ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
    ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
    ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
    ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
    ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
    ,SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(o);
                }
                return s;
            }            
        }
    }
}
