using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json.Linq;

using ErpWeb;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region LoanPurpose
        /// <summary>
        /// The filter string is passed as Utils.V's only argument. That is the same position the
        /// membership methods fill with a procedure name, so the string given here must be
        /// something Utils.V accepts in that position.
        /// </summary>
        public static async Task<List<LoanPurpose>> GetLoanPurpose(string filter)
        {
            // Returns the data
            return LoanPurpose(await Utils.V(filter));
        }

        /// <summary>
        /// Returns null, not an empty list, when the result set has no rows. Every mapper in this
        /// file does the same, so callers of the Get methods must check for null before they
        /// enumerate or count. A list exists only when at least one row came back, so one row gives
        /// a list of one. Every column named below must be present in the result set. The string
        /// indexer throws IndexOutOfRangeException for an unknown column name, and reading into a
        /// nullable type does not make a column optional.
        /// </summary>
        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LoanPurpose> LoanPurpose(SqlDataReader drBl)
        {
            List<LoanPurpose> newBl = null;

            // The list is created only inside this check, which is why a rowless result ends as
            // null instead of an empty list.
            if (drBl.HasRows)
            {
                newBl = new List<LoanPurpose>();
                // Inside DTO the name LoanPurpose is both a method and the model type. In type
                // positions such as this declaration and the new expression, C# resolves the name
                // to the type, because type-name lookup does not consider methods. The same holds
                // for every mapper below that shares its type's name.
                LoanPurpose lp;

                // Read advances the reader until the first result set is used up, so the reader
                // cannot be read again afterwards. Any further result sets the procedure returns
                // are left unread.
                while (drBl.Read())
                {
                    lp = new LoanPurpose();

                    // The generic argument given to SD must match the declared type of the
                    // property it fills. A column that may hold no value is paired with a nullable
                    // type here, for example int? or DateTime?.
                    lp.LoanPurposeID = Utils.SD<int>(drBl["LoanPurposeID"]);
                    lp.LoanPurposeDescription = Utils.SD<string>(drBl["LoanPurposeDescription"]);

                    // The audit block from CreatedByPersID down to Active repeats in every mapper
                    // in this file. A column added to, renamed in or removed from that block in
                    // the database has to change in all of them.
                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    // The LastModified fields are nullable, unlike the Created fields above, so a
                    // row that has never been modified can carry no values here.
                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            // This is either null or a list holding one object per row, in the order the procedure
            // returned them.
            return newBl;
        }
        #endif

        #endregion LoanPurpose

        #region LoanRepaymentSchedule
        public static async Task<List<LoanRepaymentSchedule>> GetLoanRepaymentSchedule(string filter)
        {
            // Returns the data
            return LoanRepaymentSchedule(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LoanRepaymentSchedule> LoanRepaymentSchedule(SqlDataReader drBl)
        {
            List<LoanRepaymentSchedule> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LoanRepaymentSchedule>();
                LoanRepaymentSchedule lp;

                while (drBl.Read())
                {
                    lp = new LoanRepaymentSchedule();

                    lp.LoanRepaymentScheduleID = Utils.SD<int>(drBl["LoanRepaymentScheduleID"]);
                    lp.LoanRepaymentScheduleDescription = Utils.SD<string>(drBl["LoanRepaymentScheduleDescription"]);
                    // NumberOfDaysInPeriod is a required int, so every schedule row must supply
                    // it.
                    lp.NumberOfDaysInPeriod = Utils.SD<int>(drBl["NumberOfDaysInPeriod"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LoanRepaymentSchedule


        #region LocationType
        public static async Task<List<LocationType>> GetLocationType(string filter)
        {
            // Returns the data
            return LocationType(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LocationType> LocationType(SqlDataReader drBl)
        {
            List<LocationType> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LocationType>();
                LocationType lp;

                while (drBl.Read())
                {
                    lp = new LocationType();

                    lp.LocationTypeID = Utils.SD<int>(drBl["LocationTypeID"]);
                    lp.LocationTypeDescription = Utils.SD<string>(drBl["LocationTypeDescription"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LocationType


        #region LucBilling
        public static async Task<List<LucBilling>> GetLucBilling2(string filter)
        {
            // Returns the data
            return LucBilling(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucBilling> LucBilling(SqlDataReader drBl)
        {
            List<LucBilling> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucBilling>();
                LucBilling lp;

                while (drBl.Read())
                {
                    lp = new LucBilling();

                    lp.BillingID = Utils.SD<int>(drBl["BillingID"]);
                    lp.BillingDescription = Utils.SD<string>(drBl["BillingDescription"]);
                    // BillingStatusTypeID is a required int for each billing row.
                    lp.BillingStatusTypeID = Utils.SD<int>(drBl["BillingStatusTypeID"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucBilling


        #region LucBuilding
        public static async Task<List<LucBuilding>> GetLucBuilding(string filter)
        {
            // Returns the data
            return LucBuilding(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucBuilding> LucBuilding(SqlDataReader drBl)
        {
            List<LucBuilding> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucBuilding>();
                LucBuilding lp;

                while (drBl.Read())
                {
                    lp = new LucBuilding();

                    lp.BuildingID = Utils.SD<int>(drBl["BuildingID"]);
                    // A building carries a required BillingID, which links it to a LucBilling row.
                    lp.BillingID = Utils.SD<int>(drBl["BillingID"]);
                    lp.BuildingDescription = Utils.SD<string>(drBl["BuildingDescription"]);
                    lp.BuildingNAG = Utils.SD<string>(drBl["BuildingNAG"]);
                    lp.BuildingTypeID = Utils.SD<int>(drBl["BuildingTypeID"]);
                    // BuildingOccupiedPercentage is an int, so the property holds only whole
                    // numbers. A value such as 75 is stored as 75, with no fractional part.
                    lp.BuildingOccupiedPercentage = Utils.SD<int>(drBl["BuildingOccupiedPercentage"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucBuilding


        #region LucBuildingAttachment
        public static async Task<List<LucBuildingAttachment>> GetLucBuildingAttachment(string filter)
        {
            // Returns the data
            return LucBuildingAttachment(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucBuildingAttachment> LucBuildingAttachment(SqlDataReader drBl)
        {
            List<LucBuildingAttachment> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucBuildingAttachment>();
                LucBuildingAttachment lp;

                while (drBl.Read())
                {
                    lp = new LucBuildingAttachment();

                    lp.AttachmentID = Utils.SD<int>(drBl["AttachmentID"]);
                    lp.BuildingID = Utils.SD<int>(drBl["BuildingID"]);
                    // AttachmentTypeID is nullable, so an attachment may have no type.
                    lp.AttachmentTypeID = Utils.SD<int?>(drBl["AttachmentTypeID"]);
                    lp.AttachmentPath = Utils.SD<string>(drBl["AttachmentPath"]);
                    lp.AttachmentDescription = Utils.SD<string>(drBl["AttachmentDescription"]);
                    lp.DocumentVersionDate = Utils.SD<DateTime?>(drBl["DocumentVersionDate"]);
                    // VersionNumber is a nullable double, and DocumentVersionDate is a nullable
                    // date, so an attachment may carry neither.
                    lp.VersionNumber = Utils.SD<double?>(drBl["VersionNumber"]);
                    // IsBillingAttachment is a plain bool, unlike Active, so it always holds
                    // either true or false.
                    lp.IsBillingAttachment = Utils.SD<bool>(drBl["IsBillingAttachment"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucBuildingAttachment


        #region LucBuildingAttachmentType
        public static async Task<List<LucBuildingAttachmentType>> GetLucBuildingAttachmentType(string filter)
        {
            // Returns the data
            return LucBuildingAttachmentType(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucBuildingAttachmentType> LucBuildingAttachmentType(SqlDataReader drBl)
        {
            List<LucBuildingAttachmentType> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucBuildingAttachmentType>();
                LucBuildingAttachmentType lp;

                while (drBl.Read())
                {
                    lp = new LucBuildingAttachmentType();

                    lp.BuildingAttachmentTypeID = Utils.SD<int>(drBl["BuildingAttachmentTypeID"]);
                    lp.BuildingAttachmentTypeDescription = Utils.SD<string>(drBl["BuildingAttachmentTypeDescription"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucBuildingAttachmentType


        #region LucCharge
        public static async Task<List<LucCharge>> GetLucCharge(string filter)
        {
            // Returns the data
            return LucCharge(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucCharge> LucCharge(SqlDataReader drBl)
        {
            List<LucCharge> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucCharge>();
                LucCharge lp;

                while (drBl.Read())
                {
                    lp = new LucCharge();

                    lp.ChargeID = Utils.SD<int>(drBl["ChargeID"]);
                    lp.BillingID = Utils.SD<int>(drBl["BillingID"]);
                    // BuildingID is nullable for a charge, but LucRate reads the same column as a
                    // plain int. A rate row therefore always names a building, while a charge row
                    // may not.
                    lp.BuildingID = Utils.SD<int?>(drBl["BuildingID"]);
                    lp.ChargeStatusTypeID = Utils.SD<int?>(drBl["ChargeStatusTypeID"]);
                    lp.ChargeDelinquentReasonTypeID = Utils.SD<int?>(drBl["ChargeDelinquentReasonTypeID"]);
                    lp.ChargeDescription = Utils.SD<string>(drBl["ChargeDescription"]);
                    lp.BillableNAG = Utils.SD<string>(drBl["BillableNAG"]);
                    lp.LocationAlias = Utils.SD<string>(drBl["LocationAlias"]);
                    lp.UtilityCompany = Utils.SD<string>(drBl["UtilityCompany"]);
                    lp.AccountNumber = Utils.SD<string>(drBl["AccountNumber"]);
                    // Amounts come in pairs, each with its own currency: Value with CurrencyID,
                    // and ValueExchange with CurrencyIDExchange. Keep each pair together when
                    // adding or moving fields, because an amount alone does not say which currency
                    // it is in.
                    lp.Value = Utils.SD<decimal?>(drBl["Value"]);
                    lp.CurrencyID = Utils.SD<string>(drBl["CurrencyID"]);
                    lp.ValueExchange = Utils.SD<decimal?>(drBl["ValueExchange"]);
                    lp.CurrencyIDExchange = Utils.SD<string>(drBl["CurrencyIDExchange"]);
                    // FullyPaidDate is nullable, so a charge without the date carries no value
                    // here.
                    lp.FullyPaidDate = Utils.SD<DateTime?>(drBl["FullyPaidDate"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucCharge


        #region LucPayments
        public static async Task<List<LucPayments>> GetLucPayments(string filter)
        {
            // Returns the data
            return LucPayments(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.Loan-LucRate.cs
        public static List<LucPayments> LucPayments(SqlDataReader drBl)
        {
            List<LucPayments> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucPayments>();
                LucPayments lp;

                while (drBl.Read())
                {
                    lp = new LucPayments();

                    lp.PaymentsID = Utils.SD<int>(drBl["PaymentsID"]);
                    // BillingID, ChargeID and BuildingID are all nullable for a payment, so a
                    // payment row may be tied to any subset of them, including none.
                    lp.BillingID = Utils.SD<int?>(drBl["BillingID"]);
                    lp.ChargeID = Utils.SD<int?>(drBl["ChargeID"]);
                    lp.BuildingID = Utils.SD<int?>(drBl["BuildingID"]);
                    lp.PaymentMethodID = Utils.SD<int?>(drBl["PaymentMethodID"]);
                    lp.Value = Utils.SD<decimal?>(drBl["Value"]);
                    lp.CurrencyID = Utils.SD<string>(drBl["CurrencyID"]);
                    lp.ValueExchange = Utils.SD<decimal?>(drBl["ValueExchange"]);
                    lp.CurrencyIDExchange = Utils.SD<string>(drBl["CurrencyIDExchange"]);
                    // These amounts are each read from their own column as nullable decimals, and
                    // none is computed from another in this code.
                    lp.ValuePaidPeriod = Utils.SD<decimal?>(drBl["ValuePaidPeriod"]);
                    lp.ValuePaidAdministrationFee = Utils.SD<decimal?>(drBl["ValuePaidAdministrationFee"]);
                    lp.ValuePaidConsultingFee = Utils.SD<decimal?>(drBl["ValuePaidConsultingFee"]);
                    lp.ValueRemaining = Utils.SD<decimal?>(drBl["ValueRemaining"]);
                    lp.PaymentDate = Utils.SD<DateTime?>(drBl["PaymentDate"]);
                    lp.ConfirmationLetterSentToPayerDate = Utils.SD<DateTime?>(drBl["ConfirmationLetterSentToPayerDate"]);
                    // The proof-of-payment path, version date and version number are read
                    // independently of one another, and each may be absent.
                    lp.ProofOfPaymentAttachmentPath = Utils.SD<string>(drBl["ProofOfPaymentAttachmentPath"]);
                    lp.ProofOfPaymentVersionDate = Utils.SD<DateTime?>(drBl["ProofOfPaymentVersionDate"]);
                    lp.ProofOfPaymentVersionNumber = Utils.SD<double?>(drBl["ProofOfPaymentVersionNumber"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucPayments


        #region LucRate
        public static async Task<List<LucRate>> GetLucRate(string filter)
        {
            // Returns the data
            return LucRate(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<LucRate> LucRate(SqlDataReader drBl)
        {
            List<LucRate> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<LucRate>();
                LucRate lp;

                while (drBl.Read())
                {
                    lp = new LucRate();

                    lp.RateID = Utils.SD<int>(drBl["RateID"]);
                    // A rate requires BillingID, BuildingID and ChargeID as plain ints, whereas
                    // LucCharge and LucPayments allow some of these to be empty.
                    lp.BillingID = Utils.SD<int>(drBl["BillingID"]);
                    lp.BuildingID = Utils.SD<int>(drBl["BuildingID"]);
                    lp.ChargeID = Utils.SD<int>(drBl["ChargeID"]);
                    lp.RateDescription = Utils.SD<string>(drBl["RateDescription"]);
                    // RatePercentage is a double, while the money amounts in this mapper are
                    // decimals. Arithmetic that mixes the two needs an explicit conversion.
                    lp.RatePercentage = Utils.SD<double>(drBl["RatePercentage"]);
                    lp.ValueAmount = Utils.SD<decimal?>(drBl["ValueAmount"]);
                    lp.CurrencyID = Utils.SD<string>(drBl["CurrencyID"]);
                    lp.ValueExchange = Utils.SD<decimal?>(drBl["ValueExchange"]);
                    lp.CurrencyIDExchange = Utils.SD<string>(drBl["CurrencyIDExchange"]);
                    // LoanPrincipleBalance is paired with its own currency column,
                    // LoanPrincipleBalanceCurrencyID, separate from the CurrencyID used for
                    // ValueAmount.
                    lp.LoanPrincipleBalance = Utils.SD<decimal?>(drBl["LoanPrincipleBalance"]);
                    lp.LoanPrincipleBalanceCurrencyID = Utils.SD<string>(drBl["LoanPrincipleBalanceCurrencyID"]);
                    // Effectivitydate uses a lowercase d in both the column and the property.
                    // Renaming either side must keep the two spellings matching, or the lookup
                    // throws.
                    lp.Effectivitydate = Utils.SD<DateTime?>(drBl["Effectivitydate"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion LucRate


        #region MaritalProfile
        public static async Task<List<MaritalProfile>> GetMaritalProfile(string filter)
        {
            // Returns the data
            return MaritalProfile(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<MaritalProfile> MaritalProfile(SqlDataReader drBl)
        {
            List<MaritalProfile> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MaritalProfile>();
                MaritalProfile lp;

                while (drBl.Read())
                {
                    lp = new MaritalProfile();

                    lp.MaritalProfileID = Utils.SD<int>(drBl["MaritalProfileID"]);
                    // All three type ids are nullable, so a marital profile may leave any of them
                    // empty.
                    lp.PersonTitleTypeID = Utils.SD<int?>(drBl["PersonTitleTypeID"]);
                    lp.GenderTypeID = Utils.SD<int?>(drBl["GenderTypeID"]);
                    lp.MaritalStatusTypeID = Utils.SD<int?>(drBl["MaritalStatusTypeID"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion MaritalProfile


        #region MaritalStatus
        public static async Task<List<MaritalStatus>> GetMaritalStatus(string filter)
        {
            // Returns the data
            return MaritalStatus(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<MaritalStatus> MaritalStatus(SqlDataReader drBl)
        {
            List<MaritalStatus> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MaritalStatus>();
                MaritalStatus lp;

                while (drBl.Read())
                {
                    lp = new MaritalStatus();

                    lp.MaritalStatusID = Utils.SD<int>(drBl["MaritalStatusID"]);
                    lp.MaritalStatusDescription = Utils.SD<string>(drBl["MaritalStatusDescription"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion MaritalStatus


        #region Medical
        public static async Task<List<Medical>> GetMedical(string filter)
        {
            // Returns the data
            return Medical(await Utils.V(filter));
        }

        public static List<Medical> Medical(SqlDataReader drBl)
        {
            List<Medical> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<Medical>();
                Medical lp;

                while (drBl.Read())
                {
                    lp = new Medical();

                    lp.MedicalID = Utils.SD<int>(drBl["MedicalID"]);
                    // Medical points to a MedicalItem through a nullable MedicalItemID, while
                    // MedicalItem points back through a required MedicalID.
                    lp.MedicalItemID = Utils.SD<int?>(drBl["MedicalItemID"]);
                    // Each money value has its own currency type id and rate column, and each is
                    // read on its own with nullable types.
                    lp.Expenditure = Utils.SD<decimal?>(drBl["Expenditure"]);
                    lp.ExpenditureCurrencyTypeID = Utils.SD<int?>(drBl["ExpenditureCurrencyTypeID"]);
                    lp.ExpenditureCurrencyRate = Utils.SD<decimal?>(drBl["ExpenditureCurrencyRate"]);
                    lp.ExpenditureReplacementValue = Utils.SD<decimal?>(drBl["ExpenditureReplacementValue"]);
                    lp.ExpenditureReplacementCurrencyTypeID = Utils.SD<int?>(drBl["ExpenditureReplacementCurrencyTypeID"]);
                    lp.ExpenditureReplacementCurrencyRate = Utils.SD<decimal?>(drBl["ExpenditureReplacementCurrencyRate"]);
                    lp.ExpenditureQualificationCurrencyTypeID = Utils.SD<int?>(drBl["ExpenditureQualificationCurrencyTypeID"]);
                    lp.ExpenditureQualificationCurrencyRate = Utils.SD<decimal?>(drBl["ExpenditureQualificationCurrencyRate"]);
                    lp.LastMaintenanceCheckDate = Utils.SD<DateTime?>(drBl["LastMaintenanceCheckDate"]);
                    lp.NextMaintenanceCheckDate = Utils.SD<DateTime?>(drBl["NextMaintenanceCheckDate"]);
                    lp.ServiceProvider = Utils.SD<string>(drBl["ServiceProvider"]);
                    lp.FrequencyOfMaintenanceCheckTypeID = Utils.SD<int?>(drBl["FrequencyOfMaintenanceCheckTypeID"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }

        #endregion Medical


        #region MedicalItem
        public static async Task<List<MedicalItem>> GetMedicalItem(string filter)
        {
            // Returns the data
            return MedicalItem(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<MedicalItem> MedicalItem(SqlDataReader drBl)
        {
            List<MedicalItem> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MedicalItem>();
                MedicalItem lp;

                while (drBl.Read())
                {
                    lp = new MedicalItem();

                    lp.MedicalItemID = Utils.SD<int>(drBl["MedicalItemID"]);
                    // MedicalID is required here, so every item row names a Medical row.
                    lp.MedicalID = Utils.SD<int>(drBl["MedicalID"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion MedicalItem


        #region MedicalProfile
        public static async Task<List<MedicalProfile>> GetMedicalProfile(string filter)
        {
            // Returns the data
            return MedicalProfile(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<MedicalProfile> MedicalProfile(SqlDataReader drBl)
        {
            List<MedicalProfile> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MedicalProfile>();
                MedicalProfile lp;

                while (drBl.Read())
                {
                    lp = new MedicalProfile();

                    lp.MedicalProfileID = Utils.SD<int>(drBl["MedicalProfileID"]);
                    // MedicalID is nullable but BuildingID is required, so a medical profile
                    // always belongs to a building and may lack a Medical link.
                    lp.MedicalID = Utils.SD<int?>(drBl["MedicalID"]);
                    lp.BuildingID = Utils.SD<int>(drBl["BuildingID"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif

        #endregion MedicalProfile


        #region MembershipCategory
        public static async Task<List<MembershipCategory>> GetMembershipCategory(string filter)
        {
            // Returns the data
            return MembershipCategory(await Utils.V(filter));
        }

        #if REPEAT // built in DTO.LucRate-MembershipCorporateBillingPayments.cs
        public static List<MembershipCategory> MembershipCategory(SqlDataReader drBl)
        {
            List<MembershipCategory> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MembershipCategory>();
                MembershipCategory lp;

                while (drBl.Read())
                {
                    lp = new MembershipCategory();

                    lp.MembershipCategoryID = Utils.SD<int>(drBl["MembershipCategoryID"]);
                    lp.MembershipCategoryDescription = Utils.SD<string>(drBl["MembershipCategoryDescription"]);
                    // The template path is read as text only.
                    lp.ConfirmationLetterTemplatePath = Utils.SD<string>(drBl["ConfirmationLetterTemplatePath"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }
        #endif
        #endregion MembershipCategory

        #region MembershipMember
        /// <summary>
        /// Always reads the fixed procedure spa_GetMembershipMember, with no parameters.
        /// </summary>
        public static async Task<List<MembershipMember>> GetMembershipMember2(string filter)
        {
            // Returns the data
            return MembershipMember(await Utils.V("spa_GetMembershipMember"));
        }

        private static List<MembershipMember> MembershipMember(SqlDataReader drBl)
        {
            List<MembershipMember> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MembershipMember>();
                MembershipMember lp;

                while (drBl.Read())
                {
                    lp = new MembershipMember();

                    lp.MembershipMemberID = Utils.SD<int>(drBl["MembershipMemberID"]);
                    // These ids are nullable references. LoanPurposeID and LoanRepaymentScheduleID
                    // match the keys read by the LoanPurpose and LoanRepaymentSchedule mappers
                    // above.
                    lp.LoanPurposeID = Utils.SD<int?>(drBl["LoanPurposeID"]);
                    lp.SavingsTypeID = Utils.SD<int?>(drBl["SavingsTypeID"]);
                    lp.MonthsInMembershipPeriodTypeID = Utils.SD<int?>(drBl["MonthsInMembershipPeriodTypeID"]);
                    lp.CreditStatusTypeID = Utils.SD<int?>(drBl["CreditStatusTypeID"]);
                    lp.PaymentMethodTypeID = Utils.SD<int?>(drBl["PaymentMethodTypeID"]);
                    lp.LoanRepaymentScheduleID = Utils.SD<int?>(drBl["LoanRepaymentScheduleID"]);
                    lp.CurrencyID = Utils.SD<string>(drBl["CurrencyID"]);
                    // LoanAmount and LoanAmountOutstanding are nullable decimals that share the
                    // single CurrencyID read above.
                    lp.LoanAmount = Utils.SD<decimal?>(drBl["LoanAmount"]);
                    lp.LoanAmountOutstanding = Utils.SD<decimal?>(drBl["LoanAmountOutstanding"]);

                    lp.CreatedByPersID = Utils.SD<int>(drBl["CreatedByPersID"]);
                    lp.TenantID = Utils.SD<int>(drBl["TenantID"]);
                    lp.RowVersion = Utils.SD<string>(drBl["RowVersion"]);
                    lp.CreatedOn = Utils.SD<DateTime>(drBl["CreatedOn"]);

                    lp.LastModifiedByPersID = Utils.SD<int?>(drBl["LastModifiedByPersID"]);
                    lp.LastModifiedOn = Utils.SD<DateTime?>(drBl["LastModifiedOn"]);
                    lp.LastModifiedFromIP = Utils.SD<string>(drBl["LastModifiedFromIP"]);

                    lp.CreatedFromIP = Utils.SD<string>(drBl["CreatedFromIP"]);
                    lp.InsertOrder = Utils.SD<int?>(drBl["InsertOrder"]);

                    // Add active
                    lp.Active = Utils.SD<bool?>(drBl["Active"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }

        #endregion MembershipMember

        #region MembershipMemberCount

        /// <summary>
        /// Each row yields one object holding a single int. A procedure that returns no rows gives
        /// null, not a list holding a count of 0, so a caller that wants a number has to handle
        /// null itself.
        /// </summary>
        public static async Task<List<MembershipMemberCount>> GetMembershipMemberCount(string filter)
        {
            // Returns the data
            return MembershipMemberCount(await Utils.V("spa_GetMembershipMemberCount"));
        }

        private static List<MembershipMemberCount> MembershipMemberCount(SqlDataReader drBl)
        {
            List<MembershipMemberCount> newBl = null;

            if (drBl.HasRows)
            {
                newBl = new List<MembershipMemberCount>();
                MembershipMemberCount lp;

                while (drBl.Read())
                {
                    lp = new MembershipMemberCount();
                    // The column MembershipMemberCount lands in the property
                    // MembershipMemberCount2. This is the one mapping in the file where column and
                    // property names differ. A member declared in a C# type may not share that
                    // type's name, so renaming the property back to match the column will not
                    // compile if it is declared in MembershipMemberCount.
                    lp.MembershipMemberCount2 = Utils.SD<int>(drBl["MembershipMemberCount"]);

                    newBl.Add(lp);
                }
            }

            return newBl;
        }


        #endregion MembershipMemberCount

        #region SP-Medical

        /// <summary>
        /// The procedure name is fixed here, and filter travels as the value of a parameter named
        /// "filter". In the other Get methods, filter itself is handed to Utils.V as the first
        /// argument.
        /// </summary>
        public static async Task<List<MedicalInfo2>> GetMedicalInfo(string filter)
        {
            // Returns the data
            return MedicalInfo3(await Utils.V("EXEC spa_GetMedicalInfoCookies @filter = @filter", new SqlParameter("@filter", (object)filter ?? DBNull.Value)));
        }

        /// <summary>
        /// This mapper is public, unlike the other mappers in this file. It fills MedicalInfo2 from
        /// the same four marital columns that MaritalProfile reads, so a column renamed there has
        /// to be renamed here too.
        /// </summary>
        public static List<MedicalInfo2> MedicalInfo3(SqlDataReader dr)
        {
            List<MedicalInfo2> axis = null;

            if (dr.HasRows)
            {
                axis = new List<MedicalInfo2>();
                MedicalInfo2 newObj;
                while (dr.Read())
                {
                    newObj = new MedicalInfo2();
                    newObj.MaritalProfileID = Utils.SD<int>(dr["MaritalProfileID"]);
                    newObj.PersonTitleTypeID = Utils.SD<int?>(dr["PersonTitleTypeID"]);
                    // The column is spelled GenderTypeId here, while MaritalProfile reads
                    // GenderTypeID. The SqlDataReader name lookup tries an exact match first and
                    // then falls back to a case-insensitive match, so either spelling finds a
                    // GenderTypeID column. Any other change to the spelling makes the lookup
                    // throw.
                    newObj.GenderTypeId = Utils.SD<int?>(dr["GenderTypeId"]);
                    newObj.MaritalStatusTypeID = Utils.SD<int?>(dr["MaritalStatusTypeID"]);

                    axis.Add(newObj);
                }
            }

            return axis;
        }


        #endregion

    }
}
