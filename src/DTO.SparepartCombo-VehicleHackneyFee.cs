using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Configuration;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region SparepartCombo

        /// <summary>
        /// Drains a reader into SparepartCombo records. The method owns the reader and disposes it
        /// on every path, so the caller must not read from it or reuse it afterwards.
        /// </summary>
        public static List<SparepartCombo> SparepartCombo(SqlDataReader rdr)
        {
            // The using comes before the null check. C# allows a null resource in a using block
            // and skips Dispose for it, so the early return on null does not throw.
            using (rdr)
            {
                // A null reader gives back null, not an empty list. Callers must tell "no reader"
                // (null) apart from "no rows" (empty list).
                if (rdr == null)
                    return null;

                // A query that returns zero rows leaves this list empty, and the empty list is
                // what the method returns.
                var items = new List<SparepartCombo>();

                // Read is forward-only, so each row is visited once, in the order the query
                // returns them. Any ordering must come from the SQL itself.
                while (rdr.Read())
                {
                    // Every column named here must be in the result set. The SqlDataReader indexer
                    // throws IndexOutOfRangeException for a missing name, even if the value would
                    // later be ignored. Queries that feed this method must therefore select all of
                    // these columns, for example with a full column list or *.
                    var item = new SparepartCombo
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SparepartFK = Utils.GetDBInt32(rdr["SparepartFK"], 0),
                        ColorFK = Utils.GetDBInt32(rdr["ColorFK"], 0),
                        ItemSizeFK = Utils.GetDBInt32Null(rdr["ItemSizeFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        SparepartAttachmentFK = Utils.GetDBInt32Null(rdr["SparepartAttachmentFK"]),
                    };
                    items.Add(item);
                }
                // Rows are returned only after the whole result set is read. A large query is held
                // fully in memory rather than streamed.
                return items;
            }
        }

        #endregion
        #region SparePartCategoryAttachment

        /// <summary>
        /// The async entry point reads the "DbString" app setting on every call and passes it
        /// through Utils.FormatDb before the query runs. ConfigurationManager.AppSettings returns
        /// null when the key is absent, and that null is passed on to FormatDb as it stands.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(string sql)
        {
            // The await finishes before mapping starts, so the row loop below runs synchronously
            // on the continuation.
            return SparePartCategoryAttachment(await Utils.V(sql));
        }

        /// <summary>
        /// The _X variant takes its reader from Utils.W instead of Utils.R and does no
        /// configuration lookup here. Its result goes through the same mapping, so both entry
        /// points produce identical records for the same rows.
        /// </summary>
        public static List<SparePartCategoryAttachment> SparePartCategoryAttachment_X(string sql)
        {
            return SparePartCategoryAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment rows for a spare-part category. FileSize and AttachmentType use the
        /// nullable helper, so a database NULL stays distinguishable from zero. SparePartCategoryFK
        /// uses the non-nullable helper with a 0 argument, so a consumer cannot tell a missing link
        /// from the value 0 by the field alone.
        /// </summary>
        public static List<SparePartCategoryAttachment> SparePartCategoryAttachment(SqlDataReader rdr)
        {
            // This disposes the reader passed in, including readers handed over by the async and
            // _X wrappers above.
            using (rdr)
            {
                // Null in gives null out, the same contract as the other mappers in this class.
                if (rdr == null)
                    return null;

                var items = new List<SparePartCategoryAttachment>();

                while (rdr.Read())
                {
                    // The attachment columns Filename, MimeType and Notes are read with an
                    // empty-string argument. Code that checks them should test for empty as well
                    // as null.
                    var item = new SparePartCategoryAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SparePartCategoryFK = Utils.GetDBInt32(rdr["SparePartCategoryFK"], 0),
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
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region SparePartCategoryAttachmentType

        /// <summary>
        /// Async loader for category attachment types. Configuration is read per call, as in the
        /// other async loaders in this class.
        /// </summary>
        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(string sql)
        {
            return SparePartCategoryAttachmentType(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<SparePartCategoryAttachmentType> SparePartCategoryAttachmentType_X(string sql)
        {
            return SparePartCategoryAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Unlike most mappers here, this one reads no SysRef or Notes column. Queries for this
        /// type do not need to select them, and adding them to the initializer would make such
        /// queries throw.
        /// </summary>
        public static List<SparePartCategoryAttachmentType> SparePartCategoryAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<SparePartCategoryAttachmentType>();

                while (rdr.Read())
                {
                    // IsRequired is read with a false argument, so a NULL in the database and an
                    // explicit false are not told apart once mapped.
                    var item = new SparePartCategoryAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SparePartCategoryAttachmentTypeName = Utils.GetDBString(rdr["SparePartCategoryAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region SparepartTransCancellation

        /// <summary>
        /// Async loader for cancellations of spare-part transactions.
        /// </summary>
        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<SparepartTransCancellation>> SparepartTransCancellation(string sql)
        {
            return SparepartTransCancellation(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<SparepartTransCancellation> SparepartTransCancellation_X(string sql)
        {
            return SparepartTransCancellation(Utils.W(sql));
        }

        /// <summary>
        /// Maps return-cancellation rows. QuantityReturned uses the non-nullable helper with 0, so
        /// a zero quantity after mapping may stand for a stored 0 or for a NULL.
        /// </summary>
        public static List<SparepartTransCancellation> SparepartTransCancellation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<SparepartTransCancellation>();

                while (rdr.Read())
                {
                    // ReturnedDate uses the non-nullable date helper while CreatedOn and UpdatedOn
                    // use the nullable one. The non-nullable one is given no argument, so how it
                    // handles a database NULL depends on Utils.GetDBDateTime.
                    var item = new SparepartTransCancellation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SparepartTransFK = Utils.GetDBInt32(rdr["SparepartTransFK"], 0),
                        QuantityReturned = Utils.GetDBInt32(rdr["QuantityReturned"], 0),
                        ReturnedDate = Utils.GetDBDateTime(rdr["ReturnedDate"]),
                        ReturnedTo = Utils.GetDBInt32Null(rdr["ReturnedTo"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region SqlChangeDelete

        /// <summary>
        /// Async loader for change/delete requests.
        /// </summary>
        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string sql)
        {
            return SqlChangeDelete(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<SqlChangeDelete> SqlChangeDelete_X(string sql)
        {
            return SqlChangeDelete(Utils.W(sql));
        }

        /// <summary>
        /// Maps change/delete request headers. RequestedBy and DateRequested go through the
        /// non-nullable helpers. ReviewedBy, ApprovedBy and SupportFK stay nullable, so a NULL in
        /// those columns comes through as a null value.
        /// </summary>
        public static List<SqlChangeDelete> SqlChangeDelete(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<SqlChangeDelete>();

                while (rdr.Read())
                {
                    // The columns read here must match the header query exactly. The details rows
                    // are mapped separately by SqlChangeDeleteDetails.
                    var item = new SqlChangeDelete
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
                        DateRequested = Utils.GetDBDateTime(rdr["DateRequested"]),
                        RequestNotes = Utils.GetDBString(rdr["RequestNotes"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        SupportFK = Utils.GetDBInt32Null(rdr["SupportFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region SqlChangeDeleteDetails

        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<SqlChangeDeleteDetails>> SqlChangeDeleteDetails(string sql)
        {
            return SqlChangeDeleteDetails(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<SqlChangeDeleteDetails> SqlChangeDeleteDetails_X(string sql)
        {
            return SqlChangeDeleteDetails(Utils.W(sql));
        }

        /// <summary>
        /// Maps the per-object lines of a change/delete request. SqlChangeDeleteFK links each line
        /// to its header, and ParentFK is nullable.
        /// </summary>
        public static List<SqlChangeDeleteDetails> SqlChangeDeleteDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<SqlChangeDeleteDetails>();

                while (rdr.Read())
                {
                    // ArchiveSql and ExecutionResult are text columns read with an empty-string
                    // argument. Code that checks them should test for empty as well as null.
                    var item = new SqlChangeDeleteDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SqlChangeDeleteFK = Utils.GetDBInt32(rdr["SqlChangeDeleteFK"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        Eid = Utils.GetDBInt32(rdr["Eid"], 0),
                        FromCentral = Utils.GetDBBool(rdr["FromCentral"], false),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ExecutedBy = Utils.GetDBInt32Null(rdr["ExecutedBy"]),
                        ExecutionResult = Utils.GetDBString(rdr["ExecutionResult"], ""),
                        ArchiveSql = Utils.GetDBString(rdr["ArchiveSql"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region SqlDeleteAudit

        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<SqlDeleteAudit>> SqlDeleteAudit(string sql)
        {
            return SqlDeleteAudit(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<SqlDeleteAudit> SqlDeleteAudit_X(string sql)
        {
            return SqlDeleteAudit(Utils.W(sql));
        }

        /// <summary>
        /// Maps delete-audit rows. DateCompleted is nullable, so a NULL in that column comes
        /// through as null. DateRequested goes through the non-nullable date helper.
        /// </summary>
        public static List<SqlDeleteAudit> SqlDeleteAudit(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<SqlDeleteAudit>();

                while (rdr.Read())
                {
                    // DeleteSqlCmd is read as text only. This method maps it into the record and
                    // nothing more.
                    var item = new SqlDeleteAudit
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ObjectName = Utils.GetDBString(rdr["ObjectName"], ""),
                        RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
                        DateRequested = Utils.GetDBDateTime(rdr["DateRequested"]),
                        RequestNotes = Utils.GetDBString(rdr["RequestNotes"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        SupportFK = Utils.GetDBInt32Null(rdr["SupportFK"]),
                        DeleteSqlCmd = Utils.GetDBString(rdr["DeleteSqlCmd"], ""),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        ExecutionResult = Utils.GetDBString(rdr["ExecutionResult"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region VehicleHackney

        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<VehicleHackney>> VehicleHackney(string sql)
        {
            return VehicleHackney(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<VehicleHackney> VehicleHackney_X(string sql)
        {
            return VehicleHackney(Utils.W(sql));
        }

        /// <summary>
        /// Maps vehicle hackney licence rows. The start and expiry dates both use the non-nullable
        /// date helper, so any date comparison works on whatever that helper produces for NULL.
        /// </summary>
        public static List<VehicleHackney> VehicleHackney(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<VehicleHackney>();

                while (rdr.Read())
                {
                    // HackneyNumber is read with an empty-string argument, so an empty value after
                    // mapping may stand for a stored empty string or a NULL.
                    var item = new VehicleHackney
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        HackneyStartDate = Utils.GetDBDateTime(rdr["HackneyStartDate"]),
                        HackneyExpiryDate = Utils.GetDBDateTime(rdr["HackneyExpiryDate"]),
                        HackneyNumber = Utils.GetDBString(rdr["HackneyNumber"], ""),
                        IssuedBy = Utils.GetDBInt32Null(rdr["IssuedBy"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region VehicleHackneyAttachment

        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(string sql)
        {
            return VehicleHackneyAttachment(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<VehicleHackneyAttachment> VehicleHackneyAttachment_X(string sql)
        {
            return VehicleHackneyAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps licence attachments. The column set mirrors SparePartCategoryAttachment, with
        /// VehicleHackneyFK in place of the category key.
        /// </summary>
        public static List<VehicleHackneyAttachment> VehicleHackneyAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<VehicleHackneyAttachment>();

                while (rdr.Read())
                {
                    var item = new VehicleHackneyAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleHackneyFK = Utils.GetDBInt32(rdr["VehicleHackneyFK"], 0),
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
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region VehicleHackneyAttachmentType

        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<VehicleHackneyAttachmentType>> VehicleHackneyAttachmentType(string sql)
        {
            return VehicleHackneyAttachmentType(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        public static List<VehicleHackneyAttachmentType> VehicleHackneyAttachmentType_X(string sql)
        {
            return VehicleHackneyAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps licence attachment types. Like the spare-part attachment types, it reads no SysRef
        /// or Notes, so those columns need not be selected.
        /// </summary>
        public static List<VehicleHackneyAttachmentType> VehicleHackneyAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var items = new List<VehicleHackneyAttachmentType>();

                while (rdr.Read())
                {
                    var item = new VehicleHackneyAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleHackneyAttachmentTypeName = Utils.GetDBString(rdr["VehicleHackneyAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        #endregion
        #region VehicleHackneyFee	
        /// <summary>
        /// Async loader for licence fees. It reads the "DbString" setting per call, like the other
        /// loaders.
        /// </summary>
        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee(string sql)
        {
            return VehicleHackneyFee(await Utils.R(sql, Utils.FormatDb(ConfigurationManager.AppSettings["DbString"])));
        }
        #endif

        /// <summary>
        /// Synchronous counterpart that takes its reader from Utils.W.
        /// </summary>
        public static List<VehicleHackneyFee> VehicleHackneyFee_X(string sql)
        {
            return VehicleHackneyFee(Utils.W(sql));
        }
        #endregion
    }
}
