/*
 * Turns the rows of SQL query results into lists of model objects for probate assets, their
 * distributions and expenses, one object per row, as part of the static partial DTO class. Each
 * entity is read through up to three entry points: an async overload that takes SQL text and
 * awaits Utils.V for its rows, an _X overload that hands Utils.W(sql) on synchronously, and an
 * overload that takes an open SqlDataReader and does the mapping. Every mapper reads its result
 * set forward with Read, copies named columns through the Utils.GetDB converters into an object
 * initializer, and disposes the reader before returning. No state is kept between calls. A null
 * reader yields null, while a reader with no rows yields an empty list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {



        #region ProbateAssetsLandDistribution


        /// <summary>
        /// Maps every row of the given reader into a ProbateAssetsLandDistribution, carrying over
        /// its two foreign keys, AmountDue and the audit columns. The caller gives up the reader
        /// here: it is disposed when this method returns or throws, so it cannot be read again
        /// afterwards.
        /// </summary>
        public  static List<ProbateAssetsLandDistribution> ProbateAssetsLandDistribution(SqlDataReader rdr)
        {
            // A using on a parameter disposes it at the end of the block. C# skips Dispose when
            // the value is null, so the null check can sit inside the using without throwing.
            using (rdr)
            {
                // A null reader gives null rather than an empty list, so callers must tell "no
                // reader" apart from "no rows".
                if (rdr == null)
                {
                    return null;
                }

                // Worked case: a reader with 0 rows returns this empty list unchanged, and one
                // with 3 rows returns 3 objects in the order the rows arrived.
                var result = new List<ProbateAssetsLandDistribution>();

                // Read moves one row forward per pass and returns false after the last one. Only
                // the first result set is consumed, because NextResult is never called.
                while (rdr.Read())
                {
                    // Each rdr["Name"] lookup on a SqlDataReader throws IndexOutOfRangeException
                    // if the query did not select that column, so the SELECT must name every
                    // column used here. Each converter's return type must be assignable to its
                    // property, so changing a column's nullability means changing the converter
                    // and the model property together.
                    var odoo = new ProbateAssetsLandDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsLandFK = Utils.GetDBInt32(rdr["ProbateAssetsLandFK"]),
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

                    // Each row adds exactly one object and nothing is merged, so duplicate rows
                    // produced by a join come back as duplicate objects. IsDeleted is copied, not
                    // filtered, so deleted rows appear unless the SQL excludes them.
                    result.Add(odoo);
                }
                // Returning inside the using still disposes the reader before the caller receives
                // the list.
                return result;
            }
        }


        #endregion ProbateAssetsLandDistribution

        #region ProbateAssetsLifeInsurancePolicy


        /// <summary>
        /// Awaits Utils.V(sql) for the rows and maps each one into a
        /// ProbateAssetsLifeInsurancePolicy. Its column list repeats the SqlDataReader overload
        /// further down, so a column that is added or renamed has to be changed in both places.
        /// </summary>
        public async static Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(string sql)
        {
            // Whatever Utils.V yields is disposed at the end of this block, on the early null
            // return and on an exception thrown by a converter.
            using (var rdr = await Utils.V(sql))
            {
                // A null from Utils.V becomes a null list, and the returned task still completes
                // normally rather than faulting.
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsLifeInsurancePolicy>();

                // Rows are pulled with the synchronous Read even inside this async method, so only
                // the wait on Utils.V is awaited. Streaming the rows holds the calling thread.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so their order in the SELECT does not matter;
                    // it only matters that each name is present.
                    var odoo = new ProbateAssetsLifeInsurancePolicy()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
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

                    result.Add(odoo);
                }
                // The list is returned from inside the using, so the reader is already closed by
                // the time the awaiting caller gets the result.
                return result;
            }
        }

        /// <summary>
        /// Synchronous path: passes Utils.W(sql) to the SqlDataReader overload, which maps the rows
        /// and disposes the reader. A null reader therefore surfaces here as a null list too.
        /// </summary>
        public static List<ProbateAssetsLifeInsurancePolicy> ProbateAssetsLifeInsurancePolicy_X(string sql)
        {
            // The call has to bind to the overload that returns a List, which is the SqlDataReader
            // one; the string overload returns a Task and would not fit this method's return type.
            return DTO.ProbateAssetsLifeInsurancePolicy(Utils.W(sql));
        }

        /// <summary>
        /// Performs the same mapping as the async overload above, but on a reader the caller
        /// supplies. That reader is closed once the list comes back.
        /// </summary>
        public static List<ProbateAssetsLifeInsurancePolicy> ProbateAssetsLifeInsurancePolicy(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsLifeInsurancePolicy>();

                // With zero rows the loop body never runs and an empty, non-null list is returned.
                while (rdr.Read())
                {
                    // This initializer must stay column-for-column identical to the async
                    // overload. Otherwise the sync and async paths would return differently filled
                    // objects for the same query.
                    var odoo = new ProbateAssetsLifeInsurancePolicy()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsLifeInsurancePolicy

        #region ProbateAssetsLifeInsurancePolicyDistribution


        /// <summary>
        /// Awaits Utils.V(sql) and maps each row into a
        /// ProbateAssetsLifeInsurancePolicyDistribution, holding the policy key, the relative key
        /// and AmountDue.
        /// </summary>
        public async static Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(string sql)
        {
            // The reader's lifetime ends with this block, so the objects built below must not
            // depend on it staying open.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsLifeInsurancePolicyDistribution>();

                while (rdr.Read())
                {
                    // Amounts are copied row by row and no totals are formed. For example, two
                    // rows with AmountDue 60 and 40 come back as two objects, and any sum is left
                    // to the caller.
                    var odoo = new ProbateAssetsLifeInsurancePolicyDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsLifeInsurancePolicyFK = Utils.GetDBInt32(rdr["ProbateAssetsLifeInsurancePolicyFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Sync entry point for policy distributions. It forwards the result of Utils.W(sql) to the
        /// reader overload below and returns that overload's list, or null, unchanged.
        /// </summary>
        public static List<ProbateAssetsLifeInsurancePolicyDistribution> ProbateAssetsLifeInsurancePolicyDistribution_X(string sql)
        {
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based twin of the async mapper above, using the same columns and the same null
        /// and empty-result behaviour. The supplied reader is disposed here.
        /// </summary>
        public static List<ProbateAssetsLifeInsurancePolicyDistribution> ProbateAssetsLifeInsurancePolicyDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsLifeInsurancePolicyDistribution>();

                // Each successful Read exposes one row through the indexer, and that row is
                // consumed before the next call moves on.
                while (rdr.Read())
                {
                    // Both FK columns go through GetDBInt32 while the audit columns use the Null
                    // converters, matching the async version exactly.
                    var odoo = new ProbateAssetsLifeInsurancePolicyDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsLifeInsurancePolicyFK = Utils.GetDBInt32(rdr["ProbateAssetsLifeInsurancePolicyFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsLifeInsurancePolicyDistribution

        #region ProbateAssetsMovableItems


        /// <summary>
        /// Awaits Utils.V(sql) and builds one ProbateAssetsMovableItems per row. ItemDescription
        /// and Notes come in through GetDBString alongside the valuation and the keys.
        /// </summary>
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItems(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                // A null here short-circuits before any list is allocated, so the caller gets null
                // and never an empty list.
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsMovableItems>();

                while (rdr.Read())
                {
                    // CurrentValuation is taken as read by GetDBDecimal; nothing here rounds or
                    // converts it.
                    var odoo = new ProbateAssetsMovableItems()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        ItemDescription = Utils.GetDBString(rdr["ItemDescription"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the async movable-items mapper. It reuses the reader
        /// overload, so both paths share one mapping for rows fetched through Utils.W.
        /// </summary>
        public static List<ProbateAssetsMovableItems> ProbateAssetsMovableItems_X(string sql)
        {
            return DTO.ProbateAssetsMovableItems(Utils.W(sql));
        }

        /// <summary>
        /// Maps an open reader into movable items and closes it afterwards. Its null and zero-row
        /// results match the async overload.
        /// </summary>
        public static List<ProbateAssetsMovableItems> ProbateAssetsMovableItems(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsMovableItems>();

                while (rdr.Read())
                {
                    // The column set here must match the async mapper above. A rename in the table
                    // has to be applied to both copies, or one path will throw on the missing
                    // column.
                    var odoo = new ProbateAssetsMovableItems()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        ItemDescription = Utils.GetDBString(rdr["ItemDescription"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsMovableItems

        #region ProbateAssetsMovableItemsDistribution


        /// <summary>
        /// Awaits Utils.V(sql) and returns one ProbateAssetsMovableItemsDistribution per row, keyed
        /// by the movable item and the relative, with AmountDue.
        /// </summary>
        public async static Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsMovableItemsDistribution>();

                while (rdr.Read())
                {
                    // SysRowVersion is read as a 64-bit value through GetDBInt64, so the model
                    // property has to accept a long.
                    var odoo = new ProbateAssetsMovableItemsDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsMovableItemsFK = Utils.GetDBInt32(rdr["ProbateAssetsMovableItemsFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Sync entry point that routes Utils.W(sql) into the reader overload below and hands back
        /// its result as is.
        /// </summary>
        public static List<ProbateAssetsMovableItemsDistribution> ProbateAssetsMovableItemsDistribution_X(string sql)
        {
            return DTO.ProbateAssetsMovableItemsDistribution(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for movable-item distributions. It takes ownership of the reader and
        /// disposes it on every exit path.
        /// </summary>
        public static List<ProbateAssetsMovableItemsDistribution> ProbateAssetsMovableItemsDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsMovableItemsDistribution>();

                while (rdr.Read())
                {
                    // Same columns and converters as the async version above. Rows marked
                    // IsDeleted are included like any other row.
                    var odoo = new ProbateAssetsMovableItemsDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsMovableItemsFK = Utils.GetDBInt32(rdr["ProbateAssetsMovableItemsFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsMovableItemsDistribution

        #region ProbateAssetsShares


        /// <summary>
        /// Awaits Utils.V(sql) and maps each row into a ProbateAssetsShares, keeping quantity,
        /// price per share and price date as separate fields.
        /// </summary>
        public async static Task<List<ProbateAssetsShares>> ProbateAssetsShares(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsShares>();

                while (rdr.Read())
                {
                    // Worked case: a row with Quantity 100 and CurrentPricePerShare 2.50 yields an
                    // object carrying 100 and 2.50. No holding value is multiplied out here.
                    var odoo = new ProbateAssetsShares()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                        QuotedStockSymbol = Utils.GetDBString(rdr["QuotedStockSymbol"]),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"]),
                        CurrentPricePerShare = Utils.GetDBDecimal(rdr["CurrentPricePerShare"]),
                        PriceDate = Utils.GetDBDateTime(rdr["PriceDate"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous share loader. It passes Utils.W(sql) to the reader overload, which does the
        /// mapping and the disposal.
        /// </summary>
        public static List<ProbateAssetsShares> ProbateAssetsShares_X(string sql)
        {
            return DTO.ProbateAssetsShares(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based share mapper, kept in step with the async overload. It returns null for a
        /// null reader and an empty list for no rows.
        /// </summary>
        public static List<ProbateAssetsShares> ProbateAssetsShares(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsShares>();

                while (rdr.Read())
                {
                    // PriceDate uses the plain GetDBDateTime converter, unlike the Null variants
                    // used for CreatedOn and UpdatedOn, so the model's PriceDate property takes
                    // the non-Null converter's return type.
                    var odoo = new ProbateAssetsShares()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                        QuotedStockSymbol = Utils.GetDBString(rdr["QuotedStockSymbol"]),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"]),
                        CurrentPricePerShare = Utils.GetDBDecimal(rdr["CurrentPricePerShare"]),
                        PriceDate = Utils.GetDBDateTime(rdr["PriceDate"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsShares

        #region ProbateAssetsSharesDistribution


        /// <summary>
        /// Awaits Utils.V(sql) and produces one ProbateAssetsSharesDistribution per row, carrying
        /// the share key, the relative key and AmountDue.
        /// </summary>
        public async static Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsSharesDistribution>();

                while (rdr.Read())
                {
                    // AmountDue here is stored as given and is not derived from the share's
                    // quantity or price; any link between them is left to the query or the caller.
                    var odoo = new ProbateAssetsSharesDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsSharesFK = Utils.GetDBInt32(rdr["ProbateAssetsSharesFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Sync wrapper for share distributions. Its result is exactly what the reader overload
        /// returns for Utils.W(sql).
        /// </summary>
        public static List<ProbateAssetsSharesDistribution> ProbateAssetsSharesDistribution_X(string sql)
        {
            return DTO.ProbateAssetsSharesDistribution(Utils.W(sql));
        }

        /// <summary>
        /// Maps a caller-supplied reader into share distributions and disposes it once the rows are
        /// exhausted or a converter throws.
        /// </summary>
        public static List<ProbateAssetsSharesDistribution> ProbateAssetsSharesDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsSharesDistribution>();

                while (rdr.Read())
                {
                    // Must list the same columns as the async mapper. The two are separate copies,
                    // and nothing ties them together at compile time.
                    var odoo = new ProbateAssetsSharesDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsSharesFK = Utils.GetDBInt32(rdr["ProbateAssetsSharesFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsSharesDistribution

        #region ProbateAssetsVehicles


        /// <summary>
        /// Awaits Utils.V(sql) and maps each row into a ProbateAssetsVehicles, including VehicleFK,
        /// the valuation and the optional attachment key.
        /// </summary>
        public async static Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsVehicles>();

                while (rdr.Read())
                {
                    // VehicleFK and ProbateFK use GetDBInt32, while ProbateAttachmentFK uses
                    // GetDBInt32Null. The model property types have to follow the same split.
                    var odoo = new ProbateAssetsVehicles()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous vehicle loader built on the reader overload, so it shares that overload's
        /// null-for-null-reader rule.
        /// </summary>
        public static List<ProbateAssetsVehicles> ProbateAssetsVehicles_X(string sql)
        {
            return DTO.ProbateAssetsVehicles(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for vehicles. It disposes the supplied reader and returns a list in row
        /// order.
        /// </summary>
        public static List<ProbateAssetsVehicles> ProbateAssetsVehicles(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsVehicles>();

                while (rdr.Read())
                {
                    // Keep this initializer identical to the async vehicle mapper, or the two
                    // paths will fill objects differently for the same query.
                    var odoo = new ProbateAssetsVehicles()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsVehicles

        #region ProbateAssetsVehiclesDistribution


        /// <summary>
        /// Awaits Utils.V(sql) and returns one ProbateAssetsVehiclesDistribution per row, holding
        /// the vehicle asset key, the relative key and AmountDue.
        /// </summary>
        public async static Task<List<ProbateAssetsVehiclesDistribution>> ProbateAssetsVehiclesDistribution(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsVehiclesDistribution>();

                while (rdr.Read())
                {
                    // Rows are turned into objects one at a time, so a converter failure part-way
                    // through stops the loop. The using then disposes the reader and no partial
                    // list is returned.
                    var odoo = new ProbateAssetsVehiclesDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsVehiclesFK = Utils.GetDBInt32(rdr["ProbateAssetsVehiclesFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Sync wrapper for vehicle distributions that forwards Utils.W(sql) to the reader overload
        /// below.
        /// </summary>
        public static List<ProbateAssetsVehiclesDistribution> ProbateAssetsVehiclesDistribution_X(string sql)
        {
            return DTO.ProbateAssetsVehiclesDistribution(Utils.W(sql));
        }

        /// <summary>
        /// Maps an open reader into vehicle distributions, taking over the reader's disposal.
        /// </summary>
        public static List<ProbateAssetsVehiclesDistribution> ProbateAssetsVehiclesDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateAssetsVehiclesDistribution>();

                while (rdr.Read())
                {
                    // The column names and converters repeat the async version above and must be
                    // changed together.
                    var odoo = new ProbateAssetsVehiclesDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateAssetsVehiclesFK = Utils.GetDBInt32(rdr["ProbateAssetsVehiclesFK"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateAssetsVehiclesDistribution

        #region ProbateExpenses


        /// <summary>
        /// Awaits Utils.V(sql) and maps each row into a ProbateExpenses, with estimated and actual
        /// amounts and dates kept side by side.
        /// </summary>
        public async static Task<List<ProbateExpenses>> ProbateExpenses(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateExpenses>();

                while (rdr.Read())
                {
                    // EstimatedAmount uses GetDBDecimal while ActualAmount uses GetDBDecimalNull,
                    // and both dates use the Null converter. For example, a row with estimate 500
                    // and no actual amount still yields one object, with the two figures held
                    // apart.
                    var odoo = new ProbateExpenses()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        ExpenseTypeFK = Utils.GetDBInt32(rdr["ExpenseTypeFK"]),
                        EstimatedAmount = Utils.GetDBDecimal(rdr["EstimatedAmount"]),
                        EstimatedDate = Utils.GetDBDateTimeNull(rdr["EstimatedDate"]),
                        ActualAmount = Utils.GetDBDecimalNull(rdr["ActualAmount"]),
                        ActualDate = Utils.GetDBDateTimeNull(rdr["ActualDate"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous expense loader that hands Utils.W(sql) to the reader overload and returns
        /// its result unchanged.
        /// </summary>
        public static List<ProbateExpenses> ProbateExpenses_X(string sql)
        {
            return DTO.ProbateExpenses(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based expense mapper, matching the async version in columns, null handling and
        /// disposal.
        /// </summary>
        public static List<ProbateExpenses> ProbateExpenses(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateExpenses>();

                while (rdr.Read())
                {
                    // The estimate/actual converter split must match the async mapper above.
                    // Otherwise the same expense would load differently on each path.
                    var odoo = new ProbateExpenses()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"]),
                        ExpenseTypeFK = Utils.GetDBInt32(rdr["ExpenseTypeFK"]),
                        EstimatedAmount = Utils.GetDBDecimal(rdr["EstimatedAmount"]),
                        EstimatedDate = Utils.GetDBDateTimeNull(rdr["EstimatedDate"]),
                        ActualAmount = Utils.GetDBDecimalNull(rdr["ActualAmount"]),
                        ActualDate = Utils.GetDBDateTimeNull(rdr["ActualDate"]),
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

                    result.Add(odoo);
                }
                return result;
            }
        }


        #endregion ProbateExpenses

        #region ProbateExpensesDistribution


        /// <summary>
        /// Awaits Utils.V(sql) and maps each row into a ProbateExpensesDistribution, with the
        /// expense key, the relative key, both amounts and dates, and the payment flag and comment.
        /// </summary>
        public async static Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                {
                    return null;
                }

                var result = new List<ProbateExpensesDistribution>();

                while (rdr.Read())
                {
                    // PaymentProcessed is read with GetDBBool and its comment with GetDBString.
                    // Nothing here changes the flag, so it shows the value stored in the row.
                    var odoo = new ProbateExpensesDistribution()
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ProbateExpensesFK = Utils.GetDBInt32(rdr["ProbateExpensesFK"]),
                        ProbateRelativesFK = Utils.GetDBInt32(rdr["ProbateRelativesFK"]),
                        EstimatedAmount = Utils.GetDBDecimal(rdr["EstimatedAmount"]),
                        ActualAmount = Utils.GetDBDecimalNull(rdr["ActualAmount"]),
                        EstimatedDate = Utils.GetDBDateTimeNull(rdr["EstimatedDate"]),
                        ActualDate = Utils.GetDBDateTimeNull(rdr["ActualDate"]),
                        PaymentProcessed = Utils.GetDBBool(rdr["PaymentProcessed"]),
                        PaymentProcessedComment = Utils.GetDBString(rdr["PaymentProcessedComment"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    // One object per row, added in reader order. Duplicated rows in the result
                    // produce duplicated distributions.
                    result.Add(odoo);
                }
                // The reader is closed by the using before the list reaches the awaiting caller.
                return result;
            }
        }

        /// <summary>
        /// Synchronous expense-distribution loader. It passes Utils.W(sql) to the
        /// ProbateExpensesDistribution overload that returns a List, and returns that list as is.
        /// </summary>
        public static List<ProbateExpensesDistribution> ProbateExpensesDistribution_X(string sql)
        {
            return DTO.ProbateExpensesDistribution(Utils.W(sql));
        }


        #endregion ProbateExpensesDistribution
        
    
    }

}
