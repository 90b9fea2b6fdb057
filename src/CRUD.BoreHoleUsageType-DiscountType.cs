/*
 * Reads BoreHoleUsageType rows and creates, updates and deletes DiscountType rows. Each read
 * overload builds one command string, passes it to Utils.V and maps the returned SqlDataReader
 * with DTO.BoreHoleUsageType. The DiscountType actions first call BusinessLogic.ValidateBeforePost
 * with the matching CrudAction. They then build comma- or AND-joined SQL fragments field by field
 * and hand them to Utils.I, Utils.K or Utils.M for the "DiscountTypes" table. Every catch block
 * only rethrows, so callers receive the original exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #region BoreHoleUsageTypes

    public partial class CRUD
    {
        /// <summary>
        /// The id is written in invariant culture after the command name, so Id 7 gives
        /// "BoreHoleUsageType_SelectOne 7". GetOriginal in the other CRUD part calls this overload
        /// with C.EntryID and throws unless exactly one row comes back.
        /// </summary>
        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(int Id)
        {
            try
            {
                SqlDataReader dataReader = await Utils.V("BoreHoleUsageType_SelectOne " + Id.ToString(CultureInfo.InvariantCulture));
                return DTO.BoreHoleUsageType(dataReader);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception object, so its original stack trace
                // reaches the caller.
                throw;
            }
        }

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(string Names)
        {
            // The 150-character cap is skipped when Names is "all" in any letter case. A longer
            // list is rejected before any query runs, and a null Names throws at ToLower.
            if (Names.ToLower() != "all" && Names.Length > 150) { throw new Exception("Too Many Parameters"); }

            try
            {
                SqlDataReader dataReader = await Utils.V($@"BoreHoleUsageType_SelectList " + Utils.SingleQuotesExceptNull(Names));
                return DTO.BoreHoleUsageType(dataReader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(string Names, int page, int rows)
        {
            try
            {
                // Names goes to Models.BoreHoleUsageType.ALL as its condition argument, together
                // with the page number and row count.
                SqlDataReader dataReader = await Utils.V(Models.BoreHoleUsageType.ALL(Names, page, rows));
                return DTO.BoreHoleUsageType(dataReader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(string Names, string Condition, int orderby, int page, int rows)
        {
            try
            {
                // Two pieces are appended to ALL's text: " And " plus Condition, then " Order By "
                // plus the integer in invariant culture. For example, Condition "IsDeleted = 0"
                // with orderby 2 adds " And IsDeleted = 0 Order By 2".
                SqlDataReader dataReader = await Utils.V(Models.BoreHoleUsageType.ALL(Names, page, rows) +
                    $@" And {Condition}" + " Order By " + orderby.ToString(CultureInfo.InvariantCulture));
                return DTO.BoreHoleUsageType(dataReader);
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<BoreHoleUsageType>> BoreHoleUsageType(string Names, int page, int rows, string Condition)
        {
            // Condition must pass IsFilterCondition, because it is appended with nothing between
            // it and ALL's text. A failing value throws "Invalid filter" before any query runs.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dataReader = await Utils.V(Models.BoreHoleUsageType.ALL(Names, page, rows) + Condition);
                return DTO.BoreHoleUsageType(dataReader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
    #endregion

    #region DiscountTypes

    public partial class CRUD
    {
        public async static Task<List<DiscountType>> DiscountType_PostAction(DiscountType RecordToUpdate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(RecordToUpdate, Utils.CrudAction.Create);

                string WebUiFieldNames = "";
                string Condition = "";
                string Temp = "";
                string WebUiFieldValues = "";
                string ModificationComment = "";
                // Each field adds to four parallel strings: the column list, the value list,
                // "Name=value" pairs and the condition. Only DiscountTypeName adds to the
                // condition. Every piece starts with a separator, which the call below strips.
                Temp = Utils.valNull(RecordToUpdate.DiscountTypeName); Condition = Condition + " AND DiscountTypeName=" + Temp; WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", DiscountTypeName"; ModificationComment = ModificationComment + ", DiscountTypeName=" + Temp;
                Temp = Utils.valNull(RecordToUpdate.CreatedBy.ToString(), true); WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", CreatedBy"; ModificationComment = ModificationComment + ", CreatedBy=" + Temp;
                Temp = Utils.valNull(Utils.ToDateString(RecordToUpdate.CreatedOn)); WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", CreatedOn"; ModificationComment = ModificationComment + ", CreatedOn=" + Temp;
                // UpdatedBy, UpdatedOn and IsDeleted are inserted as the literal 0, whatever the
                // record holds.
                Temp = "0"; WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", UpdatedBy"; ModificationComment = ModificationComment + ", UpdatedBy=" + Temp;
                Temp = "0"; WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", UpdatedOn"; ModificationComment = ModificationComment + ", UpdatedOn=" + Temp;
                Temp = "0"; WebUiFieldValues = WebUiFieldValues + ", " + Temp; WebUiFieldNames = WebUiFieldNames + ", IsDeleted"; ModificationComment = ModificationComment + ", IsDeleted=" + Temp;
                // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
                // Replace then turns every '' in the condition into NULL.
                SqlDataReader dataReader = await Utils.I("DiscountTypes", WebUiFieldNames.Substring(2), WebUiFieldValues.Substring(2), ModificationComment.Substring(2), Condition.Substring(5).Replace("''", "NULL"));
                return DTO.DiscountType(dataReader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public async static Task<List<DiscountType>> DiscountType_PutAction(DiscountType RecordToUpdate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(RecordToUpdate, Utils.CrudAction.Edit);

                string WebUiFieldValues = "";
                string Condition = "";
                string Temp = "";
                string BeforeTemp = "";

                // BeforeImage is the baseline that every editable field below is compared against.
                DiscountType BeforeImage = await CRUD.Edit(RecordToUpdate);

                Temp = Utils.valNull(RecordToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
                Condition = Condition + " AND EntryID=" + Temp;

                Temp = Utils.valNull(RecordToUpdate.DiscountTypeName);
                BeforeTemp = Utils.valNull(BeforeImage.DiscountTypeName);
                // Both sides go through the same valNull formatting, so the compare is between
                // formatted SQL texts. A field adds "Name=value" only when those texts differ.
                if (Temp != BeforeTemp) { WebUiFieldValues = WebUiFieldValues + ", DiscountTypeName=" + Temp; }

                Temp = Utils.valNull(RecordToUpdate.UpdatedBy.ToString(), true);
                BeforeTemp = Utils.valNull(BeforeImage.UpdatedBy.ToString(), true);
                if (Temp != BeforeTemp) { WebUiFieldValues = WebUiFieldValues + ", UpdatedBy=" + Temp; }

                Temp = Utils.valNull(Utils.ToDateString(RecordToUpdate.UpdatedOn));
                BeforeTemp = Utils.valNull(Utils.ToDateString(BeforeImage.UpdatedOn));
                if (Temp != BeforeTemp) { WebUiFieldValues = WebUiFieldValues + ", UpdatedOn=" + Temp; }

                Temp = Utils.valNull(RecordToUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                BeforeTemp = Utils.valNull(BeforeImage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (Temp != BeforeTemp) { WebUiFieldValues = WebUiFieldValues + ", IsDeleted=" + Temp; }

                // When no field differs, Utils.K is not called and null is returned rather than an
                // empty list, so callers must check for null.
                if (WebUiFieldValues == "") { return null; }
                // The condition holds only the EntryID match, with its leading " AND " removed.
                SqlDataReader dataReader = await Utils.K("DiscountTypes", WebUiFieldValues.Substring(2), Condition.Substring(5).Replace("''", "NULL"));
                return DTO.DiscountType(dataReader);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public async static Task<int> DiscountType_DeleteAction(DiscountType RecordToUpdate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(RecordToUpdate, Utils.CrudAction.Delete);

                string Condition = "";
                string Temp = "";

                DiscountType BeforeImage = await CRUD.Edit(RecordToUpdate);

                Temp = RecordToUpdate.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(Temp)) { Temp = "0"; }
                Condition = Condition + " AND EntryID=" + Temp;
                // The int from Utils.M is returned unchanged.
                return await Utils.M("DiscountTypes", Condition.Substring(5).Replace("''", "NULL"));
            }
            catch (Exception ex)
            {
                throw;
            }
        }

    }

    #endregion DiscountTypes 
}
