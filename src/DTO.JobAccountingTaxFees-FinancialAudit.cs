/*
 * Converts SqlDataReader result sets into typed lists of job cost entries (accounting and tax
 * fees, adverts, airfares, allowances, audit fees, building insurance, customs clearance) and of
 * financial audit records. Each reader overload takes ownership of the reader it receives. It
 * disposes the reader, walks every row once and copies each column into a new record through the
 * MyCode.Utils GetDB helpers. The string overloads, one Task-returning and one synchronous _X per
 * entity, pass MyCode.Utils.W(sql) straight to the matching overload, so all row mapping lives in
 * the reader overloads.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

		/// <summary>
		/// Returns list of JobAccountingTaxFees.
		/// </summary>
		public static List<JobAccountingTaxFees> JobAccountingTaxFees(SqlDataReader rdr)
		{
			// The using block disposes the reader on every exit path, including the null return
			// and any exception thrown by a GetDB helper, so a caller must not read from it after
			// this call; a null reader is accepted by using, which then simply skips disposal.
			using (rdr)
			{
				// A null reader gives a null result, while a reader with no rows gives an empty
				// list, so callers have to tell these two cases apart.
				if (rdr == null)
					return null;

				List<JobAccountingTaxFees> list = new List<JobAccountingTaxFees>();


				// Read advances one row per pass and returns false after the last row; only the
				// first result set is mapped, because NextResult is never called.
				while (rdr.Read())
				{
					// A fresh record per pass keeps rows from sharing state; reusing one instance
					// would make every list entry hold the last row's values.
					var row = new JobAccountingTaxFees();

						// Each rdr[...] lookup is keyed by a JobAccountingTaxFeesStr member, and
						// the SqlDataReader indexer throws IndexOutOfRangeException when a key
						// matches no column, so the query must return every column read here or
						// the whole call fails with no partial list returned.
						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobAccountingTaxFeesStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobAccountingTaxFeesStr.s661], 0);
						row.Accountant = MyCode.Utils.GetDBInt32(rdr[JobAccountingTaxFeesStr.s520], 0);
						// TeamSize is the only column in this mapper read with GetDBByte; the keys
						// s541, s558 and s581 for team size and billing reappear unchanged in
						// JobAuditFees.
						row.TeamSize = MyCode.Utils.GetDBByte(rdr[JobAccountingTaxFeesStr.s541], 0);
						// BillingRate and BillingFrequencyFK go through the Null variants of the
						// helpers, while EntryID, JobFK, Accountant and Amount use the variants
						// given a 0 argument.
						row.BillingRate = MyCode.Utils.GetDBDecimalNull(rdr[JobAccountingTaxFeesStr.s558], 0);
						row.BillingFrequencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s581]);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobAccountingTaxFeesStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s846]);
						// TransDate is read with GetDBDateTime and no second argument, unlike
						// CreatedOn and UpdatedOn further down, which use GetDBDateTimeNull.
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobAccountingTaxFeesStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobAccountingTaxFeesStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobAccountingTaxFeesStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAccountingTaxFeesStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAccountingTaxFeesStr.s508]);
						// The CreatedBy through SysRef block recurs in every mapper in this file
						// with the same Str member names, s451 through s573, so a change to one of
						// these columns touches all eight mappers.
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobAccountingTaxFeesStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobAccountingTaxFeesStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobAccountingTaxFeesStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobAccountingTaxFeesStr.s006]);
					// The row is added only after all of its columns are read, so an exception
					// partway through drops both this row and the list built so far.
					list.Add(row);
				}


				// Rows come back in reader order with no sorting, and rows whose IsDeleted is true
				// are kept, not filtered out.
				return list;

			}
		}

		/// <summary>
		/// Declared async but containing no await, so the body runs synchronously on the caller's
		/// thread and the returned Task is already complete; an exception from W or from mapping is
		/// stored in that Task and surfaces when it is awaited.
		/// </summary>
		public static async Task<List<JobAccountingTaxFees>> JobAccountingTaxFees(string sql)
		{

			// Only the SqlDataReader overload returns a List here, so this call maps through it,
			// and that overload also disposes what W returns.
			return JobAccountingTaxFees(MyCode.Utils.W(sql));

		}

		/// <summary>
		/// The _X form makes the same call but returns the list directly, so exceptions propagate
		/// at once instead of being held in a Task.
		/// </summary>
		public static List<JobAccountingTaxFees> JobAccountingTaxFees_X(string sql)
		{

			return JobAccountingTaxFees(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobAdvert.
		/// </summary>
		public static List<JobAdvert> JobAdvert(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobAdvert> list = new List<JobAdvert>();


				while (rdr.Read())
				{
					var row = new JobAdvert();

						// Uses the same row pattern as JobAccountingTaxFees, with medium,
						// category, publisher and publication date columns in place of the
						// accountant, team size and billing columns.
						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobAdvertStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobAdvertStr.s661], 0);
						row.AdvertMediumFK = MyCode.Utils.GetDBInt32(rdr[JobAdvertStr.s618], 0);
						row.AdvertCategoryFK = MyCode.Utils.GetDBInt32(rdr[JobAdvertStr.s647], 0);
						row.PublisherFK = MyCode.Utils.GetDBInt32(rdr[JobAdvertStr.s680], 0);
						// PublicationStartDate uses GetDBDateTime while PublicationEndDate uses
						// the Null variant; nothing here checks how the two dates are ordered.
						row.PublicationStartDate = MyCode.Utils.GetDBDateTime(rdr[JobAdvertStr.s703]);
						row.PublicationEndDate = MyCode.Utils.GetDBDateTimeNull(rdr[JobAdvertStr.s744]);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobAdvertStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAdvertStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobAdvertStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobAdvertStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobAdvertStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAdvertStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAdvertStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAdvertStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAdvertStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobAdvertStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobAdvertStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobAdvertStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobAdvertStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobAdvertStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobAdvert>> JobAdvert(string sql)
		{

			// Runs synchronously despite the Task return type, like every Task overload in this
			// file.
			return JobAdvert(MyCode.Utils.W(sql));

		}

		public static List<JobAdvert> JobAdvert_X(string sql)
		{

			return JobAdvert(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobAirfare.
		/// </summary>
		public static List<JobAirfare> JobAirfare(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobAirfare> list = new List<JobAirfare>();


				while (rdr.Read())
				{
					var row = new JobAirfare();

						// Airfare rows read four Int32 keys, NoncorporateFK, AirlineFK,
						// StartLocationFK and EndLocationFK, each with a 0 argument, before the
						// shared Amount and audit columns.
						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s661], 0);
						row.NoncorporateFK = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s363], 0);
						row.AirlineFK = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s781], 0);
						row.StartLocationFK = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s358], 0);
						row.EndLocationFK = MyCode.Utils.GetDBInt32(rdr[JobAirfareStr.s389], 0);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobAirfareStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAirfareStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobAirfareStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobAirfareStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobAirfareStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAirfareStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAirfareStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAirfareStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAirfareStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobAirfareStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobAirfareStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobAirfareStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobAirfareStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobAirfareStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobAirfare>> JobAirfare(string sql)
		{

			// Passes W's result to the reader overload above and returns its list inside an
			// already completed Task.
			return JobAirfare(MyCode.Utils.W(sql));

		}

		public static List<JobAirfare> JobAirfare_X(string sql)
		{

			return JobAirfare(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobAllowance.
		/// </summary>
		public static List<JobAllowance> JobAllowance(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobAllowance> list = new List<JobAllowance>();


				while (rdr.Read())
				{
					var row = new JobAllowance();

						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobAllowanceStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobAllowanceStr.s661], 0);
						// NoncorporateFK, keyed by s363 as in JobAirfare, is the only column that
						// differs between JobFK and the shared Amount block.
						row.NoncorporateFK = MyCode.Utils.GetDBInt32(rdr[JobAllowanceStr.s363], 0);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobAllowanceStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAllowanceStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobAllowanceStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobAllowanceStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobAllowanceStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAllowanceStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAllowanceStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAllowanceStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAllowanceStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobAllowanceStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobAllowanceStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobAllowanceStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobAllowanceStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobAllowanceStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobAllowance>> JobAllowance(string sql)
		{

			// Has the same synchronous behaviour as the other Task overloads, so awaiting it
			// yields no thread switch.
			return JobAllowance(MyCode.Utils.W(sql));

		}

		public static List<JobAllowance> JobAllowance_X(string sql)
		{

			return JobAllowance(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobAuditFees.
		/// </summary>
		public static List<JobAuditFees> JobAuditFees(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobAuditFees> list = new List<JobAuditFees>();


				while (rdr.Read())
				{
					var row = new JobAuditFees();

						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobAuditFeesStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobAuditFeesStr.s661], 0);
						// Adds Auditors and FinancialAuditFK to the fee layout of
						// JobAccountingTaxFees; FinancialAuditFK is read as Int32 with a 0
						// argument.
						row.Auditors = MyCode.Utils.GetDBInt32(rdr[JobAuditFeesStr.s800], 0);
						row.TeamSize = MyCode.Utils.GetDBByte(rdr[JobAuditFeesStr.s541], 0);
						row.FinancialAuditFK = MyCode.Utils.GetDBInt32(rdr[JobAuditFeesStr.s817], 0);
						row.BillingRate = MyCode.Utils.GetDBDecimalNull(rdr[JobAuditFeesStr.s558], 0);
						row.BillingFrequencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s581]);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobAuditFeesStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobAuditFeesStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobAuditFeesStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobAuditFeesStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAuditFeesStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobAuditFeesStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobAuditFeesStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobAuditFeesStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobAuditFeesStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobAuditFeesStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobAuditFees>> JobAuditFees(string sql)
		{

			// Runs synchronously and hands back the audit fee list inside a completed Task.
			return JobAuditFees(MyCode.Utils.W(sql));

		}

		public static List<JobAuditFees> JobAuditFees_X(string sql)
		{

			return JobAuditFees(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobBuildingInsurance.
		/// </summary>
		public static List<JobBuildingInsurance> JobBuildingInsurance(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobBuildingInsurance> list = new List<JobBuildingInsurance>();


				while (rdr.Read())
				{
					var row = new JobBuildingInsurance();

						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobBuildingInsuranceStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobBuildingInsuranceStr.s661], 0);
						// PropertyInsuranceFK, keyed by s850, is the only column specific to this
						// entity; every other column and key matches the shared layout.
						row.PropertyInsuranceFK = MyCode.Utils.GetDBInt32(rdr[JobBuildingInsuranceStr.s850], 0);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobBuildingInsuranceStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobBuildingInsuranceStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobBuildingInsuranceStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobBuildingInsuranceStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobBuildingInsuranceStr.s674], "");
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobBuildingInsuranceStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobBuildingInsuranceStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobBuildingInsuranceStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobBuildingInsuranceStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobBuildingInsuranceStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobBuildingInsuranceStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobBuildingInsuranceStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobBuildingInsuranceStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobBuildingInsuranceStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string sql)
		{

			// Passes W's result to the reader overload, which maps and disposes it.
			return JobBuildingInsurance(MyCode.Utils.W(sql));

		}

		public static List<JobBuildingInsurance> JobBuildingInsurance_X(string sql)
		{

			return JobBuildingInsurance(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Returns list of JobCustomsClearance.
		/// </summary>
		public static List<JobCustomsClearance> JobCustomsClearance(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<JobCustomsClearance> list = new List<JobCustomsClearance>();


				while (rdr.Read())
				{
					var row = new JobCustomsClearance();

						row.EntryID = MyCode.Utils.GetDBInt32(rdr[JobCustomsClearanceStr.s234], 0);
						row.JobFK = MyCode.Utils.GetDBInt32(rdr[JobCustomsClearanceStr.s661], 0);
						// ClearancePortFK, ClearingAgent and ShippedFrom are read as Int32 with a
						// 0 argument, unlike the nullable goods columns between them.
						row.ClearancePortFK = MyCode.Utils.GetDBInt32(rdr[JobCustomsClearanceStr.s889], 0);
						row.ClearingAgent = MyCode.Utils.GetDBInt32(rdr[JobCustomsClearanceStr.s798], 0);
						// GoodsWeightKg is the only column in this file read with GetDBInt16Null.
						row.GoodsWeightKg = MyCode.Utils.GetDBInt16Null(rdr[JobCustomsClearanceStr.s920]);
						// GoodsValue and GoodsCurrencyFK form a second value and currency pair,
						// read with Null helpers and kept separate from Amount and CurrencyFK
						// below.
						row.GoodsValue = MyCode.Utils.GetDBDecimalNull(rdr[JobCustomsClearanceStr.s947], 0);
						row.GoodsCurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s968]);
						row.ShippedFrom = MyCode.Utils.GetDBInt32(rdr[JobCustomsClearanceStr.s999], 0);
						row.Amount = MyCode.Utils.GetDBDecimal(rdr[JobCustomsClearanceStr.s227], 0);
						row.CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s846]);
						row.TransDate = MyCode.Utils.GetDBDateTime(rdr[JobCustomsClearanceStr.s095]);
						row.Reference = MyCode.Utils.GetDBString(rdr[JobCustomsClearanceStr.s406], "");
						row.Notes = MyCode.Utils.GetDBString(rdr[JobCustomsClearanceStr.s674], "");
						// GoodsReceivedNotesFK sits among the audit columns, but each lookup is
						// keyed, so its place in this sequence has no effect on the result.
						row.GoodsReceivedNotesFK = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s623]);
						row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s451]);
						row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobCustomsClearanceStr.s470]);
						row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s489]);
						row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[JobCustomsClearanceStr.s508]);
						row.IsDeleted = MyCode.Utils.GetDBBool(rdr[JobCustomsClearanceStr.s527], false);
						row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[JobCustomsClearanceStr.s546], 0);
						row.SysRef = MyCode.Utils.GetDBString(rdr[JobCustomsClearanceStr.s573], "");
						row.CostAllocation = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s977]);
						row.ItemCount = MyCode.Utils.GetDBInt32Null(rdr[JobCustomsClearanceStr.s006]);
					list.Add(row);
				}


				return list;

			}
		}

		public static async Task<List<JobCustomsClearance>> JobCustomsClearance(string sql)
		{

			// Completes synchronously, and any mapping exception is captured in the returned Task.
			return JobCustomsClearance(MyCode.Utils.W(sql));

		}

		public static List<JobCustomsClearance> JobCustomsClearance_X(string sql)
		{

			return JobCustomsClearance(MyCode.Utils.W(sql));

		}


		/// <summary>
		/// Passes W's result to the JobDrivingLicense overload that accepts it, with the same
		/// synchronous, already completed Task behaviour as the other Task overloads.
		/// </summary>
		public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string sql)
		{

			return JobDrivingLicense(MyCode.Utils.W(sql));

		}

		/// <summary>
		/// The synchronous counterpart returns the JobDrivingLicense list directly and lets
		/// exceptions propagate immediately.
		/// </summary>
		public static List<JobDrivingLicense> JobDrivingLicense_X(string sql)
		{

			return JobDrivingLicense(MyCode.Utils.W(sql));

		}



        /// <summary>
        /// Returns list of FinancialAudit.
        /// </summary>
        public static List<FinancialAudit> FinancialAudit(SqlDataReader rdr)
        {
            // Follows the same reader ownership rules as the job mappers: the reader is disposed
            // on every exit, and a null reader returns null.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<FinancialAudit> list = new List<FinancialAudit>();


                while (rdr.Read())
                {
                    var row = new FinancialAudit();

                        // FinancialAudit rows have no JobFK, Amount, CurrencyFK, TransDate,
                        // Reference, CostAllocation or ItemCount; only EntryID, AuditTypeFK, the
                        // period and progress dates, Notes and the shared audit columns are read.
                        row.EntryID = MyCode.Utils.GetDBInt32(rdr[FinancialAuditStr.s234], 0);
                        row.AuditTypeFK = MyCode.Utils.GetDBInt32(rdr[FinancialAuditStr.s326], 0);
                        // PeriodCoveredStart and PeriodCoveredEnd use GetDBDateTime, while the
                        // three audit progress dates use GetDBDateTimeNull; nothing here checks
                        // that the start comes before the end.
                        row.PeriodCoveredStart = MyCode.Utils.GetDBDateTime(rdr[FinancialAuditStr.s349]);
                        row.PeriodCoveredEnd = MyCode.Utils.GetDBDateTime(rdr[FinancialAuditStr.s386]);
                        row.DateAuditStarted = MyCode.Utils.GetDBDateTimeNull(rdr[FinancialAuditStr.s419]);
                        row.DateAuditEnded = MyCode.Utils.GetDBDateTimeNull(rdr[FinancialAuditStr.s452]);
                        row.DateReportSubmitted = MyCode.Utils.GetDBDateTimeNull(rdr[FinancialAuditStr.s481]);
                        // Notes uses key s674 and the audit columns use s451 to s573, the same
                        // names as in the job mappers, but each is read from FinancialAuditStr.
                        row.Notes = MyCode.Utils.GetDBString(rdr[FinancialAuditStr.s674], "");
                        row.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[FinancialAuditStr.s451]);
                        row.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[FinancialAuditStr.s470]);
                        row.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[FinancialAuditStr.s489]);
                        row.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[FinancialAuditStr.s508]);
                        row.IsDeleted = MyCode.Utils.GetDBBool(rdr[FinancialAuditStr.s527], false);
                        row.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[FinancialAuditStr.s546], 0);
                        row.SysRef = MyCode.Utils.GetDBString(rdr[FinancialAuditStr.s573], "");
                    list.Add(row);
                }


                // As with the other mappers, an empty result set yields an empty list rather than
                // null.
                return list;

            }
        }

    }
}
