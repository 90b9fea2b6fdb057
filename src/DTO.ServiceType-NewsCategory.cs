using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Data.SqlClient;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader into a ServiceType record. The query behind the reader must
        /// select every column named below. Looking up a name the result set lacks throws, and that
        /// discards the whole list.
        /// </summary>
        public static List<ServiceType> ServiceType(SqlDataReader rdr)
        {
            // The reader is handed in by the caller, and this method owns it from here on. The
            // using block disposes it after the last row or when a column read throws, so the
            // caller must not touch the reader again after this call. A null reader is allowed
            // here because a using statement skips Dispose on null.
            using (rdr)
            {
                // Null in gives null out, not an empty list. Callers have to tell "no reader"
                // apart from "no rows", because a reader with zero rows still returns an empty
                // list.
                if (rdr == null) return null;

                List<ServiceType> s = new List<ServiceType>();
                // Rows are kept in the order the reader yields them. Nothing here sorts or removes
                // duplicates, so any ordering or uniqueness has to come from the SQL.
                while (rdr.Read())
                {
                    // Non-nullable columns are read with an explicit fallback of 0, "" or false.
                    // The nullable audit columns (CreatedBy, UpdatedOn and so on) are read with
                    // the Null helpers, so they stay nullable on the record.
                    var en = new ServiceType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ServiceTypeName = Utils.GetDBString(rdr["ServiceTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Runs the given SQL through Utils.V and maps each row into a WsBrarerexAccountStmt. The SQL
        /// text goes to Utils.V as it stands, so the caller is responsible for what it contains. The
        /// result set must carry every column named in the initializer.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmt(string sql)
        {
            // The reader comes from Utils.V and is disposed by this using block once mapping ends
            // or a column read throws. A null reader is permitted by the using statement and is
            // caught on the next line.
            using (var rdr = await Utils.V(sql))
            {
                // A null reader yields null rather than an empty list, the same contract as the
                // reader-based overloads.
                if (rdr == null) return null;

                List<WsBrarerexAccountStmt> s = new List<WsBrarerexAccountStmt>();
                // Read is the synchronous call even inside this async method, so the row loop runs
                // on the calling thread after the await.
                while (rdr.Read())
                {
                    // This field list must stay in step with the reader overload below. The two
                    // initializers are written out separately, so a new column added to one is not
                    // picked up by the other.
                    var en = new WsBrarerexAccountStmt
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsBrarerexApiFK = Utils.GetDBInt32(rdr["WsBrarerexApiFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], ""),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        RequestDate = Utils.GetDBDateTimeNull(rdr["RequestDate"]),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }
        #endif

        /// <summary>
        /// The synchronous counterpart of the async WsBrarerexAccountStmt. Whatever Utils.W returns for
        /// the SQL is passed to the reader overload, which disposes it, so the caller gets a
        /// finished list with no open reader.
        /// </summary>
        public static List<WsBrarerexAccountStmt> WsBrarerexAccountStmt_X(string sql)
        {
            // Overload resolution picks the SqlDataReader version here, because this method
            // returns a List rather than a Task.
            return WsBrarerexAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Maps an existing reader into WsBrarerexAccountStmt records and takes ownership of it. It
        /// returns null for a null reader and an empty list when there are no rows.
        /// </summary>
        public static List<WsBrarerexAccountStmt> WsBrarerexAccountStmt(SqlDataReader rdr)
        {
            // The reader is disposed when this block exits, whether mapping finishes or throws.
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsBrarerexAccountStmt> s = new List<WsBrarerexAccountStmt>();
                while (rdr.Read())
                {
                    var en = new WsBrarerexAccountStmt
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsBrarerexApiFK = Utils.GetDBInt32(rdr["WsBrarerexApiFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"], ""),
                        Username = Utils.GetDBString(rdr["Username"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        RequestDate = Utils.GetDBDateTimeNull(rdr["RequestDate"]),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                        Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Runs the SQL and maps each row into a WsBrarerexAccountStmtTrans. The reader is disposed and
        /// null is returned when Utils.V gives none.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsBrarerexAccountStmtTrans> s = new List<WsBrarerexAccountStmtTrans>();
                while (rdr.Read())
                {
                    // TransDate and ValueDate use GetDBDateTime with no fallback and no nullable
                    // type, unlike the audit dates. Both columns therefore need a value on every
                    // row returned by the query. The amount columns go through GetDBDecimalNull
                    // with 0.0m as the value passed.
                    var en = new WsBrarerexAccountStmtTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsBrarerexAccountStmtFK = Utils.GetDBInt32(rdr["WsBrarerexAccountStmtFK"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTime(rdr["ValueDate"]),
                        Debit = Utils.GetDBDecimalNull(rdr["Debit"], 0.0m),
                        Credit = Utils.GetDBDecimalNull(rdr["Credit"], 0.0m),
                        DrBalance = Utils.GetDBDecimalNull(rdr["DrBalance"], 0.0m),
                        CrBalance = Utils.GetDBDecimalNull(rdr["CrBalance"], 0.0m),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        TransPartyBankSortcode = Utils.GetDBString(rdr["TransPartyBankSortcode"], ""),
                        TransPartyBankAccountNumber = Utils.GetDBString(rdr["TransPartyBankAccountNumber"], ""),
                        TransPartyEmailCsv = Utils.GetDBString(rdr["TransPartyEmailCsv"], ""),
                        TransPartyPhoneCsv = Utils.GetDBString(rdr["TransPartyPhoneCsv"], ""),
                        BankUniqueID = Utils.GetDBString(rdr["BankUniqueID"], ""),
                        TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }
        #endif

        /// <summary>
        /// Synchronous form that passes the reader from Utils.W to the overload below, which
        /// disposes it.
        /// </summary>
        public static List<WsBrarerexAccountStmtTrans> WsBrarerexAccountStmtTrans_X(string sql)
        {
            return WsBrarerexAccountStmtTrans(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for statement transactions. It owns and disposes the reader, and
        /// returns null only for a null reader.
        /// </summary>
        public static List<WsBrarerexAccountStmtTrans> WsBrarerexAccountStmtTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsBrarerexAccountStmtTrans> s = new List<WsBrarerexAccountStmtTrans>();
                while (rdr.Read())
                {
                    // Keep this field list identical to the async version above. The two are
                    // maintained separately.
                    var en = new WsBrarerexAccountStmtTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsBrarerexAccountStmtFK = Utils.GetDBInt32(rdr["WsBrarerexAccountStmtFK"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTime(rdr["ValueDate"]),
                        Debit = Utils.GetDBDecimalNull(rdr["Debit"], 0.0m),
                        Credit = Utils.GetDBDecimalNull(rdr["Credit"], 0.0m),
                        DrBalance = Utils.GetDBDecimalNull(rdr["DrBalance"], 0.0m),
                        CrBalance = Utils.GetDBDecimalNull(rdr["CrBalance"], 0.0m),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        TransPartyBankSortcode = Utils.GetDBString(rdr["TransPartyBankSortcode"], ""),
                        TransPartyBankAccountNumber = Utils.GetDBString(rdr["TransPartyBankAccountNumber"], ""),
                        TransPartyEmailCsv = Utils.GetDBString(rdr["TransPartyEmailCsv"], ""),
                        TransPartyPhoneCsv = Utils.GetDBString(rdr["TransPartyPhoneCsv"], ""),
                        BankUniqueID = Utils.GetDBString(rdr["BankUniqueID"], ""),
                        TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps rows into PlayList records. A null reader from Utils.V gives null, and zero rows
        /// give an empty list.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<PlayList>> PlayList(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PlayList> s = new List<PlayList>();
                while (rdr.Read())
                {
                    var en = new PlayList
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlayListName = Utils.GetDBString(rdr["PlayListName"], ""),
                        GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }
        #endif

        /// <summary>
        /// Synchronous wrapper. The reader from Utils.W is consumed and disposed by the reader
        /// overload.
        /// </summary>
        public static List<PlayList> PlayList_X(string sql)
        {
            return PlayList(Utils.W(sql));
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it on exit. The column set must match the
        /// async PlayList mapping.
        /// </summary>
        public static List<PlayList> PlayList(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PlayList> s = new List<PlayList>();
                while (rdr.Read())
                {
                    var en = new PlayList
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlayListName = Utils.GetDBString(rdr["PlayListName"], ""),
                        GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps rows into VideoPlayList records. PlayCount is read as nullable, so a row with no
        /// count stays null instead of becoming 0.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<VideoPlayList>> VideoPlayList(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<VideoPlayList> s = new List<VideoPlayList>();
                while (rdr.Read())
                {
                    var en = new VideoPlayList
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlayListFK = Utils.GetDBInt32(rdr["PlayListFK"], 0),
                        VideoId = Utils.GetDBInt32(rdr["VideoId"], 0),
                        PlayCount = Utils.GetDBInt32Null(rdr["PlayCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the reader overload, which disposes the reader it is given.
        /// </summary>
        public static List<VideoPlayList> VideoPlayList_X(string sql)
        {
            return VideoPlayList(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based VideoPlayList mapping. It disposes the reader and returns null for a null
        /// one.
        /// </summary>
        public static List<VideoPlayList> VideoPlayList(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<VideoPlayList> s = new List<VideoPlayList>();
                while (rdr.Read())
                {
                    var en = new VideoPlayList
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlayListFK = Utils.GetDBInt32(rdr["PlayListFK"], 0),
                        VideoId = Utils.GetDBInt32(rdr["VideoId"], 0),
                        PlayCount = Utils.GetDBInt32Null(rdr["PlayCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps rows into VideoUpoad records, using the type name as it stands. The query must
        /// select GarvaliaDeviceFK and VideoId along with the audit columns.
        /// </summary>
        public static async Task<List<VideoUpoad>> VideoUpoad(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<VideoUpoad> s = new List<VideoUpoad>();
                while (rdr.Read())
                {
                    var en = new VideoUpoad
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
                        VideoId = Utils.GetDBInt32(rdr["VideoId"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Synchronous wrapper. The reader from Utils.W is disposed by the overload below.
        /// </summary>
        public static List<VideoUpoad> VideoUpoad_X(string sql)
        {
            return VideoUpoad(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based VideoUpoad mapping with the same ownership and null rules as the other
        /// reader overloads.
        /// </summary>
        public static List<VideoUpoad> VideoUpoad(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<VideoUpoad> s = new List<VideoUpoad>();
                while (rdr.Read())
                {
                    var en = new VideoUpoad
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
                        VideoId = Utils.GetDBInt32(rdr["VideoId"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps merge requests for corporate records. OldEntryId and NewEntryId are read with 0 as
        /// the value passed. ReviewedBy, ReviewedOn, ApprovedBy and ApprovedOn are nullable, so a
        /// request that has not reached those steps keeps them null.
        /// </summary>
        public static async Task<List<MergeRequestCorporate>> MergeRequestCorporate(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<MergeRequestCorporate> s = new List<MergeRequestCorporate>();
                while (rdr.Read())
                {
                    var en = new MergeRequestCorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldCorporateFullName = Utils.GetDBString(rdr["OldCorporateFullName"], ""),
                        NewCorporateFullName = Utils.GetDBString(rdr["NewCorporateFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Synchronous wrapper that hands the reader from Utils.W to the reader overload for
        /// disposal.
        /// </summary>
        public static List<MergeRequestCorporate> MergeRequestCorporate_X(string sql)
        {
            return MergeRequestCorporate(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based corporate merge mapping. Its field list must match the async version above.
        /// </summary>
        public static List<MergeRequestCorporate> MergeRequestCorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<MergeRequestCorporate> s = new List<MergeRequestCorporate>();
                while (rdr.Read())
                {
                    var en = new MergeRequestCorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldCorporateFullName = Utils.GetDBString(rdr["OldCorporateFullName"], ""),
                        NewCorporateFullName = Utils.GetDBString(rdr["NewCorporateFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps merge requests for employee records. It has the same shape as the corporate and
        /// noncorporate mappings apart from the two full-name columns.
        /// </summary>
        public static async Task<List<MergeRequestEmployee>> MergeRequestEmployee(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<MergeRequestEmployee> s = new List<MergeRequestEmployee>();
                while (rdr.Read())
                {
                    var en = new MergeRequestEmployee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldEmployeeFullName = Utils.GetDBString(rdr["OldEmployeeFullName"], ""),
                        NewEmployeeFullName = Utils.GetDBString(rdr["NewEmployeeFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Synchronous wrapper around the employee reader overload.
        /// </summary>
        public static List<MergeRequestEmployee> MergeRequestEmployee_X(string sql)
        {
            return MergeRequestEmployee(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based employee merge mapping. It owns and disposes the reader.
        /// </summary>
        public static List<MergeRequestEmployee> MergeRequestEmployee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<MergeRequestEmployee> s = new List<MergeRequestEmployee>();
                while (rdr.Read())
                {
                    var en = new MergeRequestEmployee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldEmployeeFullName = Utils.GetDBString(rdr["OldEmployeeFullName"], ""),
                        NewEmployeeFullName = Utils.GetDBString(rdr["NewEmployeeFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps merge requests for noncorporate records. The name columns are
        /// OldNoncorporateFullName and NewNoncorporateFullName, so a query built for the other
        /// merge types will not fit here.
        /// </summary>
        public static async Task<List<MergeRequestNoncorporate>> MergeRequestNoncorporate(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<MergeRequestNoncorporate> s = new List<MergeRequestNoncorporate>();
                while (rdr.Read())
                {
                    var en = new MergeRequestNoncorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldNoncorporateFullName = Utils.GetDBString(rdr["OldNoncorporateFullName"], ""),
                        NewNoncorporateFullName = Utils.GetDBString(rdr["NewNoncorporateFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Synchronous wrapper around the noncorporate reader overload.
        /// </summary>
        public static List<MergeRequestNoncorporate> MergeRequestNoncorporate_X(string sql)
        {
            return MergeRequestNoncorporate(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based noncorporate merge mapping. It returns null for a null reader and otherwise
        /// a list in reader order.
        /// </summary>
        public static List<MergeRequestNoncorporate> MergeRequestNoncorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<MergeRequestNoncorporate> s = new List<MergeRequestNoncorporate>();
                while (rdr.Read())
                {
                    var en = new MergeRequestNoncorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OldNoncorporateFullName = Utils.GetDBString(rdr["OldNoncorporateFullName"], ""),
                        NewNoncorporateFullName = Utils.GetDBString(rdr["NewNoncorporateFullName"], ""),
                        OldEntryId = Utils.GetDBInt32(rdr["OldEntryId"], 0),
                        NewEntryId = Utils.GetDBInt32(rdr["NewEntryId"], 0),
                        ReasonForMerge = Utils.GetDBString(rdr["ReasonForMerge"], ""),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EmployeeQueriesFK = Utils.GetDBInt32Null(rdr["EmployeeQueriesFK"]),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Maps rows into NewsCategory records. This result set has no IsDeleted, CreatedBy or
        /// SysRef columns, so the query must not be shared with the audited types above. ParentFK
        /// and ModuleFK stay null when absent, while LanguageFK is read with 0 as the value passed.
        /// </summary>
        public static async Task<List<NewsCategory>> NewsCategory(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<NewsCategory> s = new List<NewsCategory>();
                while (rdr.Read())
                {
                    // HierachyID is spelled as the column is named. Correcting the spelling here
                    // alone would break the lookup.
                    var en = new NewsCategory
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NewsCategoryName = Utils.GetDBString(rdr["NewsCategoryName"], ""),
                        NewsCategoryIcon = Utils.GetDBString(rdr["NewsCategoryIcon"], ""),
                        NewsCategoryView = Utils.GetDBString(rdr["NewsCategoryView"], ""),
                        ModuleFK = Utils.GetDBInt32Null(rdr["ModuleFK"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        HierachyID = Utils.GetDBString(rdr["HierachyID"], ""),
                        LanguageFK = Utils.GetDBInt32(rdr["LanguageFK"], 0),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    s.Add(en);
                }
                return s;
            }
        }

        /// <summary>
        /// Synchronous form for NewsCategory. Utils.W's result goes to a NewsCategory overload that
        /// takes it as its argument.
        /// </summary>
        public static List<NewsCategory> NewsCategory_X(string sql)
        {
            return NewsCategory(Utils.W(sql));
        }
    }
}
