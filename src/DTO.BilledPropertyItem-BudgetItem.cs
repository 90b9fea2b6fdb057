using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static System.Net.Mime.MediaTypeNames;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to a BilledPropertyItem. This method takes ownership of the
        /// reader and disposes it on return, so the caller must not read from it afterwards. Only
        /// the reader form exists for this type here; there is no string or async overload like the
        /// other record types have.
        /// </summary>
        public static List<BilledPropertyItem> BilledPropertyItem(SqlDataReader rdr)
        {
            // A using block accepts a null reader and then skips Dispose, so the null check just
            // below is still reached without throwing.
            using (rdr)
            {

                // A null reader yields null, not an empty list. A query that returns no rows
                // yields an empty list, so callers have to handle both cases.
                if (rdr == null) return null;

                List<BilledPropertyItem> s = new List<BilledPropertyItem>();

                while (rdr.Read())
                {
                    // Columns are looked up by name, so the SELECT must return every column named
                    // here. A missing column makes the reader's indexer throw, and then the whole
                    // call fails instead of returning a partial list.
                    BilledPropertyItem o = new BilledPropertyItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        BilledPropertyClassFK = Utils.GetDBInt32(rdr["BilledPropertyClassFK"], 0),
                        BillGroupFK = Utils.GetDBInt32(rdr["BillGroupFK"], 0),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        FixedAmount = Utils.GetDBDecimalNull(rdr["FixedAmount"], 0),
                        MinAmount = Utils.GetDBDecimalNull(rdr["MinAmount"], 0),
                        MaxAmount = Utils.GetDBDecimalNull(rdr["MaxAmount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        MeterRate = Utils.GetDBDecimalNull(rdr["MeterRate"], 0),
                        ValuationRate = Utils.GetDBDecimalNull(rdr["ValuationRate"], 0),
                        ParentPercent = Utils.GetDBDecimalNull(rdr["ParentPercent"], 0),
                        PricePerUnit = Utils.GetDBDecimalNull(rdr["PricePerUnit"], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        IsDeduction = Utils.GetDBBool(rdr["IsDeduction"], false),
                        IsOnceAtStart = Utils.GetDBBool(rdr["IsOnceAtStart"], false),
                        IsOnceAtEnd = Utils.GetDBBool(rdr["IsOnceAtEnd"], false),
                        IsMonthly = Utils.GetDBBool(rdr["IsMonthly"], false),
                        IsYearly = Utils.GetDBBool(rdr["IsYearly"], false),
                        IsMonth01 = Utils.GetDBBool(rdr["IsMonth01"], false),
                        IsMonth02 = Utils.GetDBBool(rdr["IsMonth02"], false),
                        IsMonth03 = Utils.GetDBBool(rdr["IsMonth03"], false),
                        IsMonth04 = Utils.GetDBBool(rdr["IsMonth04"], false),
                        IsMonth05 = Utils.GetDBBool(rdr["IsMonth05"], false),
                        IsMonth06 = Utils.GetDBBool(rdr["IsMonth06"], false),
                        IsMonth07 = Utils.GetDBBool(rdr["IsMonth07"], false),
                        IsMonth08 = Utils.GetDBBool(rdr["IsMonth08"], false),
                        IsMonth09 = Utils.GetDBBool(rdr["IsMonth09"], false),
                        IsMonth10 = Utils.GetDBBool(rdr["IsMonth10"], false),
                        IsMonth11 = Utils.GetDBBool(rdr["IsMonth11"], false),
                        IsMonth12 = Utils.GetDBBool(rdr["IsMonth12"], false),
                        IsBySchedule = Utils.GetDBBool(rdr["IsBySchedule"], false),
                        MinViolationCount = Utils.GetDBInt32Null(rdr["MinViolationCount"]),
                        MaxViolationCount = Utils.GetDBInt32Null(rdr["MaxViolationCount"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        IsRenewalBillingOnly = Utils.GetDBBool(rdr["IsRenewalBillingOnly"], false),

                    };

                    // Rows keep the order the query returns them in. Nothing is sorted or removed,
                    // so duplicate rows become duplicate objects.
                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form. Only opening the reader through Utils.R is awaited; the rows themselves are
        /// read synchronously in the loop below. The field list must match the reader overload of
        /// the same name, or the two forms will fill objects differently.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule(string sql)
        {
            // The reader is disposed when this block exits, including on the early null return and
            // on any exception thrown while mapping.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null from Utils.R is passed on as null so callers can tell it apart from an
                // empty result.
                if (rdr == null) return null;

                List<BilledPropertyItemSchedule> s = new List<BilledPropertyItemSchedule>();

                while (rdr.Read())
                {
                    // BillYear is read as a 16-bit value and BillMonth as a 32-bit value. A change
                    // to either column type has to be matched here and in the reader overload.
                    BilledPropertyItemSchedule o = new BilledPropertyItemSchedule
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0),
                        BilledPropertyItemFK = Utils.GetDBInt32(rdr["BilledPropertyItemFK"], 0),
                        Amount = Utils.GetDBDecimalNull(rdr["Amount"], 0),
                        BillYear = Utils.GetDBInt16(rdr["BillYear"], 0),
                        BillMonth = Utils.GetDBInt32(rdr["BillMonth"], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    s.Add(o);
                }

                return s;
            }
        }
        #endif
        /// <summary>
        /// Synchronous form. It compiles only because Utils.W gives something usable as a
        /// SqlDataReader. The reader overload takes ownership of that reader and disposes it.
        /// </summary>
        public static List<BilledPropertyItemSchedule> BilledPropertyItemSchedule_X(string sql)
        {
            return BilledPropertyItemSchedule(Utils.W(sql));
        }
        /// <summary>
        /// Reader form shared by the _X wrapper. It consumes and disposes the reader passed in.
        /// </summary>
        public static List<BilledPropertyItemSchedule> BilledPropertyItemSchedule(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BilledPropertyItemSchedule> s = new List<BilledPropertyItemSchedule>();

                while (rdr.Read())
                {
                    // Keep this field list the same as the async BilledPropertyItemSchedule
                    // mapping above.
                    BilledPropertyItemSchedule o = new BilledPropertyItemSchedule
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0),
                        BilledPropertyItemFK = Utils.GetDBInt32(rdr["BilledPropertyItemFK"], 0),
                        Amount = Utils.GetDBDecimalNull(rdr["Amount"], 0),
                        BillYear = Utils.GetDBInt16(rdr["BillYear"], 0),
                        BillMonth = Utils.GetDBByte(rdr["BillMonth"], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for valuations. The land rates and the occupied land area are read with the
        /// non-nullable decimal helper, while the occupied building area and the revised value use
        /// the nullable one. Keep that split the same in both forms.
        /// </summary>
        public static async Task<List<BilledPropertyValuation>> BilledPropertyValuation(string sql)
        {
            // Disposing here also covers the early return and any exception thrown during mapping.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null propagates; an empty result gives an empty list.
                if (rdr == null) return null;

                List<BilledPropertyValuation> s = new List<BilledPropertyValuation>();

                while (rdr.Read())
                {
                    // Every named column must be in the query result, or the indexer throws.
                    BilledPropertyValuation o = new BilledPropertyValuation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0),
                        PropertyUsageFK = Utils.GetDBInt32(rdr["PropertyUsageFK"], 0),
                        RatePerSquareMeterLand = Utils.GetDBDecimal(rdr["RatePerSquareMeterLand"], 0),
                        RatePerSquareMeterBuilding = Utils.GetDBDecimal(rdr["RatePerSquareMeterBuilding"], 0),
                        SquareMeterOccupiedLand = Utils.GetDBDecimal(rdr["SquareMeterOccupiedLand"], 0),
                        SquareMeterOccupiedBuilding = Utils.GetDBDecimalNull(rdr["SquareMeterOccupiedBuilding"], 0),
                        RevisedAssessedValue = Utils.GetDBDecimalNull(rdr["RevisedAssessedValue"], 0),
                        ValuationDate = Utils.GetDBDateTime(rdr["ValuationDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper. The reader from Utils.W is disposed by the overload it is passed
        /// to.
        /// </summary>
        public static List<BilledPropertyValuation> BilledPropertyValuation_X(string sql)
        {
            return BilledPropertyValuation(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader, and returns null for a null reader.
        /// </summary>
        public static List<BilledPropertyValuation> BilledPropertyValuation(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BilledPropertyValuation> s = new List<BilledPropertyValuation>();

                while (rdr.Read())
                {

                    // Keep this mapping the same as the async BilledPropertyValuation above.
                    BilledPropertyValuation o = new BilledPropertyValuation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0),
                        PropertyUsageFK = Utils.GetDBInt32(rdr["PropertyUsageFK"], 0),
                        RatePerSquareMeterLand = Utils.GetDBDecimal(rdr["RatePerSquareMeterLand"], 0),
                        RatePerSquareMeterBuilding = Utils.GetDBDecimal(rdr["RatePerSquareMeterBuilding"], 0),
                        SquareMeterOccupiedLand = Utils.GetDBDecimal(rdr["SquareMeterOccupiedLand"], 0),
                        SquareMeterOccupiedBuilding = Utils.GetDBDecimalNull(rdr["SquareMeterOccupiedBuilding"], 0),
                        RevisedAssessedValue = Utils.GetDBDecimalNull(rdr["RevisedAssessedValue"], 0),
                        ValuationDate = Utils.GetDBDateTime(rdr["ValuationDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for birth records. Hospital, Baby, PrimaryDoctor and Applicant are read as
        /// plain integers with a default of 0, while BillDetailsFK stays nullable.
        /// </summary>
        public static async Task<List<Births>> Births(string sql)
        {
            // The reader is disposed on every exit path from this block.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null from Utils.R is returned as null rather than as an empty list.
                if (rdr == null) return null;

                List<Births> s = new List<Births>();

                while (rdr.Read())
                {
                    // Each named column must be present in the query result.
                    Births o = new Births
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Hospital = Utils.GetDBInt32(rdr["Hospital"], 0),
                        Baby = Utils.GetDBInt32(rdr["Baby"], 0),
                        MethodOfBirthFK = Utils.GetDBInt32(rdr["MethodOfBirthFK"], 0),
                        PrimaryDoctor = Utils.GetDBInt32(rdr["PrimaryDoctor"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        Applicant = Utils.GetDBInt32(rdr["Applicant"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper over the reader overload, which owns and disposes the reader.
        /// </summary>
        public static List<Births> Births_X(string sql)
        {
            return Births(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader passed in.
        /// </summary>
        public static List<Births> Births(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<Births> s = new List<Births>();

                while (rdr.Read())
                {

                    // Must stay the same as the async Births mapping.
                    Births o = new Births
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Hospital = Utils.GetDBInt32(rdr["Hospital"], 0),
                        Baby = Utils.GetDBInt32(rdr["Baby"], 0),
                        MethodOfBirthFK = Utils.GetDBInt32(rdr["MethodOfBirthFK"], 0),
                        PrimaryDoctor = Utils.GetDBInt32(rdr["PrimaryDoctor"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        Applicant = Utils.GetDBInt32(rdr["Applicant"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for birth attachments. Only file metadata is mapped: name, size, MIME type
        /// and type id. No file content is read here.
        /// </summary>
        public static async Task<List<BirthsAttachment>> BirthsAttachment(string sql)
        {
            // Disposed on every exit path, including the null return.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null propagates; no rows gives an empty list.
                if (rdr == null) return null;

                List<BirthsAttachment> s = new List<BirthsAttachment>();

                while (rdr.Read())
                {
                    // FileSize and AttachmentType stay nullable; BirthsFK falls back to 0.
                    BirthsAttachment o = new BirthsAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BirthsFK = Utils.GetDBInt32(rdr["BirthsFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper. The reader overload takes ownership of the reader from Utils.W.
        /// </summary>
        public static List<BirthsAttachment> BirthsAttachment_X(string sql)
        {
            return BirthsAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader.
        /// </summary>
        public static List<BirthsAttachment> BirthsAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BirthsAttachment> s = new List<BirthsAttachment>();

                while (rdr.Read())
                {

                    // Keep this the same as the async BirthsAttachment mapping.
                    BirthsAttachment o = new BirthsAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BirthsFK = Utils.GetDBInt32(rdr["BirthsFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for attachment types. Unlike the other types in this file, SysRef is not
        /// read, so the query does not need to return it.
        /// </summary>
        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentType(string sql)
        {
            // Disposed on every exit path.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null from Utils.R is returned as null.
                if (rdr == null) return null;

                List<BirthsAttachmentType> s = new List<BirthsAttachmentType>();

                while (rdr.Read())
                {
                    // If a SysRef column is added to the mapping later, the query has to return
                    // it, or the indexer throws.
                    BirthsAttachmentType o = new BirthsAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BirthsAttachmentTypeName = Utils.GetDBString(rdr["BirthsAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper; the reader is disposed by the overload it goes to.
        /// </summary>
        public static List<BirthsAttachmentType> BirthsAttachmentType_X(string sql)
        {
            return BirthsAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader, and also leaves SysRef unread.
        /// </summary>
        public static List<BirthsAttachmentType> BirthsAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BirthsAttachmentType> s = new List<BirthsAttachmentType>();

                while (rdr.Read())
                {
                    // Must stay the same as the async BirthsAttachmentType mapping.
                    BirthsAttachmentType o = new BirthsAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BirthsAttachmentTypeName = Utils.GetDBString(rdr["BirthsAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for budget rows. BudgetYear is read as a 16-bit value and BudgetMonth as a
        /// byte. Column types that do not fit these helpers have to be changed here and in the
        /// reader overload together.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<Budget>> Budget(string sql)
        {
            // Disposed on every exit path.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null propagates; an empty result gives an empty list.
                if (rdr == null) return null;

                List<Budget> s = new List<Budget>();

                while (rdr.Read())
                {
                    // MonthBudget and MonthActual stay nullable, so a missing amount is kept apart
                    // from a zero amount.
                    Budget o = new Budget
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0),
                        BudgetYear = Utils.GetDBInt16(rdr["BudgetYear"], 0),
                        BudgetMonth = Utils.GetDBByte(rdr["BudgetMonth"], 0),
                        MonthBudget = Utils.GetDBDecimalNull(rdr["MonthBudget"], 0),
                        MonthActual = Utils.GetDBDecimalNull(rdr["MonthActual"], 0),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),
                        VarianceNotes = Utils.GetDBString(rdr["VarianceNotes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper over the reader overload, which disposes the reader.
        /// </summary>
        public static List<Budget> Budget_X(string sql)
        {
            return Budget(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader.
        /// </summary>
        public static List<Budget> Budget(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<Budget> s = new List<Budget>();

                while (rdr.Read())
                {
                    // Keep this the same as the async Budget mapping.
                    Budget o = new Budget
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0),
                        BudgetYear = Utils.GetDBInt16(rdr["BudgetYear"], 0),
                        BudgetMonth = Utils.GetDBByte(rdr["BudgetMonth"], 0),
                        MonthBudget = Utils.GetDBDecimalNull(rdr["MonthBudget"], 0),
                        MonthActual = Utils.GetDBDecimalNull(rdr["MonthActual"], 0),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),
                        VarianceNotes = Utils.GetDBString(rdr["VarianceNotes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for budget analysis lines. UnitCost is nullable but TotalCost is not.
        /// TotalCost is taken as stored and is not worked out here from Quantity and UnitCost: a
        /// row with Quantity 3 and UnitCost 10 keeps whatever TotalCost the database holds.
        /// </summary>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string sql)
        {
            // Disposed on every exit path.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null from Utils.R is returned as null.
                if (rdr == null) return null;

                List<BudgetAnalysis> s = new List<BudgetAnalysis>();

                while (rdr.Read())
                {
                    // All named columns must be present in the query result.
                    BudgetAnalysis o = new BudgetAnalysis
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BudgetFK = Utils.GetDBInt32(rdr["BudgetFK"], 0),
                        BudgetItemFK = Utils.GetDBInt32(rdr["BudgetItemFK"], 0),
                        ItemCategoryFK = Utils.GetDBInt32(rdr["ItemCategoryFK"], 0),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitCost = Utils.GetDBDecimalNull(rdr["UnitCost"], 0),
                        TotalCost = Utils.GetDBDecimal(rdr["TotalCost"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper; the reader is owned and disposed by the overload.
        /// </summary>
        public static List<BudgetAnalysis> BudgetAnalysis_X(string sql)
        {
            return BudgetAnalysis(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader.
        /// </summary>
        public static List<BudgetAnalysis> BudgetAnalysis(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BudgetAnalysis> s = new List<BudgetAnalysis>();

                while (rdr.Read())
                {
                    // Must stay the same as the async BudgetAnalysis mapping, including the
                    // nullable UnitCost and non-nullable TotalCost.
                    BudgetAnalysis o = new BudgetAnalysis
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BudgetFK = Utils.GetDBInt32(rdr["BudgetFK"], 0),
                        BudgetItemFK = Utils.GetDBInt32(rdr["BudgetItemFK"], 0),
                        ItemCategoryFK = Utils.GetDBInt32(rdr["ItemCategoryFK"], 0),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitCost = Utils.GetDBDecimalNull(rdr["UnitCost"], 0),
                        TotalCost = Utils.GetDBDecimal(rdr["TotalCost"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Async form for budget items. ParentFK is nullable, so a null parent is kept as null
        /// rather than being turned into 0.
        /// </summary>
        public static async Task<List<BudgetItem>> BudgetItem(string sql)
        {
            // Disposed on every exit path.
            using (SqlDataReader rdr = await Utils.V(sql))
            {

                // Null propagates; no rows gives an empty list.
                if (rdr == null) return null;

                List<BudgetItem> s = new List<BudgetItem>();

                while (rdr.Read())
                {
                    // Each named column must be present in the query result.
                    BudgetItem o = new BudgetItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BudgetItemName = Utils.GetDBString(rdr["BudgetItemName"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }
        /// <summary>
        /// Synchronous wrapper over the reader overload, which disposes the reader.
        /// </summary>
        public static List<BudgetItem> BudgetItem_X(string sql)
        {
            return BudgetItem(Utils.W(sql));
        }
        /// <summary>
        /// Reader form. It consumes and disposes the reader passed in.
        /// </summary>
        public static List<BudgetItem> BudgetItem(SqlDataReader rdr)
        {
            using (rdr)
            {

                if (rdr == null) return null;

                List<BudgetItem> s = new List<BudgetItem>();

                while (rdr.Read())
                {
                    // Keep this the same as the async BudgetItem mapping.
                    BudgetItem o = new BudgetItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BudgetItemName = Utils.GetDBString(rdr["BudgetItemName"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                    };

                    s.Add(o);
                }

                return s;
            }
        }


    }
}
