/*
 * Turns SQL result rows into lists of model objects, one object per row, for several record types.
 * A type can have up to three entry points. The async overload takes SQL text, awaits Utils.V and
 * maps the rows it gets back. The _X method passes Utils.W's result to the reader overload
 * synchronously. The reader overload maps a reader it is handed and becomes responsible for it.
 * The async and reader overloads of a type repeat the same column-to-property mapping, so a column
 * change must be made in both. Every mapping method disposes its reader before returning, returns
 * null when the reader is null, and returns an empty list when there are no rows.
 */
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
        /// Maps rows from a reader the caller has already opened. This method owns the reader from
        /// here on, so the caller must not read from it again after the call. In type positions
        /// such as new and List&lt;&gt;, the name binds to the PostingAuthorisation type, because
        /// type-name lookup ignores the method that has the same name.
        /// </summary>
        public static List<PostingAuthorisation> PostingAuthorisation(SqlDataReader rdr)
        {
            // The using wraps the parameter itself, so the reader is disposed on the null return,
            // the normal return and any exception thrown by a column read partway through the
            // loop. C# skips Dispose when the variable is null, which is why the null check can
            // sit inside the block.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers can tell "no
                // reader" apart from "no matching rows".
                if (rdr == null) return null;
                // When there are no rows this list stays empty and is still returned. For example,
                // a query that matches nothing gives a list with Count 0, not null.
                var ls = new List<PostingAuthorisation>();
                // Read moves forward one row per pass and returns false after the last row, so
                // list order is reader order. Three rows come out as items 0, 1 and 2, in whatever
                // order the query's ORDER BY produced them.
                while (rdr.Read())
                {
                    // Each column is fetched by name through the SqlDataReader indexer, which
                    // throws IndexOutOfRangeException for a name missing from the result set, so
                    // the SELECT must return every name read here. Extra columns are ignored.
                    // AuthorisationId is filled from the AuthorisationCode column, so renaming
                    // either side means updating this string.
                    var r = new PostingAuthorisation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AuthorisationId = Utils.GetDBString(rdr["AuthorisationCode"]),
                        ExpectedRowCount = Utils.GetDBInt32(rdr["ExpectedRowCount"]),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"]),
                        ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        RunningRowCount = Utils.GetDBInt32Null(rdr["RunningRowCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    // Each row gets its own new object, so no two list items share an instance.
                    ls.Add(r);
                }
                // The list is fully built before the using disposes the reader on the way out.
                return ls;
            }
        }
        /// <summary>
        /// Awaits Utils.V(sql), then maps the rows with the same mapping as the reader overload
        /// further down. A bare null literal cannot be passed to BankTransactionBeneficiaries,
        /// because null converts to both string and SqlDataReader, which makes the overload call
        /// ambiguous.
        /// </summary>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string sql)
        {
            // The awaited reader is bound by the using, so it is disposed on every exit path. Rows
            // are then pulled with the synchronous Read, so only obtaining the reader is awaited.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader reaches the caller as a null list, so callers of the awaited task
                // must check for null as well as for an empty list.
                if (rdr == null) return null;
                var ls = new List<BankTransactionBeneficiaries>();
                while (rdr.Read())
                {
                    // Amount is read with the decimal helper, while the keys use integer helpers.
                    // The SQL type of each column has to suit the helper it is read through.
                    var r = new BankTransactionBeneficiaries
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        RevenueFK = Utils.GetDBInt32Null(rdr["RevenueFK"]),
                        AgencyCode = Utils.GetDBString(rdr["AgencyCode"]),
                        RevenueCode = Utils.GetDBString(rdr["RevenueCode"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        BankTransactionFK = Utils.GetDBInt32(rdr["BankTransactionFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                // Zero rows still return an empty list here, the same as in the reader overload.
                return ls;
            }
        }
        /// <summary>
        /// Synchronous variant: passes Utils.W's result straight to the reader overload, which then
        /// owns and disposes it. The call can only bind to the reader overload, because the string
        /// overload returns a Task and not a list.
        /// </summary>
        public static List<BankTransactionBeneficiaries> BankTransactionBeneficiaries_X(string sql)
        {
            return BankTransactionBeneficiaries(Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the PostingAuthorisation reader overload. It takes ownership of the
        /// reader, returns null for a null reader, and returns an empty list when there are no
        /// rows.
        /// </summary>
        public static List<BankTransactionBeneficiaries> BankTransactionBeneficiaries(SqlDataReader rdr)
        {
            // The using disposes the passed-in reader even when a column read throws, so an
            // exception here still leaves the reader closed.
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<BankTransactionBeneficiaries>();
                while (rdr.Read())
                {
                    // The properties and column strings here must stay identical to the async
                    // overload. Beneficiary and BankTransactionFK go through the integer helper
                    // without the Null suffix, while RevenueFK and PostingChartFK go through the
                    // Null-suffixed one, so moving a column between helpers changes the property
                    // type it needs.
                    var r = new BankTransactionBeneficiaries
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        RevenueFK = Utils.GetDBInt32Null(rdr["RevenueFK"]),
                        AgencyCode = Utils.GetDBString(rdr["AgencyCode"]),
                        RevenueCode = Utils.GetDBString(rdr["RevenueCode"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        BankTransactionFK = Utils.GetDBInt32(rdr["BankTransactionFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for BilledMeter. It follows the same await, null-check and loop pattern as
        /// BankTransactionBeneficiaries, and its column list must match the reader overload below
        /// it.
        /// </summary>
        public static async Task<List<BilledMeter>> BilledMeter(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<BilledMeter>();
                while (rdr.Read())
                {
                    // DateStarted is read with the plain date helper and DateStopped with the
                    // Null-suffixed one. Keep that pairing when adding date columns so the
                    // property type matches the helper's result.
                    var r = new BilledMeter
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"]),
                        BilledPropertyClassFK = Utils.GetDBInt32Null(rdr["BilledPropertyClassFK"]),
                        BillGroupFK = Utils.GetDBInt32(rdr["BillGroupFK"]),
                        BillMeterFK = Utils.GetDBInt32(rdr["BillMeterFK"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Hands Utils.W's result to the BilledMeter reader overload. Disposal happens there, not
        /// in this method.
        /// </summary>
        public static List<BilledMeter> BilledMeter_X(string sql)
        {
            return BilledMeter(Utils.W(sql));
        }

        /// <summary>
        /// Maps BilledMeter rows from a caller-supplied reader and closes it before returning, with
        /// an empty list for no rows and null for a null reader.
        /// </summary>
        public static List<BilledMeter> BilledMeter(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<BilledMeter>();
                while (rdr.Read())
                {
                    // AddressLocationFK, BillGroupFK and BillMeterFK are read without the Null
                    // suffix and BilledPropertyClassFK with it. The async overload uses the same
                    // split and has to be kept in step.
                    var r = new BilledMeter
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"]),
                        BilledPropertyClassFK = Utils.GetDBInt32Null(rdr["BilledPropertyClassFK"]),
                        BillGroupFK = Utils.GetDBInt32(rdr["BillGroupFK"]),
                        BillMeterFK = Utils.GetDBInt32(rdr["BillMeterFK"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for BilledMeterCustomer. It reads the BilledMeterFK and CustomerFK link
        /// columns plus a DateStarted and DateStopped pair.
        /// </summary>
        public static async Task<List<BilledMeterCustomer>> BilledMeterCustomer(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<BilledMeterCustomer>();
                while (rdr.Read())
                {
                    // The column names must all be present in the query's result. A missing one
                    // throws on the first row, before any item is added.
                    var r = new BilledMeterCustomer
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        BilledMeterFK = Utils.GetDBInt32(rdr["BilledMeterFK"]),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for BilledMeterCustomer. It forwards to the reader overload, which owns
        /// disposal from that point.
        /// </summary>
        public static List<BilledMeterCustomer> BilledMeterCustomer_X(string sql)
        {
            return BilledMeterCustomer(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for BilledMeterCustomer. It holds the same twelve-column mapping as the
        /// async version and the same null and empty-result behaviour.
        /// </summary>
        public static List<BilledMeterCustomer> BilledMeterCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<BilledMeterCustomer>();
                while (rdr.Read())
                {
                    // Rows are mapped one at a time as Read advances. If the indexer throws on row
                    // 4, rows 1 to 3 are already built, but the exception leaves the method and no
                    // list is returned.
                    var r = new BilledMeterCustomer
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        BilledMeterFK = Utils.GetDBInt32(rdr["BilledMeterFK"]),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for VehicleRegistrationRate. DateStarted uses the plain date helper and
        /// DateEnded the Null-suffixed one, matching the reader overload.
        /// </summary>
        public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<VehicleRegistrationRate>();
                while (rdr.Read())
                {
                    // Amount goes through the decimal helper, and RegisterCompanyFK,
                    // VehicleModelFK and BillItemFK through the integer helper without the Null
                    // suffix.
                    var r = new VehicleRegistrationRate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        RegisterCompanyFK = Utils.GetDBInt32(rdr["RegisterCompanyFK"]),
                        VehicleModelFK = Utils.GetDBInt32(rdr["VehicleModelFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateEnded = Utils.GetDBDateTimeNull(rdr["DateEnded"]),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for VehicleRegistrationRate. Utils.W's result goes straight to the
        /// reader overload, which disposes it.
        /// </summary>
        public static List<VehicleRegistrationRate> VehicleRegistrationRate_X(string sql)
        {
            return VehicleRegistrationRate(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for VehicleRegistrationRate. It takes ownership of rdr and returns an
        /// empty list rather than null when the query matched nothing.
        /// </summary>
        public static List<VehicleRegistrationRate> VehicleRegistrationRate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<VehicleRegistrationRate>();
                while (rdr.Read())
                {
                    // These fourteen assignments must list the same columns as the async overload.
                    // Adding a property to only one path makes the two entry points return
                    // differently filled objects for the same query.
                    var r = new VehicleRegistrationRate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        RegisterCompanyFK = Utils.GetDBInt32(rdr["RegisterCompanyFK"]),
                        VehicleModelFK = Utils.GetDBInt32(rdr["VehicleModelFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateEnded = Utils.GetDBDateTimeNull(rdr["DateEnded"]),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for VehicleRegistration. It reads the VehicleFK, RegisterCompanyFK and
        /// BillItemFK keys, a RegistrationDate and ExpirationDate pair, and the RegistrationNumber
        /// text.
        /// </summary>
        public static async Task<List<VehicleRegistration>> VehicleRegistration(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<VehicleRegistration>();
                while (rdr.Read())
                {
                    // RegisteredByOwner goes through the integer helper without the Null suffix,
                    // and BillDetailsFK through the Null-suffixed one. The reader overload keeps
                    // the same split.
                    var r = new VehicleRegistration
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"]),
                        RegistrationDate = Utils.GetDBDateTime(rdr["RegistrationDate"]),
                        ExpirationDate = Utils.GetDBDateTimeNull(rdr["ExpirationDate"]),
                        RegisterCompanyFK = Utils.GetDBInt32(rdr["RegisterCompanyFK"]),
                        RegisteredByOwner = Utils.GetDBInt32(rdr["RegisteredByOwner"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"]),
                        RegistrationNumber = Utils.GetDBString(rdr["RegistrationNumber"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for VehicleRegistration. It forwards Utils.W's result to the reader
        /// overload and returns its list unchanged, which may be null.
        /// </summary>
        public static List<VehicleRegistration> VehicleRegistration_X(string sql)
        {
            return VehicleRegistration(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for VehicleRegistration. It disposes the supplied reader on every exit,
        /// so the caller must not use it afterwards.
        /// </summary>
        public static List<VehicleRegistration> VehicleRegistration(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<VehicleRegistration>();
                while (rdr.Read())
                {
                    // The column strings are matched against the result set by name, so column
                    // order in the SELECT does not matter here, only presence does.
                    var r = new VehicleRegistration
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"]),
                        RegistrationDate = Utils.GetDBDateTime(rdr["RegistrationDate"]),
                        ExpirationDate = Utils.GetDBDateTimeNull(rdr["ExpirationDate"]),
                        RegisterCompanyFK = Utils.GetDBInt32(rdr["RegisterCompanyFK"]),
                        RegisteredByOwner = Utils.GetDBInt32(rdr["RegisteredByOwner"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"]),
                        RegistrationNumber = Utils.GetDBString(rdr["RegistrationNumber"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for CaseParty. Besides PartyName, it reads CustomerFK and
        /// AddressLocationFK, both through the Null-suffixed integer helper.
        /// </summary>
        public static async Task<List<CaseParty>> CaseParty(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<CaseParty>();
                while (rdr.Read())
                {
                    // The column set must match the reader overload below, eleven assignments in
                    // each.
                    var r = new CaseParty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        PartyName = Utils.GetDBString(rdr["PartyName"]),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for CaseParty. Ownership of the reader passes to the reader overload.
        /// </summary>
        public static List<CaseParty> CaseParty_X(string sql)
        {
            return CaseParty(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for CaseParty, with the same null-in, null-out and zero-rows, empty-list
        /// rules as the other reader overloads.
        /// </summary>
        public static List<CaseParty> CaseParty(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<CaseParty>();
                while (rdr.Read())
                {
                    // PartyName goes through the string helper and the two links through the
                    // Null-suffixed integer helper, just as in the async version.
                    var r = new CaseParty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        PartyName = Utils.GetDBString(rdr["PartyName"]),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for ObjectsMenu. It reads Roots without the Null suffix and ParentFK and
        /// ObjectsFK with it, along with MenuName.
        /// </summary>
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<ObjectsMenu>();
                while (rdr.Read())
                {
                    // Each row becomes one ObjectsMenu in reader order. No parent-child nesting is
                    // built from ParentFK, so the list stays flat.
                    var r = new ObjectsMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        Roots = Utils.GetDBInt32(rdr["Roots"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        MenuName = Utils.GetDBString(rdr["MenuName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for ObjectsMenu. It forwards to the reader overload, which disposes the
        /// reader.
        /// </summary>
        public static List<ObjectsMenu> ObjectsMenu_X(string sql)
        {
            return ObjectsMenu(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for ObjectsMenu, with the same twelve-column mapping as the async
        /// version.
        /// </summary>
        public static List<ObjectsMenu> ObjectsMenu(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<ObjectsMenu>();
                while (rdr.Read())
                {
                    // A column missing from the result set throws here, so a query that leaves out
                    // ParentFK, for example, fails on the first row.
                    var r = new ObjectsMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        Roots = Utils.GetDBInt32(rdr["Roots"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        MenuName = Utils.GetDBString(rdr["MenuName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for ObjectsMenuRole. It reads the ObjectsMenuFK and ACLRoleFK links, both
        /// without the Null suffix, plus the audit columns.
        /// </summary>
        public static async Task<List<ObjectsMenuRole>> ObjectsMenuRole(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<ObjectsMenuRole>();
                while (rdr.Read())
                {
                    // The column string here is ObjectsMenuFK. XSysCategoryMenu further down reads
                    // ObjectMenuFK, so each name must match its own query exactly.
                    var r = new ObjectsMenuRole
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ObjectsMenuFK = Utils.GetDBInt32(rdr["ObjectsMenuFK"]),
                        ACLRoleFK = Utils.GetDBInt32(rdr["ACLRoleFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for ObjectsMenuRole. Utils.W's result goes to the reader overload,
        /// which owns and closes it.
        /// </summary>
        public static List<ObjectsMenuRole> ObjectsMenuRole_X(string sql)
        {
            return ObjectsMenuRole(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for ObjectsMenuRole. It takes ownership of rdr and returns null only
        /// when rdr is null.
        /// </summary>
        public static List<ObjectsMenuRole> ObjectsMenuRole(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<ObjectsMenuRole>();
                while (rdr.Read())
                {
                    // Keep these ten assignments identical to the async overload so both paths
                    // return the same data for a given query.
                    var r = new ObjectsMenuRole
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ObjectsMenuFK = Utils.GetDBInt32(rdr["ObjectsMenuFK"]),
                        ACLRoleFK = Utils.GetDBInt32(rdr["ACLRoleFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async mapping for XSysCategoryMenu. Unlike the other types here, it reads no SysRef
        /// column and instead reads ControllerName, ActionName and MenuName after SysRowVersion.
        /// </summary>
        public static async Task<List<XSysCategoryMenu>> XSysCategoryMenu(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                var ls = new List<XSysCategoryMenu>();
                while (rdr.Read())
                {
                    // CategoryFK goes through the integer helper without the Null suffix, while
                    // ObjectMenuFK and ACLRoleFK go through the Null-suffixed one. All three text
                    // columns go through the string helper.
                    var r = new XSysCategoryMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        CategoryFK = Utils.GetDBInt32(rdr["CategoryFK"]),
                        ObjectMenuFK = Utils.GetDBInt32Null(rdr["ObjectMenuFK"]),
                        ACLRoleFK = Utils.GetDBInt32Null(rdr["ACLRoleFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        ControllerName = Utils.GetDBString(rdr["ControllerName"]),
                        ActionName = Utils.GetDBString(rdr["ActionName"]),
                        MenuName = Utils.GetDBString(rdr["MenuName"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for XSysCategoryMenu. It forwards to the reader overload, which
        /// disposes the reader.
        /// </summary>
        public static List<XSysCategoryMenu> XSysCategoryMenu_X(string sql)
        {
            return XSysCategoryMenu(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for XSysCategoryMenu, with the same thirteen-column mapping and the same
        /// null and empty-result behaviour as the async version.
        /// </summary>
        public static List<XSysCategoryMenu> XSysCategoryMenu(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<XSysCategoryMenu>();
                while (rdr.Read())
                {
                    // The query must supply ControllerName, ActionName and MenuName alongside the
                    // audit columns, or the indexer throws on the first row.
                    var r = new XSysCategoryMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        CategoryFK = Utils.GetDBInt32(rdr["CategoryFK"]),
                        ObjectMenuFK = Utils.GetDBInt32Null(rdr["ObjectMenuFK"]),
                        ACLRoleFK = Utils.GetDBInt32Null(rdr["ACLRoleFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        ControllerName = Utils.GetDBString(rdr["ControllerName"]),
                        ActionName = Utils.GetDBString(rdr["ActionName"]),
                        MenuName = Utils.GetDBString(rdr["MenuName"])
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Async entry for GuestRating. It awaits Utils.V(sql), disposes the reader through the
        /// using, and returns one GuestRating per row, so the list's Count equals the number of
        /// rows read.
        /// </summary>
        public static async Task<List<GuestRating>> GuestRating(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // As in the other async overloads, a null reader gives a null list.
                if (rdr == null) return null;
                var ls = new List<GuestRating>();
                while (rdr.Read())
                {
                    var r = new GuestRating
                    {
                    };
                    ls.Add(r);
                }
                return ls;
            }
        }
        /// <summary>
        /// Synchronous path for GuestRating. It passes Utils.W's result to the GuestRating overload
        /// that accepts it and returns that list.
        /// </summary>
        public static List<GuestRating> GuestRating_X(string sql)
        {
            return GuestRating(Utils.W(sql));
        }
    }
}
