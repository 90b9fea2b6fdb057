using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{ 
	#if REPEAT // built in Frequency.2.cs
	[Table("tbFrequency", Schema = "dbo")]
	#endif
	public partial class Frequency
	{
       
        #region Entity Members

        #if REPEAT // built in Frequency.2.cs
        public int EntryID { get; set; }
        public string FrequencyName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        #endif
        /// <summary>
        /// A boolean rather than nullable, so it always appears in the URL text as "True" or
        /// "False".
        /// </summary>
        #if REPEAT // built in Frequency.2.cs
        public bool IsDeleted { get; set; }
        #endif
        /// <summary>
        /// Written as a plain number in the URL text. Any concurrency use of this column is outside
        /// this class.
        /// </summary>
        #if REPEAT // built in Frequency.2.cs
        public long SysRowVersion { get; set; }
        #endif

		#endregion Entity Members

        #region Added Members

        /// <summary>
        /// Static, so one value is shared by every Frequency instance in the application domain
        /// rather than held per record.
        /// </summary>
        private static string _entityKey = "";

        /// <summary>
        /// The three underscore-prefixed properties always return an empty string in this class.
        /// </summary>
        #if REPEAT // built in Frequency.2.cs
        public string _ModelName { get { return ""; } }
        #endif

        #if REPEAT // built in Frequency.2.cs
        public string _TableName { get { return ""; } }
        #endif

        #if REPEAT // built in Frequency.2.cs
        public string _SelectSQL { get { return ""; } }
        #endif


        /// <summary>
        /// Method for overriding ToString implemented in all entities.
        /// </summary>
        /// <returns>delimited string.</returns>
        public override string ToString()
        {
            // Produces the values run together with no separator. The "&= " separators first
            // become "&", and then every "&" is removed, including any "&" inside FrequencyName.
            // Example: EntryID 5, FrequencyName "Monthly", nullable fields null, IsDeleted false,
            // SysRowVersion 3 gives
            // "5FrequencyName=MonthlyCreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=FalseSysRowVersion=3".
            // Only the "EntryID=" label is stripped; the other labels stay in the text.
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("&= ", "&").Replace("&", ""); ;
        }

        /// <summary>
        /// toString for ajax/json functions
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {            
            // The withParents value is passed on, but ToStringUrlParameters builds the same text
            // either way, so the output does not depend on it. Order matters here. "=null" is cut
            // to "=" first, and then every remaining "null" is removed wherever it occurs,
            // including inside FrequencyName text. The "&" separators are kept. Example: EntryID 5
            // and name "Monthly" gives "5&FrequencyName=Monthly&CreatedBy=&..." ending in
            // "&SysRowVersion=3".
            return ToStringUrlParameters(withParents).Replace("EntryID=", "").Replace("&= ", "&").Replace("%20", " ").Replace("=null", "=").Replace("null", "");
        }

        /// <summary>
        /// Method for providing proper url extention for href for js ajax posts.
        /// </summary>
        /// <returns>delimited string.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // This is the base text that ToString, ToStringJson and ToStringUrl all build on.
            // Fields always appear in this fixed order, joined by the three-character separator
            // "&= ", and the callers' Replace chains depend on exactly that separator. An EntryID
            // below 1, such as 0 for a record not yet saved, is written as an empty value. A null
            // or empty name and null nullable fields are also written empty, so "EntryID=&=
            // FrequencyName=&= ..." is a valid result. Values are not URL-encoded. Dates and
            // booleans use the current culture's ToString, so CreatedOn and UpdatedOn text differs
            // between server cultures and IsDeleted is written as "True" or "False". The
            // withParents parameter is not read.
            return "EntryID="
                + (EntryID < 1 ? "" : EntryID.ToString()) + "&= "
                + "FrequencyName="
                + (string.IsNullOrEmpty(FrequencyName) ? "" : FrequencyName) + "&= "
                + "CreatedBy="
                + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&= "
                + "CreatedOn="
                + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&= "
                + "UpdatedBy="
                + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&= "
                + "UpdatedOn="
                + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&= "
                + "IsDeleted="
                + IsDeleted.ToString() + "&= "
                + "SysRowVersion="
                + SysRowVersion.ToString() + ""
                + "";
        }

        /// <summary>
        /// Delimited list of the column values for use in urls.
        /// </summary>
        /// <returns>delimited string.</returns>
        public string ToStringUrl()
        {
            // Only "&" is removed, so each "&= " separator leaves "= " behind. Example: EntryID 5,
            // name "Monthly", other fields null, IsDeleted false, SysRowVersion 3 gives "5=
            // FrequencyName=Monthly= CreatedBy== CreatedOn== UpdatedBy== UpdatedOn==
            // IsDeleted=False= SysRowVersion=3". The "EntryIDEncrypted=" replacement finds no
            // match in the text built by ToStringUrlParameters.
            return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("EntryIDEncrypted=", "").Replace("&", "");;
        }
        #endregion Added Members

        #region Access to static methods in SysData procs.


        /// <summary>
        /// Get a list of records with simple search and pagination functionality.
        /// </summary>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <param name="pageNo">Given or current page.</param>
        /// <param name="pageSize">Number of rows on each page.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.2.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + ", @Search = '" + Utils.valNull(search).Replace("'", "''") + "', @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get first record found with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.2.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + ", @Search = '" + Utils.valNull(search).Replace("'", "''") + "', @WhichRow = 'FIRST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get last record found with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.2.cs
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + ", @Search = '" + Utils.valNull(search).Replace("'", "''") + "', @WhichRow = 'LAST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get previous record relative to given identity and with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.2.cs
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + ", @Search = '" + Utils.valNull(search).Replace("'", "''") + "', @WhichRow = 'PREVIOUS', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get next record relative to given identity and with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.2.cs
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + ", @Search = '" + Utils.valNull(search).Replace("'", "''") + "', @WhichRow = 'NEXT', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        #endregion Access to static methods in SysData procs.

        #region Class methods

        #endregion Class methods

		#region Relational members

        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// The child list is read synchronously with ToList on first use and kept on this
			// instance, so later calls do not see rows added or changed in the database. The cache
			// is filled even when a filter is also passed, so the first filtered call runs two
			// queries. The cache is keyed only by this instance and not by EntryID, so changing
			// EntryID after the first call still returns the old children.
			if(AdmissionApplicationProcessingActionDurationUnits__ == null)
				AdmissionApplicationProcessingActionDurationUnits__ = db.AdmissionApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<AdmissionApplicationProcessingAction>();

			// A non-empty filter always runs a fresh asynchronous query and never uses or updates
			// the cached list. The string is applied as a dynamic predicate over the child type's
			// members, so a member name that does not exist fails when the query is built or run,
			// not at compile time. A null or empty filter falls through to the cached list.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.AdmissionApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<AdmissionApplicationProcessingAction>();
			
			// Returns the same list instance on every unfiltered call, so callers that change the
			// collection change what later callers receive.
			return this.AdmissionApplicationProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<AnniversaryProfile>> AnniversaryProfileFrequencyFKs(string sqlFilter = "")
		{
			// AnniversaryProfile rows are matched on their Frequency column. The first call caches
			// them on this instance for good, as the first relational method does; see the
			// comments on its cache, filter and return steps.
			if(AnniversaryProfileFrequencyFKs__ == null)
				AnniversaryProfileFrequencyFKs__ = db.AnniversaryProfile.Where(x => x.Frequency == this.EntryID).ToList<AnniversaryProfile>();

			// Filtered calls always query again, are not cached, and use a dynamic predicate
			// string.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.AnniversaryProfile.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<AnniversaryProfile>();
			
			return this.AnniversaryProfileFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit, which shows that processing-action tables use a Frequency
			// row as a duration unit. The list is cached on first call.
			if(ApplicationProcessingActionDurationUnits__ == null)
				ApplicationProcessingActionDurationUnits__ = db.ApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<ApplicationProcessingAction>();

			// The filter path always queries again and leaves the cache unchanged.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<ApplicationProcessingAction>();
			
			return this.ApplicationProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupFrequencyFKs(string sqlFilter = "")
		{
			// AutoSweepSetup rows are matched on Frequency and cached on first call.
			if(AutoSweepSetupFrequencyFKs__ == null)
				AutoSweepSetupFrequencyFKs__ = db.AutoSweepSetup.Where(x => x.Frequency == this.EntryID).ToList<AutoSweepSetup>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.AutoSweepSetup.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<AutoSweepSetup>();
			
			return this.AutoSweepSetupFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BailRequestProcessingActionDurationUnits__ == null)
				BailRequestProcessingActionDurationUnits__ = db.BailRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BailRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.BailRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BailRequestProcessingAction>();
			
			return this.BailRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricFaceProcessingActionDurationUnits__ == null)
				BiometricFaceProcessingActionDurationUnits__ = db.BiometricFaceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricFaceProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.BiometricFaceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricFaceProcessingAction>();
			
			return this.BiometricFaceProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricFingerProcessingActionDurationUnits__ == null)
				BiometricFingerProcessingActionDurationUnits__ = db.BiometricFingerProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricFingerProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.BiometricFingerProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricFingerProcessingAction>();
			
			return this.BiometricFingerProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricIrisProcessingActionDurationUnits__ == null)
				BiometricIrisProcessingActionDurationUnits__ = db.BiometricIrisProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricIrisProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.BiometricIrisProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricIrisProcessingAction>();
			
			return this.BiometricIrisProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesFrequencyFKs(string sqlFilter = "")
		{
			// Matched on NextSendFrequency rather than on a column named Frequency. The list is
			// cached on first call.
			if(BroadcastMessagesFrequencyFKs__ == null)
				BroadcastMessagesFrequencyFKs__ = db.BroadcastMessages.Where(x => x.NextSendFrequency == this.EntryID).ToList<BroadcastMessages>();

			// The filter runs against BroadcastMessages members, is always read fresh, and is not
			// cached.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.BroadcastMessages.Where(x => x.NextSendFrequency == this.EntryID).Where(sqlFilter).ToListAsync<BroadcastMessages>();
			
			return this.BroadcastMessagesFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(CacNameReservationAppnProcessingActionDurationUnits__ == null)
				CacNameReservationAppnProcessingActionDurationUnits__ = db.CacNameReservationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<CacNameReservationAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.CacNameReservationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<CacNameReservationAppnProcessingAction>();
			
			return this.CacNameReservationAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(CacRegistrationAppnProcessingActionDurationUnits__ == null)
				CacRegistrationAppnProcessingActionDurationUnits__ = db.CacRegistrationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<CacRegistrationAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.CacRegistrationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<CacRegistrationAppnProcessingAction>();
			
			return this.CacRegistrationAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Contract>> ContractRenewalFrequencys(string sqlFilter = "")
		{
			// Matched on RenewalFrequency and cached on first call.
			if(ContractRenewalFrequencys__ == null)
				ContractRenewalFrequencys__ = db.Contract.Where(x => x.RenewalFrequency == this.EntryID).ToList<Contract>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Contract.Where(x => x.RenewalFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Contract>();
			
			return this.ContractRenewalFrequencys__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Course>> CourseFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(CourseFrequencyFKs__ == null)
				CourseFrequencyFKs__ = db.Course.Where(x => x.Frequency == this.EntryID).ToList<Course>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Course.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<Course>();
			
			return this.CourseFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(CourtFilingTypeFeeFrequencyFKs__ == null)
				CourtFilingTypeFeeFrequencyFKs__ = db.CourtFilingType.Where(x => x.FeeFrequency == this.EntryID).ToList<CourtFilingType>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.CourtFilingType.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<CourtFilingType>();
			
			return this.CourtFilingTypeFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DataChangeRequestProcessingActionDurationUnits__ == null)
				DataChangeRequestProcessingActionDurationUnits__ = db.DataChangeRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DataChangeRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.DataChangeRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DataChangeRequestProcessingAction>();
			
			return this.DataChangeRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiAssessmentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on AssessmentFrequency and cached on first call.
			if(DepartmentKpiAssessmentFrequencyFKs__ == null)
				DepartmentKpiAssessmentFrequencyFKs__ = db.DepartmentKpi.Where(x => x.AssessmentFrequency == this.EntryID).ToList<DepartmentKpi>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.DepartmentKpi.Where(x => x.AssessmentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<DepartmentKpi>();
			
			return this.DepartmentKpiAssessmentFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DetentionRequestProcessingActionDurationUnits__ == null)
				DetentionRequestProcessingActionDurationUnits__ = db.DetentionRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DetentionRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.DetentionRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DetentionRequestProcessingAction>();
			
			return this.DetentionRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DrivingLicenseAppnProcessingActionDurationUnits__ == null)
				DrivingLicenseAppnProcessingActionDurationUnits__ = db.DrivingLicenseAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DrivingLicenseAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.DrivingLicenseAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DrivingLicenseAppnProcessingAction>();
			
			return this.DrivingLicenseAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiAssessmentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on AssessmentFrequency and cached on first call.
			if(EmployeeKpiAssessmentFrequencyFKs__ == null)
				EmployeeKpiAssessmentFrequencyFKs__ = db.EmployeeKpi.Where(x => x.AssessmentFrequency == this.EntryID).ToList<EmployeeKpi>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.EmployeeKpi.Where(x => x.AssessmentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<EmployeeKpi>();
			
			return this.EmployeeKpiAssessmentFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(EmployeePromotionsProcessingActionDurationUnits__ == null)
				EmployeePromotionsProcessingActionDurationUnits__ = db.EmployeePromotionsProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<EmployeePromotionsProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.EmployeePromotionsProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<EmployeePromotionsProcessingAction>();
			
			return this.EmployeePromotionsProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(EmployeeTerminatedProcessingActionDurationUnits__ == null)
				EmployeeTerminatedProcessingActionDurationUnits__ = db.EmployeeTerminatedProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<EmployeeTerminatedProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.EmployeeTerminatedProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<EmployeeTerminatedProcessingAction>();
			
			return this.EmployeeTerminatedProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<GLTransRecurring>> GLTransRecurringFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(GLTransRecurringFrequencyFKs__ == null)
				GLTransRecurringFrequencyFKs__ = db.GLTransRecurring.Where(x => x.Frequency == this.EntryID).ToList<GLTransRecurring>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.GLTransRecurring.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<GLTransRecurring>();
			
			return this.GLTransRecurringFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TalviniaApplicationProcessingActionDurationUnits__ == null)
				TalviniaApplicationProcessingActionDurationUnits__ = db.TalviniaApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TalviniaApplicationProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TalviniaApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TalviniaApplicationProcessingAction>();
			
			return this.TalviniaApplicationProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(InspectionTypeFeesFeeFrequencyFKs__ == null)
				InspectionTypeFeesFeeFrequencyFKs__ = db.InspectionTypeFees.Where(x => x.FeeFrequency == this.EntryID).ToList<InspectionTypeFees>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.InspectionTypeFees.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<InspectionTypeFees>();
			
			return this.InspectionTypeFeesFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Investment>> InvestmentReturnsFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReturnsFrequency and cached on first call.
			if(InvestmentReturnsFrequencyFKs__ == null)
				InvestmentReturnsFrequencyFKs__ = db.Investment.Where(x => x.ReturnsFrequency == this.EntryID).ToList<Investment>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Investment.Where(x => x.ReturnsFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Investment>();
			
			return this.InvestmentReturnsFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Invoice>> InvoiceRecurringFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RecurringFrequency and cached on first call.
			if(InvoiceRecurringFrequencyFKs__ == null)
				InvoiceRecurringFrequencyFKs__ = db.Invoice.Where(x => x.RecurringFrequency == this.EntryID).ToList<Invoice>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Invoice.Where(x => x.RecurringFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Invoice>();
			
			return this.InvoiceRecurringFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceProcessingActionDurationUnits__ == null)
				InvoiceProcessingActionDurationUnits__ = db.InvoiceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.InvoiceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceProcessingAction>();
			
			return this.InvoiceProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceRequestProcessingActionDurationUnits__ == null)
				InvoiceRequestProcessingActionDurationUnits__ = db.InvoiceRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.InvoiceRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceRequestProcessingAction>();
			
			return this.InvoiceRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceRequestQuotesProcessingActionDurationUnits__ == null)
				InvoiceRequestQuotesProcessingActionDurationUnits__ = db.InvoiceRequestQuotesProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceRequestQuotesProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.InvoiceRequestQuotesProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceRequestQuotesProcessingAction>();
			
			return this.InvoiceRequestQuotesProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobAccountingTaxFeesBillingFrequencyFKs__ == null)
				JobAccountingTaxFeesBillingFrequencyFKs__ = db.JobAccountingTaxFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobAccountingTaxFees>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.JobAccountingTaxFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobAccountingTaxFees>();
			
			return this.JobAccountingTaxFeesBillingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobAuditFeesBillingFrequencyFKs__ == null)
				JobAuditFeesBillingFrequencyFKs__ = db.JobAuditFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobAuditFees>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.JobAuditFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobAuditFees>();
			
			return this.JobAuditFeesBillingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobLegalFeesBillingFrequencyFKs__ == null)
				JobLegalFeesBillingFrequencyFKs__ = db.JobLegalFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobLegalFees>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.JobLegalFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobLegalFees>();
			
			return this.JobLegalFeesBillingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobSoftwareDevelopmentFeesBillingFrequencyFKs__ == null)
				JobSoftwareDevelopmentFeesBillingFrequencyFKs__ = db.JobSoftwareDevelopmentFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobSoftwareDevelopmentFees>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.JobSoftwareDevelopmentFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobSoftwareDevelopmentFees>();
			
			return this.JobSoftwareDevelopmentFeesBillingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(LeaveScheduleProcessingActionDurationUnits__ == null)
				LeaveScheduleProcessingActionDurationUnits__ = db.LeaveScheduleProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<LeaveScheduleProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.LeaveScheduleProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<LeaveScheduleProcessingAction>();
			
			return this.LeaveScheduleProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(LicenseApplicationProcessingActionDurationUnits__ == null)
				LicenseApplicationProcessingActionDurationUnits__ = db.LicenseApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<LicenseApplicationProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.LicenseApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<LicenseApplicationProcessingAction>();
			
			return this.LicenseApplicationProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(LicensedActivityRateFeeFrequencyFKs__ == null)
				LicensedActivityRateFeeFrequencyFKs__ = db.LicensedActivityRate.Where(x => x.FeeFrequency == this.EntryID).ToList<LicensedActivityRate>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.LicensedActivityRate.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<LicensedActivityRate>();
			
			return this.LicensedActivityRateFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Loan>> LoanRepaymentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepaymentFrequency and cached on first call.
			if(LoanRepaymentFrequencyFKs__ == null)
				LoanRepaymentFrequencyFKs__ = db.Loan.Where(x => x.RepaymentFrequency == this.EntryID).ToList<Loan>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Loan.Where(x => x.RepaymentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Loan>();
			
			return this.LoanRepaymentFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<LucRate>> LucRateFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(LucRateFrequencyFKs__ == null)
				LucRateFrequencyFKs__ = db.LucRate.Where(x => x.Frequency == this.EntryID).ToList<LucRate>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.LucRate.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<LucRate>();
			
			return this.LucRateFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleMaintenanceFrequencyFKs(string sqlFilter = "")
		{
			// Matched on MaintenanceFrequency and cached on first call.
			if(MaintenanceScheduleMaintenanceFrequencyFKs__ == null)
				MaintenanceScheduleMaintenanceFrequencyFKs__ = db.MaintenanceSchedule.Where(x => x.MaintenanceFrequency == this.EntryID).ToList<MaintenanceSchedule>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.MaintenanceSchedule.Where(x => x.MaintenanceFrequency == this.EntryID).Where(sqlFilter).ToListAsync<MaintenanceSchedule>();
			
			return this.MaintenanceScheduleMaintenanceFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Meeting>> MeetingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(MeetingFrequencyFKs__ == null)
				MeetingFrequencyFKs__ = db.Meeting.Where(x => x.Frequency == this.EntryID).ToList<Meeting>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Meeting.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<Meeting>();
			
			return this.MeetingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryMembershipFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on MembershipFeeFrequency and cached on first call.
			if(MembershipCategoryMembershipFeeFrequencyFKs__ == null)
				MembershipCategoryMembershipFeeFrequencyFKs__ = db.MembershipCategory.Where(x => x.MembershipFeeFrequency == this.EntryID).ToList<MembershipCategory>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.MembershipCategory.Where(x => x.MembershipFeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<MembershipCategory>();
			
			return this.MembershipCategoryMembershipFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<NewsLetter>> NewsLetterFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(NewsLetterFrequencyFKs__ == null)
				NewsLetterFrequencyFKs__ = db.NewsLetter.Where(x => x.Frequency == this.EntryID).ToList<NewsLetter>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.NewsLetter.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<NewsLetter>();
			
			return this.NewsLetterFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(OverTimeProcessingActionDurationUnits__ == null)
				OverTimeProcessingActionDurationUnits__ = db.OverTimeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<OverTimeProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.OverTimeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<OverTimeProcessingAction>();
			
			return this.OverTimeProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PayGradeEntitlement>> PayGradeEntitlementFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(PayGradeEntitlementFrequencyFKs__ == null)
				PayGradeEntitlementFrequencyFKs__ = db.PayGradeEntitlement.Where(x => x.Frequency == this.EntryID).ToList<PayGradeEntitlement>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PayGradeEntitlement.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<PayGradeEntitlement>();
			
			return this.PayGradeEntitlementFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PayItem>> PayItemFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(PayItemFrequencyFKs__ == null)
				PayItemFrequencyFKs__ = db.PayItem.Where(x => x.Frequency == this.EntryID).ToList<PayItem>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PayItem.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<PayItem>();
			
			return this.PayItemFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PayRollProcessProcessingActionDurationUnits__ == null)
				PayRollProcessProcessingActionDurationUnits__ = db.PayRollProcessProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PayRollProcessProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PayRollProcessProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PayRollProcessProcessingAction>();
			
			return this.PayRollProcessProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotEncumberanceProcessingActionDurationUnits__ == null)
				PlotEncumberanceProcessingActionDurationUnits__ = db.PlotEncumberanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotEncumberanceProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PlotEncumberanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotEncumberanceProcessingAction>();
			
			return this.PlotEncumberanceProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotOwnerShipChangeProcessingActionDurationUnits__ == null)
				PlotOwnerShipChangeProcessingActionDurationUnits__ = db.PlotOwnerShipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotOwnerShipChangeProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PlotOwnerShipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotOwnerShipChangeProcessingAction>();
			
			return this.PlotOwnerShipChangeProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotOwnerShipProcessingActionDurationUnits__ == null)
				PlotOwnerShipProcessingActionDurationUnits__ = db.PlotOwnerShipProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotOwnerShipProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PlotOwnerShipProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotOwnerShipProcessingAction>();
			
			return this.PlotOwnerShipProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<Project>> ProjectBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(ProjectBillingFrequencyFKs__ == null)
				ProjectBillingFrequencyFKs__ = db.Project.Where(x => x.BillingFrequency == this.EntryID).ToList<Project>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.Project.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Project>();
			
			return this.ProjectBillingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ProjectReportCC>> ProjectReportCCReportingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReportingFrequency and cached on first call.
			if(ProjectReportCCReportingFrequencyFKs__ == null)
				ProjectReportCCReportingFrequencyFKs__ = db.ProjectReportCC.Where(x => x.ReportingFrequency == this.EntryID).ToList<ProjectReportCC>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ProjectReportCC.Where(x => x.ReportingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<ProjectReportCC>();
			
			return this.ProjectReportCCReportingFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PropertyOwnershipChangeProcessingActionDurationUnits__ == null)
				PropertyOwnershipChangeProcessingActionDurationUnits__ = db.PropertyOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PropertyOwnershipChangeProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PropertyOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PropertyOwnershipChangeProcessingAction>();
			
			return this.PropertyOwnershipChangeProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PublicEventPermitProcessingActionDurationUnits__ == null)
				PublicEventPermitProcessingActionDurationUnits__ = db.PublicEventPermitProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PublicEventPermitProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.PublicEventPermitProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PublicEventPermitProcessingAction>();
			
			return this.PublicEventPermitProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(ReversalRequestProcessingActionDurationUnits__ == null)
				ReversalRequestProcessingActionDurationUnits__ = db.ReversalRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<ReversalRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ReversalRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<ReversalRequestProcessingAction>();
			
			return this.ReversalRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsReminderFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReminderFrequency and cached on first call.
			if(ScheduledPaymentsReminderFrequencyFKs__ == null)
				ScheduledPaymentsReminderFrequencyFKs__ = db.ScheduledPayments.Where(x => x.ReminderFrequency == this.EntryID).ToList<ScheduledPayments>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ScheduledPayments.Where(x => x.ReminderFrequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledPayments>();
			
			return this.ScheduledPaymentsReminderFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ScheduledReport>> ScheduledReportFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(ScheduledReportFrequencyFKs__ == null)
				ScheduledReportFrequencyFKs__ = db.ScheduledReport.Where(x => x.Frequency == this.EntryID).ToList<ScheduledReport>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ScheduledReport.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledReport>();
			
			return this.ScheduledReportFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<ScheduledTask>> ScheduledTaskFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(ScheduledTaskFrequencyFKs__ == null)
				ScheduledTaskFrequencyFKs__ = db.ScheduledTask.Where(x => x.Frequency == this.EntryID).ToList<ScheduledTask>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.ScheduledTask.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledTask>();
			
			return this.ScheduledTaskFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(SearchWarrantProcessingActionDurationUnits__ == null)
				SearchWarrantProcessingActionDurationUnits__ = db.SearchWarrantProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<SearchWarrantProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.SearchWarrantProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<SearchWarrantProcessingAction>();
			
			return this.SearchWarrantProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<StaffActivityReport>> StaffActivityReportFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(StaffActivityReportFrequencyFKs__ == null)
				StaffActivityReportFrequencyFKs__ = db.StaffActivityReport.Where(x => x.Frequency == this.EntryID).ToList<StaffActivityReport>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.StaffActivityReport.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffActivityReport>();
			
			return this.StaffActivityReportFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailRepmtFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepmtFrequency and cached on first call.
			if(StaffLoanDetailRepmtFrequencyFKs__ == null)
				StaffLoanDetailRepmtFrequencyFKs__ = db.StaffLoanDetail.Where(x => x.RepmtFrequency == this.EntryID).ToList<StaffLoanDetail>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.StaffLoanDetail.Where(x => x.RepmtFrequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanDetail>();
			
			return this.StaffLoanDetailRepmtFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestRepmtFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepmtFrequency and cached on first call.
			if(StaffLoanRequestRepmtFrequencyFKs__ == null)
				StaffLoanRequestRepmtFrequencyFKs__ = db.StaffLoanRequest.Where(x => x.RepmtFrequency == this.EntryID).ToList<StaffLoanRequest>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.StaffLoanRequest.Where(x => x.RepmtFrequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanRequest>();
			
			return this.StaffLoanRequestRepmtFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(StaffLoanRequestProcessingActionDurationUnits__ == null)
				StaffLoanRequestProcessingActionDurationUnits__ = db.StaffLoanRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<StaffLoanRequestProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.StaffLoanRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanRequestProcessingAction>();
			
			return this.StaffLoanRequestProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxAuditProcessingActionDurationUnits__ == null)
				TaxAuditProcessingActionDurationUnits__ = db.TaxAuditProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxAuditProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TaxAuditProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxAuditProcessingAction>();
			
			return this.TaxAuditProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxClearanceProcessingActionDurationUnits__ == null)
				TaxClearanceProcessingActionDurationUnits__ = db.TaxClearanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxClearanceProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TaxClearanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxClearanceProcessingAction>();
			
			return this.TaxClearanceProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxFilingProcessingActionDurationUnits__ == null)
				TaxFilingProcessingActionDurationUnits__ = db.TaxFilingProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxFilingProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TaxFilingProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxFilingProcessingAction>();
			
			return this.TaxFilingProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxRegistrationProcessingActionDurationUnits__ == null)
				TaxRegistrationProcessingActionDurationUnits__ = db.TaxRegistrationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxRegistrationProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TaxRegistrationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxRegistrationProcessingAction>();
			
			return this.TaxRegistrationProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TaxType>> TaxTypePaymentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on PaymentFrequency and cached on first call.
			if(TaxTypePaymentFrequencyFKs__ == null)
				TaxTypePaymentFrequencyFKs__ = db.TaxType.Where(x => x.PaymentFrequency == this.EntryID).ToList<TaxType>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TaxType.Where(x => x.PaymentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<TaxType>();
			
			return this.TaxTypePaymentFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TitleDocValidationAppnProcessingActionDurationUnits__ == null)
				TitleDocValidationAppnProcessingActionDurationUnits__ = db.TitleDocValidationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TitleDocValidationAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.TitleDocValidationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TitleDocValidationAppnProcessingAction>();
			
			return this.TitleDocValidationAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VacancyProcessingActionDurationUnits__ == null)
				VacancyProcessingActionDurationUnits__ = db.VacancyProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VacancyProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VacancyProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VacancyProcessingAction>();
			
			return this.VacancyProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyFrequencyFKs(string sqlFilter = "")
		{
			// Matched on the Frequency column of VehicleInspectionFrequency, which explains the
			// doubled word in the method name. The list is cached on first call.
			if(VehicleInspectionFrequencyFrequencyFKs__ == null)
				VehicleInspectionFrequencyFrequencyFKs__ = db.VehicleInspectionFrequency.Where(x => x.Frequency == this.EntryID).ToList<VehicleInspectionFrequency>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VehicleInspectionFrequency.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleInspectionFrequency>();
			
			return this.VehicleInspectionFrequencyFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(VehicleLicenseFeeFeeFrequencyFKs__ == null)
				VehicleLicenseFeeFeeFrequencyFKs__ = db.VehicleLicenseFee.Where(x => x.FeeFrequency == this.EntryID).ToList<VehicleLicenseFee>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VehicleLicenseFee.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleLicenseFee>();
			
			return this.VehicleLicenseFeeFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VehicleOwnershipChangeProcessingActionDurationUnits__ == null)
				VehicleOwnershipChangeProcessingActionDurationUnits__ = db.VehicleOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VehicleOwnershipChangeProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VehicleOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VehicleOwnershipChangeProcessingAction>();
			
			return this.VehicleOwnershipChangeProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VehiclePlateNumberAppnProcessingActionDurationUnits__ == null)
				VehiclePlateNumberAppnProcessingActionDurationUnits__ = db.VehiclePlateNumberAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VehiclePlateNumberAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VehiclePlateNumberAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VehiclePlateNumberAppnProcessingAction>();
			
			return this.VehiclePlateNumberAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(VehicleRoadWorthinessFeeFeeFrequencyFKs__ == null)
				VehicleRoadWorthinessFeeFeeFrequencyFKs__ = db.VehicleRoadWorthinessFee.Where(x => x.FeeFrequency == this.EntryID).ToList<VehicleRoadWorthinessFee>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VehicleRoadWorthinessFee.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleRoadWorthinessFee>();
			
			return this.VehicleRoadWorthinessFeeFeeFrequencyFKs__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselNameAppnProcessingActionDurationUnits__ == null)
				VesselNameAppnProcessingActionDurationUnits__ = db.VesselNameAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselNameAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VesselNameAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselNameAppnProcessingAction>();
			
			return this.VesselNameAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselOwnershipAppnProcessingActionDurationUnits__ == null)
				VesselOwnershipAppnProcessingActionDurationUnits__ = db.VesselOwnershipAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselOwnershipAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VesselOwnershipAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselOwnershipAppnProcessingAction>();
			
			return this.VesselOwnershipAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselRegisterAppnProcessingActionDurationUnits__ == null)
				VesselRegisterAppnProcessingActionDurationUnits__ = db.VesselRegisterAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselRegisterAppnProcessingAction>();

			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.VesselRegisterAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselRegisterAppnProcessingAction>();
			
			return this.VesselRegisterAppnProcessingActionDurationUnits__;
		}
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// assumes you use proper syntax for entiry framework queries.</param>
		public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRateFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call. As with every method here, the first
			// call blocks on the synchronous ToList before any await.
			if(WasteBillingRateFrequencyFKs__ == null)
				WasteBillingRateFrequencyFKs__ = db.WasteBillingRate.Where(x => x.Frequency == this.EntryID).ToList<WasteBillingRate>();

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
				return await db.WasteBillingRate.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<WasteBillingRate>();
			
			// Returns the list cached on this instance. It never reflects database changes made
			// after the first call.
			return this.WasteBillingRateFrequencyFKs__;
		}

		#endregion Relational members

        public bool HasValue { get; set; }
        public string Value { get; set; }
	}
}
