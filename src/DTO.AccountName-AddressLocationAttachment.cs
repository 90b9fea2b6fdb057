using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static loaders that turn a data reader's rows into typed record lists, one record per row.
    /// Each record type has up to three entry points: one that takes an open reader, an async one
    /// that takes a query string, and a synchronous "_X" one that takes a query string.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// Takes ownership of the reader and disposes it on return, so a caller must not read from
        /// it afterwards. A null reader gives null rather than an empty list, while a query with no
        /// rows gives an empty list, so callers must handle both.
        /// </summary>
        public static List<AccountName> AccountName(SqlDataReader rdr)
        {
            // The using statement comes before the null check because a using block accepts null
            // and simply skips Dispose, so the check inside still runs.
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AccountName>();
                // Only the current result set is read; any further result sets from the same
                // command are ignored.
                while (rdr.Read())
                {
                    // Non-null helpers turn a database NULL into the given default, so a stored 0
                    // and a NULL look the same afterwards. The "Null" helpers keep NULL as null
                    // for columns where absence matters, such as the audit fields.
                    var data = new AccountName()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    BankAccountName = Utils.GetDBString(rdr[99421], ""),
                    RevenueFK = Utils.GetDBInt32(rdr[99422], 0),
                    AccountFK = Utils.GetDBInt32(rdr[99423], 0),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        /// <summary>
        /// Only opening the reader is awaited. The rows are then read synchronously on the
        /// continuation, so a large result still blocks that thread while it is mapped.
        /// </summary>
        public async static Task<List<AccountTax>> AccountTax(string sql)
        {
            // The inner overload disposes the reader and the using here disposes it again. A
            // second Dispose on a SqlDataReader does nothing, so the double disposal is harmless.
            // The using still closes the reader if the inner call is never reached.
            using (var rdr = await Utils.V(sql))
                return AccountTax(rdr);
        }

        /// <summary>
        /// Blocking twin of the async loader. Use it where an await is not possible.
        /// </summary>
        public static List<AccountTax> AccountTax_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AccountTax(rdr);
        }

        /// <summary>
        /// Same ownership and null rules as the other reader overloads. A null reader gives null
        /// and a reader with no rows gives an empty list. The reader is always disposed on return.
        /// </summary>
        public static List<AccountTax> AccountTax(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AccountTax>();
                while (rdr.Read())
                {
                    // TaxAuthorityFK may be null, but TaxTypeFK and AccountChartFK fall back to 0.
                    // A 0 there therefore means either a stored 0 or NULL.
                    var data = new AccountTax()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    TaxTypeFK = Utils.GetDBInt32(rdr[99431], 0),
                    TaxAuthorityFK = Utils.GetDBInt32Null(rdr[99432]),
                    AccountChartFK = Utils.GetDBInt32(rdr[99433], 0),
                    IsDebitTax = Utils.GetDBBool(rdr[99434], false),
                    IsCreditTax = Utils.GetDBBool(rdr[99435], false),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressBookCustomer>> AddressBookCustomer(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressBookCustomer(rdr);
        }

        public static List<AddressBookCustomer> AddressBookCustomer_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressBookCustomer(rdr);
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it. A null reader gives null, not an empty
        /// list.
        /// </summary>
        public static List<AddressBookCustomer> AddressBookCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressBookCustomer>();
                while (rdr.Read())
                {
                    // The building key falls back to 0, while country, state, town, street and
                    // type keep NULL as null. Code that tests for a missing building must check
                    // for 0, not null. The flag columns read NULL as false.
                    var data = new AddressBookCustomer()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    CustomerFK = Utils.GetDBInt32(rdr[99436], 0),
                    AddressCountryFK = Utils.GetDBInt32Null(rdr[99437]),
                    AddressStateFK = Utils.GetDBInt32Null(rdr[99438]),
                    AddressTownFK = Utils.GetDBInt32Null(rdr[99439]),
                    AddressStreetFK = Utils.GetDBInt32Null(rdr[99440]),
                    AddressBuildingFK = Utils.GetDBInt32(rdr[99441], 0),
                    AddressLine1 = Utils.GetDBString(rdr[99442], ""),
                    AddressLine2 = Utils.GetDBString(rdr[99443], ""),
                    AddressTypesFK = Utils.GetDBInt32Null(rdr[99444]),
                    IsActive = Utils.GetDBBool(rdr[99445], false),
                    IsPrimary = Utils.GetDBBool(rdr[99446], false),
                    IsBilling = Utils.GetDBBool(rdr[99447], false),
                    IsShipping = Utils.GetDBBool(rdr[99448], false),
                    Notes = Utils.GetDBString(rdr[99449], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressBookEmployee>> AddressBookEmployee(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressBookEmployee(rdr);
        }

        public static List<AddressBookEmployee> AddressBookEmployee_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressBookEmployee(rdr);
        }

        /// <summary>
        /// Same mapping as the customer address book; only the owning key column differs.
        /// </summary>
        public static List<AddressBookEmployee> AddressBookEmployee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressBookEmployee>();
                while (rdr.Read())
                {
                    // AddressBuildingFK falls back to 0 and is never null here, unlike the
                    // nullable location keys around it.
                    var data = new AddressBookEmployee()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    EmployeeFK = Utils.GetDBInt32(rdr[99450], 0),
                    AddressCountryFK = Utils.GetDBInt32Null(rdr[99437]),
                    AddressStateFK = Utils.GetDBInt32Null(rdr[99438]),
                    AddressTownFK = Utils.GetDBInt32Null(rdr[99439]),
                    AddressStreetFK = Utils.GetDBInt32Null(rdr[99440]),
                    AddressBuildingFK = Utils.GetDBInt32(rdr[99441], 0),
                    AddressLine1 = Utils.GetDBString(rdr[99442], ""),
                    AddressLine2 = Utils.GetDBString(rdr[99443], ""),
                    AddressTypesFK = Utils.GetDBInt32Null(rdr[99444]),
                    IsActive = Utils.GetDBBool(rdr[99445], false),
                    IsPrimary = Utils.GetDBBool(rdr[99446], false),
                    IsBilling = Utils.GetDBBool(rdr[99447], false),
                    IsShipping = Utils.GetDBBool(rdr[99448], false),
                    Notes = Utils.GetDBString(rdr[99449], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressBookUser>> AddressBookUser(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressBookUser(rdr);
        }

        public static List<AddressBookUser> AddressBookUser_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressBookUser(rdr);
        }

        /// <summary>
        /// Same mapping as the customer and employee address books, keyed by UserDataFK. The reader
        /// is disposed on return and a null reader gives null.
        /// </summary>
        public static List<AddressBookUser> AddressBookUser(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressBookUser>();
                while (rdr.Read())
                {
                    var data = new AddressBookUser()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    UserDataFK = Utils.GetDBInt32(rdr[99451], 0),
                    AddressCountryFK = Utils.GetDBInt32Null(rdr[99437]),
                    AddressStateFK = Utils.GetDBInt32Null(rdr[99438]),
                    AddressTownFK = Utils.GetDBInt32Null(rdr[99439]),
                    AddressStreetFK = Utils.GetDBInt32Null(rdr[99440]),
                    AddressBuildingFK = Utils.GetDBInt32(rdr[99441], 0),
                    AddressLine1 = Utils.GetDBString(rdr[99442], ""),
                    AddressLine2 = Utils.GetDBString(rdr[99443], ""),
                    AddressTypesFK = Utils.GetDBInt32Null(rdr[99444]),
                    IsActive = Utils.GetDBBool(rdr[99445], false),
                    IsPrimary = Utils.GetDBBool(rdr[99446], false),
                    IsBilling = Utils.GetDBBool(rdr[99447], false),
                    IsShipping = Utils.GetDBBool(rdr[99448], false),
                    Notes = Utils.GetDBString(rdr[99449], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressBuilding>> AddressBuilding(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressBuilding(rdr);
        }

        public static List<AddressBuilding> AddressBuilding_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressBuilding(rdr);
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it. A null reader gives null.
        /// </summary>
        public static List<AddressBuilding> AddressBuilding(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressBuilding>();
                while (rdr.Read())
                {
                    // StreetNumber and AddressStreetFK fall back to 0 on NULL. FloorCount and
                    // PlotFK stay nullable.
                    var data = new AddressBuilding()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    AddressStreetFK = Utils.GetDBInt32(rdr[99440], 0),
                    StreetNumber = Utils.GetDBInt32(rdr[99456], 0),
                    LocationName = Utils.GetDBString(rdr[99457], ""),
                    GoogleStreetName = Utils.GetDBString(rdr[99458], ""),
                    Lat = Utils.GetDBDecimalNull(rdr[99459], 0),
                    Lng = Utils.GetDBDecimalNull(rdr[99460], 0),
                    BuildingNameOrNumber = Utils.GetDBString(rdr[99461], ""),
                    BuildingFootPrintSquareMeter = Utils.GetDBDecimalNull(rdr[99462], 0),
                    FloorCount = Utils.GetDBInt32Null(rdr[99463]),
                    PlotFK = Utils.GetDBInt32Null(rdr[99464]),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressCountry>> AddressCountry(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressCountry(rdr);
        }

        public static List<AddressCountry> AddressCountry_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressCountry(rdr);
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it. A null reader gives null.
        /// </summary>
        public static List<AddressCountry> AddressCountry(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressCountry>();
                while (rdr.Read())
                {
                    // TimezoneFromGMT is read as a nullable byte and PhoneCountryCode as a
                    // nullable 16-bit value. The property types must stay compatible with those
                    // helpers.
                    var data = new AddressCountry()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    CountryName = Utils.GetDBString(rdr[99465], ""),
                    OfficialLanguage = Utils.GetDBString(rdr[99466], ""),
                    CurrencyFK = Utils.GetDBInt32Null(rdr[99467]),
                    TimezoneFromGMT = Utils.GetDBByteNull(rdr[99468]),
                    PhoneCountryCode = Utils.GetDBInt16Null(rdr[99469]),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        #if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
        public async static Task<List<AddressLocation>> AddressLocation(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressLocation(rdr);
        }
        #endif

        public static List<AddressLocation> AddressLocation_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressLocation(rdr);
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it. A null reader gives null.
        /// </summary>
        public static List<AddressLocation> AddressLocation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressLocation>();
                while (rdr.Read())
                {
                    // Nullability is the reverse of the address books here. AddressCountryFK and
                    // AddressStreetFK fall back to 0, while AddressBuildingFK stays nullable.
                    // Copying field mappings between these loaders must keep each one's own
                    // helper.
                    var data = new AddressLocation()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    GoogleStreetName = Utils.GetDBString(rdr[99458], ""),
                    StreetNumber = Utils.GetDBInt32(rdr[99456], 0),
                    LocationName = Utils.GetDBString(rdr[99457], ""),
                    Lat = Utils.GetDBDecimalNull(rdr[99459], 0),
                    Lng = Utils.GetDBDecimalNull(rdr[99460], 0),
                    AddressCountryFK = Utils.GetDBInt32(rdr[99437], 0),
                    AddressStateFK = Utils.GetDBInt32Null(rdr[99438]),
                    AddressTownFK = Utils.GetDBInt32Null(rdr[99439]),
                    AddressStreetFK = Utils.GetDBInt32(rdr[99440], 0),
                    AddressBuildingFK = Utils.GetDBInt32Null(rdr[99441]),
                    PlotFK = Utils.GetDBInt32Null(rdr[99464]),
                    FloorAreaSquareMeter = Utils.GetDBDecimalNull(rdr[99470], 0),
                    MainUsage = Utils.GetDBInt32(rdr[99471], 0),
                    PropertyValuationCodeFK = Utils.GetDBInt32Null(rdr[99472]),
                    AddressGroupFK = Utils.GetDBInt32Null(rdr[99473]),
                    FileRef = Utils.GetDBString(rdr[99474], ""),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),
                    AddressLgaFK = Utils.GetDBInt32Null(rdr[99476]),
                    AddressWardFK = Utils.GetDBInt32Null(rdr[99475]),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }


        public async static Task<List<AddressLocationAttachment>> AddressLocationAttachment(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return AddressLocationAttachment(rdr);
        }

        public static List<AddressLocationAttachment> AddressLocationAttachment_X(string sql)
        {
            using (var rdr = Utils.W(sql))
                return AddressLocationAttachment(rdr);
        }

        /// <summary>
        /// Takes ownership of the reader and disposes it. A null reader gives null.
        /// </summary>
        public static List<AddressLocationAttachment> AddressLocationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var coll = new List<AddressLocationAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType stay nullable, so an unknown size is null, not
                    // 0. AddressLocationFK falls back to 0 on NULL.
                    var data = new AddressLocationAttachment()
                    {
                    EntryID = Utils.GetDBInt32(rdr[99420], 0),
                    AddressLocationFK = Utils.GetDBInt32(rdr[99477], 0),
                    Filename = Utils.GetDBString(rdr[99478], ""),
                    FileSize = Utils.GetDBInt32Null(rdr[99479]),
                    MimeType = Utils.GetDBString(rdr[99480], ""),
                    Notes = Utils.GetDBString(rdr[99449], ""),
                    AttachmentType = Utils.GetDBInt32Null(rdr[99481]),
                    CreatedBy = Utils.GetDBInt32Null(rdr[99424]),
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[99425]),
                    UpdatedBy = Utils.GetDBInt32Null(rdr[99426]),
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[99427]),
                    IsDeleted = Utils.GetDBBool(rdr[99428], false),
                    SysRowVersion = Utils.GetDBInt64(rdr[99429], 0),
                    SysRef = Utils.GetDBString(rdr[99430], ""),

                    };

                    coll.Add(data);
                }

                return coll;
            }
        }
    }
}
