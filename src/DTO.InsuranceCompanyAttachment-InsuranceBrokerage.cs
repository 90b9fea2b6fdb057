using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Maps every row of an open reader to an attachment record and disposes the reader when
        /// done, so the caller must not read from it afterwards. A null reader yields null, not an
        /// empty list, and an empty result set yields an empty list; callers have to tell the two
        /// apart.
        /// </summary>
        public static List<InsuranceCompanyAttachment> InsuranceCompanyAttachment(SqlDataReader rdr)
        {

            // A using statement accepts a null resource and skips disposal, which is why the null
            // check can sit inside the block; the reader is closed on every exit path, including
            // an exception thrown while mapping a row.
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceCompanyAttachment> entities = new List<InsuranceCompanyAttachment>();
                // Only the first result set is read; any further result sets returned by the query
                // are discarded when the reader is disposed.
                while (rdr.Read())
                {

                    // Every listed column must exist in the result set, because indexing a reader
                    // by a missing name throws rather than falling back to the default. Columns
                    // typed with a trailing Null keep their absence as null; the others receive
                    // the fallback value passed as the second argument, so a zero key or empty
                    // string can mean either a stored value or a database null.
                    var entity = new InsuranceCompanyAttachment
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceCompanyFK = Utils.GetDBInt32(rdr["InsuranceCompanyFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };
                    entities.Add(entity);
                }
                return entities;
            }
        }
        /// <summary>
        /// This attribute applies only to the async overload directly below; the debugger steps
        /// over it, not into it.
        /// </summary>
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string sql)
        {
            // The async part is only obtaining the reader; the rows are then read and mapped
            // synchronously on the continuation. The null argument is passed as the second
            // parameter of the data access call.
            return InsuranceCompanyAttachmentType(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        /// <summary>
        /// Synchronous counterpart of the overload above; it obtains the reader through Utils.W and
        /// maps it the same way, so both paths return identical lists for the same query.
        /// </summary>
        public static List<InsuranceCompanyAttachmentType> InsuranceCompanyAttachmentType_X(string sql)
        {
            return InsuranceCompanyAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other row mappers: it consumes and disposes the reader, returns
        /// null for a null reader and an empty list for no rows.
        /// </summary>
        public static List<InsuranceCompanyAttachmentType> InsuranceCompanyAttachmentType(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceCompanyAttachmentType> entities = new List<InsuranceCompanyAttachmentType>();
                while (rdr.Read())
                {

                    // This type has no SysRef column, so a query that selects one is fine but a
                    // query lacking any listed column throws.
                    var entity = new InsuranceCompanyAttachmentType
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DrivingLicenseAppnAttachmentTypeName = Utils.GetDBString(rdr["DrivingLicenseAppnAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)

                    };
                    entities.Add(entity);
                }
                return entities;
            }

        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(string sql)
        {
            return InsuranceCompanyManager(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceCompanyManager> InsuranceCompanyManager_X(string sql)
        {
            return InsuranceCompanyManager(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceCompanyManager> InsuranceCompanyManager(SqlDataReader rdr)


        {

            using (rdr)
            {

                if (rdr == null) { return null; }
                List<InsuranceCompanyManager> entities = new List<InsuranceCompanyManager>();


                while (rdr.Read())
                {


                    // Both foreign keys fall back to 0 on a database null, so 0 must not be
                    // treated as a valid key downstream.
                    var entity = new InsuranceCompanyManager
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceCompanyFK = Utils.GetDBInt32(rdr["InsuranceCompanyFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };

                    entities.Add(entity);
                }

                return entities;
            }
        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(string sql)
        {

            return InsuranceCompanyRating(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceCompanyRating> InsuranceCompanyRating_X(string sql)
        {
            return InsuranceCompanyRating(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceCompanyRating> InsuranceCompanyRating(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceCompanyRating> entities = new List<InsuranceCompanyRating>();


                while (rdr.Read())
                {

                    // Rating falls back to 0 on a database null, so a stored zero rating and a
                    // missing rating look the same; the mapper applies no range check to it.
                    var entity = new InsuranceCompanyRating
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceCompanyFK = Utils.GetDBInt32(rdr["InsuranceCompanyFK"], 0),
                        InsurancePlanFK = Utils.GetDBInt32(rdr["InsurancePlanFK"], 0),
                        InsuranceRatingItemFK = Utils.GetDBInt32(rdr["InsuranceRatingItemFK"], 0),
                        RatedBy = Utils.GetDBInt32(rdr["RatedBy"], 0),
                        Rating = Utils.GetDBInt32(rdr["Rating"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };
                    entities.Add(entity);
                }




                return entities;
            }


        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]


        public static async Task<List<InsurancePlan>> InsurancePlan(string sql)
        {

            return InsurancePlan(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsurancePlan> InsurancePlan_X(string sql)
        {
            return InsurancePlan(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsurancePlan> InsurancePlan(SqlDataReader rdr)
        {


            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsurancePlan> entities = new List<InsurancePlan>();


                while (rdr.Read())
                {

                    var entity = new InsurancePlan
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceTypeFK = Utils.GetDBInt32(rdr["InsuranceTypeFK"], 0),
                        InsurancePlanName = Utils.GetDBString(rdr["InsurancePlanName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    entities.Add(entity);
                }

                return entities;
            }

        }

        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]


        public static async Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string sql)
        {


            return InsurancePlanBenefits(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsurancePlanBenefits> InsurancePlanBenefits_X(string sql)
        {
            return InsurancePlanBenefits(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsurancePlanBenefits> InsurancePlanBenefits(SqlDataReader rdr)
        {


            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsurancePlanBenefits> entities = new List<InsurancePlanBenefits>();


                while (rdr.Read())
                {

                    // BenefitLocation stays nullable, unlike the three foreign keys, which fall
                    // back to 0.
                    var entity = new InsurancePlanBenefits
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceCompanyFK = Utils.GetDBInt32(rdr["InsuranceCompanyFK"], 0),
                        InsurancePlanFK = Utils.GetDBInt32(rdr["InsurancePlanFK"], 0),
                        InsuranceBenefitsFK = Utils.GetDBInt32(rdr["InsuranceBenefitsFK"], 0),
                        BenefitLocation = Utils.GetDBInt32Null(rdr["BenefitLocation"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    entities.Add(entity);
                }

                return entities;
            }

        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(string sql)
        {

            return InsurancePlanPremium(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsurancePlanPremium> InsurancePlanPremium_X(string sql)
        {
            return InsurancePlanPremium(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsurancePlanPremium> InsurancePlanPremium(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsurancePlanPremium> entities = new List<InsurancePlanPremium>();


                while (rdr.Read())
                {

                    // PremiumAmount falls back to 0 and FamilySize to 0 on a database null;
                    // BrandName must be present in the result set, so the query has to supply it,
                    // for example through a join.
                    var entity = new InsurancePlanPremium
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceCompanyFK = Utils.GetDBInt32(rdr["InsuranceCompanyFK"], 0),
                        InsurancePlanFK = Utils.GetDBInt32(rdr["InsurancePlanFK"], 0),
                        FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0),
                        FamilySize = Utils.GetDBInt32(rdr["FamilySize"], 0),
                        PremiumAmount = Utils.GetDBDecimal(rdr["PremiumAmount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BrandName = Utils.GetDBString(rdr["BrandName"], "")
                    };
                    entities.Add(entity);
                }

                return entities;
            }

        }

        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]


        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(string sql)
        {
            return InsuranceRatingItem(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceRatingItem> InsuranceRatingItem_X(string sql)
        {
            return InsuranceRatingItem(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceRatingItem> InsuranceRatingItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceRatingItem> entities = new List<InsuranceRatingItem>();


                while (rdr.Read())
                {

                    // Like the attachment type, this type reads no SysRef column.
                    var entity = new InsuranceRatingItem
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceRatingItemName = Utils.GetDBString(rdr["InsuranceRatingItemName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)

                    };

                    entities.Add(entity);
                }

                return entities;
            }

        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceSubscription>> InsuranceSubscription(string sql)
        {
            return InsuranceSubscription(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceSubscription> InsuranceSubscription_X(string sql)
        {
            return InsuranceSubscription(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceSubscription> InsuranceSubscription(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceSubscription> entities = new List<InsuranceSubscription>();


                while (rdr.Read())
                {

                    // The two coverage dates are the only fields here read without a fallback
                    // argument, so how a database null is handled there depends entirely on
                    // Utils.GetDBDateTime. BillDetailsFK and InsuranceBrokerFK stay nullable,
                    // while the subscriber and premium keys fall back to 0.
                    var entity = new InsuranceSubscription
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Subscriber = Utils.GetDBInt32(rdr["Subscriber"], 0),
                        InsurancePlanPremiumFK = Utils.GetDBInt32(rdr["InsurancePlanPremiumFK"], 0),
                        CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"]),
                        CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"]),
                        PolicyNumber = Utils.GetDBString(rdr["PolicyNumber"], ""),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        InsuranceBrokerFK = Utils.GetDBInt32Null(rdr["InsuranceBrokerFK"])
                    };
                    entities.Add(entity);
                }

                return entities;
            }

        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string sql)
        {
            return InsuranceSubscriptionBeneficiary(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceSubscriptionBeneficiary> InsuranceSubscriptionBeneficiary_X(string sql)
        {
            return InsuranceSubscriptionBeneficiary(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceSubscriptionBeneficiary> InsuranceSubscriptionBeneficiary(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }

                List<InsuranceSubscriptionBeneficiary> entities = new List<InsuranceSubscriptionBeneficiary>();



                while (rdr.Read())
                {



                    var entity = new InsuranceSubscriptionBeneficiary
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceSubscriptionFK = Utils.GetDBInt32(rdr["InsuranceSubscriptionFK"], 0),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };
                    entities.Add(entity);
                }
                return entities;
            }


        }
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceBroker>> InsuranceBroker(string sql)
        {
            return InsuranceBroker(await DataAccess.GetDataReader(sql, null));
        }
        #endif
        public static List<InsuranceBroker> InsuranceBroker_X(string sql)
        {
            return InsuranceBroker(Utils.W(sql));
        }
        /// <summary>
        /// Consumes and disposes the reader; returns null only when the reader itself is null.
        /// </summary>
        public static List<InsuranceBroker> InsuranceBroker(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InsuranceBroker> entities = new List<InsuranceBroker>();


                while (rdr.Read())
                {

                    // DepartmentFK falls back to 0 on a database null, while Description falls
                    // back to an empty string.
                    var entity = new InsuranceBroker
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InsuranceBrokerName = Utils.GetDBString(rdr["InsuranceBrokerName"], ""),
                        DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
                        Description = Utils.GetDBString(rdr["Description"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };
                    entities.Add(entity);
                }

                return entities;
            }

        }
        /// <summary>
        /// The debugger steps over this async overload as well.
        /// </summary>
        #if REPEAT // built in DTO.InsuranceCompanyAttachmentType-JobApplicantEmail.cs
        [DebuggerStepThrough()]

        public static async Task<List<InsuranceBrokerage>> InsuranceBrokerage(string sql)
        {

            // Delegates the mapping to the reader-based overload of the same name once the reader
            // is available.
            return InsuranceBrokerage(await DataAccess.GetDataReader(sql, null));
        }
        #endif
    }
}
