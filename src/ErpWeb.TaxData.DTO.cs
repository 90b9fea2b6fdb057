/*
 * Maps rows of SQL Server result sets into lists of tax-related model records, with one group of
 * static methods per entity inside the partial DTO class. Most entities have three entry points:
 * an async method that awaits Utils.V(sql), a synchronous _X method that calls Utils.W(sql), and
 * an overload taking a SqlDataReader that both pass their result to. That reader overload does all
 * the mapping. It takes ownership of the reader and disposes it, returns null for a null reader
 * and a possibly empty list otherwise, and reads every column by name into one new record per row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one TaxNoticeAttachmentType per row of rdr, in the order the reader yields them.
        /// With three rows the result has Count 3, and with no rows it is an empty list rather than
        /// null. Only a null reader produces null, so callers have to handle both an empty list and
        /// null.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeAttachmentType> TaxNoticeAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block makes this method the owner of the reader. It is disposed on every
            // exit, including the early null return and any exception thrown while a column is
            // converted, so a caller must not touch the reader after passing it in. C# allows a
            // null resource in using and simply skips Dispose for it.
            using(rdr)
            {
                // This check sits inside the using block, which is legal because using tolerates
                // null. A null reader returns null, not an empty list.
                if (rdr == null)
                    return null;
                // The list is filled completely before it is returned, so the records do not
                // depend on the reader, which is closed once the using block ends.
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeAttachmentType> taxnoticeattachmenttypeList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeAttachmentType>();
                // Read moves forward one row per call and returns false after the last row, which
                // ends the loop. For a result with no rows the loop body never runs.
                while (rdr.Read())
                {
                    // Each column is looked up by name through the SqlDataReader indexer, which
                    // throws when the result set has no column of that name, so the SQL must
                    // select every column listed here. Helpers are called either with an extra
                    // argument (0, "" or false) or, for the ...Null variants, with the column
                    // value alone.
                    ErpWeb.Services.Models.TaxNoticeAttachmentType taxnoticeattachmenttype = new ErpWeb.Services.Models.TaxNoticeAttachmentType
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxNoticeAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TaxNoticeAttachmentTypeName"], "")
                        , IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsRequired"], false)
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    // Rows are appended in read order, so the list keeps whatever order the SQL
                    // returns. Nothing here sorts, removes duplicates or skips rows whose
                    // IsDeleted is true; any such filtering has to happen in the query.
                    taxnoticeattachmenttypeList.Add(taxnoticeattachmenttype);
                }
                // This is reached only for a non-null reader. Returning from inside the using
                // block still disposes the reader as the method exits.
                return taxnoticeattachmenttypeList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and then maps the rows with the reader overload below. The rows are
        /// read with the synchronous Read calls of that overload, after the await has resumed.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeDelivery>> TaxNoticeDelivery(string sql)
        {
            // The awaited value goes straight into the reader overload, so a null from Utils.V
            // surfaces as a null list and an empty result as an empty list. Exceptions from the
            // await or from mapping are carried by the returned Task.
            var ret = ErpWeb.Services.Models.DTO.TaxNoticeDelivery(await ErpWeb.Services.MyCode.Utils.V(sql));
            // By this point the reader overload has already disposed the reader, so only the
            // materialised list remains.
            return ret;
        }
        /// <summary>
        /// Synchronous counterpart of the async TaxNoticeDelivery. It calls Utils.W(sql) instead of
        /// awaiting Utils.V(sql) and feeds the result to the same reader overload, so both entry
        /// points share one mapping of rows into records.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeDelivery> TaxNoticeDelivery_X(string sql)
        {
            // Mapping, disposal and the null-reader rule all come from the reader overload. This
            // method adds nothing beyond the Utils.W call.
            var ret = ErpWeb.Services.Models.DTO.TaxNoticeDelivery(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Follows the same ownership rule as the other reader overloads: it disposes rdr, returns
        /// null for a null reader and returns an empty list for zero rows. Each row becomes one
        /// TaxNoticeDelivery filled from thirteen named columns.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeDelivery> TaxNoticeDelivery(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeDelivery> taxnoticedeliveryList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxNoticeDelivery>();
                while (rdr.Read())
                {
                    // DateDelivered is read with GetDBDateTime and no extra argument, while the
                    // audit dates use the ...Null helper. DeliveredBy goes through GetDBInt32 with
                    // 0, but ReceivedBy uses GetDBInt32Null, so these two similar columns are read
                    // by different helpers.
                    ErpWeb.Services.Models.TaxNoticeDelivery taxnoticedelivery = new ErpWeb.Services.Models.TaxNoticeDelivery
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxNoticeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxNoticeFK"], 0)
                        , DateDelivered = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateDelivered"])
                        , DeliveredBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["DeliveredBy"], 0)
                        , ReceivedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["ReceivedBy"])
                        , Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], "")
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxnoticedeliveryList.Add(taxnoticedelivery);
                }
                return taxnoticedeliveryList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxPayer records through the reader
        /// overload, which disposes the reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayer>> TaxPayer(string sql)
        {
            // The TaxPayer overload chosen here is the reader one. The async method returns a
            // List, so the argument cannot be the sql string again, and no recursion takes place.
            var ret = ErpWeb.Services.Models.DTO.TaxPayer(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Blocking entry point for TaxPayer. It passes the result of Utils.W(sql) to the reader
        /// overload, so it has the same null and empty-list behaviour as the async version.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayer> TaxPayer_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxPayer(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Produces one TaxPayer per row, each with thirteen named columns. As with every reader
        /// overload in this class, the reader is disposed when the method exits, whether it returns
        /// normally or throws.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayer> TaxPayer(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayer> taxpayerList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayer>();
                while (rdr.Read())
                {
                    // DateRegistered uses GetDBDateTime, whereas DateDefunct uses
                    // GetDBDateTimeNull. TaxID and Notes are both passed "" as their extra
                    // argument. The initializer order does not affect reading, because every
                    // column is fetched by name rather than by position.
                    ErpWeb.Services.Models.TaxPayer taxpayer = new ErpWeb.Services.Models.TaxPayer
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0)
                        , DateRegistered = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateRegistered"])
                        , DateDefunct = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateDefunct"])
                        , TaxID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TaxID"], "")
                        , Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], "")
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxpayerList.Add(taxpayer);
                }
                return taxpayerList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxPayerCategory records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerCategory>> TaxPayerCategory(string sql)
        {
            // Hands the awaited reader to the TaxPayerCategory reader overload, which performs the
            // disposal, so nothing further is needed here.
            var ret = ErpWeb.Services.Models.DTO.TaxPayerCategory(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Synchronous form of TaxPayerCategory, built on Utils.W(sql) and the same reader
        /// overload.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerCategory> TaxPayerCategory_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxPayerCategory(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps ten columns per row into TaxPayerCategory records. The list is empty when no rows
        /// come back, and null only when rdr itself is null.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerCategory> TaxPayerCategory(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerCategory> taxpayercategoryList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerCategory>();
                while (rdr.Read())
                {
                    // Both CustomerTaxAuthorityFK and TaxCategoryFK go through GetDBInt32 with 0.
                    // SysRef is read by name, so the query must select it along with the six audit
                    // columns shared by every mapping in this file.
                    ErpWeb.Services.Models.TaxPayerCategory taxpayercategory = new ErpWeb.Services.Models.TaxPayerCategory
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , CustomerTaxAuthorityFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0)
                        , TaxCategoryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxCategoryFK"], 0)
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxpayercategoryList.Add(taxpayercategory);
                }
                return taxpayercategoryList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxPayerIdentification records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerIdentification>> TaxPayerIdentification(string sql)
        {
            // The result of the await is used immediately by the reader overload below, so the
            // rows are consumed before this method returns its list.
            var ret = ErpWeb.Services.Models.DTO.TaxPayerIdentification(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Synchronous TaxPayerIdentification entry point, using Utils.W(sql) in place of awaiting
        /// Utils.V(sql).
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerIdentification> TaxPayerIdentification_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxPayerIdentification(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Builds TaxPayerIdentification records, fifteen columns each, which is the widest mapping
        /// in this file after TaxType.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerIdentification> TaxPayerIdentification(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerIdentification> taxpayeridentificationList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxPayerIdentification>();
                while (rdr.Read())
                {
                    // IssuedBy and StateOfIssue both use GetDBInt32Null, whereas TaxPayerFK and
                    // IdentificationTypeFK are passed 0. IssuedDate and ExpiryDate both go through
                    // GetDBDateTimeNull. RefCode is passed "" as its extra argument.
                    ErpWeb.Services.Models.TaxPayerIdentification taxpayeridentification = new ErpWeb.Services.Models.TaxPayerIdentification
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxPayerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxPayerFK"], 0)
                        , IdentificationTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["IdentificationTypeFK"], 0)
                        , IssuedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["IssuedBy"])
                        , RefCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["RefCode"], "")
                        , IssuedDate = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["IssuedDate"])
                        , ExpiryDate = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["ExpiryDate"])
                        , StateOfIssue = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["StateOfIssue"])
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxpayeridentificationList.Add(taxpayeridentification);
                }
                return taxpayeridentificationList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxRate records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxRate>> TaxRate(string sql)
        {
            // Passes the awaited reader to the TaxRate mapping. If Utils.V yields null, the caller
            // receives null here rather than an empty list.
            var ret = ErpWeb.Services.Models.DTO.TaxRate(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Blocking TaxRate entry point, sharing the reader overload with the async version.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxRate> TaxRate_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxRate(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps thirteen columns per row into TaxRate records. For example, a result with two rows
        /// produces a two-element list in read order.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxRate> TaxRate(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxRate> taxrateList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxRate>();
                while (rdr.Read())
                {
                    // Each column is read with a helper named for a different width. StartYear
                    // uses GetDBInt16 with 0, StartMonth uses GetDBByteNull, and AppliedRate uses
                    // GetDBDecimal with 0. TaxAuthorityFK is read here with GetDBInt32Null, while
                    // TaxRemittanceAccount reads its own TaxAuthorityFK with GetDBInt32 and 0.
                    ErpWeb.Services.Models.TaxRate taxrate = new ErpWeb.Services.Models.TaxRate
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                        , TaxAuthorityFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["TaxAuthorityFK"])
                        , AppliedRate = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["AppliedRate"], 0)
                        , StartYear = ErpWeb.Services.MyCode.Utils.GetDBInt16(rdr["StartYear"], 0)
                        , StartMonth = ErpWeb.Services.MyCode.Utils.GetDBByteNull(rdr["StartMonth"])
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxrateList.Add(taxrate);
                }
                return taxrateList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxRemittanceAccount records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxRemittanceAccount>> TaxRemittanceAccount(string sql)
        {
            // The TaxRemittanceAccount overload receiving the awaited value owns and disposes it.
            var ret = ErpWeb.Services.Models.DTO.TaxRemittanceAccount(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Synchronous counterpart built on Utils.W(sql).
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxRemittanceAccount> TaxRemittanceAccount_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxRemittanceAccount(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps thirteen columns per row into TaxRemittanceAccount records, with the same null,
        /// empty and disposal rules as the other reader overloads.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxRemittanceAccount> TaxRemittanceAccount(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxRemittanceAccount> taxremittanceaccountList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxRemittanceAccount>();
                while (rdr.Read())
                {
                    // All three foreign-key columns, TaxTypeFK, TaxAuthorityFK and
                    // CustomerBankAccountFK, use GetDBInt32 with 0. IsPreferred and IsClosed go
                    // through GetDBBool with false.
                    ErpWeb.Services.Models.TaxRemittanceAccount taxremittanceaccount = new ErpWeb.Services.Models.TaxRemittanceAccount
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxTypeFK"], 0)
                        , TaxAuthorityFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0)
                        , CustomerBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0)
                        , IsPreferred = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPreferred"], false)
                        , IsClosed = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsClosed"], false)
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxremittanceaccountList.Add(taxremittanceaccount);
                }
                return taxremittanceaccountList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxTable records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxTable>> TaxTable(string sql)
        {
            // Awaits, then maps synchronously through the TaxTable reader overload.
            var ret = ErpWeb.Services.Models.DTO.TaxTable(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Blocking TaxTable entry point that calls Utils.W(sql).
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxTable> TaxTable_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxTable(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps twelve columns per row into TaxTable records. Like TaxNoticeAttachmentType, this
        /// mapping reads no SysRef column, so queries for it need not select one.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxTable> TaxTable(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxTable> taxtableList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxTable>();
                while (rdr.Read())
                {
                    // TaxYear uses GetDBInt16 and Position uses GetDBByte, both with 0. Amount,
                    // AppliedRate and TaxDeducted are each read with GetDBDecimal and 0. Nothing
                    // here computes TaxDeducted from Amount and AppliedRate; all three values come
                    // straight from the row.
                    ErpWeb.Services.Models.TaxTable taxtable = new ErpWeb.Services.Models.TaxTable
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxYear = ErpWeb.Services.MyCode.Utils.GetDBInt16(rdr["TaxYear"], 0)
                        , Position = ErpWeb.Services.MyCode.Utils.GetDBByte(rdr["Position"], 0)
                        , Amount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["Amount"], 0)
                        , AppliedRate = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["AppliedRate"], 0)
                        , TaxDeducted = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["TaxDeducted"], 0)
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    taxtableList.Add(taxtable);
                }
                return taxtableList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxType records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxType>> TaxType(string sql)
        {
            // The awaited value is handed to the TaxType overload, which disposes it after
            // reading.
            var ret = ErpWeb.Services.Models.DTO.TaxType(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Synchronous TaxType entry point using Utils.W(sql).
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxType> TaxType_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxType(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps sixteen columns per row into TaxType records, the widest mapping in this file.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxType> TaxType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxType> taxtypeList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxType>();
                while (rdr.Read())
                {
                    // IsPaidToLocal and IsPaidToFederal appear after SysRef, but because lookups
                    // are by name, their position in the initializer has no effect. All five
                    // IsPaid flags use GetDBBool with false, and AccountChartFK uses
                    // GetDBInt32Null, while PaymentFrequencyFK is passed 0.
                    ErpWeb.Services.Models.TaxType taxtype = new ErpWeb.Services.Models.TaxType
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TaxTypeName"], "")
                        , PaymentFrequencyFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["PaymentFrequencyFK"], 0)
                        , IsPaidByCorporate = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPaidByCorporate"], false)
                        , IsPaidByNoncorporate = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPaidByNoncorporate"], false)
                        , IsPaidToState = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPaidToState"], false)
                        , AccountChartFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AccountChartFK"])
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , IsPaidToLocal = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPaidToLocal"], false)
                        , IsPaidToFederal = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPaidToFederal"], false)
                    };
                    taxtypeList.Add(taxtype);
                }
                return taxtypeList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxableItem records.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TaxableItem>> TaxableItem(string sql)
        {
            // Passes the awaited reader to the TaxableItem mapping.
            var ret = ErpWeb.Services.Models.DTO.TaxableItem(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Blocking TaxableItem entry point, built on Utils.W(sql).
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxableItem> TaxableItem_X(string sql)
        {
            var ret = ErpWeb.Services.Models.DTO.TaxableItem(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
        /// <summary>
        /// Maps ten columns per row into TaxableItem records under the same ownership rule: the
        /// reader is disposed on exit.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TaxableItem> TaxableItem(System.Data.SqlClient.SqlDataReader rdr)
        {
            using(rdr)
            {
                if (rdr == null)
                    return null;
                System.Collections.Generic.List<ErpWeb.Services.Models.TaxableItem> taxableitemList = new System.Collections.Generic.List<ErpWeb.Services.Models.TaxableItem>();
                while (rdr.Read())
                {
                    // RevenueFK uses GetDBInt32Null, so it is read without the 0 that EntryID is
                    // given. TaxableItemName and SysRef are both passed "".
                    ErpWeb.Services.Models.TaxableItem taxableitem = new ErpWeb.Services.Models.TaxableItem
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0)
                        , TaxableItemName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TaxableItemName"], "")
                        , RevenueFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["RevenueFK"])
                        , CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    taxableitemList.Add(taxableitem);
                }
                return taxableitemList;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql) and passes the reader to the TelephoneExpenses overload that takes
        /// a reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.TelephoneExpenses>> TelephoneExpenses(string sql)
        {
            // Passes whatever Utils.V yields to the TelephoneExpenses overload that accepts it,
            // and returns that overload's list unchanged.
            var ret = ErpWeb.Services.Models.DTO.TelephoneExpenses(await ErpWeb.Services.MyCode.Utils.V(sql));
            return ret;
        }
        /// <summary>
        /// Blocking TelephoneExpenses entry point. It uses Utils.W(sql) in place of awaiting
        /// Utils.V(sql) and returns the same overload's result.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.TelephoneExpenses> TelephoneExpenses_X(string sql)
        {
            // Unlike the async form, this call has no await, so the caller's thread is held until
            // the overload returns.
            var ret = ErpWeb.Services.Models.DTO.TelephoneExpenses(ErpWeb.Services.MyCode.Utils.W(sql));
            return ret;
        }
    }
}
