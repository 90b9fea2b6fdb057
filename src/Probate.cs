/*
 * Maps one row of the tbProbate table to an object and builds the text, SQL and stored-procedure
 * calls that move it to and from the database. Scalar properties hold the columns. Foreign-key
 * properties are resolved on first read into parent objects cached in private fields, while child
 * collections are queried fresh on every call, filtered by this row's EntryID. The ToString family
 * turns the properties into key=value text and, when asked, nests each parent's own text in
 * brackets, so building it can run parent queries. The static dto members only build EXEC text
 * carrying the current session's user and session ids; they run nothing themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProbate", Schema = "dbo")]
    public partial class Probate
    {

        #region generator_models

        /// <summary>
        /// Constant model name; the dto strings below write the literal 'Probate' directly rather
        /// than reading this value, so renaming one does not rename the other.
        /// </summary>
        public string _ModelName => "Probate";

        /// <summary>
        /// Constant table name; the Table attribute and _SelectSQL each spell tbProbate separately
        /// instead of reading this property.
        /// </summary>
        public string _TableName => "tbProbate";

        /// <summary>The condition on the key of the probate (CRUD.Probate-PriceCatalog.cs).</summary>
        public static string KEY(Probate probate)
        {
            // Formats the id with the invariant culture so the condition never picks up
            // culture-specific digits or separators; for EntryID 42 the result is "EntryID = 42",
            // ready to follow a WHERE.
            return "EntryID = " + probate.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Names every column explicitly, each matching a property below, and has no WHERE clause,
        /// so callers must append their own condition, such as the text returned by KEY.
        /// </summary>
        public string _SelectSQL => "SELECT [ApplicationDate] ,[DeathsFK] ,[EntryID] ,[GrantDate] ,[GrantedByJudge] ,[Notes] ,[BillDetailsFK] ,[Applicant] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] ,[SysRef] ,[ApplicationReviewedBy] ,[ApplicationReviewedOn] ,[ApplicationApprovedByRegistrar] ,[ApplicationApprovedOn] ,[GrantByCommissionerOfOaths] ,[DistributionReviewedBy] ,[DistributionReviewedOn] ,[DistributionApprovedByJudge] ,[DistributionApprovedOn] ,[DistributionCompletedOn] ,[DistributionConfirmedBy] FROM [tbProbate]";

        #endregion

        #region properties

        /// <summary>
        /// Key of the row: KEY builds its condition from it, every child query filters ProbateFK on
        /// it, and ToStringUrlParameters writes an empty value for it when it is below 1.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// Non-nullable foreign key where values below 1 count as unset: DeathsDeathsFK then
        /// returns null and ToStringUrlParameters leaves the field out entirely.
        /// </summary>
        public int DeathsFK { get; set; }

        public DateTime ApplicationDate { get; set; }

        public DateTime? GrantDate { get; set; }

        /// <summary>
        /// Nullable foreign keys such as this one count as unset only when null, unlike DeathsFK
        /// and Applicant, which use a below-1 test; a value of 0 here still triggers a lookup.
        /// </summary>
        public int? GrantedByJudge { get; set; }

        public string Notes { get; set; }

        public int? BillDetailsFK { get; set; }

        /// <summary>
        /// Same below-1 rule as DeathsFK; resolved through CustomerApplicant against tbCustomer.
        /// </summary>
        public int Applicant { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? ApplicationReviewedBy { get; set; }

        public DateTime? ApplicationReviewedOn { get; set; }

        public int? ApplicationApprovedByRegistrar { get; set; }

        public DateTime? ApplicationApprovedOn { get; set; }

        public int? GrantByCommissionerOfOaths { get; set; }

        public int? DistributionReviewedBy { get; set; }

        public DateTime? DistributionReviewedOn { get; set; }

        public int? DistributionApprovedByJudge { get; set; }

        public DateTime? DistributionApprovedOn { get; set; }

        public DateTime? DistributionCompletedOn { get; set; }

        public int? DistributionConfirmedBy { get; set; }

        #endregion

        #region methods

        /// <summary>
        /// Uses the default withParents false, so parents appear only as ids; the leading ? is
        /// removed and each &amp; becomes "; ", leaving a trailing "; ". For EntryID 7 and DeathsFK
        /// 3 the text begins "EntryID=7; DeathsFK=3; ApplicationDate=".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("&", "; ").Replace("?", "").Replace("&", "");

        /// <summary>
        /// Defaults withParents to true, so each set foreign key is replaced by the parent's own
        /// text in brackets, which loads those parents through their lazy properties. The
        /// replacements run over the whole string, nested parents and Notes included: = becomes ":
        /// ", double quotes become single quotes, and each separator ends as ",&lt;br&gt; ", giving
        /// for example "EntryID: 7,&lt;br&gt; DeathsDeathsFK: [EntryID: 3,&lt;br&gt; …]".
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "; ").Replace("?", "").Replace("=", ": ").Replace("\"", "'").Replace(";", ",<br>");

        /// <summary>
        /// Builds ?Name=value&amp; pairs in a fixed order. Plain columns always appear, with an
        /// empty value when null or empty; foreign keys that are unset are left out entirely, and
        /// set ones appear as their id or, with withParents, as the parent property's name followed
        /// by that parent's own text in brackets, recursing with the same flag. Dates use
        /// DateTime.ToString() and so follow the current culture. Example with withParents false,
        /// EntryID 7, DeathsFK 3, GrantedByJudge null and empty Notes:
        /// "?EntryID=7&amp;DeathsFK=3&amp;ApplicationDate=…&amp;GrantDate=…&amp;Notes=&amp;…".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) =>
            "?" + (this.EntryID < 1 ? $"{nameof(this.EntryID)}=&" : $"{nameof(this.EntryID)}={this.EntryID}&") +
            (this.DeathsFK < 1 ? "" : withParents ? $"{nameof(this.DeathsDeathsFK)}=[{this.DeathsDeathsFK.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.DeathsFK)}={this.DeathsFK}&") +
            $"{nameof(this.ApplicationDate)}={ this.ApplicationDate.ToString() }&" +
            (!this.GrantDate.HasValue ? $"{nameof(this.GrantDate)}=&" : $"{nameof(this.GrantDate)}={ this.GrantDate.ToString() }&") +
            (!this.GrantedByJudge.HasValue ? "" : withParents ? $"{nameof(this.NoncorporateGrantedByJudge)}=[{this.NoncorporateGrantedByJudge.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.GrantedByJudge)}={this.GrantedByJudge}&") +
            (string.IsNullOrEmpty(this.Notes) ? "Notes=&" : $"{nameof(this.Notes)}={ this.Notes }&") +
            (!this.BillDetailsFK.HasValue ? "" : withParents ? $"{nameof(this.BillDetailsBillDetailsFK)}=[{this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.BillDetailsFK)}={this.BillDetailsFK}&") +
            (this.Applicant < 1 ? "" : withParents ? $"{nameof(this.CustomerApplicant)}=[{this.CustomerApplicant.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.Applicant)}={this.Applicant}&") +
            (!this.CreatedBy.HasValue ? $"{nameof(this.CreatedBy)}=&" : $"{nameof(this.CreatedBy)}={ this.CreatedBy.ToString() }&") +
            (!this.CreatedOn.HasValue ? $"{nameof(this.CreatedOn)}=&" : $"{nameof(this.CreatedOn)}={ this.CreatedOn.ToString() }&") +
            (!this.UpdatedBy.HasValue ? $"{nameof(this.UpdatedBy)}=&" : $"{nameof(this.UpdatedBy)}={ this.UpdatedBy.ToString() }&") +
            (!this.UpdatedOn.HasValue ? $"{nameof(this.UpdatedOn)}=&" : $"{nameof(this.UpdatedOn)}={ this.UpdatedOn.ToString() }&") +
            ($"{nameof(this.IsDeleted)}={ this.IsDeleted.ToString() }&") +
            ($"{nameof(this.SysRowVersion)}={ this.SysRowVersion.ToString() }&") +
            (string.IsNullOrEmpty(this.SysRef) ? $"{nameof(this.SysRef)}=&" : $"{nameof(this.SysRef)}={ this.SysRef }&") +
            (!this.ApplicationReviewedBy.HasValue ? "" : withParents ? $"{nameof(this.EmployeeApplicationReviewedBy)}=[{this.EmployeeApplicationReviewedBy.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.ApplicationReviewedBy)}={this.ApplicationReviewedBy}&") +
            (!this.ApplicationReviewedOn.HasValue ? $"{nameof(this.ApplicationReviewedOn)}=&" : $"{nameof(this.ApplicationReviewedOn)}={ this.ApplicationReviewedOn.ToString() }&") +
            (!this.ApplicationApprovedByRegistrar.HasValue ? "" : withParents ? $"{nameof(this.EmployeeApplicationApprovedByRegistrar)}=[{this.EmployeeApplicationApprovedByRegistrar.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.ApplicationApprovedByRegistrar)}={this.ApplicationApprovedByRegistrar}&") +
            (!this.ApplicationApprovedOn.HasValue ? $"{nameof(this.ApplicationApprovedOn)}=&" : $"{nameof(this.ApplicationApprovedOn)}={ this.ApplicationApprovedOn.ToString() }&") +
            (!this.GrantByCommissionerOfOaths.HasValue ? "" : withParents ? $"{nameof(this.NoncorporateGrantByCommissionerOfOaths)}=[{this.NoncorporateGrantByCommissionerOfOaths.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.GrantByCommissionerOfOaths)}={this.GrantByCommissionerOfOaths}&") +
            (!this.DistributionReviewedBy.HasValue ? "" : withParents ? $"{nameof(this.EmployeeDistributionReviewedBy)}=[{this.EmployeeDistributionReviewedBy.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.DistributionReviewedBy)}={this.DistributionReviewedBy}&") +
            (!this.DistributionReviewedOn.HasValue ? $"{nameof(this.DistributionReviewedOn)}=&" : $"{nameof(this.DistributionReviewedOn)}={ this.DistributionReviewedOn.ToString() }&") +
            (!this.DistributionApprovedByJudge.HasValue ? "" : withParents ? $"{nameof(this.NoncorporateDistributionApprovedByJudge)}=[{this.NoncorporateDistributionApprovedByJudge.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.DistributionApprovedByJudge)}={this.DistributionApprovedByJudge}&") +
            (!this.DistributionApprovedOn.HasValue ? $"{nameof(this.DistributionApprovedOn)}=&" : $"{nameof(this.DistributionApprovedOn)}={ this.DistributionApprovedOn.ToString() }&") +
            (!this.DistributionCompletedOn.HasValue ? $"{nameof(this.DistributionCompletedOn)}=&" : $"{nameof(this.DistributionCompletedOn)}={ this.DistributionCompletedOn.ToString() }&") +
            (!this.DistributionConfirmedBy.HasValue ? "" : withParents ? $"{nameof(this.EmployeeDistributionConfirmedBy)}=[{this.EmployeeDistributionConfirmedBy.ToStringUrlParameters(withParents)}]&" : $"{nameof(this.DistributionConfirmedBy)}={this.DistributionConfirmedBy}&") +
            "";

        /// <summary>
        /// Removes the ? and every &amp; without putting anything in their place, so the pairs run
        /// together, e.g. "EntryID=7DeathsFK=3ApplicationDate=…"; parents appear only as ids.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

        #endregion

        #region children


        /// <summary>
        /// Queries tbProbateAssetsBankAccounts for rows whose ProbateFK equals this EntryID and
        /// appends sqlFilter after AND when it is non-empty; the filter text is copied into the SQL
        /// unchanged, so it must be a valid condition on that table. Nothing is cached, so each
        /// call runs a new query. For EntryID 7 and filter " EntryID=1 " the SQL is "SELECT * FROM
        /// tbProbateAssetsBankAccounts WHERE [ProbateFK] = 7  AND  EntryID=1 ".
        /// </summary>
        public virtual async Task<ICollection<ProbateAssetsBankAccounts>> ProbateAssetsBankAccountsProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsBankAccounts>
                      (0, $"SELECT * FROM tbProbateAssetsBankAccounts WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        /// <summary>
        /// Same pattern against tbProbateAssetsBuilding; every child loader passes 0 as the first
        /// argument to GetModelsAsync and varies only the type and table.
        /// </summary>
        public virtual async Task<ICollection<ProbateAssetsBuilding>> ProbateAssetsBuildingProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsBuilding>
                      (0, $"SELECT * FROM tbProbateAssetsBuilding WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsDebtors>> ProbateAssetsDebtorsProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsDebtors>
                      (0, $"SELECT * FROM tbProbateAssetsDebtors WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsEquipment>> ProbateAssetsEquipmentProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsEquipment>
                      (0, $"SELECT * FROM tbProbateAssetsEquipment WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsLand>> ProbateAssetsLandProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsLand>
                      (0, $"SELECT * FROM tbProbateAssetsLand WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicyProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsLifeInsurancePolicy>
                      (0, $"SELECT * FROM tbProbateAssetsLifeInsurancePolicy WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsMovableItems>
                      (0, $"SELECT * FROM tbProbateAssetsMovableItems WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsShares>> ProbateAssetsSharesProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsShares>
                      (0, $"SELECT * FROM tbProbateAssetsShares WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateAssetsVehicles>> ProbateAssetsVehiclesProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAssetsVehicles>
                      (0, $"SELECT * FROM tbProbateAssetsVehicles WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        /// <summary>
        /// An empty or null sqlFilter adds no condition, so every attachment row linked to this
        /// probate is returned.
        /// </summary>
        public virtual async Task<ICollection<ProbateAttachment>> ProbateAttachmentProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateAttachment>
                      (0, $"SELECT * FROM tbProbateAttachment WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateExpenses>> ProbateExpensesProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateExpenses>
                      (0, $"SELECT * FROM tbProbateExpenses WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateLiabilities>> ProbateLiabilitiesProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateLiabilities>
                      (0, $"SELECT * FROM tbProbateLiabilities WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        /// <summary>
        /// Being virtual, these loaders can be overridden per child type without changing the
        /// shared query shape.
        /// </summary>
        public virtual async Task<ICollection<ProbateNotice>> ProbateNoticeProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateNotice>
                      (0, $"SELECT * FROM tbProbateNotice WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        public virtual async Task<ICollection<ProbateParty>> ProbatePartyProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateParty>
                      (0, $"SELECT * FROM tbProbateParty WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }
        /// <summary>
        /// Last child loader; like the others it reads EntryID at call time, so calling it on an
        /// object whose EntryID is still 0 queries ProbateFK = 0.
        /// </summary>
        public virtual async Task<ICollection<ProbateRelatives>> ProbateRelativesProbateFKs(string sqlFilter = "" /* e.g. " EntryID=1 " OR " ColumnA='Where' " */)
        {
            return await MyCode.Utils.GetModelsAsync<ProbateRelatives>
                      (0, $"SELECT * FROM tbProbateRelatives WHERE [ProbateFK] = {this.EntryID} " + (string.IsNullOrEmpty(sqlFilter) ? "" : $" AND {sqlFilter}"));
        }

        #endregion

        #region parents


        /// <summary>
        /// Cache for the Deaths parent; filled on the first successful read and never cleared in
        /// this class, so changing DeathsFK later still returns the earlier object.
        /// </summary>
        private Deaths DeathsDeathsFK_field;
        /// <summary>
        /// Entity Framework mapping attributes tie this navigation to DeathsFK and to the
        /// ProbateDeathsFKs collection on Deaths. The getter returns null when DeathsFK is below 1;
        /// otherwise it returns the cached object or runs DTO.Deaths_X for that EntryID and keeps
        /// the first result. When no row matches, the field stays null and the next read queries
        /// again.
        /// </summary>
        [ForeignKey("DeathsFK")]
        [InverseProperty("ProbateDeathsFKs")]
        public virtual Deaths DeathsDeathsFK => this.DeathsFK < 1 ? null : this.DeathsDeathsFK_field ?? (this.DeathsDeathsFK_field = DTO.Deaths_X($"SELECT * FROM tbDeaths WHERE [EntryID] = {this.DeathsFK}").FirstOrDefault());

        /// <summary>
        /// Gated on HasValue rather than a below-1 test; Noncorporate is shared with the
        /// commissioner and distribution-judge parents, but each keeps its own cache field.
        /// </summary>
        private Noncorporate NoncorporateGrantedByJudge_field;
        [ForeignKey("GrantedByJudge")]
        [InverseProperty("ProbateGrantedByJudges")]
        public virtual Noncorporate NoncorporateGrantedByJudge => this.GrantedByJudge.HasValue ? this.NoncorporateGrantedByJudge_field ?? (this.NoncorporateGrantedByJudge_field = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE [EntryID] = {this.GrantedByJudge}").FirstOrDefault()) : null;

        /// <summary>
        /// Loaded here, for example, when ToStringJson or ToStringUrlParameters with withParents
        /// reaches a set BillDetailsFK.
        /// </summary>
        private BillDetails BillDetailsBillDetailsFK_field;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("ProbateBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK => this.BillDetailsFK.HasValue ? this.BillDetailsBillDetailsFK_field ?? (this.BillDetailsBillDetailsFK_field = DTO.BillDetails_X($"SELECT * FROM tbBillDetails WHERE [EntryID] = {this.BillDetailsFK}").FirstOrDefault()) : null;

        /// <summary>
        /// Uses the same below-1 test as DeathsDeathsFK and resolves against tbCustomer.
        /// </summary>
        private Customer CustomerApplicant_field;
        [ForeignKey("Applicant")]
        [InverseProperty("ProbateApplicants")]
        public virtual Customer CustomerApplicant => this.Applicant < 1 ? null : this.CustomerApplicant_field ?? (this.CustomerApplicant_field = DTO.Customer_X($"SELECT * FROM tbCustomer WHERE [EntryID] = {this.Applicant}").FirstOrDefault());

        /// <summary>
        /// Each of the four Employee parents keeps a separate cache, so the same employee id in two
        /// columns is fetched twice.
        /// </summary>
        private Employee EmployeeApplicationReviewedBy_field;
        [ForeignKey("ApplicationReviewedBy")]
        [InverseProperty("ProbateApplicationReviewedBys")]
        public virtual Employee EmployeeApplicationReviewedBy => this.ApplicationReviewedBy.HasValue ? this.EmployeeApplicationReviewedBy_field ?? (this.EmployeeApplicationReviewedBy_field = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE [EntryID] = {this.ApplicationReviewedBy}").FirstOrDefault()) : null;

        private Employee EmployeeApplicationApprovedByRegistrar_field;
        [ForeignKey("ApplicationApprovedByRegistrar")]
        [InverseProperty("ProbateApplicationApprovedByRegistrars")]
        public virtual Employee EmployeeApplicationApprovedByRegistrar => this.ApplicationApprovedByRegistrar.HasValue ? this.EmployeeApplicationApprovedByRegistrar_field ?? (this.EmployeeApplicationApprovedByRegistrar_field = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE [EntryID] = {this.ApplicationApprovedByRegistrar}").FirstOrDefault()) : null;

        /// <summary>
        /// Same lazy, cached lookup against tbNoncorporate, keyed by GrantByCommissionerOfOaths.
        /// </summary>
        private Noncorporate NoncorporateGrantByCommissionerOfOaths_field;
        [ForeignKey("GrantByCommissionerOfOaths")]
        [InverseProperty("ProbateGrantByCommissionerOfOathss")]
        public virtual Noncorporate NoncorporateGrantByCommissionerOfOaths => this.GrantByCommissionerOfOaths.HasValue ? this.NoncorporateGrantByCommissionerOfOaths_field ?? (this.NoncorporateGrantByCommissionerOfOaths_field = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE [EntryID] = {this.GrantByCommissionerOfOaths}").FirstOrDefault()) : null;

        private Employee EmployeeDistributionReviewedBy_field;
        [ForeignKey("DistributionReviewedBy")]
        [InverseProperty("ProbateDistributionReviewedBys")]
        public virtual Employee EmployeeDistributionReviewedBy => this.DistributionReviewedBy.HasValue ? this.EmployeeDistributionReviewedBy_field ?? (this.EmployeeDistributionReviewedBy_field = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE [EntryID] = {this.DistributionReviewedBy}").FirstOrDefault()) : null;

        /// <summary>
        /// Reads tbNoncorporate again independently of NoncorporateGrantedByJudge, even when both
        /// columns hold the same id.
        /// </summary>
        private Noncorporate NoncorporateDistributionApprovedByJudge_field;
        [ForeignKey("DistributionApprovedByJudge")]
        [InverseProperty("ProbateDistributionApprovedByJudges")]
        public virtual Noncorporate NoncorporateDistributionApprovedByJudge => this.DistributionApprovedByJudge.HasValue ? this.NoncorporateDistributionApprovedByJudge_field ?? (this.NoncorporateDistributionApprovedByJudge_field = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE [EntryID] = {this.DistributionApprovedByJudge}").FirstOrDefault()) : null;

        private Employee EmployeeDistributionConfirmedBy_field;
        [ForeignKey("DistributionConfirmedBy")]
        [InverseProperty("ProbateDistributionConfirmedBys")]
        public virtual Employee EmployeeDistributionConfirmedBy => this.DistributionConfirmedBy.HasValue ? this.EmployeeDistributionConfirmedBy_field ?? (this.EmployeeDistributionConfirmedBy_field = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE [EntryID] = {this.DistributionConfirmedBy}").FirstOrDefault()) : null;

        #endregion

        #region dto

        /// <summary>
        /// Private static name of the stored procedure that every dto method inserts after EXEC.
        /// </summary>
        private static string _SysDataSP = "<sys-data-sp>";

        /// <summary>
        /// Builds the text only; the caller runs it. Arguments go in this order: model name,
        /// action, the session's UserEntryID and SessionID, the search value passed through
        /// Utils.valNull behind an N prefix, then the page number in quotes and the page size
        /// without them, both in the invariant culture. With the defaults the text ends ",'1',25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {_SysDataSP} 'Probate','ALL','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',N{Utils.valNull(search)},'{pageNo.ToString(CultureInfo.InvariantCulture)}',{pageSize.ToString(CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Same arguments as ALL up to the search value, then the row id in place of paging,
        /// formatted with the invariant culture; only the action name differs among the four
        /// navigation builders.
        /// </summary>
        public static string RowFirst(int id, string search = "") => $"EXEC {_SysDataSP} 'Probate','RowFirst','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',N{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}"  /*  Selects the first row available from the View  */;

        public static string RowLast(int id, string search = "") => $"EXEC {_SysDataSP} 'Probate','RowLast','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',N{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}"  /*  Selects the last row available from the View  */;

        public static string RowPrevious(int id, string search = "") => $"EXEC {_SysDataSP} 'Probate','RowPrevious','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',N{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}"  /*  Selects the previous row available from the View  */;

        /// <summary>
        /// All four navigation builders read the session values when they are called, so the text
        /// reflects whichever session is current at that moment.
        /// </summary>
        public static string RowNext(int id, string search = "") => $"EXEC {_SysDataSP} 'Probate','RowNext','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',N{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}"  /*  Selects the next row available from the View  */;

        #endregion

    }
}
