/*
 * Creates WhtCollection rows and reads VatRemittance rows, either one by id, by an exact batch
 * match, or in pages from the model's ALL builder with an optional extra condition. Create awaits
 * BusinessLogic.ValidateBeforePost, then grows column, value, assignment and condition strings in
 * step and passes them to Utils.I for dbo.WhtCollection. GetItem reloads a VatRemittance by
 * EntryID and requires exactly one row with the caller's SysRowVersion. When the updater is not
 * the creator, it also runs a maker-checker test built from user and approval lookups before
 * returning the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VatRemittance         

        #region Create

        /// <summary>
        /// Only CollectedBy, CollectedFrom, DateCollected, TransCount and CurrencyFK enter the
        /// condition; the amounts, links, notes and audit columns are written but not matched on.
        /// </summary>
        public static async Task<List<WhtCollection>> Create(WhtCollection item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string updates = "";

            value = MyCode.Utils.valNull(item.CollectedBy.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND CollectedBy=" + value;
            values = values + ", " + value;
            columns += ", CollectedBy";
            updates = updates + ", CollectedBy=" + value;

            value = MyCode.Utils.valNull(item.CollectedFrom.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND CollectedFrom=" + value;
            values = values + ", " + value;
            columns += ", CollectedFrom";
            updates = updates + ", CollectedFrom=" + value;

            // Dates go through ToDateString and then valNull without the second argument, as
            // strings do, while numeric fields pass true.
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.DateCollected));
            condition = condition + " AND DateCollected=" + value;
            values = values + ", " + value;
            columns += ", DateCollected";
            updates = updates + ", DateCollected=" + value;

            value = MyCode.Utils.valNull(item.TransCount.ToString(), true);
            condition = condition + " AND TransCount=" + value;
            values = values + ", " + value;
            columns += ", TransCount";
            updates = updates + ", TransCount=" + value;

            value = MyCode.Utils.valNull(item.CurrencyFK.ToString(), true);
            condition = condition + " AND CurrencyFK=" + value;
            values = values + ", " + value;
            columns += ", CurrencyFK";
            updates = updates + ", CurrencyFK=" + value;

            value = MyCode.Utils.valNull(item.WhtAmount.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", WhtAmount";
            updates = updates + ", WhtAmount=" + value;

            value = MyCode.Utils.valNull(item.PrincipalAmount.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", PrincipalAmount";
            updates = updates + ", PrincipalAmount=" + value;

            // TransactionAmount is nullable: a missing value becomes an empty string before
            // valNull, while a present one is rendered in the invariant culture.
            value = MyCode.Utils.valNull(item.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + value;
            columns += ", TransactionAmount";
            updates = updates + ", TransactionAmount=" + value;

            value = MyCode.Utils.valNull(item.TransactionSourceFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", TransactionSourceFK";
            updates = updates + ", TransactionSourceFK=" + value;

            value = MyCode.Utils.valNull(item.WhtRemittanceFK.ToString(), true);
            values = values + ", " + value;
            columns += ", WhtRemittanceFK";
            updates = updates + ", WhtRemittanceFK=" + value;

            value = MyCode.Utils.valNull(item.Notes);
            values = values + ", " + value;
            columns += ", Notes";
            updates = updates + ", Notes=" + value;

            value = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy=" + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn=" + value;

            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy=" + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn=" + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            updates = updates + ", IsDeleted=" + value;

            // After Substring strips the leading separators, every "=NULL" in the condition is
            // rewritten to " IS NULL", because an SQL equality test against NULL never matches; a
            // piece CurrencyFK=NULL becomes CurrencyFK IS NULL.
            return DTO.WhtCollection(await MyCode.Utils.I("dbo.WhtCollection", columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace("=NULL", " IS NULL")));
        }

        #endregion

        #region Get

        /// <summary>
        /// Returns the stored VatRemittance, not model, after proving the id matches exactly one
        /// row and that its SysRowVersion equals the caller's; either failure throws.
        /// </summary>
        public static async Task<VatRemittance> GetItem(VatRemittance model)
        {
            var lst = await VatRemittance(model.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception("Invalid identifier.");
            VatRemittance item = lst[0];

            if (item.SysRowVersion != model.SysRowVersion)
                throw new Exception("Invalid Creation timestamp.");

            // The permission checks apply only when both ids are present and differ.
            if (model.UpdatedBy != null && item.CreatedBy != null)
            {
                if (item.CreatedBy.Value != model.UpdatedBy.Value)//if updates are coming from another user, check user is valid           
                {
                    // Any row from Vw_UserLogin for the updater returns the item at once, skipping
                    // the maker lookup and the approval test.
                    List<Config> listconfig= await DTO.Config("select IsEnforceMaker from dbo.Vw_UserLogin where EntryId =" + model.UpdatedBy.Value.ToString() + "");
                    if (listconfig != null && listconfig.Count > 0)
                    {
                        return item;
                    }
                    // The maker lookup uses session values and the creator's id; only an active,
                    // undeleted first row leads to the approval test, otherwise the item is
                    // returned without it.
                    List<UserData> l = await DTO.UserData("select top " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " from dbo.achasher where companyid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " and AutoID=" + item.CreatedBy.Value.ToString() + " and [IsActive]=" + 1.ToString() + " and isdeleted = " + 0.ToString());
                    if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)//check maker is active
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("select top 1 autoid from dbo.jvapproval where createdby=" + model.UpdatedBy.Value.ToString() + " and makerid=" + item.CreatedBy.Value.ToString() + " and isdeleted = 0");
                        // An empty approval result, or a first cell of 0, throws with the
                        // maker-checker message.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("Invalid user. Maker and Checker should be different");
                        dt = null;
                    }
                    listconfig = null;
                    l = null;
                }
            }
            return item;
        }

        public static async Task<List<VatRemittance>> VatRemittance(int EntryID)
        {
            // Reads one id from the Vw_VatRemittance view, rendered with the invariant culture;
            // deleted rows are not filtered out here, unlike in _VatRemittance.
            return DTO.VatRemittance(await MyCode.Utils.V("SELECT * FROM dbo.Vw_VatRemittance x WHERE x.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Every argument must be non-null, since each is lowered before testing, and the word null
        /// in any case selects an IS NULL match for that column. BatchNo is limited to 50
        /// characters, BatchDate must parse with DateTime.TryParse in the current culture, and both
        /// ranges must parse as Int32.
        /// </summary>
        public static async Task<List<VatRemittance>> _VatRemittance(string BatchNo,string BatchDate, string RangeFrom, string RangeTo)
        {            
            if (BatchNo.ToLower() != "null" && BatchNo.Length > 50)
            {
                throw new Exception("Invalid Batch No.");
            }

            DateTime dt;
            if (BatchDate.ToLower() != "null" && !DateTime.TryParse(BatchDate, out dt))
            {
                throw new Exception("Invalid Batch Date.");
            }

            if (RangeFrom.ToLower() != "null" && !Int32.TryParse(RangeFrom, out int n))
            {
                throw new Exception("Invalid Range From.");
            }
            if (RangeTo.ToLower() != "null" && !Int32.TryParse(RangeTo, out n))
            {
                throw new Exception("Invalid Range To.");
            }
            // Example: BatchNo null, RangeFrom 10 and RangeTo 20 yield "BatchNo IS NULL AND
            // BatchDate ... AND RangeFrom = 10 AND RangeTo = 20" after the ISNULL(IsDeleted,0)=0
            // test, so deleted rows never match.
            return DTO.VatRemittance(await MyCode.Utils.V("SELECT * FROM dbo.Vw_VatRemittance WHERE ISNULL(IsDeleted,0)=0 AND BatchNo" + (BatchNo.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(BatchNo)) + @" AND BatchDate" + (BatchDate.ToLower() == "null" ? " IS NULL" : " = '" + BatchDate + "'") + @" AND RangeFrom" + (RangeFrom.ToLower() == "null" ? " IS NULL" : " = " + RangeFrom) + @" AND RangeTo" + (RangeTo.ToLower() == "null" ? " IS NULL" : " = " + RangeTo)));
        }

        #endregion


        #region GetAll


        public static async Task<List<VatRemittance>> _VatRemittanceAll()
        {
            // Uses empty search text with the default page number and page size.
            return DTO.VatRemittance(await MyCode.Utils.V(Models.VatRemittance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// RangeFrom and RangeTo fill the ALL parameters that other overloads use for page number
        /// and page size.
        /// </summary>
        public static async Task<List<VatRemittance>> _VatRemittanceAll(string SearchString, int RangeFrom, int RangeTo)
        {
            return DTO.VatRemittance(await MyCode.Utils.V(Models.VatRemittance.ALL(SearchString, RangeFrom, RangeTo)));
        }

        public static async Task<List<VatRemittance>> _VatRemittanceAll(string SearchString, string Category, int Id, int RangeFrom, int RangeTo)
        {
            // Adds exact matches on Currency and Id, treating a null column as '' and 0. Quotes in
            // Category are doubled, and a null Category yields an empty literal, so Category null
            // with Id 0 selects rows whose Currency is empty or null and whose Id is 0 or null.
            return DTO.VatRemittance(await MyCode.Utils.V(Models.VatRemittance.ALL(SearchString, RangeFrom, RangeTo) + @" AND ISNULL(x.Currency, '')='" + Category?.Replace("'", "''") + "' AND ISNULL(x.Id, 0)=" + Id.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VatRemittance>> _VatRemittanceAll(string SearchString, int RangeFrom, int RangeTo, string Condition)
        {
            // The condition is appended directly to the ALL text and must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.VatRemittance(await MyCode.Utils.V(Models.VatRemittance.ALL(SearchString, RangeFrom, RangeTo) + Condition));
        }


        #endregion

        #endregion

    }
}
