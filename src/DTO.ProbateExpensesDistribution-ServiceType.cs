using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region ProbateExpensesDistribution

        /// <summary>
        /// Turns every row of an open reader into one record and returns them in reader order. The
        /// reader is disposed when the method exits, whether it returns normally or throws, so
        /// callers must not use it afterwards.
        /// </summary>
        public static List<ProbateExpensesDistribution> ProbateExpensesDistribution(SqlDataReader rdr)
        {
            // A using block over a null reference is legal in C#; nothing is disposed in that
            // case, which lets the null check sit inside the block.
            using (rdr)
            {
                // A null reader yields null rather than an empty list. A query with no rows yields
                // an empty list, so callers can tell the two cases apart.
                if (rdr == null) return null;
                List<ProbateExpensesDistribution> items = new List<ProbateExpensesDistribution>();
                while (rdr.Read())
                {
                    ProbateExpensesDistribution item = new ProbateExpensesDistribution();

                    // Columns are looked up by name, so the SELECT may list them in any order. A
                    // column that is absent from the result set makes the SqlDataReader indexer
                    // throw IndexOutOfRangeException, which ends the whole load.
                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateExpensesFK = GetDBInt32(rdr["ProbateExpensesFK"]);
                    item.ProbateRelativesFK = GetDBInt32(rdr["ProbateRelativesFK"]);
                    // AmountDue goes through the non-nullable helper, while the audit columns
                    // below go through the Null variants. Changing which helper a column uses also
                    // changes the type of the property it fills.
                    item.AmountDue = GetDBDecimal(rdr["AmountDue"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ProbateLiabilities

        /// <summary>
        /// The async loader awaits W and then maps the rows on the same call. The reader overload
        /// closes the reader, so no reader is left open once the task completes.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ProbateLiabilities>> ProbateLiabilities(string sql)
        {
            return ProbateLiabilities(await V(sql));
        }
        #endif

        /// <summary>
        /// The synchronous twin carries an _X suffix because C# cannot overload methods that differ
        /// only in return type, and the async version already takes a single string.
        /// </summary>
        public static List<ProbateLiabilities> ProbateLiabilities_X(string sql)
        {
            return ProbateLiabilities(W(sql));
        }

        /// <summary>
        /// Follows the same contract as the other reader overloads: null in gives null out, no rows
        /// gives an empty list, and the reader is always disposed.
        /// </summary>
        public static List<ProbateLiabilities> ProbateLiabilities(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateLiabilities> items = new List<ProbateLiabilities>();
                while (rdr.Read())
                {
                    ProbateLiabilities item = new ProbateLiabilities();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateFK = GetDBInt32(rdr["ProbateFK"]);
                    item.OwedTo = GetDBInt32(rdr["OwedTo"]);
                    item.AmountPayable = GetDBDecimal(rdr["AmountPayable"]);
                    // DateDue and ProbateAttachmentFK use the nullable helpers, so a liability may
                    // have no due date and no attachment.
                    item.DateDue = GetDBDateTimeNull(rdr["DateDue"]);
                    item.Notes = GetDBString(rdr["Notes"]);
                    item.ProbateAttachmentFK = GetDBInt32Null(rdr["ProbateAttachmentFK"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ProbateLiabilitiesDistribution

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string sql)
        {
            return ProbateLiabilitiesDistribution(await V(sql));
        }
        #endif

        public static List<ProbateLiabilitiesDistribution> ProbateLiabilitiesDistribution_X(string sql)
        {
            return ProbateLiabilitiesDistribution(W(sql));
        }

        /// <summary>
        /// Shares a layout with ProbateExpensesDistribution except for the parent key. Keep the two
        /// mappings in step when shared columns change.
        /// </summary>
        public static List<ProbateLiabilitiesDistribution> ProbateLiabilitiesDistribution(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateLiabilitiesDistribution> items = new List<ProbateLiabilitiesDistribution>();
                while (rdr.Read())
                {
                    ProbateLiabilitiesDistribution item = new ProbateLiabilitiesDistribution();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateLiabilitiesFK = GetDBInt32(rdr["ProbateLiabilitiesFK"]);
                    item.ProbateRelativesFK = GetDBInt32(rdr["ProbateRelativesFK"]);
                    item.AmountDue = GetDBDecimal(rdr["AmountDue"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ProbateNotice

        /// <summary>
        /// The sql text goes to W unchanged. Any values built into it must already be made safe
        /// before this call.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ProbateNotice>> ProbateNotice(string sql)
        {
            return ProbateNotice(await V(sql));
        }
        #endif

        public static List<ProbateNotice> ProbateNotice_X(string sql)
        {
            return ProbateNotice(W(sql));
        }

        public static List<ProbateNotice> ProbateNotice(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateNotice> items = new List<ProbateNotice>();
                while (rdr.Read())
                {
                    ProbateNotice item = new ProbateNotice();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateFK = GetDBInt32(rdr["ProbateFK"]);
                    // DatePublished, NewsPaperFK and ProbateAttachmentFK are read with the
                    // non-nullable helpers. In that way a notice differs from a liability, whose
                    // attachment key is optional.
                    item.DatePublished = GetDBDateTime(rdr["DatePublished"]);
                    item.NewsPaperFK = GetDBInt32(rdr["NewsPaperFK"]);
                    item.ProbateAttachmentFK = GetDBInt32(rdr["ProbateAttachmentFK"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ProbateRelatives

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ProbateRelatives>> ProbateRelatives(string sql)
        {
            return ProbateRelatives(await V(sql));
        }
        #endif

        public static List<ProbateRelatives> ProbateRelatives_X(string sql)
        {
            return ProbateRelatives(W(sql));
        }

        public static List<ProbateRelatives> ProbateRelatives(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateRelatives> items = new List<ProbateRelatives>();
                while (rdr.Read())
                {
                    ProbateRelatives item = new ProbateRelatives();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateFK = GetDBInt32(rdr["ProbateFK"]);
                    item.NoncorporateFK = GetDBInt32(rdr["NoncorporateFK"]);
                    item.RelationTypeFK = GetDBInt32(rdr["RelationTypeFK"]);
                    item.Notes = GetDBString(rdr["Notes"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ProbateRole

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ProbateRole>> ProbateRole(string sql)
        {
            return ProbateRole(await V(sql));
        }
        #endif

        public static List<ProbateRole> ProbateRole_X(string sql)
        {
            return ProbateRole(W(sql));
        }

        /// <summary>
        /// ProbateRole does not read SysRef, so a query for roles does not need to return that
        /// column.
        /// </summary>
        public static List<ProbateRole> ProbateRole(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProbateRole> items = new List<ProbateRole>();
                while (rdr.Read())
                {
                    ProbateRole item = new ProbateRole();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ProbateRoleName = GetDBString(rdr["ProbateRoleName"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region CollectionTrend

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<CollectionTrend>> CollectionTrend(string sql)
        {
            return CollectionTrend(await V(sql));
        }
        #endif

        public static List<CollectionTrend> CollectionTrend_X(string sql)
        {
            return CollectionTrend(W(sql));
        }

        public static List<CollectionTrend> CollectionTrend(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CollectionTrend> items = new List<CollectionTrend>();
                while (rdr.Read())
                {
                    CollectionTrend item = new CollectionTrend();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ItemType = GetDBString(rdr["ItemType"]);
                    item.ItemCode = GetDBString(rdr["ItemCode"]);
                    item.ItemName = GetDBString(rdr["ItemName"]);
                    // pYear and pMonth are read as plain Int32 values. Any rule on their range
                    // comes from the query, not from this mapping.
                    item.pYear = GetDBInt32(rdr["pYear"]);
                    item.pMonth = GetDBInt32(rdr["pMonth"]);
                    item.TotalAmount = GetDBDecimalNull(rdr["TotalAmount"]);
                    // TotalCount is read as a nullable decimal rather than an integer, so a count
                    // column of any numeric type that the helper accepts will map here.
                    item.TotalCount = GetDBDecimalNull(rdr["TotalCount"]);
                    // IsReplaced is a separate flag from IsDeleted. The two are read independently
                    // and neither one alters the other.
                    item.IsReplaced = GetDBBool(rdr["IsReplaced"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region DataChangeRequestInsert

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(string sql)
        {
            return DataChangeRequestInsert(await V(sql));
        }
        #endif

        public static List<DataChangeRequestInsert> DataChangeRequestInsert_X(string sql)
        {
            return DataChangeRequestInsert(W(sql));
        }

        public static List<DataChangeRequestInsert> DataChangeRequestInsert(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DataChangeRequestInsert> items = new List<DataChangeRequestInsert>();
                while (rdr.Read())
                {
                    DataChangeRequestInsert item = new DataChangeRequestInsert();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ObjectsFK = GetDBInt32(rdr["ObjectsFK"]);
                    item.Eid = GetDBInt32(rdr["Eid"]);
                    // The reviewed and approved pairs are nullable, so a request that has not been
                    // reviewed or approved yet still loads.
                    item.ReviewedBy = GetDBInt32Null(rdr["ReviewedBy"]);
                    item.ReviewedOn = GetDBDateTimeNull(rdr["ReviewedOn"]);
                    item.ApprovedBy = GetDBInt32Null(rdr["ApprovedBy"]);
                    item.ApprovedOn = GetDBDateTimeNull(rdr["ApprovedOn"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region DataChangeRequestUpdate

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<DataChangeRequestUpdate>> DataChangeRequestUpdate(string sql)
        {
            return DataChangeRequestUpdate(await V(sql));
        }
        #endif

        public static List<DataChangeRequestUpdate> DataChangeRequestUpdate_X(string sql)
        {
            return DataChangeRequestUpdate(W(sql));
        }

        /// <summary>
        /// Reads the same columns as DataChangeRequestInsert and adds ColumnName, OldValue and
        /// NewValue.
        /// </summary>
        public static List<DataChangeRequestUpdate> DataChangeRequestUpdate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DataChangeRequestUpdate> items = new List<DataChangeRequestUpdate>();
                while (rdr.Read())
                {
                    DataChangeRequestUpdate item = new DataChangeRequestUpdate();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.ObjectsFK = GetDBInt32(rdr["ObjectsFK"]);
                    item.Eid = GetDBInt32(rdr["Eid"]);
                    item.ColumnName = GetDBString(rdr["ColumnName"]);
                    item.OldValue = GetDBString(rdr["OldValue"]);
                    item.ReviewedBy = GetDBInt32Null(rdr["ReviewedBy"]);
                    item.ReviewedOn = GetDBDateTimeNull(rdr["ReviewedOn"]);
                    item.ApprovedBy = GetDBInt32Null(rdr["ApprovedBy"]);
                    item.ApprovedOn = GetDBDateTimeNull(rdr["ApprovedOn"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);
                    // NewValue is read last, but columns are looked up by name, so its position in
                    // the SELECT does not matter.
                    item.NewValue = GetDBString(rdr["NewValue"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region JobProfessionalFees

        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<JobProfessionalFees>> JobProfessionalFees(string sql)
        {
            return JobProfessionalFees(await V(sql));
        }
        #endif

        public static List<JobProfessionalFees> JobProfessionalFees_X(string sql)
        {
            return JobProfessionalFees(W(sql));
        }

        public static List<JobProfessionalFees> JobProfessionalFees(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobProfessionalFees> items = new List<JobProfessionalFees>();
                while (rdr.Read())
                {
                    JobProfessionalFees item = new JobProfessionalFees();

                    item.EntryID = GetDBInt32(rdr["EntryID"]);
                    item.JobFK = GetDBInt32(rdr["JobFK"]);
                    item.ServiceProvider = GetDBInt32(rdr["ServiceProvider"]);
                    item.ServiceTypeFK = GetDBInt32(rdr["ServiceTypeFK"]);
                    // TeamSize is read through GetDBByte, so the property holds byte values, 0 to
                    // 255.
                    item.TeamSize = GetDBByte(rdr["TeamSize"]);
                    item.TurnOver = GetDBDecimalNull(rdr["TurnOver"]);
                    item.BillingRate = GetDBDecimalNull(rdr["BillingRate"]);
                    item.BillingFrequencyFK = GetDBInt32Null(rdr["BillingFrequencyFK"]);
                    item.Amount = GetDBDecimal(rdr["Amount"]);
                    item.CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]);
                    // TransDate uses the non-nullable helper, unlike the audit dates, so every fee
                    // row is expected to carry a transaction date.
                    item.TransDate = GetDBDateTime(rdr["TransDate"]);
                    item.Reference = GetDBString(rdr["Reference"]);
                    item.Notes = GetDBString(rdr["Notes"]);
                    item.CostAllocation = GetDBInt32Null(rdr["CostAllocation"]);
                    item.ItemCount = GetDBInt32Null(rdr["ItemCount"]);
                    item.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
                    item.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
                    item.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
                    item.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
                    item.IsDeleted = GetDBBool(rdr["IsDeleted"]);
                    item.SysRowVersion = GetDBInt64(rdr["SysRowVersion"]);
                    item.SysRef = GetDBString(rdr["SysRef"]);

                    items.Add(item);
                }

                return items;
            }
        }

        #endregion

        #region ServiceType

        /// <summary>
        /// The same pairing as the other types: the async loader awaits W, and the _X twin passes
        /// the result of W_X to the ServiceType reader mapping.
        /// </summary>
        #if REPEAT // built in DTO.JobProfessionalFees-VideoPlayList.cs
        public static async Task<List<ServiceType>> ServiceType(string sql)
        {
            return ServiceType(await V(sql));
        }
        #endif

        public static List<ServiceType> ServiceType_X(string sql)
        {
            return ServiceType(W(sql));
        }

        #endregion

    }
}
