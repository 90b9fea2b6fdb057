using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // unpacks [rdr] into a list of [DrivingLicenseAppnProcessingAction]
        public static List<DrivingLicenseAppnProcessingAction> DrivingLicenseAppnProcessingAction(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit, including the early null return
            // and any exception thrown while a column is read, so callers must not touch the
            // reader after this call.
            using (rdr)
            {
                // A null reader yields a null list, while a reader with no rows yields an empty
                // list; callers must tell these apart, so null here is distinct from zero records.
                if (rdr == null)
                {
                    // Returning inside the using block is legal, since disposing a null resource
                    // is skipped by the language.
                    return null; // No record found at all
                }
                List<DrivingLicenseAppnProcessingAction> L = new List<DrivingLicenseAppnProcessingAction>();
                // Each Read advances one row; the loop ends when the result set is exhausted, and
                // only the first result set is consumed, so any further result sets from the query
                // are ignored.
                while (rdr.Read())
                {
                    // Every column named below must be present in the query's select list, because
                    // indexing a reader by a missing name throws, even for fields that accept
                    // nulls; a query that omits a column fails the whole call rather than leaving
                    // that field at its default.
                    var x = new DrivingLicenseAppnProcessingAction
                    {
                        EntryID = MyCode.Utils.GetDBInt32         (rdr["EntryID"],             0),
                        ProcessingActionFK = MyCode.Utils.GetDBInt32         (rdr["ProcessingActionFK"],  0),
                        ParentFK = MyCode.Utils.GetDBInt32Null     (rdr["ParentFK"]),
                        ActionBy = MyCode.Utils.GetDBInt32         (rdr["ActionBy"],            0),
                        ActionRequired = MyCode.Utils.GetDBString        (rdr["ActionRequired"],      ""),
                        ExpectedDuration = MyCode.Utils.GetDBInt32         (rdr["ExpectedDuration"],    0),
                        DurationUnit = MyCode.Utils.GetDBInt32         (rdr["DurationUnit"],        0),
                        SortOrder = MyCode.Utils.GetDBString        (rdr["SortOrder"],           ""),
                        IsRequired = MyCode.Utils.GetDBBool          (rdr["IsRequired"],          false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null     (rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull  (rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null     (rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull  (rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool          (rdr["IsDeleted"],           false),
                        SysRowVersion = MyCode.Utils.GetDBInt64         (rdr["SysRowVersion"],       0),
                        SysRef = MyCode.Utils.GetDBString        (rdr["SysRef"],              "")
                    };
                    // Rows are added in reader order, so the list keeps whatever ordering the
                    // query's ORDER BY gives; no sorting or de-duplication happens here, and
                    // duplicate rows become duplicate entries.
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [DrivingLicenseAppnProcessingException]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string sql)
        {
            // The reader is awaited first and then unpacked synchronously, so row reading after
            // the await runs on the continuation without further awaits.
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [DrivingLicenseAppnProcessingException]
        public static List<DrivingLicenseAppnProcessingException> DrivingLicenseAppnProcessingException_X(string sql)
        {
            // This variant blocks the calling thread until the reader is ready; the reader
            // returned by W is disposed by the unpacking overload, so the caller never holds it.
            return DrivingLicenseAppnProcessingException(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [DrivingLicenseAppnProcessingException]
        public static List<DrivingLicenseAppnProcessingException> DrivingLicenseAppnProcessingException(SqlDataReader rdr)
        {
            // As above, the reader is disposed on every path, whether the method returns early,
            // finishes, or throws while reading a column.
            using (rdr)
            {
                // Null means no reader was produced; an empty list means the query ran and
                // returned no rows.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<DrivingLicenseAppnProcessingException> L = new List<DrivingLicenseAppnProcessingException>();
                while (rdr.Read())
                {
                    // DateRaised is read without a nullable wrapper, unlike DateResolved, so this
                    // column is expected to hold a value; how a database null is handled there
                    // depends on GetDBDateTime.
                    var x = new DrivingLicenseAppnProcessingException
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        DrivingLicenseAppnFK = MyCode.Utils.GetDBInt32(rdr["DrivingLicenseAppnFK"], 0),
                        ExceptionTypeFK = MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = MyCode.Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = MyCode.Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = MyCode.Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // The list keeps the row order delivered by the query.
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [DrivingLicenseClass]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseClass>> DrivingLicenseClass(string sql)
        {
            // Same pattern as the other async loaders: await the reader, then unpack it with the
            // reader overload, which also disposes it.
            return DTO.DrivingLicenseClass(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [DrivingLicenseClass]
        public static List<DrivingLicenseClass> DrivingLicenseClass_X(string sql)
        {
            // Synchronous path; it blocks until the reader is available and relies on the reader
            // overload for disposal.
            return DrivingLicenseClass(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [DrivingLicenseClass]
        public static List<DrivingLicenseClass> DrivingLicenseClass(System.Data.SqlClient.SqlDataReader rdr)
        {
            // Disposal covers the null return, the normal return and any exception during reading.
            using (rdr)
            {
                // Null reader gives a null result, not an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<DrivingLicenseClass> L = new List<DrivingLicenseClass>();
                while (rdr.Read())
                {
                    // This type has no SysRef column, so queries for it need not select one;
                    // adding SysRef here would make every existing query that omits it fail.
                    var x = new DrivingLicenseClass
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        DrivingLicenseClassName = MyCode.Utils.GetDBString(rdr["DrivingLicenseClassName"], ""),
                        CodeName = MyCode.Utils.GetDBString(rdr["CodeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [EventType]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<EventType>> EventType(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.EventType(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [EventType]
        public static List<EventType> EventType_X(string sql)
        {
            // Blocking variant of the loader above.
            return EventType(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [EventType]
        public static List<EventType> EventType(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<EventType> L = new List<EventType>();
                while (rdr.Read())
                {
                    // Like DrivingLicenseClass, this type reads no SysRef column, so the select
                    // list only needs the columns named here.
                    var x = new EventType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        EventTypeName = MyCode.Utils.GetDBString(rdr["EventTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [HotelAmenityMtce]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.HotelAmenityMtce(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [HotelAmenityMtce]
        public static List<HotelAmenityMtce> HotelAmenityMtce_X(string sql)
        {
            // Blocking variant of the loader above.
            return HotelAmenityMtce(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [HotelAmenityMtce]
        public static List<HotelAmenityMtce> HotelAmenityMtce(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<HotelAmenityMtce> L = new List<HotelAmenityMtce>();
                while (rdr.Read())
                {
                    // MaintenanceDate goes through the non-nullable date reader while MaintainedBy
                    // may be null, so a maintenance entry always carries a date but not always a
                    // person.
                    var x = new HotelAmenityMtce
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelAmenityFK = MyCode.Utils.GetDBInt32(rdr["HotelAmenityFK"], 0),
                        MaintenanceDate = MyCode.Utils.GetDBDateTime(rdr["MaintenanceDate"]),
                        MaintainedBy = MyCode.Utils.GetDBInt32Null(rdr["MaintainedBy"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [HotelRoomAmenityMtce]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.HotelRoomAmenityMtce(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [HotelRoomAmenityMtce]
        public static List<HotelRoomAmenityMtce> HotelRoomAmenityMtce_X(string sql)
        {
            // Blocking variant of the loader above.
            return HotelRoomAmenityMtce(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [HotelRoomAmenityMtce]
        public static List<HotelRoomAmenityMtce> HotelRoomAmenityMtce(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<HotelRoomAmenityMtce> L = new List<HotelRoomAmenityMtce>();
                while (rdr.Read())
                {
                    // Mirrors the hotel amenity mapping, but keys on HotelRoomAmenityFK; queries
                    // must select that column, not HotelAmenityFK.
                    var x = new HotelRoomAmenityMtce
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        HotelRoomAmenityFK = MyCode.Utils.GetDBInt32(rdr["HotelRoomAmenityFK"], 0),
                        MaintenanceDate = MyCode.Utils.GetDBDateTime(rdr["MaintenanceDate"]),
                        MaintainedBy = MyCode.Utils.GetDBInt32Null(rdr["MaintainedBy"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [NoncorporateOccupation]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<NoncorporateOccupation>> NoncorporateOccupation(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.NoncorporateOccupation(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [NoncorporateOccupation]
        public static List<NoncorporateOccupation> NoncorporateOccupation_X(string sql)
        {
            // Blocking variant of the loader above.
            return NoncorporateOccupation(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [NoncorporateOccupation]
        public static List<NoncorporateOccupation> NoncorporateOccupation(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<NoncorporateOccupation> L = new List<NoncorporateOccupation>();
                while (rdr.Read())
                {
                    // AnnualIncome uses the nullable decimal reader with a default argument of 0,
                    // so whether a database null arrives as null or as 0 depends on
                    // GetDBDecimalNull; code that sums incomes should allow for either.
                    var x = new NoncorporateOccupation
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = MyCode.Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        OccupationFK = MyCode.Utils.GetDBInt32(rdr["OccupationFK"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        AnnualIncome = MyCode.Utils.GetDBDecimalNull(rdr["AnnualIncome"], 0),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [Occupation]
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<Occupation>> Occupation(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.Occupation(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [Occupation]
        public static List<Occupation> Occupation_X(string sql)
        {
            // Blocking variant of the loader above.
            return Occupation(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [Occupation]
        public static List<Occupation> Occupation(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<Occupation> L = new List<Occupation>();
                while (rdr.Read())
                {
                    var x = new Occupation
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        OccupationName = MyCode.Utils.GetDBString(rdr["OccupationName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [PlotEncumberanceDetails]
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PlotEncumberanceDetails>> PlotEncumberanceDetails(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.PlotEncumberanceDetails(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [PlotEncumberanceDetails]
        public static List<PlotEncumberanceDetails> PlotEncumberanceDetails_X(string sql)
        {
            // Blocking variant of the loader above.
            return PlotEncumberanceDetails(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [PlotEncumberanceDetails]
        public static List<PlotEncumberanceDetails> PlotEncumberanceDetails(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<PlotEncumberanceDetails> L = new List<PlotEncumberanceDetails>();
                while (rdr.Read())
                {
                    // OwnershipInterestPercent is read as a nullable decimal; no range check is
                    // applied here, so a value over 100 or below 0 passes through unchanged.
                    var x = new PlotEncumberanceDetails
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotEncumberanceFK = MyCode.Utils.GetDBInt32(rdr["PlotEncumberanceFK"], 0),
                        ChargedByFK = MyCode.Utils.GetDBInt32(rdr["ChargedByFK"], 0),
                        OwnershipInterestPercent = MyCode.Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [PlotOwnershipChange]
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PlotOwnershipChange>> PlotOwnershipChange(string sql)
        {
            // Awaits the reader, then unpacks and disposes it through the reader overload.
            return DTO.PlotOwnershipChange(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [PlotOwnershipChange]
        public static List<PlotOwnershipChange> PlotOwnershipChange_X(string sql)
        {
            // Blocking variant of the loader above.
            return PlotOwnershipChange(MyCode.Utils.W(sql));
        }

        // unpacks [rdr] into a list of [PlotOwnershipChange]
        public static List<PlotOwnershipChange> PlotOwnershipChange(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path.
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null)
                {
                    return null; // No record found at all
                }
                List<PlotOwnershipChange> L = new List<PlotOwnershipChange>();
                while (rdr.Read())
                {
                    // This mapping reads the most columns of any here, including RentalRateFK and
                    // CurrencyFK at the end; a query written for an older shape of the table that
                    // lacks either column fails the whole call. ConsiderationAmount uses the
                    // non-nullable decimal reader with default 0, so a missing amount and a real
                    // zero look the same.
                    var x = new PlotOwnershipChange
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotFK = MyCode.Utils.GetDBInt32(rdr["PlotFK"], 0),
                        DateSubmitted = MyCode.Utils.GetDBDateTime(rdr["DateSubmitted"]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        Applicant = MyCode.Utils.GetDBInt32(rdr["Applicant"], 0),
                        OwnershipChangeTypeFK = MyCode.Utils.GetDBInt32Null(rdr["OwnershipChangeTypeFK"]),
                        TenorStartDate = MyCode.Utils.GetDBDateTime(rdr["TenorStartDate"]),
                        TenorEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["TenorEndDate"]),
                        ConsiderationAmount = MyCode.Utils.GetDBDecimal(rdr["ConsiderationAmount"], 0),
                        PropertyUsageFK = MyCode.Utils.GetDBInt32(rdr["PropertyUsageFK"], 0),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        RentalRateFK = MyCode.Utils.GetDBInt32Null(rdr["RentalRateFK"]),
                        CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"])
                    };
                    // Rows keep the query's order.
                    L.Add(x);
                }
                return L;
            }
        }

        // runs [sql] and unpacks the rows into a list of [PlotOwnerShipChangeAttachment]
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PlotOwnerShipChangeAttachment>> PlotOwnerShipChangeAttachment(string sql)
        {
            // Depends on a reader overload of PlotOwnerShipChangeAttachment that unpacks and
            // disposes the reader.
            return DTO.PlotOwnerShipChangeAttachment(await MyCode.DB.GetReaderX(sql));
        }
        #endif

        // runs [sql] synchronously and unpacks the rows into a list of [PlotOwnerShipChangeAttachment]
        public static List<PlotOwnerShipChangeAttachment> PlotOwnerShipChangeAttachment_X(string sql)
        {
            // Blocking variant of the loader above, relying on the same reader overload.
            return PlotOwnerShipChangeAttachment(MyCode.Utils.W(sql));
        }
    }
}
