/*
 * Turns SQL result rows into lists of typed records, with one group of static methods per record
 * type in the shared partial DTO class. Most types have three entry points: an async method that
 * awaits Utils.V with the SQL text, a synchronous _X method that passes Utils.W(sql) straight
 * through, and an overload taking a SqlDataReader that does the mapping. Both string-taking forms
 * end in the reader overload, so each type's column handling lives in one place. The reader
 * overload owns the reader it is given. It disposes it, returns null when given none, and
 * otherwise returns one record per row in read order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Callers pass an already open reader. The method takes ownership and disposes it on
        /// return, so the caller cannot read from it afterwards, even to reach a further result
        /// set.
        /// </summary>
        public static List<TalviniaApplicationProcessingAction> TalviniaApplicationProcessingAction(SqlDataReader rdr)
        {
            // The using block is entered before the null check. C# allows using on a null
            // reference and then skips Dispose, so a null reader reaches the return below without
            // throwing.
            using (rdr)
            {
                // A null reader gives null, not an empty list, so callers must handle both "no
                // reader" (null) and "no rows" (empty list).
                if (rdr == null) return null;
                var lst = new List<TalviniaApplicationProcessingAction>();
                // Read moves forward one row per pass and returns false after the last row. A
                // reader with zero rows gives an empty list, and one with three rows gives three
                // records in the order the query produced them.
                while (rdr.Read())
                {
                    // Every column named here must be present in the query's result. The
                    // SqlDataReader indexer throws IndexOutOfRangeException for an unknown name,
                    // which abandons the whole list, not just one row. SortOrder goes through the
                    // string helper with an empty-string fallback, unlike the integer columns
                    // around it.
                    var i = new TalviniaApplicationProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Rows are appended as read, and nothing here sorts, filters or removes
                    // duplicates. Two identical rows give two records, and rows flagged IsDeleted
                    // are kept unless the query leaves them out.
                    lst.Add(i);
                }
                // Returning from inside the using block still disposes the reader before the list
                // reaches the caller.
                return lst;
            }
        }

        /// <summary>
        /// The SQL text is passed on unchanged, so the caller builds the whole query, including any
        /// filtering on IsDeleted.
        /// </summary>
        public static async Task<List<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingException(string sql)
        {
            // Only this await is asynchronous. Row mapping in the reader overload runs
            // synchronously on the calling continuation.
            var rdr = await Utils.V(sql);
            return TalviniaApplicationProcessingException(rdr);
        }
        /// <summary>
        /// Synchronous counterpart of the method above. It uses Utils.W instead of awaiting Utils.V
        /// but shares the same mapping, so a change to the columns needs to be made only once.
        /// </summary>
        public static List<TalviniaApplicationProcessingException> TalviniaApplicationProcessingException_X(string sql)
        {
            return TalviniaApplicationProcessingException(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership rules as the other reader overloads: the reader is disposed on return,
        /// and null in gives null out.
        /// </summary>
        public static List<TalviniaApplicationProcessingException> TalviniaApplicationProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TalviniaApplicationProcessingException>();
                while (rdr.Read())
                {
                    // DateRaised uses the non-nullable date helper, which takes no fallback
                    // argument, while DateResolved uses the nullable one. The query therefore has
                    // to supply DateResolved as a column even for rows that have no value in it.
                    var i = new TalviniaApplicationProcessingException
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaApplicationFK = Utils.GetDBInt32(rdr["TalviniaApplicationFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One record per row, appended in read order.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for TalviniaItems: it awaits Utils.V and hands the result to the
        /// reader overload, which maps the rows and disposes the reader.
        /// </summary>
        public static async Task<List<TalviniaItems>> TalviniaItems(string sql)
        {
            var rdr = await Utils.V(sql);
            return TalviniaItems(rdr);
        }
        /// <summary>
        /// Blocking variant that takes its reader from Utils.W rather than awaiting anything.
        /// </summary>
        public static List<TalviniaItems> TalviniaItems_X(string sql)
        {
            return TalviniaItems(Utils.W(sql));
        }
        public static List<TalviniaItems> TalviniaItems(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TalviniaItems>();
                while (rdr.Read())
                {
                    // PercentWaiverRequested uses the non-nullable decimal helper, while
                    // PercentWaiverGranted uses the nullable one, yet both pass a fallback. The
                    // (decimal)0.0 cast is needed because 0.0 on its own is a double literal, and
                    // C# has no implicit conversion from double to decimal.
                    var i = new TalviniaItems
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaApplicationFK = Utils.GetDBInt32(rdr["TalviniaApplicationFK"], 0),
                        ShipmentItemsFK = Utils.GetDBInt32(rdr["ShipmentItemsFK"], 0),
                        PercentWaiverRequested = Utils.GetDBDecimal(rdr["PercentWaiverRequested"], (decimal)0.0),
                        PercentWaiverGranted = Utils.GetDBDecimalNull(rdr["PercentWaiverGranted"], (decimal)0.0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Items are appended in read order, so any ordering must come from the query.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for TalviniaPurpose, following the same path as the other types: await
        /// Utils.V, then map through the reader overload.
        /// </summary>
        public static async Task<List<TalviniaPurpose>> TalviniaPurpose(string sql)
        {
            var rdr = await Utils.V(sql);
            return TalviniaPurpose(rdr);
        }
        /// <summary>
        /// Synchronous variant built on Utils.W.
        /// </summary>
        public static List<TalviniaPurpose> TalviniaPurpose_X(string sql)
        {
            return TalviniaPurpose(Utils.W(sql));
        }
        /// <summary>
        /// Null in gives null out. An empty result gives an empty list.
        /// </summary>
        public static List<TalviniaPurpose> TalviniaPurpose(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TalviniaPurpose>();
                while (rdr.Read())
                {
                    // Unlike the other records here, TalviniaPurpose reads no SysRef column. A query
                    // for this type does not need to supply one.
                    var i = new TalviniaPurpose
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaPurposeName = Utils.GetDBString(rdr["TalviniaPurposeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for TalviniaWaiver.
        /// </summary>
        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(string sql)
        {
            var rdr = await Utils.V(sql);
            return TalviniaWaiver(rdr);
        }
        /// <summary>
        /// Synchronous variant. It maps exactly like the async one because both call the same
        /// reader overload.
        /// </summary>
        public static List<TalviniaWaiver> TalviniaWaiver_X(string sql)
        {
            return TalviniaWaiver(Utils.W(sql));
        }
        public static List<TalviniaWaiver> TalviniaWaiver(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<TalviniaWaiver>();
                while (rdr.Read())
                {
                    // MaxPercentWaiver, ProcessingFeePercent and ProcessingFeeAmount all go
                    // through the nullable decimal helper with a decimal zero fallback. No
                    // arithmetic between them happens here; they are copied as read.
                    var i = new TalviniaWaiver
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaPurposeFK = Utils.GetDBInt32(rdr["TalviniaPurposeFK"], 0),
                        IndustryClassificationFK = Utils.GetDBInt32(rdr["IndustryClassificationFK"], 0),
                        GoodsClassificationFK = Utils.GetDBInt32(rdr["GoodsClassificationFK"], 0),
                        MaxPercentWaiver = Utils.GetDBDecimalNull(rdr["MaxPercentWaiver"], (decimal)0.0),
                        ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"], (decimal)0.0),
                        ProcessingFeeAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeAmount"], (decimal)0.0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Appended in read order with no de-duplication.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for ItemShipment.
        /// </summary>
        public static async Task<List<ItemShipment>> ItemShipment(string sql)
        {
            var rdr = await Utils.V(sql);
            return ItemShipment(rdr);
        }
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<ItemShipment> ItemShipment_X(string sql)
        {
            return ItemShipment(Utils.W(sql));
        }
        public static List<ItemShipment> ItemShipment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<ItemShipment>();
                while (rdr.Read())
                {
                    // CifValue and CurrencyFK both use the nullable helpers. The value and its
                    // currency are read independently, so nothing here ensures that one is present
                    // whenever the other is.
                    var i = new ItemShipment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ShipmentFK = Utils.GetDBInt32(rdr["ShipmentFK"], 0),
                        ShipmentItemsFK = Utils.GetDBInt32(rdr["ShipmentItemsFK"], 0),
                        CifValue = Utils.GetDBDecimalNull(rdr["CifValue"], (decimal)0.0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One ItemShipment per row, in the reader's order.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for PortLocation.
        /// </summary>
        public static async Task<List<PortLocation>> PortLocation(string sql)
        {
            var rdr = await Utils.V(sql);
            return PortLocation(rdr);
        }
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<PortLocation> PortLocation_X(string sql)
        {
            return PortLocation(Utils.W(sql));
        }
        public static List<PortLocation> PortLocation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<PortLocation>();
                while (rdr.Read())
                {
                    // Only AddressLocationFK among the link columns uses the nullable integer
                    // helper. The name is read as a string with an empty-string fallback.
                    var i = new PortLocation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PortLocationName = Utils.GetDBString(rdr["PortLocationName"], ""),
                        AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Appended in read order.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for BillDetailsDiscount.
        /// </summary>
        public static async Task<List<BillDetailsDiscount>> BillDetailsDiscount(string sql)
        {
            var rdr = await Utils.V(sql);
            return BillDetailsDiscount(rdr);
        }
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<BillDetailsDiscount> BillDetailsDiscount_X(string sql)
        {
            return BillDetailsDiscount(Utils.W(sql));
        }
        public static List<BillDetailsDiscount> BillDetailsDiscount(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<BillDetailsDiscount>();
                while (rdr.Read())
                {
                    // DiscountDate and DiscountAmount use the non-nullable helpers, while
                    // PostingChartFK uses the nullable one. The amount is copied as read, with no
                    // sign check or rounding here.
                    var i = new BillDetailsDiscount
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillDetailsFK = Utils.GetDBInt32(rdr["BillDetailsFK"], 0),
                        DiscountDate = Utils.GetDBDateTime(rdr["DiscountDate"]),
                        DiscountAmount = Utils.GetDBDecimal(rdr["DiscountAmount"], (decimal)0.0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One discount record per row, in read order.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for CustomsDutyRate.
        /// </summary>
        public static async Task<List<CustomsDutyRate>> CustomsDutyRate(string sql)
        {
            var rdr = await Utils.V(sql);
            return CustomsDutyRate(rdr);
        }
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<CustomsDutyRate> CustomsDutyRate_X(string sql)
        {
            return CustomsDutyRate(Utils.W(sql));
        }
        public static List<CustomsDutyRate> CustomsDutyRate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<CustomsDutyRate>();
                while (rdr.Read())
                {
                    // DutyRateStartDate uses the non-nullable date helper and DutyRateEndDate the
                    // nullable one. Nothing here checks that the end date follows the start date
                    // or that date ranges for the same goods classification do not overlap.
                    var i = new CustomsDutyRate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GoodsClassificationFK = Utils.GetDBInt32(rdr["GoodsClassificationFK"], 0),
                        DutyRatePercent = Utils.GetDBDecimal(rdr["DutyRatePercent"], (decimal)0.0),
                        DutyRateStartDate = Utils.GetDBDateTime(rdr["DutyRateStartDate"]),
                        DutyRateEndDate = Utils.GetDBDateTimeNull(rdr["DutyRateEndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Rates are appended in read order. Picking the rate that applies on a given
                    // date is left to the query or the caller.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for Login2Fa.
        /// </summary>
        public static async Task<List<Login2Fa>> Login2Fa(string sql)
        {
            var rdr = await Utils.V(sql);
            return Login2Fa(rdr);
        }
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<Login2Fa> Login2Fa_X(string sql)
        {
            return Login2Fa(Utils.W(sql));
        }
        public static List<Login2Fa> Login2Fa(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst = new List<Login2Fa>();
                while (rdr.Read())
                {
                    // EncryptedSharedKey and EncryptedSmsCode are copied as the strings stored in
                    // the database; no decryption happens in this mapping. KeyAttemptCount and
                    // SmsAttemptCount use the nullable integer helper and are copied, not
                    // incremented.
                    var i = new Login2Fa
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0),
                        EncryptedSharedKey = Utils.GetDBString(rdr["EncryptedSharedKey"], ""),
                        EncryptedSmsCode = Utils.GetDBString(rdr["EncryptedSmsCode"], ""),
                        TimeSentBySms = Utils.GetDBDateTimeNull(rdr["TimeSentBySms"]),
                        TimeSentByEmail = Utils.GetDBDateTimeNull(rdr["TimeSentByEmail"]),
                        FirstTimeKeyConfirmed = Utils.GetDBDateTimeNull(rdr["FirstTimeKeyConfirmed"]),
                        LastTimeKeyConfirmed = Utils.GetDBDateTimeNull(rdr["LastTimeKeyConfirmed"]),
                        FirstTimeSmsConfirmed = Utils.GetDBDateTimeNull(rdr["FirstTimeSmsConfirmed"]),
                        LastTimeSmsConfirmed = Utils.GetDBDateTimeNull(rdr["LastTimeSmsConfirmed"]),
                        KeyAttemptCount = Utils.GetDBInt32Null(rdr["KeyAttemptCount"]),
                        SmsAttemptCount = Utils.GetDBInt32Null(rdr["SmsAttemptCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One record per row in read order, so a user with several rows gets several
                    // records.
                    lst.Add(i);
                }
                return lst;
            }
        }

        /// <summary>
        /// Async entry point for ParkingReservation. It awaits Utils.V and passes the result to the
        /// ParkingReservation overload that takes a SqlDataReader.
        /// </summary>
        public static async Task<List<ParkingReservation>> ParkingReservation(string sql)
        {
            var rdr = await Utils.V(sql);
            return ParkingReservation(rdr);
        }
        /// <summary>
        /// Synchronous variant that passes Utils.W(sql) to the same reader overload, so both entry
        /// points produce the same mapping.
        /// </summary>
        public static List<ParkingReservation> ParkingReservation_X(string sql)
        {
            return ParkingReservation(Utils.W(sql));
        }
    }
}
