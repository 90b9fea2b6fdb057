using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static A.OTWB;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models { public static partial class DTO {
        /// <summary>
        /// Maps every row of an open reader to a BillProcessDetails record. This method takes
        /// ownership of the reader and disposes it on return, so callers must not read from it
        /// afterwards. Every column looked up below must be present in the result set. A missing
        /// one makes the SqlDataReader indexer throw IndexOutOfRangeException on the first row.
        /// </summary>
        public static List<BillProcessDetails> BillProcessDetails(SqlDataReader rdr)
        {
            // The using is entered before the null test on purpose. C# allows a null resource in
            // using and then disposes nothing, so a null reader falls through to the check below
            // without throwing.
            using (rdr)
            {
                // A null reader gives null, while a query that returns no rows gives an empty
                // list. Callers have to tell these two results apart.
                if (rdr == null) return null;
                var s = new List<BillProcessDetails>();
                // All rows are read into the list before returning, because the reader is closed
                // as soon as the using block exits.
                while (rdr.Read())
                {
                    var ba = new BillProcessDetails
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BillProcessDetailsName = Utils.GetDBString(rdr[B(141604)], ""),
                        BillProcessFK= Utils.GetDBInt32(rdr[B(141649)], 0),
                        
                        ReviewedBy= Utils.GetDBInt32(rdr[B(29653)], 0),
                        ReviewedOn= Utils.GetDBDateTime(rdr[B(71568)]),
                        Notes = Utils.GetDBString(rdr[B(29674)], ""),
                        IsApproved= Utils.GetDBBool(rdr[B(113550)], false),
                        
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous entry point. It runs the SQL through Data.O and maps the resulting reader.
        /// The mapping overload already disposes the reader, and this using disposes it a second
        /// time once the list has been built.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BillType>> BillType(string sql)
        {
            // The list is fully built before the using ends, so no row is read after the reader
            // closes.
            using (var rdr = await Data.O(sql)) return BillType(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous counterpart of BillType(string). It obtains the reader from Utils.W instead
        /// of Data.O and relies on the mapping overload to dispose it.
        /// </summary>
        public static List<BillType> BillType_X(string sql)
        {
            return BillType(Utils.W(sql));
        }
        /// <summary>
        /// Maps BillType rows. The rules are the same as in BillProcessDetails: it owns and
        /// disposes the reader, gives null for a null reader and an empty list for no rows, and
        /// needs every listed column present.
        /// </summary>
        public static List<BillType> BillType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BillType>();
                while (rdr.Read())
                {
                    var ba = new BillType
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BillTypeName = Utils.GetDBString(rdr[B(141676)], ""),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledCustomer rows. Disposal and null handling match
        /// BillType(string).
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledCustomer>> BilledCustomer(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledCustomer(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledCustomer> BilledCustomer_X(string sql)
        {
            return BilledCustomer(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledCustomer rows. BilledCustomerClassFK and DateStopped use the nullable
        /// getters, so a database NULL stays null instead of being replaced by a default.
        /// CustomerId comes from a column beyond the base table fields, so the SQL passed in must
        /// select it as well.
        /// </summary>
        public static List<BilledCustomer> BilledCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledCustomer>();
                while (rdr.Read())
                {
                    var ba = new BilledCustomer
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        CustomerFK= Utils.GetDBInt32(rdr[B(30976)], 0),
                        BilledCustomerClassFK= Utils.GetDBInt32Null(rdr[B(41877)]),
                        BillGroupFK= Utils.GetDBInt32(rdr[B(41920)], 0),
                        DateStarted= Utils.GetDBDateTime(rdr[B(29728)]),
                        DateStopped= Utils.GetDBDateTimeNull(rdr[B(29751)]),
                        Notes = Utils.GetDBString(rdr[B(29674)], ""),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                        CustomerId = Utils.GetDBString(rdr[B(70907)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledCustomerClass rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledCustomerClass>> BilledCustomerClass(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledCustomerClass(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledCustomerClass> BilledCustomerClass_X(string sql)
        {
            return BilledCustomerClass(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledCustomerClass rows. CustomerClassRate is read with GetDBDecimalNull, which
        /// also takes a second argument of 0.
        /// </summary>
        public static List<BilledCustomerClass> BilledCustomerClass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledCustomerClass>();
                while (rdr.Read())
                {
                    var ba = new BilledCustomerClass
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BilledCustomerClassName = Utils.GetDBString(rdr[B(141701)], ""),
                        CustomerClassRate= Utils.GetDBDecimalNull(rdr[B(141748)], 0),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledCustomerItem rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledCustomerItem>> BilledCustomerItem(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledCustomerItem(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledCustomerItem> BilledCustomerItem_X(string sql)
        {
            return BilledCustomerItem(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledCustomerItem rows. Here BilledCustomerClassFK is read as a non-nullable
        /// Int32, although BilledCustomer reads the column under the same key as nullable. The two
        /// mappers must be kept in step with their own model types, not with each other. The twelve
        /// IsMonth flags are read one by one, in month order, from separate keys. Changing one key
        /// affects only that month.
        /// </summary>
        public static List<BilledCustomerItem> BilledCustomerItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledCustomerItem>();
                while (rdr.Read())
                {
                    var ba = new BilledCustomerItem
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        ParentFK= Utils.GetDBInt32Null(rdr[B(32796)]),
                        BilledCustomerClassFK= Utils.GetDBInt32(rdr[B(41877)], 0),
                        BillGroupFK= Utils.GetDBInt32(rdr[B(41920)], 0),
                        BillItemFK= Utils.GetDBInt32(rdr[B(33525)], 0),
                        DateStarted= Utils.GetDBDateTime(rdr[B(29728)]),
                        DateStopped= Utils.GetDBDateTimeNull(rdr[B(29751)]),
                        FixedAmount= Utils.GetDBDecimalNull(rdr[B(32773)], 0),
                        MinAmount= Utils.GetDBDecimalNull(rdr[B(41943)], 0),
                        MaxAmount= Utils.GetDBDecimalNull(rdr[B(41962)], 0),
                        CurrencyFK= Utils.GetDBInt32Null(rdr[B(31846)]),
                        MeterRate= Utils.GetDBDecimalNull(rdr[B(60730)], 0),
                        ValuationRate= Utils.GetDBDecimalNull(rdr[B(60749)], 0),
                        ParentPercent= Utils.GetDBDecimalNull(rdr[B(41981)], 0),
                        PricePerUnit= Utils.GetDBDecimalNull(rdr[B(42008)], 0),
                        UnitsOfMeasureFK= Utils.GetDBInt32Null(rdr[B(42033)]),
                        IsDeduction= Utils.GetDBBool(rdr[B(42066)], false),
                        IsOnceAtStart= Utils.GetDBBool(rdr[B(60776)], false),
                        IsOnceAtEnd= Utils.GetDBBool(rdr[B(60803)], false),
                        IsMonthly= Utils.GetDBBool(rdr[B(53934)], false),
                        IsYearly= Utils.GetDBBool(rdr[B(60826)], false),
                        IsMonth01= Utils.GetDBBool(rdr[B(60843)], false),
                        IsMonth02= Utils.GetDBBool(rdr[B(60862)], false),
                        IsMonth03= Utils.GetDBBool(rdr[B(60881)], false),
                        IsMonth04= Utils.GetDBBool(rdr[B(60900)], false),
                        IsMonth05= Utils.GetDBBool(rdr[B(60919)], false),
                        IsMonth06= Utils.GetDBBool(rdr[B(60938)], false),
                        IsMonth07= Utils.GetDBBool(rdr[B(60957)], false),
                        IsMonth08= Utils.GetDBBool(rdr[B(60976)], false),
                        IsMonth09= Utils.GetDBBool(rdr[B(60995)], false),
                        IsMonth10= Utils.GetDBBool(rdr[B(61014)], false),
                        IsMonth11= Utils.GetDBBool(rdr[B(61033)], false),
                        IsMonth12= Utils.GetDBBool(rdr[B(61052)], false),
                        IsBySchedule= Utils.GetDBBool(rdr[B(61071)], false),
                        MinViolationCount= Utils.GetDBInt32Null(rdr[B(61096)]),
                        MaxViolationCount= Utils.GetDBInt32Null(rdr[B(61131)]),
                        PostingChartFK= Utils.GetDBInt32Null(rdr[B(36866)]),
                        Notes = Utils.GetDBString(rdr[B(29674)], ""),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledCustomerItemSchedule rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledCustomerItemSchedule(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledCustomerItemSchedule> BilledCustomerItemSchedule_X(string sql)
        {
            return BilledCustomerItemSchedule(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledCustomerItemSchedule rows. BillYear is read with GetDBInt16 and BillMonth
        /// with GetDBInt32. Each getter must match the type of its model property, or the
        /// initializer will not compile.
        /// </summary>
        public static List<BilledCustomerItemSchedule> BilledCustomerItemSchedule(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledCustomerItemSchedule>();
                while (rdr.Read())
                {
                    var ba = new BilledCustomerItemSchedule
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BilledCustomerFK= Utils.GetDBInt32(rdr[B(38639)], 0),
                        BilledCustomerItemFK= Utils.GetDBInt32(rdr[B(140185)], 0),
                        Amount= Utils.GetDBDecimalNull(rdr[B(14227)], 0),
                        BillYear= Utils.GetDBInt16(rdr[B(61205)], 0),
                        BillMonth= Utils.GetDBByte(rdr[B(61222)], 0),
                        PostingChartFK= Utils.GetDBInt32Null(rdr[B(36866)]),
                        Notes = Utils.GetDBString(rdr[B(29674)], ""),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledProperty rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledProperty>> BilledProperty(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledProperty(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledProperty> BilledProperty_X(string sql)
        {
            return BilledProperty(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledProperty rows. BilledPropertyClassFK and DateStopped are nullable, while
        /// AddressLocationFK and BillGroupFK are not. PropertyRef is an extra column that the SQL
        /// must select.
        /// </summary>
        public static List<BilledProperty> BilledProperty(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledProperty>();
                while (rdr.Read())
                {
                    var ba = new BilledProperty
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        AddressLocationFK= Utils.GetDBInt32(rdr[B(38540)], 0),
                        BilledPropertyClassFK= Utils.GetDBInt32Null(rdr[B(127355)]),
                        BillGroupFK= Utils.GetDBInt32(rdr[B(41920)], 0),
                        DateStarted= Utils.GetDBDateTime(rdr[B(29728)]),
                        DateStopped= Utils.GetDBDateTimeNull(rdr[B(29751)]),
                        Notes = Utils.GetDBString(rdr[B(29674)], ""),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                        PropertyRef= Utils.GetDBString(rdr[B(141783)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledPropertyClass rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledPropertyClass>> BilledPropertyClass(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledPropertyClass(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledPropertyClass> BilledPropertyClass_X(string sql)
        {
            return BilledPropertyClass(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledPropertyClass rows. Its layout mirrors BilledCustomerClass, with
        /// PropertyClassRate read by GetDBDecimalNull.
        /// </summary>
        public static List<BilledPropertyClass> BilledPropertyClass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledPropertyClass>();
                while (rdr.Read())
                {
                    var ba = new BilledPropertyClass
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BilledPropertyClassName = Utils.GetDBString(rdr[B(141806)], ""),
                        PropertyClassRate= Utils.GetDBDecimalNull(rdr[B(141853)], 0),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledPropertyCustomer rows.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledPropertyCustomer>> BilledPropertyCustomer(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledPropertyCustomer(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledPropertyCustomer> BilledPropertyCustomer_X(string sql)
        {
            return BilledPropertyCustomer(Utils.W(sql));
        }
        /// <summary>
        /// Maps BilledPropertyCustomer rows, which link a billed property to a customer over a date
        /// range. DateStarted is read as a non-nullable date, and DateStopped is nullable.
        /// </summary>
        public static List<BilledPropertyCustomer> BilledPropertyCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<BilledPropertyCustomer>();
                while (rdr.Read())
                {
                    var ba = new BilledPropertyCustomer
                    {
                        EntryID= Utils.GetDBInt32(rdr[B(29234)], 0),
                        BilledPropertyFK= Utils.GetDBInt32(rdr[B(38737)], 0),
                        CustomerFK= Utils.GetDBInt32(rdr[B(30976)], 0),
                        DateStarted= Utils.GetDBDateTime(rdr[B(29728)]),
                        DateStopped= Utils.GetDBDateTimeNull(rdr[B(29751)]),
                        CreatedBy= Utils.GetDBInt32Null(rdr[B(29451)]),
                        CreatedOn= Utils.GetDBDateTimeNull(rdr[B(29470)]),
                        UpdatedBy= Utils.GetDBInt32Null(rdr[B(29489)]),
                        UpdatedOn= Utils.GetDBDateTimeNull(rdr[B(29508)]),
                        IsDeleted= Utils.GetDBBool(rdr[B(29527)], false),
                        SysRowVersion= Utils.GetDBInt64(rdr[B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[B(29573)], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Asynchronous query for BilledPropertyItem rows. It hands the reader to a
        /// BilledPropertyItem(SqlDataReader) overload of this partial class, which is expected to
        /// own and dispose it like the other mappers.
        /// </summary>
        #if REPEAT // built in DTO.BillType-BudgetAnalysis.cs
        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(string sql)
        {
            using (var rdr = await Data.O(sql)) return BilledPropertyItem(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that goes through Utils.W.
        /// </summary>
        public static List<BilledPropertyItem> BilledPropertyItem_X(string sql)
        {
            return BilledPropertyItem(Utils.W(sql));
        }
}}
