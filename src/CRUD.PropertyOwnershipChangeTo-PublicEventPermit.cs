/*
 * Provides two data operations: an edit-permission check for ownership-change-to records, and an
 * insert for public event permits. Both build SQL text and read results through Utils and DTO
 * helpers. PropertyOwnershipChangeTo_Put loads the stored record and checks its row version. It
 * then applies a permission test based on config, user-session and level lookups before returning
 * the stored copy. Several read overloads build queries from PropertyOwnershipChangeTo.ALL,
 * optionally adding a field equality or a checked suffix. PublicEventPermit_Post builds column,
 * value, assignment and condition lists, then passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    // This class constains all the CRUD methods (Create, Read, Update, Delete, Select) for each data model
    public partial class CRUD
    {
        /// <summary>
        /// Checks whether e may be saved, and returns the stored record ee rather than e. The shown
        /// code writes nothing to the database. It throws unless exactly one row exists for
        /// e.EntryID and that row's SysRowVersion matches e's.
        /// </summary>
        public async static Task<PropertyOwnershipChangeTo> PropertyOwnershipChangeTo_Put(PropertyOwnershipChangeTo e)
        {
            List<PropertyOwnershipChangeTo> lst = await PropertyOwnershipChangeTo(e.EntryID);

            if (lst == null || lst.Count != 1)
                throw new Exception("Could not find the record, have someone else deleted it?");

            PropertyOwnershipChangeTo ee = lst[0];

            if (ee.SysRowVersion != e.SysRowVersion)
                throw new Exception("Someone else has already modified your data, Please discard your changes and Search again!");

            // The permission test runs only when both user ids are set and the updater is not the
            // creator.
            if ((e.UpdatedBy != null && ee.CreatedBy != null) && (ee.CreatedBy.Value != e.UpdatedBy.Value))
            {
                // In SQL, AND binds tighter than OR, so this reads as ConfigId 24 in any row, or
                // ConfigId 41 whose code equals the updater id. Any matching row skips the level
                // check.
                List<Config> cfg = await DTO.Config("[ConfigId]=24 or  [ConfigId]=41 and [code]='" + e.UpdatedBy.Value.ToString() + "'");

                if (cfg == null || cfg.Count == 0)
                {
                    // Session values default to the text null when missing. The UserData lookup
                    // then compares EntryId to null and finds no row, so the level check is
                    // skipped.
                    List<UserData> usr = await DTO.UserData("[EntryId]=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='"
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and RoleID=" + ee.CreatedBy.Value.ToString() + " and ContextFilterId=" + 1.ToString() + " and FieldId=" + 1.ToString());

                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        // A database function compares the updater and creator ids. An empty
                        // result, or a first cell of "0", is treated as not permitted.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.[GetHigerLowerLevelAccountfltrByUsrLvl](" + e.UpdatedBy.Value.ToString() + ", " + ee.CreatedBy.Value.ToString() + ") AS IsHigherLevelthanEntity");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are suppose to change records created by acchount with equal or higher permission level that you, please read policy documents.");
                        }
                    }

                }
            }

            return ee;
        }

        // R = Read
        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo_All()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeTo.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo(int EntryID)
        {
            // Reads by EntryID from the f_rptPropertyOwnershipChangeTo function.
            // PropertyOwnershipChangeTo_Put relies on this returning exactly one row.
            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.[f_rptPropertyOwnershipChangeTo]() WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each parameter must be the word null in any letter case, or a valid int, before both are
        /// placed into the EXEC text.
        /// </summary>
        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo_ByParameters(string FirstParameter, string SecondParameter)
        {
            int Parsed;

            if (FirstParameter.ToLower() != "null" && !int.TryParse(FirstParameter, out Parsed))
                throw new Exception("The first parameter must be a number or null!");

            if (SecondParameter.ToLower() != "null" && !int.TryParse(SecondParameter, out Parsed))
                throw new Exception("The second parameter must be a number or null!");

            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V("EXEC dbo.[PropertyOwnershipChangeTo_Select] " + FirstParameter + ", " + SecondParameter));
        }

        /// <summary>
        /// The optional parameters are declared PageSize first, but ALL receives them in the order
        /// PageNumber, PageSize.
        /// </summary>
        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo(string FilterExp, int PageSize = ErpWeb.Services.MyCode.Utils.PageSizeDefault, int PageNumber = ErpWeb.Services.MyCode.Utils.PageNumberDefault)
        {
            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeTo.ALL(FilterExp, PageNumber, PageSize)));
        }

        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo_ByField(string FilterExp, string FieldName, int FieldValue, int PageSize, int PageNumber)
        {
            // The field name is wrapped in brackets, and any "]" is doubled so it stays inside one
            // identifier. For example, "a]b" becomes "[a]]b]", and null becomes "[]".
            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeTo.ALL(FilterExp, PageNumber, PageSize) + " AND [" + (FieldName ?? "").Replace("]", "]]") + "] = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async static Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo_WithSuffix(string FilterExp, int PageSize, int PageNumber, string Suffix)
        {
            // The suffix is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            return DTO.PropertyOwnershipChangeTo(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeTo.ALL(FilterExp, PageNumber, PageSize) + Suffix));
        }

        /// <summary>
        /// Inserts a permit after BusinessLogic.ValidateBeforePost passes for a create action.
        /// UpdatedBy and UpdatedOn are always null and IsDeleted is always 0.
        /// </summary>
        public async static Task<List<PublicEventPermit>> PublicEventPermit_Post(PublicEventPermit e)
        {
            await BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string FieldsName = "", Criteria = "", FieldsValues = "", FieldsAssignments = "";

            string EventName_FL = ErpWeb.Services.MyCode.Utils.valNull(e.EventName);
            FieldsValues += ", " + EventName_FL;
            FieldsName += ", [EventName]";
            FieldsAssignments += ", [EventName] = " + EventName_FL;

            string EventTypeFK_FL = ErpWeb.Services.MyCode.Utils.valNull(e.EventTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only EventTypeFK, AddressLocationFK, EventStartDate, EventEndDate and Applicant are
            // added to Criteria, the condition passed as the last argument to Utils.I.
            Criteria += " AND [EventTypeFK] = " + EventTypeFK_FL;
            FieldsValues += ", " + EventTypeFK_FL;
            FieldsName += ", [EventTypeFK]";
            FieldsAssignments += ", [EventTypeFK] = " + EventTypeFK_FL;

            string AddressLocationFK_FL = ErpWeb.Services.MyCode.Utils.valNull(e.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Criteria += " AND [AddressLocationFK] = " + AddressLocationFK_FL;
            FieldsValues += ", " + AddressLocationFK_FL;
            FieldsName += ", [AddressLocationFK]";
            FieldsAssignments += ", [AddressLocationFK] = " + AddressLocationFK_FL;

            string EventStartDate_FL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.EventStartDate));
            Criteria += " AND [EventStartDate] = " + EventStartDate_FL;
            FieldsValues += ", " + EventStartDate_FL;
            FieldsName += ", [EventStartDate]";
            FieldsAssignments += ", [EventStartDate] = " + EventStartDate_FL;

            string EventEndDate_FL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.EventEndDate));
            Criteria += " AND [EventEndDate] = " + EventEndDate_FL;
            FieldsValues += ", " + EventEndDate_FL;
            FieldsName += ", [EventEndDate]";
            FieldsAssignments += ", [EventEndDate] = " + EventEndDate_FL;

            // Nullable-looking fields use ToString without a culture, while the key and flag
            // fields use the invariant culture.
            string ExpectedChildren_FL = ErpWeb.Services.MyCode.Utils.valNull(e.ExpectedChildren.ToString(), true);
            FieldsValues += ", " + ExpectedChildren_FL;
            FieldsName += ", [ExpectedChildren]";
            FieldsAssignments += ", [ExpectedChildren] = " + ExpectedChildren_FL;

            string ExpectedAdults_FL = ErpWeb.Services.MyCode.Utils.valNull(e.ExpectedAdults.ToString(), true);
            FieldsValues += ", " + ExpectedAdults_FL;
            FieldsName += ", [ExpectedAdults]";
            FieldsAssignments += ", [ExpectedAdults] = " + ExpectedAdults_FL;

            string ExpectedDisabled_FL = ErpWeb.Services.MyCode.Utils.valNull(e.ExpectedDisabled.ToString(), true);
            FieldsValues += ", " + ExpectedDisabled_FL;
            FieldsName += ", [ExpectedDisabled]";
            FieldsAssignments += ", [ExpectedDisabled] = " + ExpectedDisabled_FL;

            string IsOutdoorRally_FL = ErpWeb.Services.MyCode.Utils.valNull(e.IsOutdoorRally.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FieldsValues += ", " + IsOutdoorRally_FL;
            FieldsName += ", [IsOutdoorRally]";
            FieldsAssignments += ", [IsOutdoorRally] = " + IsOutdoorRally_FL;

            string IsPublicProcession_FL = ErpWeb.Services.MyCode.Utils.valNull(e.IsPublicProcession.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FieldsValues += ", " + IsPublicProcession_FL;
            FieldsName += ", [IsPublicProcession]";
            FieldsAssignments += ", [IsPublicProcession] = " + IsPublicProcession_FL;

            string HasLoudSpeakers_FL = ErpWeb.Services.MyCode.Utils.valNull(e.HasLoudSpeakers.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FieldsValues += ", " + HasLoudSpeakers_FL;
            FieldsName += ", [HasLoudSpeakers]";
            FieldsAssignments += ", [HasLoudSpeakers] = " + HasLoudSpeakers_FL;

            string HasAlcoholProvided_FL = ErpWeb.Services.MyCode.Utils.valNull(e.HasAlcoholProvided.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FieldsValues += ", " + HasAlcoholProvided_FL;
            FieldsName += ", [HasAlcoholProvided]";
            FieldsAssignments += ", [HasAlcoholProvided] = " + HasAlcoholProvided_FL;

            string NumberOfPoliceOfficersRequired_FL = ErpWeb.Services.MyCode.Utils.valNull(e.NumberOfPoliceOfficersRequired.ToString(), true);
            FieldsValues += ", " + NumberOfPoliceOfficersRequired_FL;
            FieldsName += ", [NumberOfPoliceOfficersRequired]";
            FieldsAssignments += ", [NumberOfPoliceOfficersRequired] = " + NumberOfPoliceOfficersRequired_FL;

            string ApplicationDate_FL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.ApplicationDate));
            FieldsValues += ", " + ApplicationDate_FL;
            FieldsName += ", [ApplicationDate]";
            FieldsAssignments += ", [ApplicationDate] = " + ApplicationDate_FL;

            string ApprovalDate_FL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.ApprovalDate));
            FieldsValues += ", " + ApprovalDate_FL;
            FieldsName += ", [ApprovalDate]";
            FieldsAssignments += ", [ApprovalDate] = " + ApprovalDate_FL;

            string BillDetailsFK_FL = ErpWeb.Services.MyCode.Utils.valNull(e.BillDetailsFK.ToString(), true);
            FieldsValues += ", " + BillDetailsFK_FL;
            FieldsName += ", [BillDetailsFK]";
            FieldsAssignments += ", [BillDetailsFK] = " + BillDetailsFK_FL;

            string Applicant_FL = ErpWeb.Services.MyCode.Utils.valNull(e.Applicant.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Criteria += " AND [Applicant] = " + Applicant_FL;
            FieldsValues += ", " + Applicant_FL;
            FieldsName += ", [Applicant]";
            FieldsAssignments += ", [Applicant] = " + Applicant_FL;

            string Notes_FL = ErpWeb.Services.MyCode.Utils.valNull(e.Notes);
            FieldsValues += ", " + Notes_FL;
            FieldsName += ", [Notes]";
            FieldsAssignments += ", [Notes] = " + Notes_FL;

            string CreatedBy_FL = ErpWeb.Services.MyCode.Utils.valNull(e.CreatedBy.ToString(), true);
            FieldsValues += ", " + CreatedBy_FL;
            FieldsName += ", [CreatedBy]";
            FieldsAssignments += ", [CreatedBy] = " + CreatedBy_FL;

            string CreatedOn_FL = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.CreatedOn));
            FieldsValues += ", " + CreatedOn_FL;
            FieldsName += ", [CreatedOn]";
            FieldsAssignments += ", [CreatedOn] = " + CreatedOn_FL;

            // These three columns get fixed literals instead of values taken from e.
            string UpdatedBy_FL = "null";
            FieldsValues += ", " + UpdatedBy_FL;
            FieldsName += ", [UpdatedBy]";
            FieldsAssignments += ", [UpdatedBy] = " + UpdatedBy_FL;

            string UpdatedOn_FL = "null";
            FieldsValues += ", " + UpdatedOn_FL;
            FieldsName += ", [UpdatedOn]";
            FieldsAssignments += ", [UpdatedOn] = " + UpdatedOn_FL;

            string IsDeleted_FL = "0";
            FieldsValues += ", " + IsDeleted_FL;
            FieldsName += ", [IsDeleted]";
            FieldsAssignments += ", [IsDeleted] = " + IsDeleted_FL;

            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " AND " from Criteria. Replacing "= null" with "IS null" lets an empty date
            // or key still match, for example "[EventEndDate] = null" becomes "[EventEndDate] IS
            // null".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("PublicEventPermit", FieldsName.Substring(2), FieldsValues.Substring(2), FieldsAssignments.Substring(2), Criteria.Substring(5).Replace("= null", "IS null"));

            // The reader returned by Utils.I is converted into a typed list of permits.
            return DTO.PublicEventPermit(dr);
        }
    }
}
