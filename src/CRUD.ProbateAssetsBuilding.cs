/*
 * Reads ProbateAssetsBuilding lists and creates, edits and deletes
 * ProbateAssetsBuildingDistribution rows by building SQL text fragments and passing them to the
 * MyCode.Utils helpers. The DTO mappers turn the resulting readers into lists. Create builds four
 * comma-led strings in step: columns, values, column=value pairs and a where fragment over the two
 * foreign keys. Edit and delete first run BusinessLogic.ValidateBeforePost and then fetch the
 * stored record through ProbateAssetsBuildingDistributionForUpdate. Edit sends only the columns
 * whose formatted values differ.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(string pageIndex, string pageSize)
        {
            // The text "null", compared case-insensitively, skips the numeric check and is passed
            // through as is; any other text must parse as an int, and the parsed value is
            // discarded.
            if (pageIndex.ToLower() != "null" && !int.TryParse(pageIndex, out int stubDouble))
            {
                throw new Exception("pageIndex phải là số");
            }

            // stubDouble is reused only as the out target; only whether the parse succeeds
            // matters.
            if (pageSize.ToLower() != "null" && !int.TryParse(pageSize, out stubDouble))
            {
                throw new Exception("pageIndex phải là số");
            }

            {
                // Both strings are concatenated unchanged, so "2" and "20" produce "AllCategories
                // 2,20".
                var reader = await MyCode.Utils.V("AllCategories " + pageIndex + "," + pageSize);
                return DTO.ProbateAssetsBuilding(reader);
            }
        }
        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(string entryID, int pageIndex, int pageSize)
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsBuilding.ALL(entryID, pageIndex, pageSize));
            return DTO.ProbateAssetsBuilding(reader);
        }

        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(string entryID, string sortBy, int sortOrder, int pageIndex, int pageSize)
        {
            // Every character other than word characters, dots and square brackets is removed, so
            // "Amount DESC" becomes "AmountDESC" and a null sortBy becomes empty.
            string safeSortBy = Regex.Replace(sortBy ?? "", @"[^\w\.\[\]]", "");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsBuilding.ALL(entryID, pageIndex, pageSize) + " order by " + safeSortBy + " " + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsBuilding(reader);
        }

        public static async Task<List<ProbateAssetsBuilding>> ProbateAssetsBuilding(string entryID, int pageIndex, int pageSize, string filter)
        {
            // The filter must pass IsFilterCondition and is then appended directly after the ALL
            // query text.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsBuilding.ALL(entryID, pageIndex, pageSize) + filter);
            return DTO.ProbateAssetsBuilding(reader);
        }

        public static async Task<List<ProbateAssetsBuildingDistribution>> CreateProbateAssetsBuildingDistribution(ProbateAssetsBuildingDistribution input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Create);

            string value = "";
            string value2 = "";
            string text = "";
            string item = "";
            string text2 = "";

            // valNull with isNumeric true formats each foreign key and the amount as numeric SQL
            // values.
            text = input.ProbateAssetsBuildingFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            // Only the two foreign keys go into the where fragment; the amount and audit columns
            // do not.
            value2 = value2 + " and [ProbateAssetsBuildingFK]=" + text;
            item = item + "," + text;
            value += ",[ProbateAssetsBuildingFK]";
            text2 = text2 + ",[ProbateAssetsBuildingFK]=" + text;
            text = input.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value2 = value2 + " and [ProbateRelativesFK]=" + text;
            item = item + "," + text;
            value += ",[ProbateRelativesFK]";
            text2 = text2 + ",[ProbateRelativesFK]=" + text;
            text = input.AmountDue.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            item = item + "," + text;
            value += ",[AmountDue]";
            text2 = text2 + ",[AmountDue]=" + text;
            text = input.CreatedBy.ToString().valNull(isNumeric: true);
            item = item + "," + text;
            value += ",[CreatedBy]";
            text2 = text2 + ",[CreatedBy]=" + text;
            text = input.CreatedOn.ToDateString().valNull();
            item = item + "," + text;
            value += ",[CreatedOn]";
            text2 = text2 + ",[CreatedOn]=" + text;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // input holds.
            text = "null";
            item = item + "," + text;
            value += ",[UpdatedBy]";
            text2 = text2 + ",[UpdatedBy]=" + text;
            text = "null";
            item = item + "," + text;
            value += ",[UpdatedOn]";
            text2 = text2 + ",[UpdatedOn]=" + text;
            text = "0";
            item = item + "," + text;
            value += ",[IsDeleted]";
            text2 = text2 + ",[IsDeleted]=" + text;
            // Substring(1) drops each leading comma, and Substring(5) drops the leading " and ".
            // For example, " and [ProbateAssetsBuildingFK]=7 and [ProbateRelativesFK]=3" becomes
            // "[ProbateAssetsBuildingFK]=7 and [ProbateRelativesFK]=3", and any comma is then
            // followed by a space.
            SqlDataReader reader = await MyCode.Utils.I("ProbateAssetsBuildingDistribution", value.Substring(1), item.Substring(1), text2.Substring(1), value2.Substring(5).Replace(",", ", "));
            return DTO.ProbateAssetsBuildingDistribution(reader);
        }

        public static async Task<List<ProbateAssetsBuildingDistribution>> EditProbateAssetsBuildingDistribution(ProbateAssetsBuildingDistribution input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Edit);

            string value = "";
            string value2 = "";
            string value4 = "", value5 = "";
            // The stored record is loaded after validation and serves as the baseline for each
            // comparison below.
            ProbateAssetsBuildingDistribution probateAssetsBuildingDistribution = await CRUD.ProbateAssetsBuildingDistributionForUpdate(input);

            value4 = input.EntryID.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value2 = value2 + " and [EntryID]=" + value4;
            value4 = input.ProbateAssetsBuildingFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value5 = probateAssetsBuildingDistribution.ProbateAssetsBuildingFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            // A column is appended only when its formatted value changed, so unchanged columns are
            // never sent to K.
            if (value4 != value5) value += ",[ProbateAssetsBuildingFK]=" + value4;
            value4 = input.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value5 = probateAssetsBuildingDistribution.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            if (value4 != value5) value += ",[ProbateRelativesFK]=" + value4;
            value4 = input.AmountDue.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value5 = probateAssetsBuildingDistribution.AmountDue.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            if (value4 != value5) value += ",[AmountDue]=" + value4;
            value4 = input.UpdatedBy.ToString().valNull(isNumeric: true);
            value5 = probateAssetsBuildingDistribution.UpdatedBy.ToString().valNull(isNumeric: true);
            if (value4 != value5) value += ",[UpdatedBy]=" + value4;
            value4 = input.UpdatedOn.ToDateString().valNull();
            value5 = probateAssetsBuildingDistribution.UpdatedOn.ToDateString().valNull();
            if (value4 != value5) value += ",[UpdatedOn]=" + value4;
            value4 = input.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            value5 = probateAssetsBuildingDistribution.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(isNumeric: true);
            if (value4 != value5) value += ",[IsDeleted]=" + value4;
            // With no differing column, null is returned and no call to K is made.
            if (value == "")
                return null;
            var dataSet = await MyCode.Utils.K("ProbateAssetsBuildingDistribution", value.Substring(1), value2.Substring(5).Replace(",", ", "));
            return DTO.ProbateAssetsBuildingDistribution(dataSet);
        }

        public static async Task<int> DeleteProbateAssetsBuildingDistribution(ProbateAssetsBuildingDistribution input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Delete);

            string group = "";
            string id = "";
            // The stored record is loaded before the where clause is built, so any exception from
            // that lookup stops the delete.
            ProbateAssetsBuildingDistribution probateAssetsBuildingDistribution = await CRUD.ProbateAssetsBuildingDistributionForUpdate(input);

            id = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = "null";
            }

            group = group + " and [EntryID]=" + id;
            // Substring(5) removes the leading " and ", leaving "[EntryID]=" followed by the id as
            // the where clause for M, whose integer result is returned.
            var value = await MyCode.Utils.M("ProbateAssetsBuildingDistribution", group.Substring(5).Replace(",", ", "));
            return value;
        }

    }
}
