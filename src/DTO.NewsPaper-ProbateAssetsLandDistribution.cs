/*
 * Maps database rows into lists of model objects for newspapers, probate assets (bank accounts,
 * buildings, debtors, equipment, land) and the distribution rows tied to those assets. Each entity
 * has up to three entry points: an async method taking a SQL string, which runs Utils.W on the
 * thread pool through Task.Run; a synchronous _X twin, which calls Utils.W directly; and a
 * SqlDataReader overload that does the mapping. Both string forms pass the Utils.W result to the
 * reader overload of the same name. The reader overloads take ownership of the reader and dispose
 * it. They return null for a null reader, and an empty list when no rows come back.
 */
using ErpWeb.Services.Models;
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
        /// Turns each row of the reader into a NewsPaper, in the order the reader yields them. No
        /// SQL-string wrapper for it appears here, so callers pass a reader they have already
        /// opened.
        /// </summary>
        public static List<NewsPaper> NewsPaper(SqlDataReader rdr)
        {
            // The using block disposes the reader once mapping ends, even when a column lookup
            // throws partway through. The caller hands over ownership and must not read from the
            // reader afterwards. A null reader gets past this line, because using skips Dispose on
            // null.
            using (rdr)
            {
                // Null in gives null out, not an empty list, so callers that iterate the result
                // must check for null. A reader with zero rows still yields an empty list.
                if (rdr == null) return null;
                List<NewsPaper> items = new List<NewsPaper>();
                // Read advances one row per pass and returns false after the last, so the loop is
                // forward-only and consumes the whole result set.
                while (rdr.Read())
                {
                    // Each column is fetched by name through the reader's string indexer, which
                    // throws IndexOutOfRangeException if the query did not select that name. The
                    // SELECT must return all ten listed columns, though their order in the query
                    // does not matter.
                    NewsPaper item = new NewsPaper
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       NewsPaperName = Utils.GetDBString(rdr["NewsPaperName"]),
                       Publisher = Utils.GetDBInt32(rdr["Publisher"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Rows are appended in read order, so index 0 holds the first row the query
                    // returned, and any ORDER BY in the SQL carries through to the list.
                    items.Add(item);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller receives the list.
                return items;
            }
        }
        /// <summary>
        /// Only the Utils.W(sql) call runs on a thread-pool thread through Task.Run. After the
        /// await, the row loop in the reader overload runs synchronously on the resuming thread, so
        /// a large result still occupies that thread while it maps.
        /// </summary>
        public static async Task<List<ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(string sql)
        {
            // Because the argument is the awaited Utils.W result rather than the string, this
            // resolves to the list-returning reader overload of the same name, not back to this
            // async method.
            return ProbateAssetsBankAccounts(await Task.Run(() => Utils.W(sql)));
        }
        /// <summary>
        /// Follows the same path as the async method, but Utils.W runs on the caller's thread,
        /// which suits code that cannot await. Both string methods take one string, so the _X
        /// suffix is what keeps their signatures apart.
        /// </summary>
        public static List<ProbateAssetsBankAccounts> ProbateAssetsBankAccounts_X(string sql)
        {
            return ProbateAssetsBankAccounts(Utils.W(sql));
        }
        /// <summary>
        /// Maps ProbateAssetsBankAccounts rows under the same null, disposal and ordering rules as
        /// NewsPaper above, and needs all fourteen named columns in the result set.
        /// </summary>
        public static List<ProbateAssetsBankAccounts> ProbateAssetsBankAccounts(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                // A query returning 3 rows gives a list with Count 3. One returning none gives
                // Count 0, and only a null reader gives null.
                List<ProbateAssetsBankAccounts> items = new List<ProbateAssetsBankAccounts>();
                while (rdr.Read())
                {
                    // Each row links to a probate record through ProbateFK and to a customer bank
                    // account through CustomerBankAccountFK. BalanceDate is read with
                    // GetDBDateTime, while the audit dates use GetDBDateTimeNull, so keep each
                    // helper matched to its property's type when editing.
                    ProbateAssetsBankAccounts item = new ProbateAssetsBankAccounts
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                       CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
                       BankBalance = Utils.GetDBDecimal(rdr["BankBalance"]),
                       BalanceDate = Utils.GetDBDateTime(rdr["BalanceDate"]),
                       Notes = Utils.GetDBString(rdr["Notes"]),
                       ProbateAttachmentFK = Utils.GetDBInt32Null(rdr["ProbateAttachmentFK"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for bank-account distribution rows. The thread-pool and ownership behaviour
        /// is the same as for ProbateAssetsBankAccounts above.
        /// </summary>
        public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(string sql)
        {
            return ProbateAssetsBankAccountsDistribution(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsBankAccountsDistribution> ProbateAssetsBankAccountsDistribution_X(string sql)
        {
            return ProbateAssetsBankAccountsDistribution(Utils.W(sql));
        }
        /// <summary>
        /// Each distribution row points at one ProbateAssetsBankAccounts entry through
        /// ProbateAssetsBankAccountsFK and at a ProbateRelatives entry, with AmountDue recorded for
        /// that pair. An account linked to two relatives therefore comes back as two rows with the
        /// same ProbateAssetsBankAccountsFK.
        /// </summary>
        public static List<ProbateAssetsBankAccountsDistribution> ProbateAssetsBankAccountsDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsBankAccountsDistribution> items = new List<ProbateAssetsBankAccountsDistribution>();
                while (rdr.Read())
                {
                    // Every distribution mapper in this file shares the same core of asset FK,
                    // ProbateRelativesFK and AmountDue, plus the audit and Sys columns. Only the
                    // name of the asset FK column differs.
                    ProbateAssetsBankAccountsDistribution item = new ProbateAssetsBankAccountsDistribution
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateAssetsBankAccountsFK = Utils.GetDBInt32(rdr["ProbateAssetsBankAccountsFK"]),
                       ProbateRelativesFK = Utils.GetDBInt32(rdr["ProbateRelativesFK"]),
                       AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for building asset rows, with the Utils.W call moved to the thread pool and
        /// the mapping done afterwards.
        /// </summary>
        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(string sql)
        {
            return ProbateAssetsBuilding(await Task.Run(() => Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin for building rows.
        /// </summary>
        public static List<ProbateAssetsBuilding> ProbateAssetsBuilding_X(string sql)
        {
            return ProbateAssetsBuilding(Utils.W(sql));
        }
        /// <summary>
        /// Follows the bank-account mapper, but reads AddressLocationFK, CurrentValuation and
        /// ValuationDate in place of the bank-account columns. ValuationDate uses GetDBDateTime,
        /// like BalanceDate.
        /// </summary>
        public static List<ProbateAssetsBuilding> ProbateAssetsBuilding(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsBuilding> items = new List<ProbateAssetsBuilding>();
                while (rdr.Read())
                {
                    ProbateAssetsBuilding item = new ProbateAssetsBuilding
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                       AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"]),
                       CurrentValuation = Utils.GetDBDecimal(rdr["CurrentValuation"]),
                       ValuationDate = Utils.GetDBDateTime(rdr["ValuationDate"]),
                       Notes = Utils.GetDBString(rdr["Notes"]),
                       ProbateAttachmentFK = Utils.GetDBInt32Null(rdr["ProbateAttachmentFK"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for building distribution rows.
        /// </summary>
        public static async Task<List<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistribution(string sql)
        {
            return ProbateAssetsBuildingDistribution(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsBuildingDistribution> ProbateAssetsBuildingDistribution_X(string sql)
        {
            return ProbateAssetsBuildingDistribution(Utils.W(sql));
        }
        /// <summary>
        /// Each distribution row ties a ProbateAssetsBuilding entry, through
        /// ProbateAssetsBuildingFK, to a ProbateRelatives entry with an AmountDue. It needs eleven
        /// named columns.
        /// </summary>
        public static List<ProbateAssetsBuildingDistribution> ProbateAssetsBuildingDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsBuildingDistribution> items = new List<ProbateAssetsBuildingDistribution>();
                while (rdr.Read())
                {
                    ProbateAssetsBuildingDistribution item = new ProbateAssetsBuildingDistribution
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateAssetsBuildingFK = Utils.GetDBInt32(rdr["ProbateAssetsBuildingFK"]),
                       ProbateRelativesFK = Utils.GetDBInt32(rdr["ProbateRelativesFK"]),
                       AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for debtor asset rows.
        /// </summary>
        public static async Task<List<ProbateAssetsDebtors>> ProbateAssetsDebtors(string sql)
        {
            return ProbateAssetsDebtors(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsDebtors> ProbateAssetsDebtors_X(string sql)
        {
            return ProbateAssetsDebtors(Utils.W(sql));
        }
        /// <summary>
        /// The debtors mapper reads CustomerFK and AmountReceivable. Its DateDue uses
        /// GetDBDateTimeNull, the helper used for the audit dates, whereas BalanceDate and
        /// ValuationDate use GetDBDateTime, so the two date kinds are not interchangeable.
        /// </summary>
        public static List<ProbateAssetsDebtors> ProbateAssetsDebtors(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsDebtors> items = new List<ProbateAssetsDebtors>();
                while (rdr.Read())
                {
                    ProbateAssetsDebtors item = new ProbateAssetsDebtors
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                       CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
                       AmountReceivable = Utils.GetDBDecimal(rdr["AmountReceivable"]),
                       DateDue = Utils.GetDBDateTimeNull(rdr["DateDue"]),
                       Notes = Utils.GetDBString(rdr["Notes"]),
                       ProbateAttachmentFK = Utils.GetDBInt32Null(rdr["ProbateAttachmentFK"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for debtor distribution rows.
        /// </summary>
        public static async Task<List<ProbateAssetsDebtorsDistribution>> ProbateAssetsDebtorsDistribution(string sql)
        {
            return ProbateAssetsDebtorsDistribution(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsDebtorsDistribution> ProbateAssetsDebtorsDistribution_X(string sql)
        {
            return ProbateAssetsDebtorsDistribution(Utils.W(sql));
        }
        /// <summary>
        /// Each debtor distribution row links a ProbateAssetsDebtors entry, through
        /// ProbateAssetsDebtorsFK, to a ProbateRelatives entry with an AmountDue. Its null and
        /// disposal rules match the other mappers.
        /// </summary>
        public static List<ProbateAssetsDebtorsDistribution> ProbateAssetsDebtorsDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsDebtorsDistribution> items = new List<ProbateAssetsDebtorsDistribution>();
                while (rdr.Read())
                {
                    ProbateAssetsDebtorsDistribution item = new ProbateAssetsDebtorsDistribution
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateAssetsDebtorsFK = Utils.GetDBInt32(rdr["ProbateAssetsDebtorsFK"]),
                       ProbateRelativesFK = Utils.GetDBInt32(rdr["ProbateRelativesFK"]),
                       AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for equipment asset rows.
        /// </summary>
        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment(string sql)
        {
            return ProbateAssetsEquipment(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsEquipment> ProbateAssetsEquipment_X(string sql)
        {
            return ProbateAssetsEquipment(Utils.W(sql));
        }
        /// <summary>
        /// The equipment mapper carries both EquipmentFK and AddressLocationFK, plus a
        /// CurrentValuation, but reads no valuation date column. A query written for buildings
        /// would fail here on the missing EquipmentFK.
        /// </summary>
        public static List<ProbateAssetsEquipment> ProbateAssetsEquipment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsEquipment> items = new List<ProbateAssetsEquipment>();
                while (rdr.Read())
                {
                    ProbateAssetsEquipment item = new ProbateAssetsEquipment
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                       EquipmentFK = Utils.GetDBInt32(rdr["EquipmentFK"]),
                       AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"]),
                       CurrentValuation = Utils.GetDBDecimal(rdr["CurrentValuation"]),
                       Notes = Utils.GetDBString(rdr["Notes"]),
                       ProbateAttachmentFK = Utils.GetDBInt32Null(rdr["ProbateAttachmentFK"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for equipment distribution rows.
        /// </summary>
        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistribution(string sql)
        {
            return ProbateAssetsEquipmentDistribution(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsEquipmentDistribution> ProbateAssetsEquipmentDistribution_X(string sql)
        {
            return ProbateAssetsEquipmentDistribution(Utils.W(sql));
        }
        /// <summary>
        /// Each equipment distribution row links a ProbateAssetsEquipment entry, through
        /// ProbateAssetsEquipmentFK, to a ProbateRelatives entry with an AmountDue.
        /// </summary>
        public static List<ProbateAssetsEquipmentDistribution> ProbateAssetsEquipmentDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsEquipmentDistribution> items = new List<ProbateAssetsEquipmentDistribution>();
                while (rdr.Read())
                {
                    ProbateAssetsEquipmentDistribution item = new ProbateAssetsEquipmentDistribution
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateAssetsEquipmentFK = Utils.GetDBInt32(rdr["ProbateAssetsEquipmentFK"]),
                       ProbateRelativesFK = Utils.GetDBInt32(rdr["ProbateRelativesFK"]),
                       AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for land asset rows.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>> ProbateAssetsLand(string sql)
        {
            return ProbateAssetsLand(await Task.Run(() => Utils.W(sql)));
        }
        public static List<ProbateAssetsLand> ProbateAssetsLand_X(string sql)
        {
            return ProbateAssetsLand(Utils.W(sql));
        }
        /// <summary>
        /// The land mapper identifies the asset by PlotFK and reads a CurrentValuation with no date
        /// column. There are thirteen named columns in all.
        /// </summary>
        public static List<ProbateAssetsLand> ProbateAssetsLand(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateAssetsLand> items = new List<ProbateAssetsLand>();
                while (rdr.Read())
                {
                    ProbateAssetsLand item = new ProbateAssetsLand
                    {
                       EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                       ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                       PlotFK = Utils.GetDBInt32(rdr["PlotFK"]),
                       CurrentValuation = Utils.GetDBDecimal(rdr["CurrentValuation"]),
                       Notes = Utils.GetDBString(rdr["Notes"]),
                       ProbateAttachmentFK = Utils.GetDBInt32Null(rdr["ProbateAttachmentFK"]),
                       CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                       CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                       UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                       UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                       IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                       SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                       SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    items.Add(item);
                }
                return items;
            }
        }
        /// <summary>
        /// Async entry for land distribution rows. The Utils.W result is passed to the reader
        /// overload of the same name.
        /// </summary>
        public static async Task<List<ProbateAssetsLandDistribution>> ProbateAssetsLandDistribution(string sql)
        {
            return ProbateAssetsLandDistribution(await Task.Run(() => Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin for land distribution rows. It blocks the caller until Utils.W returns
        /// and every row is mapped.
        /// </summary>
        public static List<ProbateAssetsLandDistribution> ProbateAssetsLandDistribution_X(string sql)
        {
            return ProbateAssetsLandDistribution(Utils.W(sql));
        }
    }
}
