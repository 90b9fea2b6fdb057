/*
 * Reads BillProcess rows and creates, edits and deletes BillProcessDetails rows through the Utils
 * V, I, K and M calls, mapping each reader with DTO. The BillProcess reads filter by period,
 * company and party. They take either text keys checked against the word null or an int, or int
 * keys passed to BillProcess.ALL with an optional validated filter or column test. Every write
 * runs business validation first. Edit and Delete then load the stored row through FetchDataByPK.
 * Create sends every column, Edit sends only the changed columns, and Delete sends the EntryID
 * key.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// PeriodFK, CompanyFK and PartyFK map to the PCP, Mill and Buyer columns. The word null in
        /// any case selects IS NULL, and any other value must parse as an int or the method throws
        /// before the query is built. For ("7", "null", "3") the condition is IsDeleted=0 And PCP=7
        /// And Mill IS NULL And Buyer=3.
        /// </summary>
        public async static Task<List<BillProcess>> BillProcess(string PeriodFK, string CompanyFK, string PartyFK)
        {
            int num;
            if (PeriodFK.ToLower() != "null" && !int.TryParse(PeriodFK, out num))
            {
                throw new Exception("Invalid Data.");
            }
            if (CompanyFK.ToLower() != "null" && !int.TryParse(CompanyFK, out num))
            {
                throw new Exception("Invalid Data.");
            }
            if (PartyFK.ToLower() != "null" && !int.TryParse(PartyFK, out num))
            {
                throw new Exception("Invalid Data.");
            }
            SqlDataReader result = await Utils.V("Select * From BillProcess Where IsDeleted=0 And PCP" + (PeriodFK.ToLower() == "null" ? " IS NULL" : "=" + PeriodFK) + " And Mill" + (CompanyFK.ToLower() == "null" ? " IS NULL" : "=" + CompanyFK) + " And Buyer" + (PartyFK.ToLower() == "null" ? " IS NULL" : "=" + PartyFK));
            return DTO.BillProcess(result);
        }


        public async static Task<List<BillProcess>> BillProcess(string PeriodFK, int CompanyFK, int PartyFK)
        {
            SqlDataReader result = await Utils.V(Models.BillProcess.ALL(PeriodFK, CompanyFK, PartyFK));
            return DTO.BillProcess(result);
        }

        /// <summary>
        /// where must pass IsFilterCondition and is appended to the ALL text with no separator.
        /// </summary>
        public async static Task<List<BillProcess>> BillProcess(string PeriodFK, int CompanyFK, int PartyFK, string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader result = await Utils.V(Models.BillProcess.ALL(PeriodFK, CompanyFK, PartyFK) + where);
            return DTO.BillProcess(result);
        }

        /// <summary>
        /// field must pass IsColumnName before it is spliced in; for field Status and value 2, the
        /// query gains And Status=2.
        /// </summary>
        public async static Task<List<BillProcess>> BillProcess(string PeriodFK, string field, int value, int CompanyFK, int PartyFK)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader result = await Utils.V(Models.BillProcess.ALL(PeriodFK, CompanyFK, PartyFK) + " And " + field + "=" + value.ToString());
            return DTO.BillProcess(result);
        }


        /// <summary>
        /// Builds four lists, adding to each one per column. cols holds the bracketed column names,
        /// _new their values, new_v the column=value pairs, and val an And-joined match on
        /// BillProcessFK, ReviewedBy and ReviewedOn. Utils.I receives all four with the table name.
        /// UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0 for a new row.
        /// </summary>
        public async static Task<List<BillProcessDetails>> Create(BillProcessDetails billProcessDetails)
        {
            await BusinessLogic.ValidateBeforePost(billProcessDetails, Utils.CrudAction.Create);
            string cols = "";
            string val = "";
            string _new = "";
            string new_v = "";
            string cur_v;

            //BillProcessDetailsName
            cur_v = Utils.valNull(billProcessDetails.BillProcessDetailsName);
            _new += ", " + cur_v;
            cols += ", [BillProcessDetailsName]";
            new_v += ", [BillProcessDetailsName]=" + cur_v;

            //BillProcessFK
            cur_v = Utils.valNull(billProcessDetails.BillProcessFK.ToString(), true);
            _new += ", " + cur_v;
            cols += ", [BillProcessFK]";
            new_v += ", [BillProcessFK]=" + cur_v;
            val += " And [BillProcessFK]=" + cur_v;

            //ReviewedBy
            cur_v = Utils.valNull(billProcessDetails.ReviewedBy.ToString(), true);
            _new += ", " + cur_v;
            cols += ", [ReviewedBy]";
            new_v += ", [ReviewedBy]=" + cur_v;
            val += " And [ReviewedBy]=" + cur_v;

            //ReviewedOn
            cur_v = Utils.valNull(Utils.ToDateString(billProcessDetails.ReviewedOn));
            _new += ", " + cur_v;
            cols += ", [ReviewedOn]";
            new_v += ", [ReviewedOn]=" + cur_v;
            val += " And [ReviewedOn]=" + cur_v;

            //Notes
            cur_v = Utils.valNull(billProcessDetails.Notes);
            _new += ", " + cur_v;
            cols += ", [Notes]";
            new_v += ", [Notes]=" + cur_v;

            //IsApproved
            cur_v = Utils.valNull(billProcessDetails.IsApproved.ToString(), true);
            _new += ", " + cur_v;
            cols += ", [IsApproved]";
            new_v += ", [IsApproved]=" + cur_v;

            //CreatedBy
            cur_v = Utils.valNull(billProcessDetails.CreatedBy.ToString(), true);
            _new += ", " + cur_v;
            cols += ", [CreatedBy]";
            new_v += ", [CreatedBy]=" + cur_v;

            //CreatedOn
            cur_v = Utils.valNull(Utils.ToDateString(billProcessDetails.CreatedOn));
            _new += ", " + cur_v;
            cols += ", [CreatedOn]";
            new_v += ", [CreatedOn]=" + cur_v;

            //UpdatedBy
            cur_v = "null";
            _new += ", " + cur_v;
            cols += ", [UpdatedBy]";
            new_v += ", [UpdatedBy]=" + cur_v;

            //UpdatedOn
            cur_v = "null";
            _new += ", " + cur_v;
            cols += ", [UpdatedOn]";
            new_v += ", [UpdatedOn]=" + cur_v;

            //IsDeleted
            cur_v = "0";
            _new += ", " + cur_v;
            cols += ", [IsDeleted]";
            new_v += ", [IsDeleted]=" + cur_v;

            // Substring(2) drops the leading comma and space from each list, and Substring(5)
            // drops the leading And from the match.
            SqlDataReader result = await Utils.I("BillProcessDetails", cols.Substring(2), _new.Substring(2), new_v.Substring(2), val.Substring(5).Replace(",", " And "));
            return DTO.BillProcessDetails(result);
        }

        /// <summary>
        /// Loads the stored row with FetchDataByPK and renders each editable column of both copies
        /// through valNull. Only columns that differ go into diff as [column]=value, while EntryID
        /// forms the key passed to Utils.K. CreatedBy and CreatedOn are not compared, so this
        /// method never changes them. With no differences it returns null without writing.
        /// </summary>
        public async static Task<List<BillProcessDetails>> Edit(BillProcessDetails billProcessDetails)
        {
            await BusinessLogic.ValidateBeforePost(billProcessDetails, Utils.CrudAction.Edit);
            string diff = "", value = "", cur_v = "", old_v = "";
            BillProcessDetails _temp = await CRUD.FetchDataByPK(billProcessDetails);
            BillProcessDetails _old = _temp;
            _temp = null;
            cur_v = Utils.valNull(billProcessDetails.EntryID.ToString(), true);
            value += " And [EntryID]=" + cur_v;
            cur_v = Utils.valNull(billProcessDetails.BillProcessDetailsName);
            old_v = Utils.valNull(_old.BillProcessDetailsName);
            if (cur_v != old_v)
            {
                diff += ", [BillProcessDetailsName]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.BillProcessFK.ToString(), true);
            old_v = Utils.valNull(_old.BillProcessFK.ToString(), true);
            if (cur_v != old_v)
            {
                diff += ", [BillProcessFK]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.ReviewedBy.ToString(), true);
            old_v = Utils.valNull(_old.ReviewedBy.ToString(), true);
            if (cur_v != old_v)
            {
                diff += ", [ReviewedBy]=" + cur_v;
            }
            cur_v = Utils.valNull(Utils.ToDateString(billProcessDetails.ReviewedOn));
            old_v = Utils.valNull(Utils.ToDateString(_old.ReviewedOn));
            if (cur_v != old_v)
            {
                diff += ", [ReviewedOn]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.Notes);
            old_v = Utils.valNull(_old.Notes);
            if (cur_v != old_v)
            {
                diff += ", [Notes]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.IsApproved.ToString(), true);
            old_v = Utils.valNull(_old.IsApproved.ToString(), true);
            if (cur_v != old_v)
            {
                diff += ", [IsApproved]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.UpdatedBy.ToString(), true);
            old_v = Utils.valNull(_old.UpdatedBy.ToString(), true);
            if (cur_v != old_v)
            {
                diff += ", [UpdatedBy]=" + cur_v;
            }
            cur_v = Utils.valNull(Utils.ToDateString(billProcessDetails.UpdatedOn));
            old_v = Utils.valNull(Utils.ToDateString(_old.UpdatedOn));
            if (cur_v != old_v)
            {
                diff += ", [UpdatedOn]=" + cur_v;
            }
            cur_v = Utils.valNull(billProcessDetails.IsDeleted.ToString(), true);
            old_v = Utils.valNull(_old.IsDeleted.ToString(), true);
            if (cur_v != old_v)
            {
                diff += ", [IsDeleted]=" + cur_v;
            }
            if (diff == "")
            {
                return null;
            }
            SqlDataReader result = await Utils.K("BillProcessDetails", diff.Substring(2), value.Substring(5).Replace(",", " And "));
            return DTO.BillProcessDetails(result);
        }

        /// <summary>
        /// The stored row is loaded first, so a key that matches nothing throws in FetchDataByPK
        /// before Utils.M runs. The key is sent as [EntryID]=value with the leading And removed.
        /// </summary>
        public async static Task<int> Delete(BillProcessDetails billProcessDetails)
        {
            await BusinessLogic.ValidateBeforePost(billProcessDetails, Utils.CrudAction.Delete);
            string value = "", _pk = "";
            BillProcessDetails _temp = await CRUD.FetchDataByPK(billProcessDetails);
            BillProcessDetails _old = _temp;
            _temp = null;
            value = billProcessDetails.EntryID.ToString();
            if (string.IsNullOrEmpty(value))
            {
                value = "null";
            }
            _pk += " And [EntryID]=" + value;
            int result = await Utils.M("BillProcessDetails", _pk.Substring(5).Replace(",", " And "));
            return result;
        }

        /// <summary>
        /// Runs the primary-key query from BillProcessDetails.ByPK and returns the first mapped
        /// row; an empty result makes the [0] index throw. Unlike GET, it checks neither row
        /// version nor access.
        /// </summary>
        private async static Task<BillProcessDetails> FetchDataByPK(BillProcessDetails billProcessDetails)
        {
            SqlDataReader result = await Utils.V(Models.BillProcessDetails.ByPK(billProcessDetails));
            return DTO.BillProcessDetails(result)[0];
        }

    }
}
