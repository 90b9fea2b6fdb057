/*
 * Reads and edits CourtFilingType records through the partial CRUD class. Each read overload
 * builds query text, runs it with Utils.V to get a SqlDataReader, and maps the rows with
 * DTO.CourtFilingType. Edit and Delete both call BusinessLogic.ValidateBeforePost first and then
 * ValidateBeforeEdit. That method reloads the stored row by EntryID, compares SysRowVersion, and
 * runs further lookups when the updater is not the creator. Edit then sends only the columns whose
 * formatted value differs from the stored one through Utils.K, while Delete passes the EntryID
 * condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // site/api/CourtFilingType
        public static async Task<List<CourtFilingType>> CourtFilingType()
        {
            // Unfiltered read: passes an empty condition and the Utils default page values to
            // CourtFilingType.ALL, so the list holds only what ALL returns for those arguments.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.CourtFilingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourtFilingType(DR);
        }

        // site/api/CourtFilingType/{entryID}
        public static async Task<List<CourtFilingType>> CourtFilingType(int entryID)
        {
            // The id is formatted with the invariant culture, so it is written as plain digits
            // whatever the server culture is. ValidateBeforeEdit relies on this lookup returning
            // exactly one row.
            SqlDataReader DR = await Utils.V((global::A.OTWB.B(2619461) + entryID.ToString(CultureInfo.InvariantCulture)));
            return DTO.CourtFilingType(DR);
        }

        // Search
        // /site/api/CourtFilingType/Search/{fieldIndex}/{fieldValue}
        public static async Task<List<CourtFilingType>> CourtFilingType(string fieldIndex, string fieldValue)
        {
            // Each argument is either equal to a fixed sentinel string (compared after ToLower) or
            // must parse: fieldIndex as an int and fieldValue as a DateTime in the current
            // culture. A failed parse throws before any query runs.
            if (fieldIndex.ToLower() != global::A.OTWB.B(1525))
            {
                int fieldIndexCheck;
                if (!int.TryParse(fieldIndex, out fieldIndexCheck))
                {
                    throw new Exception(global::A.OTWB.B(1656572));
                }
            }
            if (fieldValue.ToLower() != global::A.OTWB.B(1525))
            {
                DateTime fieldValueCheck;
                if (!DateTime.TryParse(fieldValue, out fieldValueCheck))
                {
                    throw new Exception(global::A.OTWB.B(1513186));
                }
            }

            // Both argument strings are joined into the query text exactly as given, with fixed
            // fragments between them.
            SqlDataReader DR = await Utils.V((global::A.OTWB.B(2619578) + fieldIndex + global::A.OTWB.B(1512789) + fieldValue));
            return DTO.CourtFilingType(DR);
        }

        // Search with length and start for pagnation
        public static async Task<List<CourtFilingType>> CourtFilingType(string condition, string sortField, int sortOrder, int length, int start)
        {
            // sortField must pass IsColumnName before it is appended after the ALL query.
            // sortOrder is appended as an invariant-culture integer.
            if (!IsColumnName(sortField)) throw new ArgumentException("Invalid column name.", nameof(sortField));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.CourtFilingType.ALL(condition, length, start) + global::A.OTWB.B(1493668) + sortField + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.CourtFilingType(DR);
        }

        /// <summary>
        /// Works like the sorted overload but adds no ordering suffix. length and start default to
        /// 0 and go straight to ALL.
        /// </summary>
        public static async Task<List<CourtFilingType>> CourtFilingType(string condition, int length = 0, int start = 0)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.CourtFilingType.ALL(condition, length, start));
            return DTO.CourtFilingType(DR);
        }

        #region Validate
        /// <summary>
        /// Returns the stored row for the incoming EntryID after the concurrency and ownership
        /// checks. Edit uses that row as the baseline for change detection, while Delete calls it
        /// only for its exceptions.
        /// </summary>
        static async Task<CourtFilingType> ValidateBeforeEdit(CourtFilingType newCourtFilingType)
        {
            List<CourtFilingType> currentCourtFilingTypeData = await CourtFilingType(newCourtFilingType.EntryID);

            // A null list or any count other than one, such as zero for a missing id, throws.
            if (currentCourtFilingTypeData is null || currentCourtFilingTypeData.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            CourtFilingType currentCourtFilingType = currentCourtFilingTypeData[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one,
            // otherwise the request is refused even if no field changed.
            if (!(currentCourtFilingType.SysRowVersion == newCourtFilingType.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. If either is null, or the creator is the updater, the stored row is returned
            // at once.
            if (!(newCourtFilingType.UpdatedBy is null || currentCourtFilingType.CreatedBy is null || currentCourtFilingType.CreatedBy.Value == newCourtFilingType.UpdatedBy.Value))
            {
                List<Config> ActionCheckerData = await DTO.Config(global::A.OTWB.B(14533) + newCourtFilingType.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Any Config row returned for the updater skips the remaining checks. Only a null
                // or empty result leads to the user lookup.
                if (ActionCheckerData is null || ActionCheckerData.Count == 0)
                {
                    List<UserData> userData = await DTO.UserData(
                        (global::A.OTWB.B(393123) +
                        Utils.GetSessionValue(Sessions.UserEntryID) +
                        global::A.OTWB.B(16392) +
                        Utils.GetSessionValue(Sessions.SessionID) +
                        global::A.OTWB.B(393186) +
                        currentCourtFilingType.CreatedBy.Value.ToString() +
                        global::A.OTWB.B(16452) +
                        1 +
                        global::A.OTWB.B(16477) +
                        1) //is active & not deleted
                        );
                    // The role query runs only when the first user found is active and not
                    // deleted. With no such user, nothing is thrown and the row is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        System.Data.DataTable DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + newCourtFilingType.UpdatedBy.Value + global::A.OTWB.B(2226) + currentCourtFilingType.CreatedBy.Value + global::A.OTWB.B(1492969));
                        // Throws when the query returns no table, no rows, or a first cell equal
                        // to a fixed sentinel string.
                        if (DT is null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        DT = null;
                    }
                }
                ActionCheckerData = null;
            }

            return currentCourtFilingType;
        }

        #endregion

        #region POST

        // Edit 
        // /site/api/CourtFilingType/Edit
        public static async Task<List<CourtFilingType>> Edit(CourtFilingType courtFilingType)
        {
            // Order matters: business rules run first, then the stored-row checks, whose result
            // supplies the current values that each column is compared against.
            await BusinessLogic.ValidateBeforePost(courtFilingType, Utils.CrudAction.Edit);
            string values = "";
            string condition = "";
            CourtFilingType currentCourtFilingType = await ValidateBeforeEdit(courtFilingType);

            // Local function closing over values. Both sides go through the same valNull
            // formatting and are compared as strings, so only real differences are appended. For
            // example, a FilingTypeFK of 7 on both sides adds nothing, while 7 changed to 8
            // appends the set clause with 8.
            void AddIfChanged(string setClause, string newValue, string currentValue)
            {
                if (newValue != currentValue)
                    values += setClause + newValue;
            }

            // The condition starts with a fixed fragment whose first five characters are cut off
            // later by Substring(5).
            condition += global::A.OTWB.B(1492638) + Utils.valNull(courtFilingType.EntryID.ToString(CultureInfo.InvariantCulture), true);

            AddIfChanged(global::A.OTWB.B(1655817),
                Utils.valNull(courtFilingType.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged(global::A.OTWB.B(1699124),
                Utils.valNull(courtFilingType.FilingFee.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.FilingFee.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged(global::A.OTWB.B(1506558),
                Utils.valNull(courtFilingType.CurrencyFK.ToString(), true),
                Utils.valNull(currentCourtFilingType.CurrencyFK.ToString(), true));
            AddIfChanged(global::A.OTWB.B(1572251),
                Utils.valNull(courtFilingType.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged(global::A.OTWB.B(1512847),
                Utils.valNull(Utils.ToDateString(courtFilingType.StartDate)),
                Utils.valNull(Utils.ToDateString(currentCourtFilingType.StartDate)));
            AddIfChanged(global::A.OTWB.B(1512926),
                Utils.valNull(Utils.ToDateString(courtFilingType.EndDate)),
                Utils.valNull(Utils.ToDateString(currentCourtFilingType.EndDate)));
            AddIfChanged(global::A.OTWB.B(1572313),
                Utils.valNull(courtFilingType.RevenueFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.RevenueFK.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged(global::A.OTWB.B(1547666),
                Utils.valNull(courtFilingType.PostingChartFK.ToString(), true),
                Utils.valNull(currentCourtFilingType.PostingChartFK.ToString(), true));
            AddIfChanged(global::A.OTWB.B(2619365),
                Utils.valNull(courtFilingType.IsRestrictedToLawyers.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.IsRestrictedToLawyers.ToString(CultureInfo.InvariantCulture), true));
            // UpdatedBy and UpdatedOn go through the same change check, so a new UpdatedOn alone
            // is enough to trigger an update.
            AddIfChanged(global::A.OTWB.B(1492412),
                Utils.valNull(courtFilingType.UpdatedBy.ToString(), true),
                Utils.valNull(currentCourtFilingType.UpdatedBy.ToString(), true));
            AddIfChanged(global::A.OTWB.B(1492464),
                Utils.valNull(Utils.ToDateString(courtFilingType.UpdatedOn)),
                Utils.valNull(Utils.ToDateString(currentCourtFilingType.UpdatedOn)));
            AddIfChanged(global::A.OTWB.B(1492516),
                Utils.valNull(courtFilingType.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(currentCourtFilingType.IsDeleted.ToString(CultureInfo.InvariantCulture), true));

            // When no column differs, no update is sent and the method returns null rather than an
            // empty list, so callers must handle null.
            if (values == "")
                return null;

            // Substring(2) drops the leading characters of the first set clause and Substring(5)
            // drops the condition's leading fragment. The Replace rewrites one fixed fragment
            // before Utils.K runs the update, and the returned reader is mapped by DTO.
            SqlDataReader DR = await Utils.K(global::A.OTWB.B(2619418), values.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CourtFilingType(DR);
        }

        // Delete
        // /site/api/CourtFilingType/Delete
        public static async Task<int> Delete(CourtFilingType courtFilingType)
        {
            // The row returned by ValidateBeforeEdit is not used here; the call is made so that
            // its exceptions stop the delete.
            await BusinessLogic.ValidateBeforePost(courtFilingType, Utils.CrudAction.Delete);
            string condition = "";
            await ValidateBeforeEdit(courtFilingType);

            string EntryID = courtFilingType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
            {
                EntryID = global::A.OTWB.B(1525);
            }
            condition += global::A.OTWB.B(1492638) + EntryID;
            // Utils.M runs the delete with the trimmed condition, and its integer result is
            // returned to the caller.
            return await Utils.M(global::A.OTWB.B(2619418), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #endregion
    }
}
