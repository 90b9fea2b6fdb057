/*
 * Turns the rows of a SQL Server query into lists of typed records. For each record type, a reader
 * overload does all the mapping. Beside most of these overloads sit an async method that awaits
 * Utils.V with the SQL text and an _X method that calls Utils.W, and both hand the resulting
 * SqlDataReader to that overload. The overload disposes the reader, walks every row of the first
 * result set, and builds one object per row by reading each column by name through a Utils.GetDB
 * helper. The methods share no state, so a caller only has to make sure the query selects every
 * column its type reads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region "Repositories"
    public static partial class DTO
    {
        /// <summary>
        /// Maps each row to a WsElvedorGetAccountInElvedor. Integer keys get 0 as fallback, text
        /// fields get an empty string and IsDeleted gets false. Unlike WsElvedorGetAccountInOther
        /// it reads no Bankcode. If the query lacks any named column, the SqlDataReader indexer
        /// throws IndexOutOfRangeException on the first row, and the using block still disposes the
        /// reader.
        /// </summary>
        public static List<WsElvedorGetAccountInElvedor> WsElvedorGetAccountInElvedor(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using statement takes ownership of the reader passed in, so callers must not
            // read from it afterwards. It is disposed on every return and when a column lookup
            // throws. A null reader is allowed here because using skips Dispose for null.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must tell null
                // (no reader) apart from an empty list (no rows).
                if (rdr == null)
                    return null;
                List<WsElvedorGetAccountInElvedor> ss = new List<WsElvedorGetAccountInElvedor>();
                // Read advances one row at a time and returns false after the last one, so the
                // list keeps the row order of the query, and any ordering must come from its ORDER
                // BY. Only the first result set is read, since NextResult is never called.
                while (rdr.Read())
                {
                    // The audit columns follow the same pattern in every mapper here. CreatedBy,
                    // CreatedOn, UpdatedBy and UpdatedOn go through the Null-suffixed helpers,
                    // which take no fallback argument. IsDeleted falls back to false and
                    // SysRowVersion to 0.
                    WsElvedorGetAccountInElvedor s = new WsElvedorGetAccountInElvedor
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        AccountName = Utils.GetDBString(rdr["AccountName"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Every row read is added, including rows whose IsDeleted is true. Any
                    // filtering has to happen in the SQL.
                    ss.Add(s);
                }
                // The whole result is held in memory before it is returned. A query with no rows
                // gives an empty list here, not null.
                return ss;
            }
        }
        /// <summary>
        /// Async entry point: it awaits Utils.V with the raw SQL text and returns the list from the
        /// reader overload, or null when that reader is null. No parameters are built here, so the
        /// query text must be complete as passed.
        /// </summary>
        public async static Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOther(string sql)
        {
            // Once the list comes back, the reader has been disposed, so the caller gets plain
            // objects and no open reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                // Passing the reader on hands its disposal to the overload as well, which closes
                // it after the last row.
                return WsElvedorGetAccountInOther(rdr);
            }
        }
        /// <summary>
        /// Synchronous counterpart of the async loader. No await happens here, so the calling
        /// thread runs the whole row loop before returning.
        /// </summary>
        public static List<WsElvedorGetAccountInOther> WsElvedorGetAccountInOther_X(string sql)
        {
            // The result of Utils.W goes straight into the reader overload, which maps the rows
            // and disposes it.
            return DTO.WsElvedorGetAccountInOther(Utils.W(sql));
        }
        /// <summary>
        /// Maps account rows that carry a Bankcode beside AccountNumber and AccountName. The column
        /// defaults match the Elvedor mapper: 0 for EntryID and WsElvedorApiFK, and an empty string
        /// for the text fields.
        /// </summary>
        public static List<WsElvedorGetAccountInOther> WsElvedorGetAccountInOther(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
             
                // The list is created only after the null check, so a null reader allocates
                // nothing.
                List<WsElvedorGetAccountInOther> ss = new List<WsElvedorGetAccountInOther>();
                while (rdr.Read())
                {
                    WsElvedorGetAccountInOther s = new WsElvedorGetAccountInOther
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                        Bankcode = Utils.GetDBString(rdr["Bankcode"], ""),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        AccountName = Utils.GetDBString(rdr["AccountName"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for JSON upload batch headers. It follows the same await, map and dispose
        /// path as the other loaders.
        /// </summary>
        public async static Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return WsElvedorUploadFileJson(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant. It blocks until every batch row has been read and mapped.
        /// </summary>
        public static List<WsElvedorUploadFileJson> WsElvedorUploadFileJson_X(string sql)
        {
            return DTO.WsElvedorUploadFileJson(Utils.W(sql));
        }
        /// <summary>
        /// Maps batch header rows. Besides the audit columns it reads Username, Password, Token and
        /// DateConfirmed, plus four optional links (CustomerMandateFK, IppFundingAccountFK,
        /// IceCheckFK, IcePaymentFK) through the Null helpers. SenderFK and WsElvedorApiFK take 0
        /// as fallback.
        /// </summary>
        public static List<WsElvedorUploadFileJson> WsElvedorUploadFileJson(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WsElvedorUploadFileJson> ss = new List<WsElvedorUploadFileJson>();
                while (rdr.Read())
                {
                    // This column list matches the XML batch mapper field for field, so one query
                    // shape can feed either. A column added to one list usually belongs in the
                    // other as well.
                    WsElvedorUploadFileJson s = new WsElvedorUploadFileJson
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], ""),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Token = Utils.GetDBString(rdr["Token"], ""),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for the payment lines of a JSON batch. The query must return every column
        /// that the reader overload reads, including WsElvedorUploadFileJsonFK.
        /// </summary>
        public async static Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return WsElvedorUploadFileJsonTrans(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant. The reader from Utils.W is consumed and disposed inside the
        /// overload.
        /// </summary>
        public static List<WsElvedorUploadFileJsonTrans> WsElvedorUploadFileJsonTrans_X(string sql)
        {
            return DTO.WsElvedorUploadFileJsonTrans(Utils.W(sql));
        }
        /// <summary>
        /// Maps payment line rows. Amount is read as a decimal with 0 as fallback. PaymentDate goes
        /// through GetDBDateTime, which takes no fallback argument, unlike the Null-suffixed
        /// helpers used for the audit dates.
        /// </summary>
        public static List<WsElvedorUploadFileJsonTrans> WsElvedorUploadFileJsonTrans(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WsElvedorUploadFileJsonTrans> ss = new List<WsElvedorUploadFileJsonTrans>();
                // Lines from several batches can arrive in one result. They are not grouped here,
                // so callers that need per-batch lists must group on WsElvedorUploadFileJsonFK
                // themselves.
                while (rdr.Read())
                {
                    // Payment lines link to their upload batch through WsElvedorUploadFileJsonFK. A
                    // null key becomes 0 through the default argument, so a 0 here cannot be told
                    // apart from a missing parent.
                    WsElvedorUploadFileJsonTrans s = new WsElvedorUploadFileJsonTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorUploadFileJsonFK = Utils.GetDBInt32(rdr["WsElvedorUploadFileJsonFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        VendorCode = Utils.GetDBString(rdr["VendorCode"], ""),
                        VendorName = Utils.GetDBString(rdr["VendorName"], ""),
                        VendorAcctNumber = Utils.GetDBString(rdr["VendorAcctNumber"], ""),
                        VendorBankCode = Utils.GetDBString(rdr["VendorBankCode"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        VendorFK = Utils.GetDBInt32(rdr["VendorFK"], 0),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for XML upload batch headers. The path matches the JSON loader, with the
        /// rows mapped to WsElvedorUploadFileXml.
        /// </summary>
        public async static Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return WsElvedorUploadFileXml(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant for XML batch headers, with no await anywhere on the path.
        /// </summary>
        public static List<WsElvedorUploadFileXml> WsElvedorUploadFileXml_X(string sql)
        {
            return DTO.WsElvedorUploadFileXml(Utils.W(sql));
        }
        /// <summary>
        /// Maps XML batch header rows. The four optional links and DateConfirmed use the Null
        /// helpers, and SenderFK falls back to 0.
        /// </summary>
        public static List<WsElvedorUploadFileXml> WsElvedorUploadFileXml(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WsElvedorUploadFileXml> ss = new List<WsElvedorUploadFileXml>();
                while (rdr.Read())
                {
                    // The property set here is the same as in the JSON header mapping, so the two
                    // record types can be filled from identically shaped queries.
                    WsElvedorUploadFileXml s = new WsElvedorUploadFileXml
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], ""),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Token = Utils.GetDBString(rdr["Token"], ""),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for the payment lines of an XML batch. The query must select
        /// WsElvedorUploadFileXmlFK, not the JSON parent key.
        /// </summary>
        public async static Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return WsElvedorUploadFileXmlTrans(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant. It blocks until every line is mapped.
        /// </summary>
        public static List<WsElvedorUploadFileXmlTrans> WsElvedorUploadFileXmlTrans_X(string sql)
        {
            return DTO.WsElvedorUploadFileXmlTrans(Utils.W(sql));
        }
        /// <summary>
        /// Maps XML payment lines. VendorFK falls back to 0, while the vendor code, name, account
        /// number and bank code fall back to empty strings. A line can therefore carry vendor text
        /// with a VendorFK of 0.
        /// </summary>
        public static List<WsElvedorUploadFileXmlTrans> WsElvedorUploadFileXmlTrans(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<WsElvedorUploadFileXmlTrans> ss = new List<WsElvedorUploadFileXmlTrans>();
                // As with the JSON lines, lines are kept in query order and are not grouped by
                // batch.
                while (rdr.Read())
                {
                    // This mirrors the JSON payment line mapping, except the parent key is
                    // WsElvedorUploadFileXmlFK. Keep the two column lists in step when adding fields.
                    WsElvedorUploadFileXmlTrans s = new WsElvedorUploadFileXmlTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorUploadFileXmlFK = Utils.GetDBInt32(rdr["WsElvedorUploadFileXmlFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        VendorCode = Utils.GetDBString(rdr["VendorCode"], ""),
                        VendorName = Utils.GetDBString(rdr["VendorName"], ""),
                        VendorAcctNumber = Utils.GetDBString(rdr["VendorAcctNumber"], ""),
                        VendorBankCode = Utils.GetDBString(rdr["VendorBankCode"], ""),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        VendorFK = Utils.GetDBInt32(rdr["VendorFK"], 0),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for CmsValue attachment rows. Whatever reader Utils.V yields is mapped by
        /// the overload below.
        /// </summary>
        public async static Task<List<CmsValueAttachment>> CmsValueAttachment(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return CmsValueAttachment(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant of the attachment loader.
        /// </summary>
        public static List<CmsValueAttachment> CmsValueAttachment_X(string sql)
        {
            return DTO.CmsValueAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps attachment rows tied to a CmsValue through CmsValueFK. FileSize and AttachmentType
        /// use the Null helper, while Filename, MimeType and Notes fall back to an empty string.
        /// </summary>
        public static List<CmsValueAttachment> CmsValueAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                List<CmsValueAttachment> ss = new List<CmsValueAttachment>();
                while (rdr.Read())
                {
                    // No lookup or join is done in this mapper: each attachment row is copied
                    // field by field, and only the metadata columns are read.
                    CmsValueAttachment s = new CmsValueAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CmsValueFK = Utils.GetDBInt32(rdr["CmsValueFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for attachment type rows, using the same await, map and dispose path.
        /// </summary>
        public async static Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return CmsValueAttachmentType(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant of the attachment type loader.
        /// </summary>
        public static List<CmsValueAttachmentType> CmsValueAttachmentType_X(string sql)
        {
            return DTO.CmsValueAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps attachment type rows. No SysRef column is read, so a query for these rows need not
        /// select it. IsRequired falls back to false.
        /// </summary>
        public static List<CmsValueAttachmentType> CmsValueAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                
                List<CmsValueAttachmentType> ss = new List<CmsValueAttachmentType>();
                while (rdr.Read())
                {
                    // CmsValueAttachmentTypeName falls back to an empty string, so an empty name
                    // in the result does not show whether the stored value was empty.
                    CmsValueAttachmentType s = new CmsValueAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CmsValueAttachmentTypeName = Utils.GetDBString(rdr["CmsValueAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    ss.Add(s);
                }
                return ss;
            }
        }
        /// <summary>
        /// Async loader for SelectionPurpose rows. Its result is null only when the reader is null.
        /// </summary>
        public async static Task<List<SelectionPurpose>> SelectionPurpose(string sql)
        {
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(sql))
            {
                return SelectionPurpose(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant of the SelectionPurpose loader.
        /// </summary>
        public static List<SelectionPurpose> SelectionPurpose_X(string sql)
        {
            return DTO.SelectionPurpose(Utils.W(sql));
        }
        /// <summary>
        /// Maps SelectionPurpose rows. ParentFK uses the Null helper, and the rows come back as a
        /// flat list with no parent and child structure built. Walking the ParentFK links is left
        /// to callers.
        /// </summary>
        public static List<SelectionPurpose> SelectionPurpose(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<SelectionPurpose> ss = new List<SelectionPurpose>();
                while (rdr.Read())
                {
                    // Apart from EntryID, the name and ParentFK, only the shared audit columns and
                    // SysRef are read.
                    SelectionPurpose s = new SelectionPurpose
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SelectionPurposeName = Utils.GetDBString(rdr["SelectionPurposeName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ss.Add(s);
                }
                // Like the other mappers, this returns null for a null reader and otherwise a list
                // in query order, which is empty when the query returns no rows.
                return ss;
            }
        }
    }    
    #endregion
}
