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
	#if REPEAT // built in Frequency.Mapped.cs
	[Table("tbFrequency", Schema = "dbo")]
	#endif
	public partial class Frequency
	{
       
        #region Entity Members

        #if REPEAT // built in Frequency.Mapped.cs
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
        #if REPEAT // built in Frequency.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif
        /// <summary>
        /// Written as a plain number in the URL text. Any concurrency use of this column is outside
        /// this class.
        /// </summary>
        #if REPEAT // built in Frequency.Mapped.cs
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
        #if REPEAT // built in Frequency.Mapped.cs
        public string _ModelName { get { return ""; } }
        #endif

        #if REPEAT // built in Frequency.Mapped.cs
        public string _TableName { get { return ""; } }
        #endif

        #if REPEAT // built in Frequency.Mapped.cs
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
        #if REPEAT // built in Frequency.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get first record found with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + Utils.valNull(search) + ", @WhichRow = 'FIRST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get last record found with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.Mapped.cs
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + Utils.valNull(search) + ", @WhichRow = 'LAST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get previous record relative to given identity and with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.Mapped.cs
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + Utils.valNull(search) + ", @WhichRow = 'PREVIOUS', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif


        /// <summary>
        /// Get next record relative to given identity and with simple search and pagination functionality.
        /// </summary>
        /// <param name="id">Identity of the current record.</param>
        /// <param name="search">Simple text search, uses contains logic against entity's text columns.</param>
        /// <returns>SQL statement that executes the procedure.</returns>
        #if REPEAT // built in Frequency.Mapped.cs
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + @"tbFrequency_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search = " + Utils.valNull(search) + ", @WhichRow = 'NEXT', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        #endregion Access to static methods in SysData procs.

        #region Class methods

        #endregion Class methods

		#region Relational members

		private List<AdmissionApplicationProcessingAction> AdmissionApplicationProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// The child list is read on first use and kept on this
			// instance, so later calls do not see rows added or changed in the database. The cache
			// is filled even when a filter is also passed, so the first filtered call runs two
			// queries. The cache is keyed only by this instance and not by EntryID, so changing
			// EntryID after the first call still returns the old children.
			if(AdmissionApplicationProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				AdmissionApplicationProcessingActionDurationUnits__ = db.AdmissionApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<AdmissionApplicationProcessingAction>();
#else
				AdmissionApplicationProcessingActionDurationUnits__ = DTO.AdmissionApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// A non-empty filter always runs a fresh asynchronous query and never uses or updates
			// the cached list. The string is added to the SQL as a condition on the child table's
			// columns, so a column name that does not exist fails when the query is run,
			// not at compile time. A null or empty filter falls through to the cached list.

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.AdmissionApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<AdmissionApplicationProcessingAction>();
#else
				return DTO.AdmissionApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			// Returns the same list instance on every unfiltered call, so callers that change the
			// collection change what later callers receive.
			return this.AdmissionApplicationProcessingActionDurationUnits__;
		}
		private List<AnniversaryProfile> AnniversaryProfileFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<AnniversaryProfile>> AnniversaryProfileFrequencyFKs(string sqlFilter = "")
		{
			// AnniversaryProfile rows are matched on their FrequencyFK column. The first call caches
			// them on this instance for good, as the first relational method does; see the
			// comments on its cache, filter and return steps.
			if(AnniversaryProfileFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				AnniversaryProfileFrequencyFKs__ = db.AnniversaryProfile.Where(x => x.Frequency == this.EntryID).ToList<AnniversaryProfile>();
#else
				AnniversaryProfileFrequencyFKs__ = DTO.AnniversaryProfile(await Utils.V("SELECT * FROM [dbo].[tbAnniversaryProfile] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered calls always query again, are not cached, and use a SQL condition
			// string.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.AnniversaryProfile.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<AnniversaryProfile>();
#else
				return DTO.AnniversaryProfile(await Utils.V("SELECT * FROM [dbo].[tbAnniversaryProfile] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.AnniversaryProfileFrequencyFKs__;
		}
		private List<ApplicationProcessingAction> ApplicationProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit, which shows that processing-action tables use a Frequency
			// row as a duration unit. The list is cached on first call.
			if(ApplicationProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ApplicationProcessingActionDurationUnits__ = db.ApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<ApplicationProcessingAction>();
#else
				ApplicationProcessingActionDurationUnits__ = DTO.ApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbApplicationProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// The filter path always queries again and leaves the cache unchanged.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<ApplicationProcessingAction>();
#else
				return DTO.ApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbApplicationProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ApplicationProcessingActionDurationUnits__;
		}
		private List<AutoSweepSetup> AutoSweepSetupFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupFrequencyFKs(string sqlFilter = "")
		{
			// AutoSweepSetup rows are matched on Frequency and cached on first call.
			if(AutoSweepSetupFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				AutoSweepSetupFrequencyFKs__ = db.AutoSweepSetup.Where(x => x.Frequency == this.EntryID).ToList<AutoSweepSetup>();
#else
				AutoSweepSetupFrequencyFKs__ = DTO.AutoSweepSetup(await Utils.V("SELECT * FROM [dbo].[tbAutoSweepSetup] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.AutoSweepSetup.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<AutoSweepSetup>();
#else
				return DTO.AutoSweepSetup(await Utils.V("SELECT * FROM [dbo].[tbAutoSweepSetup] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.AutoSweepSetupFrequencyFKs__;
		}
		private List<BailRequestProcessingAction> BailRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BailRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				BailRequestProcessingActionDurationUnits__ = db.BailRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BailRequestProcessingAction>();
#else
				BailRequestProcessingActionDurationUnits__ = DTO.BailRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBailRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.BailRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BailRequestProcessingAction>();
#else
				return DTO.BailRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBailRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.BailRequestProcessingActionDurationUnits__;
		}
		private List<BiometricFaceProcessingAction> BiometricFaceProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricFaceProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				BiometricFaceProcessingActionDurationUnits__ = db.BiometricFaceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricFaceProcessingAction>();
#else
				BiometricFaceProcessingActionDurationUnits__ = DTO.BiometricFaceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricFaceProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.BiometricFaceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricFaceProcessingAction>();
#else
				return DTO.BiometricFaceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricFaceProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.BiometricFaceProcessingActionDurationUnits__;
		}
		private List<BiometricFingerProcessingAction> BiometricFingerProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricFingerProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				BiometricFingerProcessingActionDurationUnits__ = db.BiometricFingerProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricFingerProcessingAction>();
#else
				BiometricFingerProcessingActionDurationUnits__ = DTO.BiometricFingerProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricFingerProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.BiometricFingerProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricFingerProcessingAction>();
#else
				return DTO.BiometricFingerProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricFingerProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.BiometricFingerProcessingActionDurationUnits__;
		}
		private List<BiometricIrisProcessingAction> BiometricIrisProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(BiometricIrisProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				BiometricIrisProcessingActionDurationUnits__ = db.BiometricIrisProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<BiometricIrisProcessingAction>();
#else
				BiometricIrisProcessingActionDurationUnits__ = DTO.BiometricIrisProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricIrisProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.BiometricIrisProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<BiometricIrisProcessingAction>();
#else
				return DTO.BiometricIrisProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbBiometricIrisProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.BiometricIrisProcessingActionDurationUnits__;
		}
		private List<BroadcastMessages> BroadcastMessagesFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesFrequencyFKs(string sqlFilter = "")
		{
			// Matched on NextSendFrequency rather than on a column named Frequency. The list is
			// cached on first call.
			if(BroadcastMessagesFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				BroadcastMessagesFrequencyFKs__ = db.BroadcastMessages.Where(x => x.NextSendFrequency == this.EntryID).ToList<BroadcastMessages>();
#else
				BroadcastMessagesFrequencyFKs__ = DTO.BroadcastMessages(await Utils.V("SELECT * FROM [dbo].[tbBroadcastMessages] WHERE [NextSendFrequency] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// The filter runs against BroadcastMessages members, is always read fresh, and is not
			// cached.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.BroadcastMessages.Where(x => x.NextSendFrequency == this.EntryID).Where(sqlFilter).ToListAsync<BroadcastMessages>();
#else
				return DTO.BroadcastMessages(await Utils.V("SELECT * FROM [dbo].[tbBroadcastMessages] WHERE [NextSendFrequency] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.BroadcastMessagesFrequencyFKs__;
		}
		private List<CacNameReservationAppnProcessingAction> CacNameReservationAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(CacNameReservationAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				CacNameReservationAppnProcessingActionDurationUnits__ = db.CacNameReservationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<CacNameReservationAppnProcessingAction>();
#else
				CacNameReservationAppnProcessingActionDurationUnits__ = DTO.CacNameReservationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbCacNameReservationAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.CacNameReservationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<CacNameReservationAppnProcessingAction>();
#else
				return DTO.CacNameReservationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbCacNameReservationAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.CacNameReservationAppnProcessingActionDurationUnits__;
		}
		private List<CacRegistrationAppnProcessingAction> CacRegistrationAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(CacRegistrationAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				CacRegistrationAppnProcessingActionDurationUnits__ = db.CacRegistrationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<CacRegistrationAppnProcessingAction>();
#else
				CacRegistrationAppnProcessingActionDurationUnits__ = DTO.CacRegistrationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbCacRegistrationAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.CacRegistrationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<CacRegistrationAppnProcessingAction>();
#else
				return DTO.CacRegistrationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbCacRegistrationAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.CacRegistrationAppnProcessingActionDurationUnits__;
		}
		private List<Contract> ContractRenewalFrequencys__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Contract>> ContractRenewalFrequencys(string sqlFilter = "")
		{
			// Matched on RenewalFrequency and cached on first call.
			if(ContractRenewalFrequencys__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ContractRenewalFrequencys__ = db.Contract.Where(x => x.RenewalFrequency == this.EntryID).ToList<Contract>();
#else
				ContractRenewalFrequencys__ = DTO.Contract(await Utils.V("SELECT * FROM [dbo].[tbContract] WHERE [RenewalFrequency] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Contract.Where(x => x.RenewalFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Contract>();
#else
				return DTO.Contract(await Utils.V("SELECT * FROM [dbo].[tbContract] WHERE [RenewalFrequency] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ContractRenewalFrequencys__;
		}
		private List<Course> CourseFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Course>> CourseFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(CourseFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				CourseFrequencyFKs__ = db.Course.Where(x => x.Frequency == this.EntryID).ToList<Course>();
#else
				CourseFrequencyFKs__ = DTO.Course(await Utils.V("SELECT * FROM [dbo].[tbCourse] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Course.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<Course>();
#else
				return DTO.Course(await Utils.V("SELECT * FROM [dbo].[tbCourse] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.CourseFrequencyFKs__;
		}
		private List<CourtFilingType> CourtFilingTypeFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(CourtFilingTypeFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				CourtFilingTypeFeeFrequencyFKs__ = db.CourtFilingType.Where(x => x.FeeFrequency == this.EntryID).ToList<CourtFilingType>();
#else
				CourtFilingTypeFeeFrequencyFKs__ = DTO.CourtFilingType(await Utils.V("SELECT * FROM [dbo].[tbCourtFilingType] WHERE [FeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.CourtFilingType.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<CourtFilingType>();
#else
				return DTO.CourtFilingType(await Utils.V("SELECT * FROM [dbo].[tbCourtFilingType] WHERE [FeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.CourtFilingTypeFeeFrequencyFKs__;
		}
		private List<DataChangeRequestProcessingAction> DataChangeRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DataChangeRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				DataChangeRequestProcessingActionDurationUnits__ = db.DataChangeRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DataChangeRequestProcessingAction>();
#else
				DataChangeRequestProcessingActionDurationUnits__ = DTO.DataChangeRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.DataChangeRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DataChangeRequestProcessingAction>();
#else
				return DTO.DataChangeRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.DataChangeRequestProcessingActionDurationUnits__;
		}
		private List<DepartmentKpi> DepartmentKpiAssessmentFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiAssessmentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on AssessmentFrequency and cached on first call.
			if(DepartmentKpiAssessmentFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				DepartmentKpiAssessmentFrequencyFKs__ = db.DepartmentKpi.Where(x => x.AssessmentFrequency == this.EntryID).ToList<DepartmentKpi>();
#else
				DepartmentKpiAssessmentFrequencyFKs__ = DTO.DepartmentKpi(await Utils.V("SELECT * FROM [dbo].[tbDepartmentKpi] WHERE [AssessmentFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.DepartmentKpi.Where(x => x.AssessmentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<DepartmentKpi>();
#else
				return DTO.DepartmentKpi(await Utils.V("SELECT * FROM [dbo].[tbDepartmentKpi] WHERE [AssessmentFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.DepartmentKpiAssessmentFrequencyFKs__;
		}
		private List<DetentionRequestProcessingAction> DetentionRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DetentionRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				DetentionRequestProcessingActionDurationUnits__ = db.DetentionRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DetentionRequestProcessingAction>();
#else
				DetentionRequestProcessingActionDurationUnits__ = DTO.DetentionRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDetentionRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.DetentionRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DetentionRequestProcessingAction>();
#else
				return DTO.DetentionRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDetentionRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.DetentionRequestProcessingActionDurationUnits__;
		}
		private List<DrivingLicenseAppnProcessingAction> DrivingLicenseAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(DrivingLicenseAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				DrivingLicenseAppnProcessingActionDurationUnits__ = db.DrivingLicenseAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<DrivingLicenseAppnProcessingAction>();
#else
				DrivingLicenseAppnProcessingActionDurationUnits__ = DTO.DrivingLicenseAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.DrivingLicenseAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<DrivingLicenseAppnProcessingAction>();
#else
				return DTO.DrivingLicenseAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.DrivingLicenseAppnProcessingActionDurationUnits__;
		}
		private List<EmployeeKpi> EmployeeKpiAssessmentFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiAssessmentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on AssessmentFrequency and cached on first call.
			if(EmployeeKpiAssessmentFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				EmployeeKpiAssessmentFrequencyFKs__ = db.EmployeeKpi.Where(x => x.AssessmentFrequency == this.EntryID).ToList<EmployeeKpi>();
#else
				EmployeeKpiAssessmentFrequencyFKs__ = DTO.EmployeeKpi(await Utils.V("SELECT * FROM [dbo].[tbEmployeeKpi] WHERE [AssessmentFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.EmployeeKpi.Where(x => x.AssessmentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<EmployeeKpi>();
#else
				return DTO.EmployeeKpi(await Utils.V("SELECT * FROM [dbo].[tbEmployeeKpi] WHERE [AssessmentFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.EmployeeKpiAssessmentFrequencyFKs__;
		}
		private List<EmployeePromotionsProcessingAction> EmployeePromotionsProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(EmployeePromotionsProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				EmployeePromotionsProcessingActionDurationUnits__ = db.EmployeePromotionsProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<EmployeePromotionsProcessingAction>();
#else
				EmployeePromotionsProcessingActionDurationUnits__ = DTO.EmployeePromotionsProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbEmployeePromotionsProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.EmployeePromotionsProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<EmployeePromotionsProcessingAction>();
#else
				return DTO.EmployeePromotionsProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbEmployeePromotionsProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.EmployeePromotionsProcessingActionDurationUnits__;
		}
		private List<EmployeeTerminatedProcessingAction> EmployeeTerminatedProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(EmployeeTerminatedProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				EmployeeTerminatedProcessingActionDurationUnits__ = db.EmployeeTerminatedProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<EmployeeTerminatedProcessingAction>();
#else
				EmployeeTerminatedProcessingActionDurationUnits__ = DTO.EmployeeTerminatedProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbEmployeeTerminatedProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.EmployeeTerminatedProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<EmployeeTerminatedProcessingAction>();
#else
				return DTO.EmployeeTerminatedProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbEmployeeTerminatedProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.EmployeeTerminatedProcessingActionDurationUnits__;
		}
		private List<GLTransRecurring> GLTransRecurringFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<GLTransRecurring>> GLTransRecurringFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(GLTransRecurringFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				GLTransRecurringFrequencyFKs__ = db.GLTransRecurring.Where(x => x.Frequency == this.EntryID).ToList<GLTransRecurring>();
#else
				GLTransRecurringFrequencyFKs__ = DTO.GLTransRecurring(await Utils.V("SELECT * FROM [dbo].[tbGLTransRecurring] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.GLTransRecurring.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<GLTransRecurring>();
#else
				return DTO.GLTransRecurring(await Utils.V("SELECT * FROM [dbo].[tbGLTransRecurring] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.GLTransRecurringFrequencyFKs__;
		}
		private List<TalviniaApplicationProcessingAction> TalviniaApplicationProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TalviniaApplicationProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TalviniaApplicationProcessingActionDurationUnits__ = db.TalviniaApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TalviniaApplicationProcessingAction>();
#else
				TalviniaApplicationProcessingActionDurationUnits__ = DTO.TalviniaApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTalviniaApplicationProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TalviniaApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TalviniaApplicationProcessingAction>();
#else
				return DTO.TalviniaApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTalviniaApplicationProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TalviniaApplicationProcessingActionDurationUnits__;
		}
		private List<InspectionTypeFees> InspectionTypeFeesFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(InspectionTypeFeesFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InspectionTypeFeesFeeFrequencyFKs__ = db.InspectionTypeFees.Where(x => x.FeeFrequency == this.EntryID).ToList<InspectionTypeFees>();
#else
				InspectionTypeFeesFeeFrequencyFKs__ = DTO.InspectionTypeFees(await Utils.V("SELECT * FROM [dbo].[tbInspectionTypeFees] WHERE [FeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.InspectionTypeFees.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<InspectionTypeFees>();
#else
				return DTO.InspectionTypeFees(await Utils.V("SELECT * FROM [dbo].[tbInspectionTypeFees] WHERE [FeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InspectionTypeFeesFeeFrequencyFKs__;
		}
		private List<Investment> InvestmentReturnsFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Investment>> InvestmentReturnsFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReturnsFrequency and cached on first call.
			if(InvestmentReturnsFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InvestmentReturnsFrequencyFKs__ = db.Investment.Where(x => x.ReturnsFrequency == this.EntryID).ToList<Investment>();
#else
				InvestmentReturnsFrequencyFKs__ = DTO.Investment(await Utils.V("SELECT * FROM [dbo].[tbInvestment] WHERE [ReturnsFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Investment.Where(x => x.ReturnsFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Investment>();
#else
				return DTO.Investment(await Utils.V("SELECT * FROM [dbo].[tbInvestment] WHERE [ReturnsFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InvestmentReturnsFrequencyFKs__;
		}
		private List<Invoice> InvoiceRecurringFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Invoice>> InvoiceRecurringFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RecurringFrequency and cached on first call.
			if(InvoiceRecurringFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InvoiceRecurringFrequencyFKs__ = db.Invoice.Where(x => x.RecurringFrequency == this.EntryID).ToList<Invoice>();
#else
				InvoiceRecurringFrequencyFKs__ = DTO.Invoice(await Utils.V("SELECT * FROM [dbo].[tbInvoice] WHERE [RecurringFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Invoice.Where(x => x.RecurringFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Invoice>();
#else
				return DTO.Invoice(await Utils.V("SELECT * FROM [dbo].[tbInvoice] WHERE [RecurringFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InvoiceRecurringFrequencyFKs__;
		}
		private List<InvoiceProcessingAction> InvoiceProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<InvoiceProcessingAction>> InvoiceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InvoiceProcessingActionDurationUnits__ = db.InvoiceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceProcessingAction>();
#else
				InvoiceProcessingActionDurationUnits__ = DTO.InvoiceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.InvoiceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceProcessingAction>();
#else
				return DTO.InvoiceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InvoiceProcessingActionDurationUnits__;
		}
		private List<InvoiceRequestProcessingAction> InvoiceRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<InvoiceRequestProcessingAction>> InvoiceRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InvoiceRequestProcessingActionDurationUnits__ = db.InvoiceRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceRequestProcessingAction>();
#else
				InvoiceRequestProcessingActionDurationUnits__ = DTO.InvoiceRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.InvoiceRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceRequestProcessingAction>();
#else
				return DTO.InvoiceRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InvoiceRequestProcessingActionDurationUnits__;
		}
		private List<InvoiceRequestQuotesProcessingAction> InvoiceRequestQuotesProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(InvoiceRequestQuotesProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				InvoiceRequestQuotesProcessingActionDurationUnits__ = db.InvoiceRequestQuotesProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<InvoiceRequestQuotesProcessingAction>();
#else
				InvoiceRequestQuotesProcessingActionDurationUnits__ = DTO.InvoiceRequestQuotesProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestQuotesProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.InvoiceRequestQuotesProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<InvoiceRequestQuotesProcessingAction>();
#else
				return DTO.InvoiceRequestQuotesProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestQuotesProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.InvoiceRequestQuotesProcessingActionDurationUnits__;
		}
		private List<JobAccountingTaxFees> JobAccountingTaxFeesBillingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobAccountingTaxFeesBillingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				JobAccountingTaxFeesBillingFrequencyFKs__ = db.JobAccountingTaxFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobAccountingTaxFees>();
#else
				JobAccountingTaxFeesBillingFrequencyFKs__ = DTO.JobAccountingTaxFees(await Utils.V("SELECT * FROM [dbo].[tbJobAccountingTaxFees] WHERE [BillingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.JobAccountingTaxFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobAccountingTaxFees>();
#else
				return DTO.JobAccountingTaxFees(await Utils.V("SELECT * FROM [dbo].[tbJobAccountingTaxFees] WHERE [BillingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.JobAccountingTaxFeesBillingFrequencyFKs__;
		}
		private List<JobAuditFees> JobAuditFeesBillingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobAuditFeesBillingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				JobAuditFeesBillingFrequencyFKs__ = db.JobAuditFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobAuditFees>();
#else
				JobAuditFeesBillingFrequencyFKs__ = DTO.JobAuditFees(await Utils.V("SELECT * FROM [dbo].[tbJobAuditFees] WHERE [BillingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.JobAuditFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobAuditFees>();
#else
				return DTO.JobAuditFees(await Utils.V("SELECT * FROM [dbo].[tbJobAuditFees] WHERE [BillingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.JobAuditFeesBillingFrequencyFKs__;
		}
		private List<JobLegalFees> JobLegalFeesBillingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobLegalFeesBillingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				JobLegalFeesBillingFrequencyFKs__ = db.JobLegalFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobLegalFees>();
#else
				JobLegalFeesBillingFrequencyFKs__ = DTO.JobLegalFees(await Utils.V("SELECT * FROM [dbo].[tbJobLegalFees] WHERE [BillingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.JobLegalFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobLegalFees>();
#else
				return DTO.JobLegalFees(await Utils.V("SELECT * FROM [dbo].[tbJobLegalFees] WHERE [BillingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.JobLegalFeesBillingFrequencyFKs__;
		}
		private List<JobSoftwareDevelopmentFees> JobSoftwareDevelopmentFeesBillingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(JobSoftwareDevelopmentFeesBillingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				JobSoftwareDevelopmentFeesBillingFrequencyFKs__ = db.JobSoftwareDevelopmentFees.Where(x => x.BillingFrequency == this.EntryID).ToList<JobSoftwareDevelopmentFees>();
#else
				JobSoftwareDevelopmentFeesBillingFrequencyFKs__ = DTO.JobSoftwareDevelopmentFees(await Utils.V("SELECT * FROM [dbo].[tbJobSoftwareDevelopmentFees] WHERE [BillingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.JobSoftwareDevelopmentFees.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<JobSoftwareDevelopmentFees>();
#else
				return DTO.JobSoftwareDevelopmentFees(await Utils.V("SELECT * FROM [dbo].[tbJobSoftwareDevelopmentFees] WHERE [BillingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.JobSoftwareDevelopmentFeesBillingFrequencyFKs__;
		}
		private List<LeaveScheduleProcessingAction> LeaveScheduleProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<LeaveScheduleProcessingAction>> LeaveScheduleProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(LeaveScheduleProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				LeaveScheduleProcessingActionDurationUnits__ = db.LeaveScheduleProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<LeaveScheduleProcessingAction>();
#else
				LeaveScheduleProcessingActionDurationUnits__ = DTO.LeaveScheduleProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbLeaveScheduleProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.LeaveScheduleProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<LeaveScheduleProcessingAction>();
#else
				return DTO.LeaveScheduleProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbLeaveScheduleProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.LeaveScheduleProcessingActionDurationUnits__;
		}
		private List<LicenseApplicationProcessingAction> LicenseApplicationProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(LicenseApplicationProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				LicenseApplicationProcessingActionDurationUnits__ = db.LicenseApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<LicenseApplicationProcessingAction>();
#else
				LicenseApplicationProcessingActionDurationUnits__ = DTO.LicenseApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbLicenseApplicationProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.LicenseApplicationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<LicenseApplicationProcessingAction>();
#else
				return DTO.LicenseApplicationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbLicenseApplicationProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.LicenseApplicationProcessingActionDurationUnits__;
		}
		private List<LicensedActivityRate> LicensedActivityRateFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(LicensedActivityRateFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				LicensedActivityRateFeeFrequencyFKs__ = db.LicensedActivityRate.Where(x => x.FeeFrequency == this.EntryID).ToList<LicensedActivityRate>();
#else
				LicensedActivityRateFeeFrequencyFKs__ = DTO.LicensedActivityRate(await Utils.V("SELECT * FROM [dbo].[tbLicensedActivityRate] WHERE [FeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.LicensedActivityRate.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<LicensedActivityRate>();
#else
				return DTO.LicensedActivityRate(await Utils.V("SELECT * FROM [dbo].[tbLicensedActivityRate] WHERE [FeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.LicensedActivityRateFeeFrequencyFKs__;
		}
		private List<Loan> LoanRepaymentFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Loan>> LoanRepaymentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepaymentFrequency and cached on first call.
			if(LoanRepaymentFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				LoanRepaymentFrequencyFKs__ = db.Loan.Where(x => x.RepaymentFrequency == this.EntryID).ToList<Loan>();
#else
				LoanRepaymentFrequencyFKs__ = DTO.Loan(await Utils.V("SELECT * FROM [dbo].[tbLoan] WHERE [RepaymentFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Loan.Where(x => x.RepaymentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Loan>();
#else
				return DTO.Loan(await Utils.V("SELECT * FROM [dbo].[tbLoan] WHERE [RepaymentFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.LoanRepaymentFrequencyFKs__;
		}
		private List<LucRate> LucRateFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<LucRate>> LucRateFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(LucRateFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				LucRateFrequencyFKs__ = db.LucRate.Where(x => x.Frequency == this.EntryID).ToList<LucRate>();
#else
				LucRateFrequencyFKs__ = DTO.LucRate(await Utils.V("SELECT * FROM [dbo].[tbLucRate] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.LucRate.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<LucRate>();
#else
				return DTO.LucRate(await Utils.V("SELECT * FROM [dbo].[tbLucRate] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.LucRateFrequencyFKs__;
		}
		private List<MaintenanceSchedule> MaintenanceScheduleMaintenanceFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleMaintenanceFrequencyFKs(string sqlFilter = "")
		{
			// Matched on MaintenanceFrequency and cached on first call.
			if(MaintenanceScheduleMaintenanceFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				MaintenanceScheduleMaintenanceFrequencyFKs__ = db.MaintenanceSchedule.Where(x => x.MaintenanceFrequency == this.EntryID).ToList<MaintenanceSchedule>();
#else
				MaintenanceScheduleMaintenanceFrequencyFKs__ = DTO.MaintenanceSchedule(await Utils.V("SELECT * FROM [dbo].[tbMaintenanceSchedule] WHERE [MaintenanceFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.MaintenanceSchedule.Where(x => x.MaintenanceFrequency == this.EntryID).Where(sqlFilter).ToListAsync<MaintenanceSchedule>();
#else
				return DTO.MaintenanceSchedule(await Utils.V("SELECT * FROM [dbo].[tbMaintenanceSchedule] WHERE [MaintenanceFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.MaintenanceScheduleMaintenanceFrequencyFKs__;
		}
		private List<Meeting> MeetingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Meeting>> MeetingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(MeetingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				MeetingFrequencyFKs__ = db.Meeting.Where(x => x.Frequency == this.EntryID).ToList<Meeting>();
#else
				MeetingFrequencyFKs__ = DTO.Meeting(await Utils.V("SELECT * FROM [dbo].[tbMeeting] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Meeting.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<Meeting>();
#else
				return DTO.Meeting(await Utils.V("SELECT * FROM [dbo].[tbMeeting] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.MeetingFrequencyFKs__;
		}
		private List<MembershipCategory> MembershipCategoryMembershipFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryMembershipFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on MembershipFeeFrequency and cached on first call.
			if(MembershipCategoryMembershipFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				MembershipCategoryMembershipFeeFrequencyFKs__ = db.MembershipCategory.Where(x => x.MembershipFeeFrequency == this.EntryID).ToList<MembershipCategory>();
#else
				MembershipCategoryMembershipFeeFrequencyFKs__ = DTO.MembershipCategory(await Utils.V("SELECT * FROM [dbo].[tbMembershipCategory] WHERE [MembershipFeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.MembershipCategory.Where(x => x.MembershipFeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<MembershipCategory>();
#else
				return DTO.MembershipCategory(await Utils.V("SELECT * FROM [dbo].[tbMembershipCategory] WHERE [MembershipFeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.MembershipCategoryMembershipFeeFrequencyFKs__;
		}
		private List<NewsLetter> NewsLetterFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<NewsLetter>> NewsLetterFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(NewsLetterFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				NewsLetterFrequencyFKs__ = db.NewsLetter.Where(x => x.Frequency == this.EntryID).ToList<NewsLetter>();
#else
				NewsLetterFrequencyFKs__ = DTO.NewsLetter(await Utils.V("SELECT * FROM [dbo].[tbNewsLetter] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.NewsLetter.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<NewsLetter>();
#else
				return DTO.NewsLetter(await Utils.V("SELECT * FROM [dbo].[tbNewsLetter] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.NewsLetterFrequencyFKs__;
		}
		private List<OverTimeProcessingAction> OverTimeProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<OverTimeProcessingAction>> OverTimeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(OverTimeProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				OverTimeProcessingActionDurationUnits__ = db.OverTimeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<OverTimeProcessingAction>();
#else
				OverTimeProcessingActionDurationUnits__ = DTO.OverTimeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbOverTimeProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.OverTimeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<OverTimeProcessingAction>();
#else
				return DTO.OverTimeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbOverTimeProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.OverTimeProcessingActionDurationUnits__;
		}
		private List<PayGradeEntitlement> PayGradeEntitlementFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PayGradeEntitlement>> PayGradeEntitlementFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(PayGradeEntitlementFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PayGradeEntitlementFrequencyFKs__ = db.PayGradeEntitlement.Where(x => x.Frequency == this.EntryID).ToList<PayGradeEntitlement>();
#else
				PayGradeEntitlementFrequencyFKs__ = DTO.PayGradeEntitlement(await Utils.V("SELECT * FROM [dbo].[tbPayGradeEntitlement] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PayGradeEntitlement.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<PayGradeEntitlement>();
#else
				return DTO.PayGradeEntitlement(await Utils.V("SELECT * FROM [dbo].[tbPayGradeEntitlement] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PayGradeEntitlementFrequencyFKs__;
		}
		private List<PayItem> PayItemFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PayItem>> PayItemFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(PayItemFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PayItemFrequencyFKs__ = db.PayItem.Where(x => x.Frequency == this.EntryID).ToList<PayItem>();
#else
				PayItemFrequencyFKs__ = DTO.PayItem(await Utils.V("SELECT * FROM [dbo].[tbPayItem] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PayItem.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<PayItem>();
#else
				return DTO.PayItem(await Utils.V("SELECT * FROM [dbo].[tbPayItem] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PayItemFrequencyFKs__;
		}
		private List<PayRollProcessProcessingAction> PayRollProcessProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PayRollProcessProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PayRollProcessProcessingActionDurationUnits__ = db.PayRollProcessProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PayRollProcessProcessingAction>();
#else
				PayRollProcessProcessingActionDurationUnits__ = DTO.PayRollProcessProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPayRollProcessProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PayRollProcessProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PayRollProcessProcessingAction>();
#else
				return DTO.PayRollProcessProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPayRollProcessProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PayRollProcessProcessingActionDurationUnits__;
		}
		private List<PlotEncumberanceProcessingAction> PlotEncumberanceProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotEncumberanceProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PlotEncumberanceProcessingActionDurationUnits__ = db.PlotEncumberanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotEncumberanceProcessingAction>();
#else
				PlotEncumberanceProcessingActionDurationUnits__ = DTO.PlotEncumberanceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotEncumberanceProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PlotEncumberanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotEncumberanceProcessingAction>();
#else
				return DTO.PlotEncumberanceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotEncumberanceProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PlotEncumberanceProcessingActionDurationUnits__;
		}
		private List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotOwnerShipChangeProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PlotOwnerShipChangeProcessingActionDurationUnits__ = db.PlotOwnerShipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotOwnerShipChangeProcessingAction>();
#else
				PlotOwnerShipChangeProcessingActionDurationUnits__ = DTO.PlotOwnerShipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotOwnerShipChangeProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PlotOwnerShipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotOwnerShipChangeProcessingAction>();
#else
				return DTO.PlotOwnerShipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotOwnerShipChangeProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PlotOwnerShipChangeProcessingActionDurationUnits__;
		}
		private List<PlotOwnerShipProcessingAction> PlotOwnerShipProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PlotOwnerShipProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PlotOwnerShipProcessingActionDurationUnits__ = db.PlotOwnerShipProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PlotOwnerShipProcessingAction>();
#else
				PlotOwnerShipProcessingActionDurationUnits__ = DTO.PlotOwnerShipProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotOwnerShipProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PlotOwnerShipProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PlotOwnerShipProcessingAction>();
#else
				return DTO.PlotOwnerShipProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPlotOwnerShipProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PlotOwnerShipProcessingActionDurationUnits__;
		}
		private List<Project> ProjectBillingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<Project>> ProjectBillingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on BillingFrequency and cached on first call.
			if(ProjectBillingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ProjectBillingFrequencyFKs__ = db.Project.Where(x => x.BillingFrequency == this.EntryID).ToList<Project>();
#else
				ProjectBillingFrequencyFKs__ = DTO.Project(await Utils.V("SELECT * FROM [dbo].[tbProject] WHERE [BillingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.Project.Where(x => x.BillingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<Project>();
#else
				return DTO.Project(await Utils.V("SELECT * FROM [dbo].[tbProject] WHERE [BillingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ProjectBillingFrequencyFKs__;
		}
		private List<ProjectReportCC> ProjectReportCCReportingFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ProjectReportCC>> ProjectReportCCReportingFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReportingFrequency and cached on first call.
			if(ProjectReportCCReportingFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ProjectReportCCReportingFrequencyFKs__ = db.ProjectReportCC.Where(x => x.ReportingFrequency == this.EntryID).ToList<ProjectReportCC>();
#else
				ProjectReportCCReportingFrequencyFKs__ = DTO.ProjectReportCC(await Utils.V("SELECT * FROM [dbo].[tbProjectReportCC] WHERE [ReportingFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ProjectReportCC.Where(x => x.ReportingFrequency == this.EntryID).Where(sqlFilter).ToListAsync<ProjectReportCC>();
#else
				return DTO.ProjectReportCC(await Utils.V("SELECT * FROM [dbo].[tbProjectReportCC] WHERE [ReportingFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ProjectReportCCReportingFrequencyFKs__;
		}
		private List<PropertyOwnershipChangeProcessingAction> PropertyOwnershipChangeProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PropertyOwnershipChangeProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PropertyOwnershipChangeProcessingActionDurationUnits__ = db.PropertyOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PropertyOwnershipChangeProcessingAction>();
#else
				PropertyOwnershipChangeProcessingActionDurationUnits__ = DTO.PropertyOwnershipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPropertyOwnershipChangeProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PropertyOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PropertyOwnershipChangeProcessingAction>();
#else
				return DTO.PropertyOwnershipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPropertyOwnershipChangeProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PropertyOwnershipChangeProcessingActionDurationUnits__;
		}
		private List<PublicEventPermitProcessingAction> PublicEventPermitProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(PublicEventPermitProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				PublicEventPermitProcessingActionDurationUnits__ = db.PublicEventPermitProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<PublicEventPermitProcessingAction>();
#else
				PublicEventPermitProcessingActionDurationUnits__ = DTO.PublicEventPermitProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPublicEventPermitProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.PublicEventPermitProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<PublicEventPermitProcessingAction>();
#else
				return DTO.PublicEventPermitProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbPublicEventPermitProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.PublicEventPermitProcessingActionDurationUnits__;
		}
		private List<ReversalRequestProcessingAction> ReversalRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ReversalRequestProcessingAction>> ReversalRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(ReversalRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ReversalRequestProcessingActionDurationUnits__ = db.ReversalRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<ReversalRequestProcessingAction>();
#else
				ReversalRequestProcessingActionDurationUnits__ = DTO.ReversalRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbReversalRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ReversalRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<ReversalRequestProcessingAction>();
#else
				return DTO.ReversalRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbReversalRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ReversalRequestProcessingActionDurationUnits__;
		}
		private List<ScheduledPayments> ScheduledPaymentsReminderFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsReminderFrequencyFKs(string sqlFilter = "")
		{
			// Matched on ReminderFrequency and cached on first call.
			if(ScheduledPaymentsReminderFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ScheduledPaymentsReminderFrequencyFKs__ = db.ScheduledPayments.Where(x => x.ReminderFrequency == this.EntryID).ToList<ScheduledPayments>();
#else
				ScheduledPaymentsReminderFrequencyFKs__ = DTO.ScheduledPayments(await Utils.V("SELECT * FROM [dbo].[tbScheduledPayments] WHERE [ReminderFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ScheduledPayments.Where(x => x.ReminderFrequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledPayments>();
#else
				return DTO.ScheduledPayments(await Utils.V("SELECT * FROM [dbo].[tbScheduledPayments] WHERE [ReminderFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ScheduledPaymentsReminderFrequencyFKs__;
		}
		private List<ScheduledReport> ScheduledReportFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ScheduledReport>> ScheduledReportFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(ScheduledReportFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ScheduledReportFrequencyFKs__ = db.ScheduledReport.Where(x => x.Frequency == this.EntryID).ToList<ScheduledReport>();
#else
				ScheduledReportFrequencyFKs__ = DTO.ScheduledReport(await Utils.V("SELECT * FROM [dbo].[tbScheduledReport] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ScheduledReport.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledReport>();
#else
				return DTO.ScheduledReport(await Utils.V("SELECT * FROM [dbo].[tbScheduledReport] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ScheduledReportFrequencyFKs__;
		}
		private List<ScheduledTask> ScheduledTaskFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<ScheduledTask>> ScheduledTaskFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(ScheduledTaskFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				ScheduledTaskFrequencyFKs__ = db.ScheduledTask.Where(x => x.Frequency == this.EntryID).ToList<ScheduledTask>();
#else
				ScheduledTaskFrequencyFKs__ = DTO.ScheduledTask(await Utils.V("SELECT * FROM [dbo].[tbScheduledTask] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.ScheduledTask.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<ScheduledTask>();
#else
				return DTO.ScheduledTask(await Utils.V("SELECT * FROM [dbo].[tbScheduledTask] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.ScheduledTaskFrequencyFKs__;
		}
		private List<SearchWarrantProcessingAction> SearchWarrantProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<SearchWarrantProcessingAction>> SearchWarrantProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(SearchWarrantProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				SearchWarrantProcessingActionDurationUnits__ = db.SearchWarrantProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<SearchWarrantProcessingAction>();
#else
				SearchWarrantProcessingActionDurationUnits__ = DTO.SearchWarrantProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbSearchWarrantProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.SearchWarrantProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<SearchWarrantProcessingAction>();
#else
				return DTO.SearchWarrantProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbSearchWarrantProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.SearchWarrantProcessingActionDurationUnits__;
		}
		private List<StaffActivityReport> StaffActivityReportFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<StaffActivityReport>> StaffActivityReportFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call.
			if(StaffActivityReportFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				StaffActivityReportFrequencyFKs__ = db.StaffActivityReport.Where(x => x.Frequency == this.EntryID).ToList<StaffActivityReport>();
#else
				StaffActivityReportFrequencyFKs__ = DTO.StaffActivityReport(await Utils.V("SELECT * FROM [dbo].[tbStaffActivityReport] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.StaffActivityReport.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffActivityReport>();
#else
				return DTO.StaffActivityReport(await Utils.V("SELECT * FROM [dbo].[tbStaffActivityReport] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.StaffActivityReportFrequencyFKs__;
		}
		private List<StaffLoanDetail> StaffLoanDetailRepmtFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailRepmtFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepmtFrequency and cached on first call.
			if(StaffLoanDetailRepmtFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				StaffLoanDetailRepmtFrequencyFKs__ = db.StaffLoanDetail.Where(x => x.RepmtFrequency == this.EntryID).ToList<StaffLoanDetail>();
#else
				StaffLoanDetailRepmtFrequencyFKs__ = DTO.StaffLoanDetail(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanDetail] WHERE [RepmtFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.StaffLoanDetail.Where(x => x.RepmtFrequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanDetail>();
#else
				return DTO.StaffLoanDetail(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanDetail] WHERE [RepmtFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.StaffLoanDetailRepmtFrequencyFKs__;
		}
		private List<StaffLoanRequest> StaffLoanRequestRepmtFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestRepmtFrequencyFKs(string sqlFilter = "")
		{
			// Matched on RepmtFrequency and cached on first call.
			if(StaffLoanRequestRepmtFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				StaffLoanRequestRepmtFrequencyFKs__ = db.StaffLoanRequest.Where(x => x.RepmtFrequency == this.EntryID).ToList<StaffLoanRequest>();
#else
				StaffLoanRequestRepmtFrequencyFKs__ = DTO.StaffLoanRequest(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequest] WHERE [RepmtFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.StaffLoanRequest.Where(x => x.RepmtFrequency == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanRequest>();
#else
				return DTO.StaffLoanRequest(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequest] WHERE [RepmtFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.StaffLoanRequestRepmtFrequencyFKs__;
		}
		private List<StaffLoanRequestProcessingAction> StaffLoanRequestProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(StaffLoanRequestProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				StaffLoanRequestProcessingActionDurationUnits__ = db.StaffLoanRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<StaffLoanRequestProcessingAction>();
#else
				StaffLoanRequestProcessingActionDurationUnits__ = DTO.StaffLoanRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequestProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.StaffLoanRequestProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<StaffLoanRequestProcessingAction>();
#else
				return DTO.StaffLoanRequestProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequestProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.StaffLoanRequestProcessingActionDurationUnits__;
		}
		private List<TaxAuditProcessingAction> TaxAuditProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxAuditProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TaxAuditProcessingActionDurationUnits__ = db.TaxAuditProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxAuditProcessingAction>();
#else
				TaxAuditProcessingActionDurationUnits__ = DTO.TaxAuditProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxAuditProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TaxAuditProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxAuditProcessingAction>();
#else
				return DTO.TaxAuditProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxAuditProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TaxAuditProcessingActionDurationUnits__;
		}
		private List<TaxClearanceProcessingAction> TaxClearanceProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxClearanceProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TaxClearanceProcessingActionDurationUnits__ = db.TaxClearanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxClearanceProcessingAction>();
#else
				TaxClearanceProcessingActionDurationUnits__ = DTO.TaxClearanceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxClearanceProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TaxClearanceProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxClearanceProcessingAction>();
#else
				return DTO.TaxClearanceProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxClearanceProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TaxClearanceProcessingActionDurationUnits__;
		}
		private List<TaxFilingProcessingAction> TaxFilingProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TaxFilingProcessingAction>> TaxFilingProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxFilingProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TaxFilingProcessingActionDurationUnits__ = db.TaxFilingProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxFilingProcessingAction>();
#else
				TaxFilingProcessingActionDurationUnits__ = DTO.TaxFilingProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxFilingProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TaxFilingProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxFilingProcessingAction>();
#else
				return DTO.TaxFilingProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxFilingProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TaxFilingProcessingActionDurationUnits__;
		}
		private List<TaxRegistrationProcessingAction> TaxRegistrationProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TaxRegistrationProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TaxRegistrationProcessingActionDurationUnits__ = db.TaxRegistrationProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TaxRegistrationProcessingAction>();
#else
				TaxRegistrationProcessingActionDurationUnits__ = DTO.TaxRegistrationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxRegistrationProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TaxRegistrationProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TaxRegistrationProcessingAction>();
#else
				return DTO.TaxRegistrationProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTaxRegistrationProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TaxRegistrationProcessingActionDurationUnits__;
		}
		private List<TaxType> TaxTypePaymentFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TaxType>> TaxTypePaymentFrequencyFKs(string sqlFilter = "")
		{
			// Matched on PaymentFrequency and cached on first call.
			if(TaxTypePaymentFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TaxTypePaymentFrequencyFKs__ = db.TaxType.Where(x => x.PaymentFrequency == this.EntryID).ToList<TaxType>();
#else
				TaxTypePaymentFrequencyFKs__ = DTO.TaxType(await Utils.V("SELECT * FROM [dbo].[tbTaxType] WHERE [PaymentFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TaxType.Where(x => x.PaymentFrequency == this.EntryID).Where(sqlFilter).ToListAsync<TaxType>();
#else
				return DTO.TaxType(await Utils.V("SELECT * FROM [dbo].[tbTaxType] WHERE [PaymentFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TaxTypePaymentFrequencyFKs__;
		}
		private List<TitleDocValidationAppnProcessingAction> TitleDocValidationAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(TitleDocValidationAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				TitleDocValidationAppnProcessingActionDurationUnits__ = db.TitleDocValidationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<TitleDocValidationAppnProcessingAction>();
#else
				TitleDocValidationAppnProcessingActionDurationUnits__ = DTO.TitleDocValidationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.TitleDocValidationAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<TitleDocValidationAppnProcessingAction>();
#else
				return DTO.TitleDocValidationAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.TitleDocValidationAppnProcessingActionDurationUnits__;
		}
		private List<VacancyProcessingAction> VacancyProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VacancyProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VacancyProcessingActionDurationUnits__ = db.VacancyProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VacancyProcessingAction>();
#else
				VacancyProcessingActionDurationUnits__ = DTO.VacancyProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVacancyProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VacancyProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VacancyProcessingAction>();
#else
				return DTO.VacancyProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVacancyProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VacancyProcessingActionDurationUnits__;
		}
		private List<VehicleInspectionFrequency> VehicleInspectionFrequencyFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyFrequencyFKs(string sqlFilter = "")
		{
			// Matched on the Frequency column of VehicleInspectionFrequency, which explains the
			// doubled word in the method name. The list is cached on first call.
			if(VehicleInspectionFrequencyFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VehicleInspectionFrequencyFrequencyFKs__ = db.VehicleInspectionFrequency.Where(x => x.Frequency == this.EntryID).ToList<VehicleInspectionFrequency>();
#else
				VehicleInspectionFrequencyFrequencyFKs__ = DTO.VehicleInspectionFrequency(await Utils.V("SELECT * FROM [dbo].[tbVehicleInspectionFrequency] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VehicleInspectionFrequency.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleInspectionFrequency>();
#else
				return DTO.VehicleInspectionFrequency(await Utils.V("SELECT * FROM [dbo].[tbVehicleInspectionFrequency] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VehicleInspectionFrequencyFrequencyFKs__;
		}
		private List<VehicleLicenseFee> VehicleLicenseFeeFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(VehicleLicenseFeeFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VehicleLicenseFeeFeeFrequencyFKs__ = db.VehicleLicenseFee.Where(x => x.FeeFrequency == this.EntryID).ToList<VehicleLicenseFee>();
#else
				VehicleLicenseFeeFeeFrequencyFKs__ = DTO.VehicleLicenseFee(await Utils.V("SELECT * FROM [dbo].[tbVehicleLicenseFee] WHERE [FeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VehicleLicenseFee.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleLicenseFee>();
#else
				return DTO.VehicleLicenseFee(await Utils.V("SELECT * FROM [dbo].[tbVehicleLicenseFee] WHERE [FeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VehicleLicenseFeeFeeFrequencyFKs__;
		}
		private List<VehicleOwnershipChangeProcessingAction> VehicleOwnershipChangeProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VehicleOwnershipChangeProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VehicleOwnershipChangeProcessingActionDurationUnits__ = db.VehicleOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VehicleOwnershipChangeProcessingAction>();
#else
				VehicleOwnershipChangeProcessingActionDurationUnits__ = DTO.VehicleOwnershipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChangeProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VehicleOwnershipChangeProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VehicleOwnershipChangeProcessingAction>();
#else
				return DTO.VehicleOwnershipChangeProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChangeProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VehicleOwnershipChangeProcessingActionDurationUnits__;
		}
		private List<VehiclePlateNumberAppnProcessingAction> VehiclePlateNumberAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VehiclePlateNumberAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VehiclePlateNumberAppnProcessingActionDurationUnits__ = db.VehiclePlateNumberAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VehiclePlateNumberAppnProcessingAction>();
#else
				VehiclePlateNumberAppnProcessingActionDurationUnits__ = DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVehiclePlateNumberAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VehiclePlateNumberAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VehiclePlateNumberAppnProcessingAction>();
#else
				return DTO.VehiclePlateNumberAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVehiclePlateNumberAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VehiclePlateNumberAppnProcessingActionDurationUnits__;
		}
		private List<VehicleRoadWorthinessFee> VehicleRoadWorthinessFeeFeeFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeFeeFrequencyFKs(string sqlFilter = "")
		{
			// Matched on FeeFrequency and cached on first call.
			if(VehicleRoadWorthinessFeeFeeFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VehicleRoadWorthinessFeeFeeFrequencyFKs__ = db.VehicleRoadWorthinessFee.Where(x => x.FeeFrequency == this.EntryID).ToList<VehicleRoadWorthinessFee>();
#else
				VehicleRoadWorthinessFeeFeeFrequencyFKs__ = DTO.VehicleRoadWorthinessFee(await Utils.V("SELECT * FROM [dbo].[tbVehicleRoadWorthinessFee] WHERE [FeeFrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VehicleRoadWorthinessFee.Where(x => x.FeeFrequency == this.EntryID).Where(sqlFilter).ToListAsync<VehicleRoadWorthinessFee>();
#else
				return DTO.VehicleRoadWorthinessFee(await Utils.V("SELECT * FROM [dbo].[tbVehicleRoadWorthinessFee] WHERE [FeeFrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VehicleRoadWorthinessFeeFeeFrequencyFKs__;
		}
		private List<VesselNameAppnProcessingAction> VesselNameAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselNameAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VesselNameAppnProcessingActionDurationUnits__ = db.VesselNameAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselNameAppnProcessingAction>();
#else
				VesselNameAppnProcessingActionDurationUnits__ = DTO.VesselNameAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselNameAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VesselNameAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselNameAppnProcessingAction>();
#else
				return DTO.VesselNameAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselNameAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VesselNameAppnProcessingActionDurationUnits__;
		}
		private List<VesselOwnershipAppnProcessingAction> VesselOwnershipAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselOwnershipAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VesselOwnershipAppnProcessingActionDurationUnits__ = db.VesselOwnershipAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselOwnershipAppnProcessingAction>();
#else
				VesselOwnershipAppnProcessingActionDurationUnits__ = DTO.VesselOwnershipAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselOwnershipAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VesselOwnershipAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselOwnershipAppnProcessingAction>();
#else
				return DTO.VesselOwnershipAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselOwnershipAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VesselOwnershipAppnProcessingActionDurationUnits__;
		}
		private List<VesselRegisterAppnProcessingAction> VesselRegisterAppnProcessingActionDurationUnits__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingActionDurationUnits(string sqlFilter = "")
		{
			// Matched on DurationUnit and cached on first call.
			if(VesselRegisterAppnProcessingActionDurationUnits__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				VesselRegisterAppnProcessingActionDurationUnits__ = db.VesselRegisterAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).ToList<VesselRegisterAppnProcessingAction>();
#else
				VesselRegisterAppnProcessingActionDurationUnits__ = DTO.VesselRegisterAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselRegisterAppnProcessingAction] WHERE [DurationUnit] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.VesselRegisterAppnProcessingAction.Where(x => x.DurationUnit == this.EntryID).Where(sqlFilter).ToListAsync<VesselRegisterAppnProcessingAction>();
#else
				return DTO.VesselRegisterAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVesselRegisterAppnProcessingAction] WHERE [DurationUnit] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			return this.VesselRegisterAppnProcessingActionDurationUnits__;
		}
		private List<WasteBillingRate> WasteBillingRateFrequencyFKs__;
        /// <summary>
        /// Asynchronously returns the related item(s) from a FK relationship.
        /// </summary>
        /// <param name="sqlFilter">Used to filter the results,
        /// a SQL condition on the child table.</param>
		public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRateFrequencyFKs(string sqlFilter = "")
		{
			// Matched on Frequency and cached on first call. As with every method here, the first
			// call blocks on the synchronous ToList before any await.
			if(WasteBillingRateFrequencyFKs__ == null)
#if ENTITY_FRAMEWORK // no DbContext (db) in this project: the rows are read with the DTO reader
				WasteBillingRateFrequencyFKs__ = db.WasteBillingRate.Where(x => x.Frequency == this.EntryID).ToList<WasteBillingRate>();
#else
				WasteBillingRateFrequencyFKs__ = DTO.WasteBillingRate(await Utils.V("SELECT * FROM [dbo].[tbWasteBillingRate] WHERE [FrequencyFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif

			// Filtered results are always read fresh and are not stored.
			if(!string.IsNullOrEmpty(sqlFilter))
#if ENTITY_FRAMEWORK
				return await db.WasteBillingRate.Where(x => x.Frequency == this.EntryID).Where(sqlFilter).ToListAsync<WasteBillingRate>();
#else
				return DTO.WasteBillingRate(await Utils.V("SELECT * FROM [dbo].[tbWasteBillingRate] WHERE [FrequencyFK] = @EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
#endif
			
			// Returns the list cached on this instance. It never reflects database changes made
			// after the first call.
			return this.WasteBillingRateFrequencyFKs__;
		}

		#endregion Relational members

        public bool HasValue { get; set; }
        public string Value { get; set; }
	}
}
