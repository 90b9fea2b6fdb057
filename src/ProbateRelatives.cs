/*
 * Maps one row of tbProbateRelatives, which links a probate record, a noncorporate record and a
 * relation type through three integer foreign keys, and builds the SQL text used to read it and
 * its related rows. The three parent properties load their row lazily through DTO queries and
 * cache it in a private field. ToStringUrlParameters is the single serializer: ToString,
 * ToStringJson and ToStringUrl only rewrite its output by text replacement. The static datalist
 * methods build CALL statements for the stored procedure named by the shared SysDataSP. Each CALL
 * passes the session user and session id first, then a numeric mode.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.ProbateRelatives in the schema.
    /// </summary>
    [Table(@"tbProbateRelatives", Schema = "dbo")]
    public partial class ProbateRelatives
    {
        #region constructors
        #endregion constructors
        #region properties, indexers
        #region properties from the table 'ProbateRelatives'
        #endregion properties from the table 'ProbateRelatives'
        #region properties not in the table 'ProbateRelatives'
        public string _ModelName
        {
            get { return @"ProbateRelatives"; }
        }

        public string _TableName 
        {
            get { return @"tbProbateRelatives"; }
        }

        /// <summary>
        /// Identifiers are quoted with backticks, and only rows with IsDeleted = 0 are returned.
        /// The column list matches the scalar properties declared at the end of the class.
        /// </summary>
        public string _SelectSQL 
        {
            get { return @"SELECT
				p.`EntryID`,
				p.`ProbateFK`,
				p.`NoncorporateFK`,
				p.`RelationTypeFK`,
				p.`Notes`,
				p.`CreatedBy`,
				p.`CreatedOn`,
				p.`UpdatedBy`,
				p.`UpdatedOn`,
				p.`IsDeleted`,
				p.`SysRowVersion`,
				p.`SysRef`
				FROM `tbProbateRelatives` p
				WHERE `IsDeleted` = 0"; }
        }
        #endregion properties not in the table 'ProbateRelatives'
        #endregion properties, indexers
        #region providers
        #endregion providers

        #region methods

        /// <summary>
        /// Uses the URL form without parent rows, turns CR and LF into the literal two-character
        /// sequences \r and \n, then deletes every '='. For example,
        /// "&amp;EntryID=5&amp;IsDeleted=False" becomes "&amp;EntryID5&amp;IsDeletedFalse". An '='
        /// inside Notes or SysRef is removed as well.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\r","\\r").Replace("\n","\\n").Replace("=","");
        }

        /// <summary>
        /// Parents are included by default, so this may query the database for each positive
        /// foreign key. The replacements apply to the whole string, nested parent text included.
        /// With EntryID 5, IsDeleted false and SysRowVersion 0,
        /// "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0" becomes
        /// ",EntryID":"5",IsDeleted":"False",SysRowVersion":"0 with the quotes as shown.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\r","\\r").Replace("\n","\\n").Replace("?","{").Replace("&","\",").Replace("=","\":\"");
        }

        /// <summary>
        /// Every piece starts with '&amp;', so a non-empty result always begins with '&amp;'. Keys
        /// below 1, empty strings and null nullables are left out, but IsDeleted and SysRowVersion
        /// are always written. With withParents, a positive key is replaced by the parent's own
        /// parameter string, for example "&amp;Probate=&amp;EntryID=7...", so each such key must
        /// resolve to an existing parent row. Dates use the current culture's format, and values
        /// are appended as they are.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
                + (this.EntryID < 1 ? "" : @"&EntryID=" + this.EntryID.ToString() + @"") 
                + (this.ProbateFK < 1 ? "" : withParents ? @"&Probate=" + this.ProbateProbateFK.ToStringUrlParameters(withParents) + @"" : @"&ProbateFK=" + this.ProbateFK.ToString() + @"") 
                + (this.NoncorporateFK < 1 ? "" : withParents ? @"&Noncorporate=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + @"" : @"&NoncorporateFK=" + this.NoncorporateFK.ToString() + @"") 
                + (this.RelationTypeFK < 1 ? "" : withParents ? @"&RelationType=" + this.RelationTypeRelationTypeFK.ToStringUrlParameters(withParents) + @"" : @"&RelationTypeFK=" + this.RelationTypeFK.ToString() + @"") 
                + (string.IsNullOrEmpty(this.Notes) ? "" : @"&Notes=" + this.Notes + @"") 
                + (!this.CreatedBy.HasValue ? "" : @"&CreatedBy=" + this.CreatedBy.ToString() + @"") 
                + (!this.CreatedOn.HasValue ? "" : @"&CreatedOn=" + this.CreatedOn.ToString() + @"") 
                + (!this.UpdatedBy.HasValue ? "" : @"&UpdatedBy=" + this.UpdatedBy.ToString() + @"") 
                + (!this.UpdatedOn.HasValue ? "" : @"&UpdatedOn=" + this.UpdatedOn.ToString() + @"") 
                + @"&IsDeleted=" + this.IsDeleted.ToString() 
                + @"&SysRowVersion=" + this.SysRowVersion.ToString() + @"" 
                + (string.IsNullOrEmpty(this.SysRef) ? "" : @"&SysRef=" + this.SysRef + @"") 
                + @"";
        }

        /// <summary>
        /// Removes every '&amp;', including any inside Notes or SysRef.
        /// "&amp;EntryID=5&amp;IsDeleted=False" becomes "EntryID=5IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("&", "")
                ;
        }

        #region CRUD methods

        /// <summary>
        /// Gets data from the table 'ProbateAssetsBankAccountsDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsBankAccountsDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            // Selects every child row whose ProbateRelativesFK equals this EntryID. sqlFilter is
            // appended right after the number, so a non-empty filter must start with a space, as
            // in " AND Amount > 0". The DTO result is returned directly.
            return DTO.ProbateAssetsBankAccountsDistribution_X(@"SELECT * FROM tbProbateAssetsBankAccountsDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsBuildingDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsBuildingDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            // The IsDeleted column is not filtered here, so soft-deleted child rows are returned
            // unless sqlFilter excludes them.
            return DTO.ProbateAssetsBuildingDistribution_X(@"SELECT * FROM tbProbateAssetsBuildingDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsDebtorsDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsDebtorsDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsDebtorsDistribution>> ProbateAssetsDebtorsDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            // With sqlFilter " AND IsDeleted = 0" and EntryID 12, the text sent is "SELECT * FROM
            // tbProbateAssetsDebtorsDistribution e WHERE e.ProbateRelativesFK=12 AND IsDeleted =
            // 0".
            return DTO.ProbateAssetsDebtorsDistribution_X(@"SELECT * FROM tbProbateAssetsDebtorsDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsEquipmentDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsEquipmentDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            // When EntryID is still 0, the query matches rows with ProbateRelativesFK=0 rather
            // than returning nothing.
            return DTO.ProbateAssetsEquipmentDistribution_X(@"SELECT * FROM tbProbateAssetsEquipmentDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsLandDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsLandDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsLandDistribution>> ProbateAssetsLandDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateAssetsLandDistribution_X(@"SELECT * FROM tbProbateAssetsLandDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsLifeInsurancePolicyDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsLifeInsurancePolicyDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution_X(@"SELECT * FROM tbProbateAssetsLifeInsurancePolicyDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsMovableItemsDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsMovableItemsDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateAssetsMovableItemsDistribution_X(@"SELECT * FROM tbProbateAssetsMovableItemsDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsSharesDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsSharesDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateAssetsSharesDistribution_X(@"SELECT * FROM tbProbateAssetsSharesDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateAssetsVehiclesDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateAssetsVehiclesDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateAssetsVehiclesDistribution>> ProbateAssetsVehiclesDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateAssetsVehiclesDistribution_X(@"SELECT * FROM tbProbateAssetsVehiclesDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateExpensesDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateExpensesDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateExpensesDistribution>> ProbateExpensesDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateExpensesDistribution_X(@"SELECT * FROM tbProbateExpensesDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        /// <summary>
        /// Gets data from the table 'ProbateLiabilitiesDistribution' using a foreign-key
        /// </summary>
        /// <returns>A collection of 'ProbateLiabilitiesDistribution'</returns>
        /// <param name="sqlFilter">This is a parameter attached to the data source and will look for a match on the foreign key(s) including 'ProbateRelativesFK'</param>
        public virtual async Task<ICollection<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistributionProbateRelativesFKs(string sqlFilter = "")
        {
            return DTO.ProbateLiabilitiesDistribution_X(@"SELECT * FROM tbProbateLiabilitiesDistribution e WHERE e.ProbateRelativesFK=" + this.EntryID.ToString() + sqlFilter);
        }
			
        #endregion CRUD methods

        #endregion methods

		#region private variables
		#endregion private variables

		#region inheritances

        /// <summary>
        /// Holds the loaded parent for the life of the object. Changing ProbateFK afterwards does
        /// not clear it, so the old parent keeps being returned.
        /// </summary>
        private Probate _ProbateProbateFK;
        /// <summary>
        /// Gets data from the table 'Probate' related to this table using a foreign-key
        /// </summary>
        /// <returns>A single 'Probate'</returns>
        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateRelativesProbateFKs")]
        public virtual Probate ProbateProbateFK 
        {
            // A key below 1 gives null without any query. Otherwise the cached value is used, or
            // one query runs and its first row is stored. If no row matches, null is stored and
            // the next access queries again. The lookup does not check IsDeleted.
            get { return (this.ProbateFK < 1) ? null : this._ProbateProbateFK ?? (this._ProbateProbateFK = DTO.Probate_X(@"SELECT * FROM tbProbate WHERE EntryID = " + this.ProbateFK.ToString()).FirstOrDefault()); }
        }
			
        /// <summary>
        /// Same caching rules as the Probate parent, keyed by NoncorporateFK.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        /// <summary>
        /// Gets data from the table 'Noncorporate' related to this table using a foreign-key
        /// </summary>
        /// <returns>A single 'Noncorporate'</returns>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("ProbateRelativesNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK 
        {
            // The ForeignKey and InverseProperty attributes describe the mapping, but this getter
            // reads through DTO.Noncorporate_X rather than a context.
            get { return (this.NoncorporateFK < 1) ? null : this._NoncorporateNoncorporateFK ?? (this._NoncorporateNoncorporateFK = DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault()); }
        }
			
        /// <summary>
        /// Same caching rules, keyed by RelationTypeFK. Reassigning the key leaves a loaded value
        /// in place.
        /// </summary>
        private RelationType _RelationTypeRelationTypeFK;
        /// <summary>
        /// Gets data from the table 'RelationType' related to this table using a foreign-key
        /// </summary>
        /// <returns>A single 'RelationType'</returns>
        [ForeignKey("RelationTypeFK")]
        [InverseProperty("ProbateRelativesRelationTypeFKs")]
        public virtual RelationType RelationTypeRelationTypeFK 
        {
            // A null here makes ToStringUrlParameters skip nothing: with withParents and a
            // positive RelationTypeFK, the nested call is made on this value.
            get { return (this.RelationTypeFK < 1) ? null : this._RelationTypeRelationTypeFK ?? (this._RelationTypeRelationTypeFK = DTO.RelationType_X(@"SELECT * FROM tbRelationType WHERE EntryID = " + this.RelationTypeFK.ToString()).FirstOrDefault()); }
        }
			
        #endregion inheritances

        #region datalist
        /// <summary>
        /// The value is static, so it is shared by every instance and thread. Because the getter is
        /// private, callers can redirect all datalist CALLs by setting it but cannot read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"S1_p";

        /// <summary>
        /// Sends six arguments: user id and session id from the session, with "null" as the
        /// fallback, mode 0, search through Utils.valNull, then page number and page size as quoted
        /// invariant-culture strings. pageNo 2 and pageSize 25 produce '2','25'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"Call " + SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null") +  @",
							0," + Utils.valNull(search) + @",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"')";
        }
        /// <summary>
        /// Sends seven arguments: user, session, mode 1, search, two nulls where ALL passes paging,
        /// and the quoted id. The procedure decides which row it returns from the mode and that id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return  @"Call " + SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null") +  @",
							1," + Utils.valNull(search) + @",null,null, '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"')";
        }

        /// <summary>
        /// Identical to RowFirst except for mode -1.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return  @"Call " + SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null") +  @",
							-1," + Utils.valNull(search) + @",null,null, '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"')";
        }

        /// <summary>
        /// Identical to RowFirst except for mode 2.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return  @"Call " + SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null") +  @",
							2," + Utils.valNull(search) + @",null,null, '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"')";
        }

        /// <summary>
        /// Identical to RowFirst except for mode -2. The four Row methods differ only in this
        /// number.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return  @"Call " + SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null") +  @",
							-2," + Utils.valNull(search) + @",null,null, '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"')";
        }
        #endregion datalist
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Formatted with the current culture when written by ToStringUrlParameters.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The primary key. Values below 1 are treated as unset by ToStringUrlParameters, and the
        /// child queries match on it.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Always serialized as True or False. _SelectSQL excludes rows where it is set.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int NoncorporateFK { get; set; }
        /// <summary>
        /// Values below 1 mean no parent. ProbateProbateFK then returns null without a query, and
        /// the key is left out of the URL string.
        /// </summary>
        public int ProbateFK { get; set; }
        /// <summary>
        /// Drives RelationTypeRelationTypeFK the same way, with values below 1 meaning no relation
        /// type.
        /// </summary>
        public int RelationTypeFK { get; set; }
    }
}
