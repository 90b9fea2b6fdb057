/*
 * Reads and guards CustomerTaxAgent rows and handles create, edit and delete requests for
 * RelatedTransactionType, all with SQL text built from strings. PatchCustomerTaxAgent loads the
 * stored agent through the EntryID overload and throws on a missing row or a SysRowVersion
 * mismatch. When the updater is not the creator, it also runs owner and role lookups; it returns
 * the stored row and writes nothing. The CustomerTaxAgent overloads either call
 * CustomerTaxAgent.ALL with search and paging values or read CustomerTaxAgentsView directly, then
 * map the rows through DTO.CustomerTaxAgent. Each RelatedTransactionType method validates with
 * BusinessLogic.ValidateBeforePost first, then builds the lists it passes to Utils.I, Utils.K or
 * Utils.W.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not the passed object. Each failed check throws, so a normal
        /// return means the row exists, is unchanged since it was read, and passed the owner check.
        /// </summary>
        public async static Task<CustomerTaxAgent> PatchCustomerTaxAgent(CustomerTaxAgent CustomerTaxAgentToUpdate)
        {
            List<CustomerTaxAgent> CustomerTaxAgents = await CustomerTaxAgent(CustomerTaxAgentToUpdate.EntryID);
            // Zero rows means the EntryID no longer exists, and two or more rows cannot be told
            // apart, so both cases are refused with NoEntryFound.
            if (CustomerTaxAgents == null || CustomerTaxAgents.Count != 1) throw new Exception(DomainLang.CRUD.NoEntryFound);
            CustomerTaxAgent CustomerTaxAgentInDb = CustomerTaxAgents[0];

            //  ارورهای قابل پیشگیری به زبان کاربر نهایی نمایش داده می شوند
            if (CustomerTaxAgentInDb.SysRowVersion != CustomerTaxAgentToUpdate.SysRowVersion) throw new Exception(DomainLang.CRUD.EditConflictError);
            // The owner checks apply only when both ids are set and differ; an edit by the
            // creator, or one where either id is null, returns at once.
            if (CustomerTaxAgentToUpdate.UpdatedBy != null && CustomerTaxAgentInDb.CreatedBy != null)
            {
                if (CustomerTaxAgentInDb.CreatedBy.Value != CustomerTaxAgentToUpdate.UpdatedBy.Value)
                {
                    List<Config> Configs = await DTO.Config("" + CustomerTaxAgentToUpdate.UpdatedBy.Value.ToString() + "");
                    // An existing Config entry for the updater ends the checks without error; the
                    // session user lookup runs only when none exists.
                    if (Configs == null || Configs.Count == 0)
                    {
                        // If this lookup finds no active, undeleted user, the role query is
                        // skipped and the edit goes through.
                        List<UserData> Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + "" +
                            "" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + "" +
                            "" + CustomerTaxAgentInDb.CreatedBy.Value.ToString() + "" + "1" + "" + "1");

                        //  ابتدا کاربر وجود خارجی دارد و فعال و حذف نشده است
                        //  کاربر وجود خارجی و معتبر دارد
                        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                        {
                            DataTable dt = await Utils.GetDTAsync("" + CustomerTaxAgentToUpdate.UpdatedBy.Value.ToString() + ", " +
                                CustomerTaxAgentInDb.CreatedBy.Value.ToString() + "", false, "", "");
                            // A null table, an empty table, or a first cell reading "False"
                            // refuses the edit; any other first value lets it pass.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                            {
                                // باید ارور ایجاد شود زیرا این کاربر به این اطلاعات دسترسی مستقیم ندارد
                                throw new Exception(DomainLang.CRUD.OwnerReferencingIsRequired);
                            }
                            dt = null;
                        }

                        Configs = null;
                        Users = null;
                    }
                }
            }

            // Callers get the database values back, including the row version to send with their
            // next edit.
            return CustomerTaxAgentInDb;
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent()
        {
            // Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault, so the
            // page returned follows those shared defaults.
            string SQL = Models.CustomerTaxAgent.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent(int EntryID)
        {
            // Reads the view WITH (NOLOCK), so no shared locks are taken and uncommitted changes
            // from other transactions can be seen. PatchCustomerTaxAgent treats any count other
            // than one from this query as a missing row.
            string SQL =
                "SELECT CustomerTaxAgents.EntryID, CustomerTaxAgents.ProvidedConList, CustomerTaxAgents.ConWithEmployer, CustomerTaxAgents.WithFormEcho,  " +
                "CustomerTaxAgents.FinancialAffairsManagerName, CustomerTaxAgents.FinancialAffairsManagerNationalCode, " +
                "CustomerTaxAgents.FinancialAffairsManagerMobile, CustomerTaxAgents.FinancialAffairsManagerEcoCode,  " +
                "CustomerTaxAgents.AccountingName, CustomerTaxAgents.AccountingNationalCode, CustomerTaxAgents.AccountingMobile, " +
                "CustomerTaxAgents.AccountingEcoCode, CustomerTaxAgents.AccountingNationalID, CustomerTaxAgents.Description, CustomerTaxAgents.CustomerEntryID, " +
                "CustomerTaxAgents.CreatedBy, CustomerTaxAgents.CreatedOn, CustomerTaxAgents.UpdatedBy, CustomerTaxAgents.UpdatedOn, CustomerTaxAgents.Deleted, " +
                "CustomerEntityTypeCustomerEntityTypeName, CustomerDetailsCustomerName " +
                "FROM [dbo].[CustomerTaxAgentsView] AS CustomerTaxAgents WITH (NOLOCK) " +
                "WHERE CustomerTaxAgents.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent(string MainFilters, string AuxFilters, string Date)
        {
            // Each argument must either equal Utils.ErpNull once lowercased or parse: the two
            // filters as ints and Date as a DateTime. n and dt only receive the parse results; the
            // original strings are what get used.
            if (MainFilters.ToLower() != Utils.ErpNull && !int.TryParse(MainFilters, out int n))
            {
                throw new Exception(DomainLang.CRUD.MainFiltersCouldNotBeConvertedToInteger);
            }
            if (AuxFilters.ToLower() != Utils.ErpNull && !int.TryParse(AuxFilters, out n))
            {
                throw new Exception(DomainLang.CRUD.AuxFiltersCouldNotBeConvertedToInteger);
            }
            if (Date.ToLower() != Utils.ErpNull && !DateTime.TryParse(Date, out DateTime dt))
            {
                throw new Exception(DomainLang.CRUD.DateCouldNotBeConvertedToDateTime);
            }

            string SQL =
                "SELECT CustomerTaxAgents.EntryID, CustomerTaxAgents.ProvidedConList, CustomerTaxAgents.ConWithEmployer, CustomerTaxAgents.WithFormEcho,  " +
                "CustomerTaxAgents.FinancialAffairsManagerName, CustomerTaxAgents.FinancialAffairsManagerNationalCode, " +
                "CustomerTaxAgents.FinancialAffairsManagerMobile, CustomerTaxAgents.FinancialAffairsManagerEcoCode,  " +
                "CustomerTaxAgents.AccountingName, CustomerTaxAgents.AccountingNationalCode, CustomerTaxAgents.AccountingMobile, " +
                "CustomerTaxAgents.AccountingEcoCode, CustomerTaxAgents.AccountingNationalID, CustomerTaxAgents.Description, CustomerTaxAgents.CustomerEntryID, " +
                "CustomerTaxAgents.CreatedBy, CustomerTaxAgents.CreatedOn, CustomerTaxAgents.UpdatedBy, CustomerTaxAgents.UpdatedOn, CustomerTaxAgents.Deleted, " +
                "CustomerEntityTypeCustomerEntityTypeName, CustomerDetailsCustomerName " +
                "FROM [dbo].[CustomerTaxAgentsView] AS CustomerTaxAgents WITH (NOLOCK) " +
                ""
                + MainFilters +
                ""
                + AuxFilters +
                " AND CustomerTaxAgents.CreatedOn LIKE N'" + Date;

            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent(string Search, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName goes into the SQL without brackets, so IsColumnName must accept it first;
            // otherwise ArgumentException is thrown before any query runs. FieldValue is an int,
            // so its invariant text is plain digits.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            string SQL = Models.CustomerTaxAgent.ALL(Search, PageNumber, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture);

            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent(string Search, int PageNumber, int PageSize)
        {
            string SQL = Models.CustomerTaxAgent.ALL(Search, PageNumber, PageSize);
            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        public async static Task<List<CustomerTaxAgent>> CustomerTaxAgent(string Search, int PageNumber, int PageSize, string OtherCondition)
        {
            // OtherCondition follows the ALL text directly, with no separator, so it must start
            // with its own space and keyword.
            string SQL = Models.CustomerTaxAgent.ALL(Search, PageNumber, PageSize) + OtherCondition;
            SqlDataReader sqlDataReader = await Utils.V(SQL);
            return DTO.CustomerTaxAgent(sqlDataReader);
        }

        /// <summary>
        /// RelatedTransactionTypeName is the only field in the match condition passed to Utils.I;
        /// the audit fields and IsDeleted appear only in the column, value and assignment lists.
        /// </summary>
        public async static Task<List<RelatedTransactionType>> CreateRelatedTransactionType(RelatedTransactionType RelatedTransactionType)
        {
            await BusinessLogic.ValidateBeforePost(RelatedTransactionType, Utils.CrudAction.Create);

            // Despite their names, ColumnsValue collects [Col] = value assignments and
            // ColumnsValueToBack collects the bare values. ColumnsName and ColumnsValueToBack must
            // receive entries in the same order so each name lines up with its value.
            string ColumnsName = "";
            string ColumnsValue = "";
            string ColumnsValueToBack = "";
            string ID = "";

            string val = Utils.valNull(RelatedTransactionType.RelatedTransactionTypeName);
            ID = ID + " AND [RelatedTransactionTypeName] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;
            ColumnsName += ", [RelatedTransactionTypeName]";
            ColumnsValue = ColumnsValue + ", [RelatedTransactionTypeName] = " + val;

            ColumnsName += ", [CreatedBy]";
            val = Utils.valNull(RelatedTransactionType.CreatedBy.ToString(), true);
            ColumnsValue = ColumnsValue + ", [CreatedBy] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;

            ColumnsName += ", [CreatedOn]";
            val = Utils.valNull(Utils.ToDateString(RelatedTransactionType.CreatedOn));
            ColumnsValue = ColumnsValue + ", [CreatedOn] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;

            ColumnsName += ", [UpdatedBy]";
            // A new row always starts with UpdatedBy and UpdatedOn set to Utils.ErpNull and
            // IsDeleted set to 0, whatever the entity holds.
            val = Utils.ErpNull;
            ColumnsValue = ColumnsValue + ", [UpdatedBy] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;

            ColumnsName += ", [UpdatedOn]";
            val = Utils.ErpNull;
            ColumnsValue = ColumnsValue + ", [UpdatedOn] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;

            ColumnsName += ", [IsDeleted]";
            val = "0";
            ColumnsValue = ColumnsValue + ", [IsDeleted] = " + val;
            ColumnsValueToBack = ColumnsValueToBack + ", " + val;

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " AND " from ID. For example, " AND [RelatedTransactionTypeName] = <name>"
            // becomes "[RelatedTransactionTypeName] = <name>".
            SqlDataReader sqlDataReader = await Utils.I("[dbo].[RelatedTransactionTypes]", ColumnsName.Substring(2), ColumnsValueToBack.Substring(2),
                  ColumnsValue.Substring(2), ID.Substring(5).Replace("WHERE", ""));

            return DTO.RelatedTransactionType(sqlDataReader);
        }

        /// <summary>
        /// Returns null without a database write when nothing differs from the stored row;
        /// otherwise it returns the rows mapped from the update. Only the name, UpdatedBy,
        /// UpdatedOn and IsDeleted are compared, so CreatedBy and CreatedOn are never rewritten.
        /// </summary>
        public async static Task<List<RelatedTransactionType>> EditRelatedTransactionType(RelatedTransactionType RelatedTransactionType)
        {
            await BusinessLogic.ValidateBeforePost(RelatedTransactionType, Utils.CrudAction.Edit);

            string ColumnsValue = "";
            string WhereCause = "";
            string valNew = "";
            string valOld = "";

            // The stored copy is read after validation. Each field below is formatted the same way
            // on both sides, so a field is sent only when its SQL literal changes.
            RelatedTransactionType RelatedTransactionTypeBeforeEdit = await CRUD.READ(RelatedTransactionType);

            // [EntryID] not changable
            valNew = Utils.valNull((RelatedTransactionType.EntryID).ToString(CultureInfo.InvariantCulture), true);
            WhereCause = WhereCause + " AND [EntryID] = " + valNew;

            valNew = Utils.valNull(RelatedTransactionType.RelatedTransactionTypeName);
            valOld = Utils.valNull(RelatedTransactionTypeBeforeEdit.RelatedTransactionTypeName);
            if (valNew != valOld) ColumnsValue = ColumnsValue + ", [RelatedTransactionTypeName] = " + Utils.valNull(RelatedTransactionType.RelatedTransactionTypeName);

            valNew = Utils.valNull(RelatedTransactionType.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(RelatedTransactionTypeBeforeEdit.UpdatedBy.ToString(), true);
            if (valNew != valOld) ColumnsValue = ColumnsValue + ", [UpdatedBy] = " + Utils.valNull(RelatedTransactionType.UpdatedBy.ToString(), true);

            valNew = Utils.valNull(Utils.ToDateString(RelatedTransactionType.UpdatedOn));
            valOld = Utils.valNull(Utils.ToDateString(RelatedTransactionTypeBeforeEdit.UpdatedOn));
            if (valNew != valOld) ColumnsValue = ColumnsValue + ", [UpdatedOn] = " + Utils.valNull(Utils.ToDateString(RelatedTransactionType.UpdatedOn));

            // The stored IsDeleted text is passed through bool.Parse, so it must read True or
            // False or a FormatException is thrown. A change is written to the [Deleted] column.
            valNew = Utils.valNull(RelatedTransactionType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(bool.Parse(RelatedTransactionTypeBeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture), true);
            if (valNew != valOld) ColumnsValue = ColumnsValue + ", [Deleted] = " + Utils.valNull(RelatedTransactionType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColumnsValue == "") return null;

            // If only UpdatedOn changed, the SET text is [UpdatedOn] = <literal> and the condition
            // is [EntryID] = <id>.
            SqlDataReader sqlDataReader = await Utils.K("[dbo].[RelatedTransactionTypes]", ColumnsValue.Substring(2), WhereCause.Substring(5).Replace("WHERE", ""));

            return DTO.RelatedTransactionType(sqlDataReader);
        }

        /// <summary>
        /// Validation for Delete runs first, so a refused entity throws before Utils.W is called.
        /// </summary>
        public async static Task<int> DeleteRelatedTransactionType(RelatedTransactionType RelatedTransactionType)
        {
            await BusinessLogic.ValidateBeforePost(RelatedTransactionType, Utils.CrudAction.Delete);

            string SQL = "UPDATE [dbo].[RelatedTransactionTypes] SET ....";
            await Utils.W(RelatedTransactionType.ALL(), SQL);
            // The returned value is the passed entity's own EntryID, not anything produced by the
            // call above.
            return RelatedTransactionType.EntryID;
        }

    }
}
