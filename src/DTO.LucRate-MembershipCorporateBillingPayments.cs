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
        /// Reads every row of an open reader into a LucRate list. The reader is disposed on return,
        /// even if reading fails, so the caller must not use it again.
        /// </summary>
        public static List<LucRate> LucRate(SqlDataReader rdr)
        {
            // A using block on a null reference is legal in C# and skips Dispose. That is why the
            // null check can sit inside the block.
            using (rdr)
            {
                // A null reader gives null, not an empty list. A query with no rows gives an empty
                // list, so callers can tell the two apart.
                if (rdr == null) return null;
                List<LucRate> l = new List<LucRate>();
                // Each column is looked up by name. If the query leaves out any listed column, the
                // lookup throws and no partial list is returned.
                while (rdr.Read())
                {
                    // The GetDB...Null helpers feed nullable properties. The others feed
                    // non-nullable ones, so a column's nullability must match the helper chosen
                    // here.
                    LucRate e = new LucRate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AddressStreetFk = Utils.GetDBInt32(rdr["AddressStreetFk"]),
                        PropertyUsageFK = Utils.GetDBInt32(rdr["PropertyUsageFK"]),
                        RatePerSquareMeter = Utils.GetDBDecimal(rdr["RatePerSquareMeter"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        FrequencyFK = Utils.GetDBInt32Null(rdr["FrequencyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                // Rows stay in the order the reader returned them. Nothing here filters on
                // IsDeleted, so deleted rows are included unless the query excludes them.
                return l;
            }
        }

        /// <summary>
        /// The async form awaits Utils.W and then maps the result with the reader overload. The
        /// mapping itself runs synchronously once the await finishes.
        /// </summary>
        public static async Task<List<MaritalProfile>> MaritalProfile(string sql) { return MaritalProfile(await Utils.V(sql)); }
        /// <summary>
        /// The _X suffix marks the synchronous form. It has the same parameter list as the async
        /// overload, so it needs a different name.
        /// </summary>
        public static List<MaritalProfile> MaritalProfile_X(string sql) { return MaritalProfile(Utils.W(sql)); }
        /// <summary>
        /// Maps marital profile rows. The reader is consumed and disposed here.
        /// </summary>
        public static List<MaritalProfile> MaritalProfile(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                
                List<MaritalProfile> l = new List<MaritalProfile>();
                // Every named column must be present in the result, or the indexer throws partway
                // through.
                while (rdr.Read())
                {
                    MaritalProfile e = new MaritalProfile
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
                        MaritalStatusFK = Utils.GetDBInt32(rdr["MaritalStatusFK"]),
                        EffectiveDate = Utils.GetDBDateTime(rdr["EffectiveDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        public static async Task<List<MaritalStatus>> MaritalStatus(string sql) { return MaritalStatus(await Utils.V(sql)); }
        public static List<MaritalStatus> MaritalStatus_X(string sql) { return MaritalStatus(Utils.W(sql)); }
        /// <summary>
        /// Maps marital status lookup rows. This reader reads no SysRef column, so queries for it
        /// need not select one.
        /// </summary>
        public static List<MaritalStatus> MaritalStatus(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null) return null;
                
                List<MaritalStatus> l = new List<MaritalStatus>();
                // A missing column makes the indexer throw, and the rows read so far are lost.
                while (rdr.Read())
                {
                    MaritalStatus e = new MaritalStatus
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StatusName = Utils.GetDBString(rdr["StatusName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        public static async Task<List<Medical>> Medical(string sql) { return Medical(await Utils.V(sql)); }
        public static List<Medical> Medical_X(string sql) { return Medical(Utils.W(sql)); }
        /// <summary>
        /// Maps medical request rows. The reader is disposed when the method exits.
        /// </summary>
        #if REPEAT // built in DTO.LoanPurpose-MedicalInfo2.cs
        public static List<Medical> Medical(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. No rows gives an empty list.
                if (rdr == null) return null;
                
                List<Medical> l = new List<Medical>();
                while (rdr.Read())
                {
                    // ExpectedVisitDate, ActualVisitDate and PatientFK are read as nullable.
                    // HospitalFK and DateRequested are read as non-nullable, so the query must
                    // supply values for them.
                    Medical e = new Medical
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
                        DateRequested = Utils.GetDBDateTime(rdr["DateRequested"]),
                        Ailment = Utils.GetDBString(rdr["Ailment"]),
                        HospitalFK = Utils.GetDBInt32(rdr["HospitalFK"]),
                        HODNotes = Utils.GetDBString(rdr["HODNotes"]),
                        HRNotes = Utils.GetDBString(rdr["HRNotes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        ExpectedVisitDate = Utils.GetDBDateTimeNull(rdr["ExpectedVisitDate"]),
                        ActualVisitDate = Utils.GetDBDateTimeNull(rdr["ActualVisitDate"]),
                        PatientFK = Utils.GetDBInt32Null(rdr["PatientFK"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }
        #endif

        public static async Task<List<MedicalItem>> MedicalItem(string sql) { return MedicalItem(await Utils.V(sql)); }
        public static List<MedicalItem> MedicalItem_X(string sql) { return MedicalItem(Utils.W(sql)); }
        /// <summary>
        /// Maps medical item lookup rows. There is no SysRef column here, matching the other lookup
        /// readers.
        /// </summary>
        public static List<MedicalItem> MedicalItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null) return null;
                
                List<MedicalItem> l = new List<MedicalItem>();
                while (rdr.Read())
                {
                    MedicalItem e = new MedicalItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MedicalItemName = Utils.GetDBString(rdr["MedicalItemName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        public static async Task<List<MedicalProfile>> MedicalProfile(string sql) { return MedicalProfile(await Utils.V(sql)); }
        public static List<MedicalProfile> MedicalProfile_X(string sql) { return MedicalProfile(Utils.W(sql)); }
        /// <summary>
        /// Maps medical profile rows, which are keyed by NoncorporateFK and MedicalItemFK. The
        /// reader is disposed on exit.
        /// </summary>
        public static List<MedicalProfile> MedicalProfile(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result gives an empty list.
                if (rdr == null) return null;
                
                List<MedicalProfile> l = new List<MedicalProfile>();
                while (rdr.Read())
                {
                    MedicalProfile e = new MedicalProfile
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"]),
                        MedicalItemFK = Utils.GetDBInt32(rdr["MedicalItemFK"]),
                        EntryDate = Utils.GetDBDateTime(rdr["EntryDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(string sql) { return MembershipCategory(await Utils.V(sql)); }
        public static List<MembershipCategory> MembershipCategory_X(string sql) { return MembershipCategory(Utils.W(sql)); }
        /// <summary>
        /// Maps membership category rows. MembershipFee is read as nullable, so a category may have
        /// no fee, and consumers must handle null.
        /// </summary>
        public static List<MembershipCategory> MembershipCategory(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null) return null;
                List<MembershipCategory> l = new List<MembershipCategory>();
                while (rdr.Read())
                {
                    // StartDate is required and EndDate is nullable. A null EndDate leaves the
                    // category open-ended.
                    MembershipCategory e = new MembershipCategory
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MembershipCategoryTypeFK = Utils.GetDBInt32(rdr["MembershipCategoryTypeFK"]),
                        MembershipFee = Utils.GetDBDecimalNull(rdr["MembershipFee"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        MembershipFeeFrequencyFK = Utils.GetDBInt32Null(rdr["MembershipFeeFrequencyFK"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);

                }
                return l;
            }
        }

        #if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
        public static async Task<List<MembershipCategoryType>> MembershipCategoryType(string sql) { return MembershipCategoryType(await Utils.V(sql)); }
        #endif
        public static List<MembershipCategoryType> MembershipCategoryType_X(string sql) { return MembershipCategoryType(Utils.W(sql)); }
        /// <summary>
        /// Maps membership category type lookup rows. There is no SysRef column.
        /// </summary>
        public static List<MembershipCategoryType> MembershipCategoryType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null.
                if (rdr == null) return null;
                List<MembershipCategoryType> l = new List<MembershipCategoryType>();
                while (rdr.Read())
                {
                    MembershipCategoryType e = new MembershipCategoryType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MembershipCategoryTypeName = Utils.GetDBString(rdr["MembershipCategoryTypeName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }


        #if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
        public static async Task<List<MembershipCorporate>> MembershipCorporate(string sql) { return MembershipCorporate(await Utils.V(sql)); }
        #endif
        public static List<MembershipCorporate> MembershipCorporate_X(string sql) { return MembershipCorporate(Utils.W(sql)); }
        /// <summary>
        /// Maps corporate membership rows. DateLeft is nullable, so a null DateLeft means the row
        /// has no recorded leaving date.
        /// </summary>
        public static List<MembershipCorporate> MembershipCorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. No rows gives an empty list.
                if (rdr == null) return null;
                
                List<MembershipCorporate> l = new List<MembershipCorporate>();
                while (rdr.Read())
                {
                    // MembershipCategoryFK is nullable here, so a membership may exist without a
                    // category.
                    MembershipCorporate e = new MembershipCorporate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MemberCorporateFK = Utils.GetDBInt32(rdr["MemberCorporateFK"]),
                        AssociationFK = Utils.GetDBInt32(rdr["AssociationFK"]),
                        DateJoined = Utils.GetDBDateTime(rdr["DateJoined"]),
                        MembershipCategoryFK = Utils.GetDBInt32Null(rdr["MembershipCategoryFK"]),
                        DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        #if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
        public static async Task<List<MembershipCorporateBilling>> MembershipCorporateBilling(string sql) { return MembershipCorporateBilling(await Utils.V(sql)); }
        #endif
        public static List<MembershipCorporateBilling> MembershipCorporateBilling_X(string sql) { return MembershipCorporateBilling(Utils.W(sql)); }
        /// <summary>
        /// Maps billing rows for corporate memberships. The reader is consumed and disposed here.
        /// </summary>
        public static List<MembershipCorporateBilling> MembershipCorporateBilling(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null) return null;
                List<MembershipCorporateBilling> l = new List<MembershipCorporateBilling>();
                while (rdr.Read())
                {
                    // AmountDue and DueDate are non-nullable, so the query must supply them for
                    // every row. CurrencyFK and BillDetailsFK may be null.
                    MembershipCorporateBilling e = new MembershipCorporateBilling
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MembershipCorporateFK = Utils.GetDBInt32(rdr["MembershipCorporateFK"]),
                        AmountDue = Utils.GetDBDecimal(rdr["AmountDue"]),
                        DueDate = Utils.GetDBDateTime(rdr["DueDate"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

        #if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string sql) { return MembershipCorporateBillingPayments(await Utils.V(sql)); }
        #endif
        public static List<MembershipCorporateBillingPayments> MembershipCorporateBillingPayments_X(string sql) { return MembershipCorporateBillingPayments(Utils.W(sql)); }
        /// <summary>
        /// Maps payment rows against corporate membership bills. The reader is disposed on exit.
        /// </summary>
        public static List<MembershipCorporateBillingPayments> MembershipCorporateBillingPayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result gives an empty list.
                if (rdr == null) return null;
                
                List<MembershipCorporateBillingPayments> l = new List<MembershipCorporateBillingPayments>();
                while (rdr.Read())
                {
                    // Amount, TransDate and BankAccountFK are required. ValueDate, CurrencyFK and
                    // PaidBy are nullable, so a payment can be recorded before its value date is
                    // known.
                    MembershipCorporateBillingPayments e = new MembershipCorporateBillingPayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MembershipCorporateBillingFK = Utils.GetDBInt32(rdr["MembershipCorporateBillingFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    l.Add(e);
                }
                return l;
            }
        }

    }
}
