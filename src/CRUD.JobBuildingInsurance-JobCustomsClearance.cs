/*
 * Reads JobBuildingInsurance rows, checks an edit against the stored row, and builds the insert
 * for a new JobCustomsClearance. Every read overload forms one string, hands it to Utils.V and
 * turns the awaited result into a list through DTO.JobBuildingInsurance. UpdateAsync reuses the
 * by-EntryID read to fetch the stored row before its version and permission checks. CreateAsync
 * runs BusinessLogic.ValidateBeforePost first, then grows four parallel strings field by field and
 * passes them, trimmed, to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing itself and returns the stored record rather than PreviousObject once the
        /// checks pass, so callers get the server copy. The version check rejects an edit whose
        /// SysRowVersion differs from the stored one: a stored 3 against a submitted 2 throws. The
        /// permission checks run only when both UpdatedBy and the stored CreatedBy are set and
        /// differ, so an edit by the creator, or one with either id missing, skips them.
        /// </summary>
        public static async Task<JobBuildingInsurance> UpdateAsync(JobBuildingInsurance PreviousObject)
        {
            var objectV2s = await JobBuildingInsurance(PreviousObject.EntryID);
            // Zero rows and more than one row both throw, so EntryID must match exactly one
            // record.
            if (objectV2s == null || !(objectV2s.Count == 1)) throw new Exception(B(1492669));
            var objectV2 = objectV2s[0];
            if (!(objectV2.SysRowVersion == PreviousObject.SysRowVersion)) throw new Exception(B(1492740));
            if (PreviousObject.UpdatedBy != null && objectV2.CreatedBy != null && objectV2.CreatedBy != PreviousObject.UpdatedBy)
            {
                // Any Config row matched for the updater returns at once, skipping the creator
                // lookup and the allowance query.
                var lstUpdatedBy = await DTO.Config(B(14533) + PreviousObject.UpdatedBy + B(14705));
                if (lstUpdatedBy != null && lstUpdatedBy.Count > 0)
                {
                    return objectV2;
                }
                // The filter combines both session values, the stored CreatedBy and two fixed 1s.
                // If no active, undeleted user comes back, the edit goes through without the
                // allowance query.
                var lstCreatedBy = await DTO.UserData(B(393123) + GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + objectV2.CreatedBy.Value + B(16452) + 1 + B(16477) + 1);
                if (lstCreatedBy != null && lstCreatedBy.Count > 0 && lstCreatedBy[0].IsActive && !lstCreatedBy[0].IsDeleted)
                {
                    // Only the first cell of the first row is read. An empty result throws, and so
                    // does a cell equal to B(1534), so the edit passes only when a row comes back
                    // holding some other value.
                    var dt = await Utils.GetDTAsync(B(1492892) + PreviousObject.UpdatedBy + B(2226) + objectV2.CreatedBy + B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == B(1534))) throw new Exception(B(1492988));
                }
            }
            return objectV2;
        }
        /// <summary>
        /// Uses an empty filter and fills ALL's second and third arguments with
        /// Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance()
        {
            var reader = await Utils.V(Models.JobBuildingInsurance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobBuildingInsurance(reader);
        }
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(int Entry)
        {
            // Entry is formatted with the invariant culture so the text does not depend on the
            // current culture.
            var reader = await Utils.V(B(2149368) + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.JobBuildingInsurance(reader);
        }
        /// <summary>
        /// Each argument must be either B(1525), compared after ToLower so any case matches, or
        /// text that parses as an int (a date for ValidTillDate). Anything else throws before the
        /// string is built, and a null argument throws NullReferenceException at ToLower. Accepted
        /// values are concatenated as given, in their original case.
        /// </summary>
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string LoadOptions, string DescriptionFK, string EntryIDFK, string ValidTillDate, string PolicyLimit, string Notes)
        {
            if (LoadOptions.ToLower() != B(1525) && !int.TryParse(LoadOptions, out _)) throw new Exception(B(2127917));
            if (DescriptionFK.ToLower() != B(1525) && !int.TryParse(DescriptionFK, out _)) throw new Exception(B(2149495));
            if (EntryIDFK.ToLower() != B(1525) && !int.TryParse(EntryIDFK, out _)) throw new Exception(B(1853001));
            if (ValidTillDate.ToLower() != B(1525) && !DateTime.TryParse(ValidTillDate, out _)) throw new Exception(B(2128186));
            if (PolicyLimit.ToLower() != B(1525) && !int.TryParse(PolicyLimit, out _)) throw new Exception(B(2128269));
            if (Notes.ToLower() != B(1525) && !int.TryParse(Notes, out _)) throw new Exception(B(2128368));
            var reader = await Utils.V(B(2149594) + LoadOptions + B(2149168) + DescriptionFK + B(1854488) + EntryIDFK + B(2128823) + ValidTillDate + B(2128866) + PolicyLimit + B(2128947) + Notes + B(1508159));
            return DTO.JobBuildingInsurance(reader);
        }
        /// <summary>
        /// LoadOptions and JobFK go into the slots where the parameterless overload puts the
        /// default page number and page size.
        /// </summary>
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string filters, int LoadOptions, int JobFK)
        {
            var reader = await Utils.V(Models.JobBuildingInsurance.ALL(filters, LoadOptions, JobFK));
            return DTO.JobBuildingInsurance(reader);
        }
        /// <summary>
        /// A call with exactly three arguments binds to the overload above, because C# prefers the
        /// candidate that needs no default values, so this one runs when whr is supplied. whr must
        /// pass IsFilterCondition and is then appended directly after ALL's text.
        /// </summary>
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string filters, int LoadOptions, int JobFK = 0, string whr = "")
        {
            if (!IsFilterCondition(whr)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.JobBuildingInsurance.ALL(filters, LoadOptions, JobFK) + whr);
            return DTO.JobBuildingInsurance(reader);
        }
        public static async Task<List<JobBuildingInsurance>> JobBuildingInsurance(string filters, string whr, int Page, int LoadOptions, int JobFK)
        {
            // whr and Page are joined to ALL's text between B(1493668) and B(1493675), with Page
            // in invariant format.
            var reader = await Utils.V(Models.JobBuildingInsurance.ALL(filters, LoadOptions, JobFK) + B(1493668) + whr + B(1493675) + Page.ToString(CultureInfo.InvariantCulture));
            return DTO.JobBuildingInsurance(reader);
        }

        /// <summary>
        /// ValidateBeforePost runs before any text is built. Each field then adds to up to four
        /// strings kept in step: InsertFields gets a column token, InsertFieldsJSON gets the value
        /// after a B(2226) separator, and InsertFieldsJSONR gets a token plus the value.
        /// InsertFieldsL gets a token plus the value for JobFK, ClearancePortFK, CurrencyFK,
        /// TransDate, CostAllocation and ItemCount only. Numeric and key values go through valNull
        /// with true, while text and dates go through it without that flag.
        /// </summary>
        public static async Task<List<JobCustomsClearance>> CreateAsync(JobCustomsClearance NewObject)
        {
            await BusinessLogic.ValidateBeforePost(NewObject, Utils.CrudAction.Create);
            string InsertFields = "";
            string InsertFieldsL = "";
            string InsertFieldsJSON = "";
            string InsertFieldsJSONR = "";
            string obj1;
            obj1 = Utils.valNull(NewObject.JobFK.ToString(CultureInfo.InvariantCulture), true);
            InsertFieldsL += B(2127287) + obj1;
            InsertFieldsJSON += B(2226) + obj1;
            InsertFields += B(1547125);
            InsertFieldsJSONR += B(1547140) + obj1;
            string obj2;
            obj2 = Utils.valNull(NewObject.ClearancePortFK.ToString(CultureInfo.InvariantCulture), true);
            InsertFieldsL += B(2149717) + obj2;
            InsertFieldsJSON += B(2226) + obj2;
            InsertFields += B(2149764);
            InsertFieldsJSONR += B(2149799) + obj2;
            string obj3;
            obj3 = Utils.valNull(NewObject.ClearingAgent.ToString(), true);
            InsertFieldsJSON += B(2226) + obj3;
            InsertFields += B(1809431);
            InsertFieldsJSONR += B(1809462) + obj3;
            string obj4;
            obj4 = Utils.valNull(NewObject.GoodsWeightKg.ToString(), true);
            InsertFieldsJSON += B(2226) + obj4;
            InsertFields += B(2149840);
            InsertFieldsJSONR += B(2149871) + obj4;
            string obj5;
            // GoodsValue is nullable: a missing value becomes an empty string before valNull, and
            // a set value uses invariant formatting.
            obj5 = Utils.valNull(NewObject.GoodsValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            InsertFieldsJSON += B(2226) + obj5;
            InsertFields += B(2149908);
            InsertFieldsJSONR += B(2149933) + obj5;
            string obj6;
            obj6 = Utils.valNull(NewObject.GoodsCurrencyFK.ToString(), true);
            InsertFieldsJSON += B(2226) + obj6;
            InsertFields += B(2149964);
            InsertFieldsJSONR += B(2149999) + obj6;
            string obj7;
            obj7 = Utils.valNull(NewObject.ShippedFrom.ToString(CultureInfo.InvariantCulture), true);
            InsertFieldsJSON += B(2226) + obj7;
            InsertFields += B(2150040);
            InsertFieldsJSONR += B(2150067) + obj7;
            string obj8;
            obj8 = Utils.valNull(NewObject.Amount.ToString(CultureInfo.InvariantCulture), true);
            InsertFieldsJSON += B(2226) + obj8;
            InsertFields += B(1501457);
            InsertFieldsJSONR += B(1501474) + obj8;
            string obj9;
            obj9 = Utils.valNull(NewObject.CurrencyFK.ToString(), true);
            InsertFieldsL += B(1852210) + obj9;
            InsertFieldsJSON += B(2226) + obj9;
            InsertFields += B(1506533);
            InsertFieldsJSONR += B(1506558) + obj9;
            string obj10;
            obj10 = Utils.valNull(Utils.ToDateString(NewObject.TransDate));
            InsertFieldsL += B(1499595) + obj10;
            InsertFieldsJSON += B(2226) + obj10;
            InsertFields += B(1499630);
            InsertFieldsJSONR += B(1499653) + obj10;
            string obj11;
            obj11 = Utils.valNull(NewObject.Reference);
            InsertFieldsJSON += B(2226) + obj11;
            InsertFields += B(1962711);
            InsertFieldsJSONR += B(1962734) + obj11;
            string obj12;
            obj12 = Utils.valNull(NewObject.Notes);
            InsertFieldsJSON += B(2226) + obj12;
            InsertFields += B(1493949);
            InsertFieldsJSONR += B(1493964) + obj12;
            string obj13;
            obj13 = Utils.valNull(NewObject.GoodsReceivedNotesFK.ToString(), true);
            InsertFieldsJSON += B(2226) + obj13;
            InsertFields += B(1781468);
            InsertFieldsJSONR += B(1781513) + obj13;
            string obj14;
            obj14 = Utils.valNull(NewObject.CreatedBy.ToString(), true);
            InsertFieldsJSON += B(2226) + obj14;
            InsertFields += B(1492285);
            InsertFieldsJSONR += B(1492308) + obj14;
            string obj15;
            obj15 = Utils.valNull(Utils.ToDateString(NewObject.CreatedOn));
            InsertFieldsJSON += B(2226) + obj15;
            InsertFields += B(1492337);
            InsertFieldsJSONR += B(1492360) + obj15;
            string obj16;
            // This field and the next two take fixed values, B(1525) twice and then B(1534),
            // instead of anything from NewObject.
            obj16 = B(1525);
            InsertFieldsJSON += B(2226) + obj16;
            InsertFields += B(1492389);
            InsertFieldsJSONR += B(1492412) + obj16;
            string obj17;
            obj17 = B(1525);
            InsertFieldsJSON += B(2226) + obj17;
            InsertFields += B(1492441);
            InsertFieldsJSONR += B(1492464) + obj17;
            string obj18;
            obj18 = B(1534);
            InsertFieldsJSON += B(2226) + obj18;
            InsertFields += B(1492493);
            InsertFieldsJSONR += B(1492516) + obj18;
            string obj19;
            obj19 = Utils.valNull(NewObject.CostAllocation.ToString(), true);
            InsertFieldsL += B(2127565) + obj19;
            InsertFieldsJSON += B(2226) + obj19;
            InsertFields += B(2127610);
            InsertFieldsJSONR += B(2127643) + obj19;
            string obj20;
            obj20 = Utils.valNull(NewObject.ItemCount.ToString(), true);
            InsertFieldsL += B(2127682) + obj20;
            InsertFieldsJSON += B(2226) + obj20;
            InsertFields += B(2127717);
            InsertFieldsJSONR += B(2127740) + obj20;
            // Substring(2) on three lists and Substring(5) on InsertFieldsL drop that many leading
            // characters, which assumes each list's first piece starts with a separator of that
            // length. Changing the first field's prefix would cut into real text. Only
            // InsertFieldsL gets the B(1492606) to B(1492621) replacement.
            var reader = await Utils.I(B(2150100), InsertFields.Substring(2), InsertFieldsJSON.Substring(2), InsertFieldsJSONR.Substring(2), InsertFieldsL.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.JobCustomsClearance(reader);
        }
    }
}
