/*
 * Reads ProbateAssetsLifeInsurancePolicyDistribution rows and writes ProbateAssetsMovableItems
 * rows. Each reader builds SQL text, hands it to Utils.V and maps the result with the matching DTO
 * method. Create, Update and Delete each first await BusinessLogic.ValidateBeforePost with their
 * own CrudAction, then build comma-joined column and condition strings for Utils.I, Utils.K or
 * Utils.M. Update and Delete also load the stored row through the private Get, which asks
 * Pagination for the row's EntryID and takes the first result. So both stop early when no row with
 * that EntryID comes back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(string Filter0, string Top0)
        {
            // Filter0 must be the word null in any letter case, or text int.TryParse accepts, such
            // as "12" or " -3". The original text, not the parsed number, goes into the query, so
            // "NULL" stays upper case. A null Filter0 fails at ToLower with a
            // NullReferenceException.
            if (Filter0.ToLower() != "null" && (!int.TryParse(Filter0, out int Filter)))
                throw new Exception("Filter must be an integer");

            // Top0 follows the same rule, and both checks finish before any SQL text is built.
            if (Top0.ToLower() != "null" && (!int.TryParse(Top0, out int Top)))
                throw new Exception("Top must be an integer");

            // Both arguments are pasted as given into the function call; Filter0 "5" and Top0
            // "null" give Select * from
            // ListOfProbateAssetsLifeInsurancePolicyDistribution(5,null).
            var data = await Utils.V("Select * from ListOfProbateAssetsLifeInsurancePolicyDistribution(" + Filter0 + "," + Top0 + ")");
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution(data);
        }


        public async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(string filterArray, int Top, int Page)
        {
            // ALL takes the page before the page size, the reverse of this method's parameter
            // order.
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution(await Utils.V(Models.ProbateAssetsLifeInsurancePolicyDistribution.ALL(filterArray, Page, Top)));
        }
        public async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(string filterArray, string fieldName, int fieldValue, int Limit, int Page)
        {
            // fieldName is inserted as given and fieldValue in the invariant culture, after the
            // ALL text; Limit fills the page-size slot that Top fills above.
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution(await Utils.V(Models.ProbateAssetsLifeInsurancePolicyDistribution.ALL(filterArray, Page, Limit) + " where " + fieldName + " in (" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(string Filter, int Top, int Page, string Entry)
        {
            // Entry is appended right after the ALL text with no separator, so it must bring its
            // own leading space and keyword; a rejected Entry throws before any query.
            if (!IsFilterCondition(Entry)) throw new Exception("Invalid filter");
            return DTO.ProbateAssetsLifeInsurancePolicyDistribution(await Utils.V(Models.ProbateAssetsLifeInsurancePolicyDistribution.ALL(Filter, Page, Top) + Entry));
        }

        public async Task<List<ProbateAssetsMovableItems>> Create(ProbateAssetsMovableItems instance)
        {
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Create);

            // Four strings grow in step, each piece with a leading comma that Substring(1) later
            // drops: voColumns holds names, voColVals values, voVal name=value pairs, and vCond
            // only the ProbateFK and ItemDescription pairs. After two blocks voColumns is
            // ",ProbateFK,ItemDescription".
            string voColumns = "", voColVals = "", voVal = "";
            string vCond = "";
            string vVal = "";

            // valNull gets true for numeric and id columns and no second argument for text and
            // dates; Update uses the same split, so its comparisons see matching text.
            vVal = Utils.valNull((instance.ProbateFK).ToString(CultureInfo.InvariantCulture), true);
            vCond = vCond + ",ProbateFK=" + vVal;
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",ProbateFK";
            voVal = voVal + ",ProbateFK=" + vVal;

            vVal = Utils.valNull((instance.ItemDescription));
            vCond = vCond + ",ItemDescription=" + vVal;
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",ItemDescription";
            voVal = voVal + ",ItemDescription=" + vVal;

            // From here on columns stay out of vCond, so only ProbateFK and ItemDescription make
            // up the condition.
            vVal = Utils.valNull((instance.CurrentValuation).ToString(CultureInfo.InvariantCulture), true);
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",CurrentValuation";
            voVal = voVal + ",CurrentValuation=" + vVal;

            vVal = Utils.valNull((instance.Notes));
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",Notes";
            voVal = voVal + ",Notes=" + vVal;

            vVal = Utils.valNull(instance.ProbateAttachmentFK.ToString(), true);
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",ProbateAttachmentFK";
            voVal = voVal + ",ProbateAttachmentFK=" + vVal;

            vVal = Utils.valNull(instance.CreatedBy.ToString(), true);
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",CreatedBy";
            voVal = voVal + ",CreatedBy=" + vVal;

            vVal = Utils.valNull(Utils.ToDateString(instance.CreatedOn));
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",CreatedOn";
            voVal = voVal + ",CreatedOn=" + vVal;

            // UpdatedBy and UpdatedOn get the literal null and IsDeleted gets 0, whatever the
            // instance holds.
            vVal = "null";
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",UpdatedBy";
            voVal = voVal + ",UpdatedBy=" + vVal;

            vVal = "null";
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",UpdatedOn";
            voVal = voVal + ",UpdatedOn=" + vVal;

            vVal = "0";
            voColVals = voColVals + "," + vVal;
            voColumns = voColumns + ",IsDeleted";
            voVal = voVal + ",IsDeleted=" + vVal;

            // Utils.I receives the table, then columns, values, name=value pairs and condition,
            // the same order the distribution insert in the next file uses.
            return DTO.ProbateAssetsMovableItems(await Utils.I("ProbateAssetsMovableItems", voColumns.Substring(1), voColVals.Substring(1), voVal.Substring(1), vCond.Substring(1).Replace("AND", "OR")));
        }
        public async Task<List<ProbateAssetsMovableItems>> Update(ProbateAssetsMovableItems instance)
        {
            // Get must run after validation and before any comparison, because the stored row
            // decides which columns enter vSet; EntryID alone forms the condition.
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Edit);

            string vSet = "";
            string vCond = "";
            string vVal = "";
            string vVal0 = "";
            var oldInstance = await Get(instance);
            ProbateAssetsMovableItems instanceOld = oldInstance;
            oldInstance = null;

            vVal = Utils.valNull((instance.EntryID).ToString(CultureInfo.InvariantCulture), true);
            vCond = vCond + ",EntryID=" + vVal;

            vVal = Utils.valNull((instance.ProbateFK).ToString(CultureInfo.InvariantCulture), true);
            vVal0 = Utils.valNull((instanceOld.ProbateFK).ToString(CultureInfo.InvariantCulture), true);
            // A column joins vSet only when its valNull text differs from the stored text; if just
            // Notes changed, vSet is ",Notes=<new text>" before Substring(1).
            if (vVal != vVal0) vSet = vSet + ",ProbateFK=" + vVal;

            vVal = Utils.valNull(instance.ItemDescription);
            vVal0 = Utils.valNull(instanceOld.ItemDescription);
            if (vVal != vVal0) vSet = vSet + ",ItemDescription=" + vVal;

            vVal = Utils.valNull((instance.CurrentValuation).ToString(CultureInfo.InvariantCulture), true);
            vVal0 = Utils.valNull((instanceOld.CurrentValuation).ToString(CultureInfo.InvariantCulture), true);
            if (vVal != vVal0) vSet = vSet + ",CurrentValuation=" + vVal;

            vVal = Utils.valNull(instance.Notes);
            vVal0 = Utils.valNull(instanceOld.Notes);
            if (vVal != vVal0) vSet = vSet + ",Notes=" + vVal;

            vVal = Utils.valNull(instance.ProbateAttachmentFK.ToString(), true);
            vVal0 = Utils.valNull(instanceOld.ProbateAttachmentFK.ToString(), true);
            if (vVal != vVal0) vSet = vSet + ",ProbateAttachmentFK=" + vVal;

            // CreatedBy and CreatedOn are never compared or put in vSet, so Update leaves them
            // alone.
            vVal = Utils.valNull(instance.UpdatedBy.ToString(), true);
            vVal0 = Utils.valNull(instanceOld.UpdatedBy.ToString(), true);
            if (vVal != vVal0) vSet = vSet + ",UpdatedBy=" + vVal;

            vVal = Utils.valNull(Utils.ToDateString(instance.UpdatedOn));
            vVal0 = Utils.valNull(Utils.ToDateString(instanceOld.UpdatedOn));
            if (vVal != vVal0) vSet = vSet + ",UpdatedOn=" + vVal;

            vVal = Utils.valNull((instance.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            vVal0 = Utils.valNull((instanceOld.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (vVal != vVal0) vSet = vSet + ",IsDeleted=" + vVal;

            // With nothing changed, null is returned and Utils.K is not called, so callers must
            // handle a null list.
            if (vSet == "")
                return null;
            else
                return DTO.ProbateAssetsMovableItems(await Utils.K("ProbateAssetsMovableItems", vSet.Substring(1), vCond.Substring(1).Replace("AND", "OR")));
        }
        public async Task<int> Delete(ProbateAssetsMovableItems instance)
        {
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Delete);

            string vCond = "";
            string vEntryID = "";

            ProbateAssetsMovableItems instanceOld;
            // Get's result is dropped at once, but awaiting it lets an exception from Get, such as
            // for an EntryID with no row, stop the delete before Utils.M.
            instanceOld = await Get(instance);
            instanceOld = null;
            vEntryID = (instance.EntryID).ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vEntryID))
            {
                vEntryID = "null";

            }
            // The condition is the single pair EntryID=<id>; Utils.M's int result is returned
            // unchanged.
            vCond = vCond + ",EntryID=" + vEntryID;

            return await Utils.M("ProbateAssetsMovableItems", vCond.Substring(1).Replace("AND", "OR"));
        }
        //// Below functions are for internal repetitive use, which should not be registered as web service.
        private static async Task<ProbateAssetsMovableItems> Get(ProbateAssetsMovableItems instance)
        {

            ProbateAssetsMovableItems newInstance = new ProbateAssetsMovableItems();
            List<ProbateAssetsMovableItems> oInstance;
            // Page size 0 makes Pagination add no OFFSET and return every row with this EntryID in
            // ascending EntryID order; the first is taken, and an empty list makes the index
            // throw.
            oInstance = await Pagination(instance.EntryID.ToString() ?? "-10", 0, 0, "asc", "EntryID");
            newInstance = oInstance[0];

            oInstance = null;
            List<Config> tableValues;
            tableValues = await Utils.ListTable();
            List<UserData> dropDownValues;
            dropDownValues = await Utils.ListDropdown();
            List<Config> config;
            config = await Utils.ListTable();
            List<UserData> userListData;
            userListData = await Utils.ListDropdown();
            return newInstance;
        }
    }
}
