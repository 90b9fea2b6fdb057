namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;

    public static partial class DTO
    {
        #region WeightRange DTO Assembler

        /// <summary>
        /// Async entry point. It runs the query and maps every row to a WeightRange. It returns
        /// null only when no reader comes back, and an empty list when the query matches no rows.
        /// Callers must tell these two cases apart.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<WeightRange>> WeightRange(string sql)
        {
            // The cast means Utils.V must yield a SqlDataReader; any other reader type fails
            // here with InvalidCastException. The using block disposes the reader after mapping,
            // so the returned list never holds an open reader.
            using (SqlDataReader rdr = (SqlDataReader)await Utils.V(sql))
            {
                // A using block on a null reference is legal in C#, so this check sits inside it
                // without a dispose error.
                if (rdr == null) return null;

                List<WeightRange> w = new List<WeightRange>();
                while (rdr.Read())
                {
                    WeightRange d = new WeightRange();
                    // Columns are read by name, so the SELECT must return every column used below;
                    // a missing one makes the indexer throw IndexOutOfRangeException. Column order
                    // in the query does not matter.
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.WeightRangeName = Utils.GetDBString(rdr["WeightRangeName"], "");
                    // StartWeightGm and EndWeightGm stay nullable, so a band can lack either end.
                    // Nothing here checks that start is below end.
                    d.StartWeightGm = Utils.GetDBInt32Null(rdr["StartWeightGm"]);
                    d.EndWeightGm = Utils.GetDBInt32Null(rdr["EndWeightGm"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit value. Keep it unchanged when saving the
                    // record back if it is used to detect a concurrent update.
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    w.Add(d);
                }

                return w;
            }
        }
        #endif

        /// <summary>
        /// Synchronous form. This compiles only because the result of Utils.W binds to the
        /// SqlDataReader overload below; the async overload returns a Task, which cannot convert to
        /// List. If W's return type changes, this silently binds to another overload or stops
        /// compiling.
        /// </summary>
        public static List<WeightRange> WeightRange_X(string sql)
        {
            return WeightRange(Utils.W(sql));
        }

        /// <summary>
        /// Takes ownership of the reader: it is disposed when mapping ends, even if a column read
        /// throws. Callers must not use the reader after this call.
        /// </summary>
        public static List<WeightRange> WeightRange(SqlDataReader rdr)
        {
            // Disposing here also releases a reader that is null, so the null check can stay
            // inside.
            using (rdr)
            {
                if (rdr == null) return null;

                List<WeightRange> w = new List<WeightRange>();
                while (rdr.Read())
                {
                    // This mapping duplicates the async overload field for field. A column change
                    // must be made in both, or the two paths will return different data for the
                    // same query.
                    WeightRange d = new WeightRange();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.WeightRangeName = Utils.GetDBString(rdr["WeightRangeName"], "");
                    d.StartWeightGm = Utils.GetDBInt32Null(rdr["StartWeightGm"]);
                    d.EndWeightGm = Utils.GetDBInt32Null(rdr["EndWeightGm"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion WeightRange DTO Assembler

        #region CourierAgent DTO Assembler

        /// <summary>
        /// Async entry point for courier agents. It returns null when no reader comes back, and an
        /// empty list when no rows match.
        /// </summary>
        public static async Task<List<CourierAgent>> CourierAgent(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CourierAgent> w = new List<CourierAgent>();
                while (rdr.Read())
                {
                    CourierAgent d = new CourierAgent();
                    // Columns are read by name; every column below must be in the SELECT, or the
                    // indexer throws.
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]);
                    d.CoverageStreetFK = Utils.GetDBInt32Null(rdr["CoverageStreetFK"]);
                    // CourierServiceProviderFK uses the non-null reader with fallback 0, unlike
                    // the other keys here. A consumer that sees 0 should not treat it as a real
                    // provider key.
                    d.CourierServiceProviderFK = Utils.GetDBInt32(rdr["CourierServiceProviderFK"], 0);
                    d.AgentRoleFK = Utils.GetDBInt32Null(rdr["AgentRoleFK"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CoverageTownFK = Utils.GetDBInt32Null(rdr["CoverageTownFK"]);
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    // DateStarted uses the non-null date reader while DateStopped stays nullable,
                    // so an agent always has a start date and an open end. Check with the Utils
                    // code what it yields for a null DateStarted before relying on the value.
                    d.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form. It binds to the reader overload through the return type of Utils.W, as
        /// in the other _X methods.
        /// </summary>
        public static List<CourierAgent> CourierAgent_X(string sql)
        {
            return CourierAgent(Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the supplied reader. Keep these field mappings identical to the async
        /// overload above.
        /// </summary>
        public static List<CourierAgent> CourierAgent(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CourierAgent> w = new List<CourierAgent>();
                while (rdr.Read())
                {
                    CourierAgent d = new CourierAgent();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]);
                    d.CoverageStreetFK = Utils.GetDBInt32Null(rdr["CoverageStreetFK"]);
                    d.CourierServiceProviderFK = Utils.GetDBInt32(rdr["CourierServiceProviderFK"], 0);
                    d.AgentRoleFK = Utils.GetDBInt32Null(rdr["AgentRoleFK"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CoverageTownFK = Utils.GetDBInt32Null(rdr["CoverageTownFK"]);
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    d.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CourierAgent DTO Assembler

        #region CourierServiceProvider DTO Assembler

        /// <summary>
        /// Async entry point for service providers. It returns null when no reader is produced and
        /// an empty list for no rows.
        /// </summary>
        public static async Task<List<CourierServiceProvider>> CourierServiceProvider(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CourierServiceProvider> w = new List<CourierServiceProvider>();
                while (rdr.Read())
                {
                    CourierServiceProvider d = new CourierServiceProvider();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]);
                    // CoverageTownFK is non-null here with fallback 0, while on CourierAgent it is
                    // nullable. Do not copy mappings between the two types without checking the
                    // column.
                    d.CoverageTownFK = Utils.GetDBInt32(rdr["CoverageTownFK"], 0);
                    // The column is read as "URL" and stored in Url. Column lookup by name in
                    // SqlDataReader first tries a case-sensitive match and then a case-insensitive
                    // one. Renaming the column must still keep a match.
                    d.Url = Utils.GetDBString(rdr["URL"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form; overload choice depends on the return type of Utils.W.
        /// </summary>
        public static List<CourierServiceProvider> CourierServiceProvider_X(string sql)
        {
            return CourierServiceProvider(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. Keep in step with the async mapping.
        /// </summary>
        public static List<CourierServiceProvider> CourierServiceProvider(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CourierServiceProvider> w = new List<CourierServiceProvider>();
                while (rdr.Read())
                {
                    CourierServiceProvider d = new CourierServiceProvider();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]);
                    d.CoverageTownFK = Utils.GetDBInt32(rdr["CoverageTownFK"], 0);
                    d.Url = Utils.GetDBString(rdr["URL"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CourierServiceProvider DTO Assembler

        #region CourierCharges DTO Assembler

        /// <summary>
        /// Async entry point for delivery charges. It returns null when no reader is produced and
        /// an empty list for no rows.
        /// </summary>
        public static async Task<List<CourierCharges>> CourierCharges(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CourierCharges> w = new List<CourierCharges>();
                while (rdr.Read())
                {
                    CourierCharges d = new CourierCharges();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // FromFK and ToFK are required with fallback 0, so every charge row names both
                    // ends of the route.
                    d.FromFK = Utils.GetDBInt32(rdr["FromFK"], 0);
                    d.ToFK = Utils.GetDBInt32(rdr["ToFK"], 0);
                    // Package type, volume and weight band are all nullable, so one charge may key
                    // on any mix of these. A null means the criterion is not set for that row.
                    d.PackageTypeFK = Utils.GetDBInt32Null(rdr["PackageTypeFK"]);
                    d.PackageVolumeCm3 = Utils.GetDBInt32Null(rdr["PackageVolumeCm3"]);
                    d.WeightRangeFK = Utils.GetDBInt32Null(rdr["WeightRangeFK"]);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    // DeliveryFee falls back to 0, so a null fee in the database reads as a free
                    // delivery, not a missing price. CurrencyFK may still be null, leaving the
                    // amount without a currency.
                    d.DeliveryFee = Utils.GetDBDecimal(rdr["DeliveryFee"], 0);
                    d.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    d.Notes = Utils.GetDBString(rdr["Notes"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CourierServiceTypeFK = Utils.GetDBInt32Null(rdr["CourierServiceTypeFK"]);
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<CourierCharges> CourierCharges_X(string sql)
        {
            return CourierCharges(Utils.W(sql));
        }

        /// <summary>
        /// Takes and disposes the reader. The field list must match the async overload.
        /// </summary>
        public static List<CourierCharges> CourierCharges(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CourierCharges> w = new List<CourierCharges>();
                while (rdr.Read())
                {
                    CourierCharges d = new CourierCharges();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.FromFK = Utils.GetDBInt32(rdr["FromFK"], 0);
                    d.ToFK = Utils.GetDBInt32(rdr["ToFK"], 0);
                    d.PackageTypeFK = Utils.GetDBInt32Null(rdr["PackageTypeFK"]);
                    d.PackageVolumeCm3 = Utils.GetDBInt32Null(rdr["PackageVolumeCm3"]);
                    d.WeightRangeFK = Utils.GetDBInt32Null(rdr["WeightRangeFK"]);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    d.DeliveryFee = Utils.GetDBDecimal(rdr["DeliveryFee"], 0);
                    d.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    d.Notes = Utils.GetDBString(rdr["Notes"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.CourierServiceTypeFK = Utils.GetDBInt32Null(rdr["CourierServiceTypeFK"]);
                    d.CourierCustomerFK = Utils.GetDBInt32Null(rdr["CourierCustomerFK"]);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CourierCharges DTO Assembler

        #region CourierChargesPremium DTO Assembler

        /// <summary>
        /// Async entry point for premium charges. It returns null when no reader is produced and an
        /// empty list for no rows.
        /// </summary>
        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CourierChargesPremium> w = new List<CourierChargesPremium>();
                while (rdr.Read())
                {
                    CourierChargesPremium d = new CourierChargesPremium();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.FromFK = Utils.GetDBInt32(rdr["FromFK"], 0);
                    d.ToFK = Utils.GetDBInt32(rdr["ToFK"], 0);
                    // PremiumFeatureFK is required with fallback 0; a 0 here does not point at a
                    // real feature row.
                    d.PremiumFeatureFK = Utils.GetDBInt32(rdr["PremiumFeatureFK"], 0);
                    // PremiumCharge falls back to 0, so a null charge reads as no extra cost.
                    d.PremiumCharge = Utils.GetDBDecimal(rdr["PremiumCharge"], 0);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    d.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    d.Notes = Utils.GetDBString(rdr["Notes"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<CourierChargesPremium> CourierChargesPremium_X(string sql)
        {
            return CourierChargesPremium(Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the reader. Keep in step with the async overload.
        /// </summary>
        public static List<CourierChargesPremium> CourierChargesPremium(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CourierChargesPremium> w = new List<CourierChargesPremium>();
                while (rdr.Read())
                {
                    CourierChargesPremium d = new CourierChargesPremium();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.FromFK = Utils.GetDBInt32(rdr["FromFK"], 0);
                    d.ToFK = Utils.GetDBInt32(rdr["ToFK"], 0);
                    d.PremiumFeatureFK = Utils.GetDBInt32(rdr["PremiumFeatureFK"], 0);
                    d.PremiumCharge = Utils.GetDBDecimal(rdr["PremiumCharge"], 0);
                    d.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    d.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    d.Notes = Utils.GetDBString(rdr["Notes"], "");
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CourierChargesPremium DTO Assembler

        #region PremiumFeature DTO Assembler

        /// <summary>
        /// Async entry point for premium features. It returns null when no reader is produced and
        /// an empty list for no rows.
        /// </summary>
        public static async Task<List<PremiumFeature>> PremiumFeature(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<PremiumFeature> w = new List<PremiumFeature>();
                while (rdr.Read())
                {
                    PremiumFeature d = new PremiumFeature();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.PremiumFeatureName = Utils.GetDBString(rdr["PremiumFeatureName"], "");
                    // ExcessOver is nullable, and a null is passed through unchanged; this code
                    // gives it no default threshold.
                    d.ExcessOver = Utils.GetDBInt32Null(rdr["ExcessOver"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<PremiumFeature> PremiumFeature_X(string sql)
        {
            return PremiumFeature(Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the reader; mapping matches the async overload.
        /// </summary>
        public static List<PremiumFeature> PremiumFeature(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<PremiumFeature> w = new List<PremiumFeature>();
                while (rdr.Read())
                {
                    PremiumFeature d = new PremiumFeature();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.PremiumFeatureName = Utils.GetDBString(rdr["PremiumFeatureName"], "");
                    d.ExcessOver = Utils.GetDBInt32Null(rdr["ExcessOver"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion PremiumFeature DTO Assembler

        #region CashFlowNotice DTO Assembler

        /// <summary>
        /// Async entry point for payment notices. It returns null when no reader is produced and an
        /// empty list for no rows.
        /// </summary>
        public static async Task<List<CashFlowNotice>> CashFlowNotice(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CashFlowNotice> w = new List<CashFlowNotice>();
                while (rdr.Read())
                {
                    CashFlowNotice d = new CashFlowNotice();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CashFlowFK = Utils.GetDBInt32(rdr["CashFlowFK"], 0);
                    // Each notification date is nullable per channel and per party. A null date
                    // means that notice has no recorded time; it is never replaced with a default.
                    d.NotifyEmailToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToPayerDate"]);
                    d.NotifyEmailToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToReceiverDate"]);
                    d.NotifySmsToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToPayerDate"]);
                    d.NotifySmsToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToReceiverDate"]);
                    d.NotifyAppToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToPayerDate"]);
                    d.NotifyAppToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToReceiverDate"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // The beneficiary dates come after SysRef in the read order. Since columns are
                    // read by name, their place in the SELECT does not matter.
                    d.NotifyEmailToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToBenefDate"]);
                    d.NotifySmsToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToBenefDate"]);
                    d.NotifyAppToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToBenefDate"]);
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<CashFlowNotice> CashFlowNotice_X(string sql)
        {
            return CashFlowNotice(Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the reader. All nine notification fields must match the async
        /// overload.
        /// </summary>
        public static List<CashFlowNotice> CashFlowNotice(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CashFlowNotice> w = new List<CashFlowNotice>();
                while (rdr.Read())
                {
                    CashFlowNotice d = new CashFlowNotice();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CashFlowFK = Utils.GetDBInt32(rdr["CashFlowFK"], 0);
                    d.NotifyEmailToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToPayerDate"]);
                    d.NotifyEmailToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToReceiverDate"]);
                    d.NotifySmsToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToPayerDate"]);
                    d.NotifySmsToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToReceiverDate"]);
                    d.NotifyAppToPayerDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToPayerDate"]);
                    d.NotifyAppToReceiverDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToReceiverDate"]);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    d.NotifyEmailToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifyEmailToBenefDate"]);
                    d.NotifySmsToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifySmsToBenefDate"]);
                    d.NotifyAppToBenefDate = Utils.GetDBDateTimeNull(rdr["NotifyAppToBenefDate"]);
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CashFlowNotice DTO Assembler

        #region CashFlowMandate DTO Assembler

        /// <summary>
        /// Async entry point for mandates. It returns null when no reader is produced and an empty
        /// list for no rows.
        /// </summary>
        public static async Task<List<CashFlowMandate>> CashFlowMandate(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<CashFlowMandate> w = new List<CashFlowMandate>();
                while (rdr.Read())
                {
                    CashFlowMandate d = new CashFlowMandate();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CashFlowFK = Utils.GetDBInt32(rdr["CashFlowFK"], 0);
                    d.CustomerMandateFK = Utils.GetDBInt32(rdr["CustomerMandateFK"], 0);
                    // DateConfirmed uses the non-null date reader, unlike the audit dates. Check
                    // what the Utils method yields for a null before relying on it.
                    d.DateConfirmed = Utils.GetDBDateTime(rdr["DateConfirmed"]);
                    // RequestedAmount falls back to 0, so a null amount reads as a zero request.
                    d.RequestedAmount = Utils.GetDBDecimal(rdr["RequestedAmount"], 0);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    w.Add(d);
                }

                return w;
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<CashFlowMandate> CashFlowMandate_X(string sql)
        {
            return CashFlowMandate(Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the reader; keep in step with the async overload.
        /// </summary>
        public static List<CashFlowMandate> CashFlowMandate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CashFlowMandate> w = new List<CashFlowMandate>();
                while (rdr.Read())
                {
                    CashFlowMandate d = new CashFlowMandate();
                    d.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    d.CashFlowFK = Utils.GetDBInt32(rdr["CashFlowFK"], 0);
                    d.CustomerMandateFK = Utils.GetDBInt32(rdr["CustomerMandateFK"], 0);
                    d.DateConfirmed = Utils.GetDBDateTime(rdr["DateConfirmed"]);
                    d.RequestedAmount = Utils.GetDBDecimal(rdr["RequestedAmount"], 0);
                    d.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    d.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    d.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    d.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    d.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    d.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    d.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    w.Add(d);
                }

                return w;
            }
        }

        #endregion CashFlowMandate DTO Assembler

        #region CashFlow DTO Assembler

        /// <summary>
        /// Unlike the other async methods, this one hands the reader to the reader overload of
        /// CashFlow rather than mapping rows inline. The row mapping lives in that single overload.
        /// </summary>
        public static async Task<List<CashFlow>> CashFlow(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // The list is fully built before the using block ends, so disposal here cannot cut
                // off rows still being read.
                return CashFlow(rdr);
            }
        }

        /// <summary>
        /// Synchronous form, bound to the reader overload through Utils.W.
        /// </summary>
        public static List<CashFlow> CashFlow_X(string sql)
        {
            return CashFlow(Utils.W(sql));
        }

        #endregion CashFlow DTO Assembler
    }
}
