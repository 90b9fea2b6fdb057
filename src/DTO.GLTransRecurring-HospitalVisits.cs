using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static List<GLTransRecurring> GLTransRecurring(SqlDataReader rdr)
        {
            // The reader is always disposed when this method returns, so the caller must not read
            // from it afterwards. A using block accepts a null reference and skips Dispose, so the
            // null check below can sit inside it.
            using (rdr)
            {
                // A null reader gives a null list, not an empty one. Callers must tell "no reader"
                // apart from "no rows".
                if (rdr == null) return null;
                // A query that returns no rows gives an empty list, never null.
                List<GLTransRecurring> list = new List<GLTransRecurring>();
                // Rows are added in the order the query returns them, and the whole result is held
                // in memory before returning.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query may return them in any order and
                    // may add extra columns. A column missing from the result makes the
                    // SqlDataReader indexer throw IndexOutOfRangeException. Columns read with a
                    // Null getter may hold NULL; the others are read with getters that have no
                    // Null form.
                    var dto = new GLTransRecurring
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*GLTransFK */GLTransFK = Utils.GetDBInt32(rdr["GLTransFK"]),
                        /*FrequencyFK */FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"]),
                        /*StartDate */StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        /*StopDate */StopDate = Utils.GetDBDateTimeNull(rdr["StopDate"]),
                        /*LastPostedDate */LastPostedDate = Utils.GetDBDateTimeNull(rdr["LastPostedDate"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                // Only the first result set is read. Any further result sets are dropped when the
                // reader is disposed.
                return list;
            }
        }

        /// <summary>
        /// This method holds no await, so the query and the mapping run synchronously on the
        /// calling thread before the task is handed back. Any exception is stored in the returned
        /// task instead of being thrown at the call.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GatePass>> GatePass(string sql)
        {
            // This call must bind to the SqlDataReader overload. If it bound to this string
            // overload, the result would be a Task, and the return type would not compile.
            return GatePass(sql.W());
        }
        #endif

        /// <summary>
        /// This does the same work as the task-returning overload but returns the list directly.
        /// Use it where the caller cannot await.
        /// </summary>
        public static List<GatePass> GatePass_X(string sql)
        {
            return GatePass(sql.W());
        }

        /// <summary>
        /// The same null, empty, disposal and column-name rules apply as in GLTransRecurring.
        /// SysRef is not read here, so the query need not return it.
        /// </summary>
        public static List<GatePass> GatePass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GatePass> list = new List<GatePass>();
                while (rdr.Read())
                {
                    var dto = new GatePass
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*GatePassID */GatePassID = Utils.GetDBString(rdr["GatePassID"]),
                        /*VisitorMobile */VisitorMobile = Utils.GetDBString(rdr["VisitorMobile"]),
                        /*SerialNo */SerialNo = Utils.GetDBInt32Null(rdr["SerialNo"]),
                        /*ExpectedDate */ExpectedDate = Utils.GetDBDateTime(rdr["ExpectedDate"]),
                        /*IsRevoked */IsRevoked = Utils.GetDBBool(rdr["IsRevoked"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GoodsClassification>> GoodsClassification(string sql)
        {
            return GoodsClassification(sql.W());
        }
        #endif

        public static List<GoodsClassification> GoodsClassification_X(string sql)
        {
            return GoodsClassification(sql.W());
        }

        /// <summary>
        /// Null, empty and disposal rules match GLTransRecurring. ParentFK may be NULL, which
        /// allows rows that have no parent entry.
        /// </summary>
        public static List<GoodsClassification> GoodsClassification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GoodsClassification> list = new List<GoodsClassification>();
                while (rdr.Read())
                {
                    var dto = new GoodsClassification
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*ParentFK */ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        /*Description */Description = Utils.GetDBString(rdr["Description"]),
                        /*CustomCode1 */CustomCode1 = Utils.GetDBString(rdr["CustomCode1"]),
                        /*CustomCode2 */CustomCode2 = Utils.GetDBString(rdr["CustomCode2"]),
                        /*CustomCode3 */CustomCode3 = Utils.GetDBString(rdr["CustomCode3"]),
                        /*CustomCode4 */CustomCode4 = Utils.GetDBString(rdr["CustomCode4"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GoodsReceivedNotes>> GoodsReceivedNotes(string sql)
        {
            return GoodsReceivedNotes(sql.W());
        }
        #endif

        public static List<GoodsReceivedNotes> GoodsReceivedNotes_X(string sql)
        {
            return GoodsReceivedNotes(sql.W());
        }

        /// <summary>
        /// This mapping reads the most columns of any type in this file. Every one of them must
        /// appear in the query result, or the column lookup throws.
        /// </summary>
        public static List<GoodsReceivedNotes> GoodsReceivedNotes(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GoodsReceivedNotes> list = new List<GoodsReceivedNotes>();
                while (rdr.Read())
                {
                    // Quantity and ReceivedBy use non-null getters, unlike most foreign keys here.
                    var dto = new GoodsReceivedNotes
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*InvoiceDetailsFK */InvoiceDetailsFK = Utils.GetDBInt32Null(rdr["InvoiceDetailsFK"]),
                        /*Quantity */Quantity = Utils.GetDBInt32(rdr["Quantity"]),
                        /*UnitsOfMeasureFK */UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        /*DateReceived */DateReceived = Utils.GetDBDateTime(rdr["DateReceived"]),
                        /*ReceivedBy */ReceivedBy = Utils.GetDBInt32(rdr["ReceivedBy"]),
                        /*IsTestedOk */IsTestedOk = Utils.GetDBBool(rdr["IsTestedOk"]),
                        /*WarehouseFK */WarehouseFK = Utils.GetDBInt32Null(rdr["WarehouseFK"]),
                        /*ShelfLocation */ShelfLocation = Utils.GetDBString(rdr["ShelfLocation"]),
                        /*BatchNo */BatchNo = Utils.GetDBString(rdr["BatchNo"]),
                        /*ExpiryDate */ExpiryDate = Utils.GetDBDateTimeNull(rdr["ExpiryDate"]),
                        /*AssetCode */AssetCode = Utils.GetDBString(rdr["AssetCode"]),
                        /*SerialNo */SerialNo = Utils.GetDBString(rdr["SerialNo"]),
                        /*AssetTypeFK */AssetTypeFK = Utils.GetDBInt32Null(rdr["AssetTypeFK"]),
                        /*ExpectedLifeSpanMonths */ExpectedLifeSpanMonths = Utils.GetDBInt32Null(rdr["ExpectedLifeSpanMonths"]),
                        /*DepreciationRate */DepreciationRate = Utils.GetDBDecimalNull(rdr["DepreciationRate"]),
                        /*PostingChartCostFK */PostingChartCostFK = Utils.GetDBInt32Null(rdr["PostingChartCostFK"]),
                        /*PostingChartDepnFK */PostingChartDepnFK = Utils.GetDBInt32Null(rdr["PostingChartDepnFK"]),
                        /*Notes */Notes = Utils.GetDBString(rdr["Notes"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GroupMembers>> GroupMembers(string sql)
        {
            return GroupMembers(sql.W());
        }
        #endif

        public static List<GroupMembers> GroupMembers_X(string sql)
        {
            return GroupMembers(sql.W());
        }

        /// <summary>
        /// Null, empty and disposal rules match GLTransRecurring. DateLeft may be NULL, while
        /// DateJoined is read with a non-null getter.
        /// </summary>
        public static List<GroupMembers> GroupMembers(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GroupMembers> list = new List<GroupMembers>();
                while (rdr.Read())
                {
                    var dto = new GroupMembers
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*UserGroupFK */UserGroupFK = Utils.GetDBInt32(rdr["UserGroupFK"]),
                        /*UserDataFK */UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"]),
                        /*DateJoined */DateJoined = Utils.GetDBDateTime(rdr["DateJoined"]),
                        /*DateLeft */DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                        /*Notes */Notes = Utils.GetDBString(rdr["Notes"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<HealthInsurance>> HealthInsurance(string sql)
        {
            return HealthInsurance(sql.W());
        }
        #endif

        public static List<HealthInsurance> HealthInsurance_X(string sql)
        {
            return HealthInsurance(sql.W());
        }

        public static List<HealthInsurance> HealthInsurance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<HealthInsurance> list = new List<HealthInsurance>();
                while (rdr.Read())
                {
                    // Every key column here except BillDetailsFK uses a non-null getter.
                    // InsuranceCompany is read as an Int32 even though its name has no FK suffix.
                    var dto = new HealthInsurance
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*BeneficiaryFK */BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"]),
                        /*PayingCustomerFK */PayingCustomerFK = Utils.GetDBInt32(rdr["PayingCustomerFK"]),
                        /*InsuranceCompany */InsuranceCompany = Utils.GetDBInt32(rdr["InsuranceCompany"]),
                        /*HealthInsuranceTypeFK */HealthInsuranceTypeFK = Utils.GetDBInt32(rdr["HealthInsuranceTypeFK"]),
                        /*CoverageStartDate */CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"]),
                        /*CoverageExpiryDate */CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"]),
                        /*InsuranceRef */InsuranceRef = Utils.GetDBString(rdr["InsuranceRef"]),
                        /*BillDetailsFK */BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string sql)
        {
            return HealthInsurancePayments(sql.W());
        }
        #endif

        public static List<HealthInsurancePayments> HealthInsurancePayments_X(string sql)
        {
            return HealthInsurancePayments(sql.W());
        }

        /// <summary>
        /// Null, empty and disposal rules match GLTransRecurring. Amount is read with a non-null
        /// decimal getter, while ValueDate, CurrencyFK and PaidBy may be NULL.
        /// </summary>
        public static List<HealthInsurancePayments> HealthInsurancePayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<HealthInsurancePayments> list = new List<HealthInsurancePayments>();
                while (rdr.Read())
                {
                    var dto = new HealthInsurancePayments
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*HealthInsuranceFK */HealthInsuranceFK = Utils.GetDBInt32(rdr["HealthInsuranceFK"]),
                        /*TransDate */TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        /*ValueDate */ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        /*BankAccountFK */BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"]),
                        /*Amount */Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        /*PaymentRef */PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
                        /*ReceiptRef */ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"]),
                        /*CurrencyFK */CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        /*PaidBy */PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string sql)
        {
            return HealthInsuranceType(sql.W());
        }
        #endif

        public static List<HealthInsuranceType> HealthInsuranceType_X(string sql)
        {
            return HealthInsuranceType(sql.W());
        }

        /// <summary>
        /// SysRef is not read here, so the query need not return it.
        /// </summary>
        public static List<HealthInsuranceType> HealthInsuranceType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<HealthInsuranceType> list = new List<HealthInsuranceType>();
                while (rdr.Read())
                {
                    var dto = new HealthInsuranceType
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*InsuranceTypeName */InsuranceTypeName = Utils.GetDBString(rdr["InsuranceTypeName"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async Task<List<Holidays>> Holidays(string sql)
        {
            return Holidays(sql.W());
        }
        #endif

        public static List<Holidays> Holidays_X(string sql)
        {
            return Holidays(sql.W());
        }

        /// <summary>
        /// SysRef is not read here, so the query need not return it. Holiday is read with a
        /// non-null date getter.
        /// </summary>
        public static List<Holidays> Holidays(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Holidays> list = new List<Holidays>();
                while (rdr.Read())
                {
                    var dto = new Holidays
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*Holiday */Holiday = Utils.GetDBDateTime(rdr["Holiday"]),
                        /*Notes */Notes = Utils.GetDBString(rdr["Notes"]),
                        /*IsRecurring */IsRecurring = Utils.GetDBBool(rdr["IsRecurring"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async Task<List<Hospital>> Hospital(string sql)
        {
            return Hospital(sql.W());
        }
        #endif

        public static List<Hospital> Hospital_X(string sql)
        {
            return Hospital(sql.W());
        }

        /// <summary>
        /// Null, empty and disposal rules match GLTransRecurring. AnnualRetainerShip and
        /// AddressLocationFK may be NULL, while CorporateFK may not.
        /// </summary>
        public static List<Hospital> Hospital(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Hospital> list = new List<Hospital>();
                while (rdr.Read())
                {
                    var dto = new Hospital
                    {
                        /*EntryID */EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        /*CorporateFK */CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"]),
                        /*AddressLocationFK */AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        /*DateAdded */DateAdded = Utils.GetDBDateTime(rdr["DateAdded"]),
                        /*IsSuspended */IsSuspended = Utils.GetDBBool(rdr["IsSuspended"]),
                        /*AnnualRetainerShip */AnnualRetainerShip = Utils.GetDBDecimalNull(rdr["AnnualRetainerShip"]),
                        /*BillDetailsFK */BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        /*CreatedBy */CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        /*CreatedOn */CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        /*UpdatedBy */UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        /*UpdatedOn */UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        /*IsDeleted */IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        /*SysRowVersion */SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        /*SysRef */SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// This method holds no await, so it runs synchronously before returning the task, and any
        /// exception is stored in the task. The call inside must bind to an overload that returns a
        /// List of HospitalVisits.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async Task<List<HospitalVisits>> HospitalVisits(string sql)
        {
            return HospitalVisits(sql.W());
        }
        #endif

        /// <summary>
        /// This does the same work as the task-returning overload but returns the list directly.
        /// </summary>
        public static List<HospitalVisits> HospitalVisits_X(string sql)
        {
            return HospitalVisits(sql.W());
        }
    }
}
