/*
 * Reads port locations, and creates, updates and deletes bill detail discounts, by building SQL
 * text and passing it to helpers in Utils. Many fragments joined into that text are results of
 * OTWB.B calls with numeric arguments; the code relies on them only through concatenation and
 * fixed Substring offsets. Writes run BusinessLogic.ValidateBeforePost first. Update and delete
 * then load the saved record through CRUD.BillDetailsDiscount, and update writes only the fields
 * that differ from it. Readers return lists mapped by DTO.PortLocation, and the discount writers
 * return lists from DTO.BillDetailsDiscount or the integer from Utils.M.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Port Location
        /// <summary>
        /// Default listing with an empty first argument and the default page number and size.
        /// </summary>
        public static async Task<List<PortLocation>> ReadPortLocation()
        {
            return DTO.PortLocation(await Utils.V(Models.PortLocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PortLocation>> ReadPortLocation(int EntryID)
        {
            // The int key is formatted with the invariant culture and appended to the
            // OTWB.B(1824136) result.
            return DTO.PortLocation(await Utils.V(global::A.OTWB.B(1824136) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PortLocation>> ReadPortLocation(string LocationName)
        {
            // Names over 250 characters throw unless their lowercase form equals the OTWB.B(1525)
            // result. The name then passes through SingleQuotesExceptNull before concatenation.
            if (LocationName.ToLower() != global::A.OTWB.B(1525) && LocationName.Length > 250) throw new Exception(global::A.OTWB.B(1824247));
            return DTO.PortLocation(await Utils.V(global::A.OTWB.B(1824374) + Utils.SingleQuotesExceptNull(LocationName)));
        }
        /// <summary>
        /// Pages through all rows with the caller's sort column, page index and page size.
        /// </summary>
        public static async Task<List<PortLocation>> ReadPortLocation(string sortColumn, int pageIndex, int pageSize)
        {
            return DTO.PortLocation(await Utils.V(Models.PortLocation.ALL(sortColumn, pageIndex, pageSize)));
        }

        public static async Task<List<PortLocation>> ReadPortLocation(string sortColumn, string searchCondition, int filterValue, int pageIndex, int pageSize)
        {
            // searchCondition and the int filterValue are spliced between OTWB.B fragments after
            // the ALL query, so searchCondition must pass IsFilterCondition first.
            if (!IsFilterCondition(searchCondition)) throw new Exception("Invalid filter");
            return DTO.PortLocation(await Utils.V(Models.PortLocation.ALL(sortColumn, pageIndex, pageSize) + global::A.OTWB.B(1493668) + searchCondition + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PortLocation>> ReadPortLocation(string sortColumn, int pageIndex, int pageSize, string searchCondition)
        {
            // The condition is appended to the ALL query unchanged, so IsFilterCondition must
            // accept it before the query runs.
            if (!IsFilterCondition(searchCondition)) throw new Exception("Invalid filter");
            return DTO.PortLocation(await Utils.V(Models.PortLocation.ALL(sortColumn, pageIndex, pageSize) + searchCondition));
        }
        #endregion

        #region Bill Details Discount
        /// <summary>
        /// Inserts one discount row. Four strings grow in step: Columns and Fields hold column
        /// names and values in the same order, SetValues holds column-value pairs, and Values holds
        /// a condition built from BillDetailsFK and DiscountDate only. Columns, Fields and
        /// SetValues lose their first two characters, and Values its first five, before the call to
        /// Utils.I, whose reader is mapped by DTO.BillDetailsDiscount.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillDetailsDiscount>> CreateBillDetailsDiscount(BillDetailsDiscount BillDetailsDiscount)
        {
            await BusinessLogic.ValidateBeforePost(BillDetailsDiscount, Utils.CrudAction.Create);
            string Columns = "", Values = "", DataValue = "", Fields = "", SetValues = "";
            DataValue = Utils.valNull(BillDetailsDiscount.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            // Every column must be added to Columns and Fields together; adding one to only one
            // list would shift every later value onto the wrong column.
            Values += global::A.OTWB.B(1799069) + DataValue;
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1547161);
            SetValues += global::A.OTWB.B(1547192) + DataValue;
            DataValue = Utils.valNull(Utils.ToDateString(BillDetailsDiscount.DiscountDate));
            Values += global::A.OTWB.B(1824504) + DataValue;
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1824545);
            SetValues += global::A.OTWB.B(1824574) + DataValue;
            // From here on, columns go into the insert lists but not into the Values condition.
            DataValue = Utils.valNull(BillDetailsDiscount.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1572901);
            SetValues += global::A.OTWB.B(1572934) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.PostingChartFK.ToString(), true);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1547633);
            SetValues += global::A.OTWB.B(1547666) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.Notes);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1493949);
            SetValues += global::A.OTWB.B(1493964) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.CreatedBy.ToString(), true);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1492285);
            SetValues += global::A.OTWB.B(1492308) + DataValue;
            DataValue = Utils.valNull(Utils.ToDateString(BillDetailsDiscount.CreatedOn));
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1492337);
            SetValues += global::A.OTWB.B(1492360) + DataValue;
            // The last three columns take fixed OTWB.B results instead of values from the object,
            // so whatever the caller sets for those properties is not written on create.
            DataValue = global::A.OTWB.B(1525);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1492389);
            SetValues += global::A.OTWB.B(1492412) + DataValue;
            DataValue = global::A.OTWB.B(1525);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1492441);
            SetValues += global::A.OTWB.B(1492464) + DataValue;
            DataValue = global::A.OTWB.B(1534);
            Fields += global::A.OTWB.B(2226) + DataValue;
            Columns += global::A.OTWB.B(1492493);
            SetValues += global::A.OTWB.B(1492516) + DataValue;
            // Before the call, every OTWB.B(1492606) result in the condition text is replaced with
            // the OTWB.B(1492621) result.
            return DTO.BillDetailsDiscount(await Utils.I(global::A.OTWB.B(1824609), Columns.Substring(2), Fields.Substring(2), SetValues.Substring(2), Values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Updates one discount row with only the changed fields, using objRecord from
        /// CRUD.BillDetailsDiscount as the comparison baseline. Each incoming property is
        /// normalized the same way as its stored counterpart, and the incoming value is appended to
        /// SetValues where they differ. If nothing differs it returns null without a write.
        /// Otherwise Utils.K gets the table fragment, the SET list minus its first two characters
        /// and the EntryID condition minus its first five.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillDetailsDiscount>> UpdateBillDetailsDiscount(BillDetailsDiscount BillDetailsDiscount)
        {
            await BusinessLogic.ValidateBeforePost(BillDetailsDiscount, Utils.CrudAction.Edit);
            string SetValues = "", oldValue = "", DataValue = "";
            BillDetailsDiscount objRecord = await CRUD.BillDetailsDiscount(BillDetailsDiscount);
            DataValue = Utils.valNull(BillDetailsDiscount.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition comes from the incoming EntryID; oldValue holds this WHERE text,
            // not a previous field value.
            oldValue += global::A.OTWB.B(1492638) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            // newValue is the stored value; the incoming DataValue is what gets written when the
            // two differ.
            string newValue = Utils.valNull(objRecord.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            if (DataValue != newValue)
            {
                SetValues = SetValues + global::A.OTWB.B(1547192) + DataValue;
            }
            DataValue = Utils.valNull(Utils.ToDateString(BillDetailsDiscount.DiscountDate));
            newValue = Utils.valNull(Utils.ToDateString(objRecord.DiscountDate));
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1824574) + DataValue;
            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            DataValue = Utils.valNull(BillDetailsDiscount.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(objRecord.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1572934) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.PostingChartFK.ToString(), true);
            newValue = Utils.valNull(objRecord.PostingChartFK.ToString(), true);
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1547666) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.Notes);
            newValue = Utils.valNull(objRecord.Notes);
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1493964) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.UpdatedBy.ToString(), true);
            newValue = Utils.valNull(objRecord.UpdatedBy.ToString(), true);
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1492412) + DataValue;
            DataValue = Utils.valNull(Utils.ToDateString(BillDetailsDiscount.UpdatedOn));
            newValue = Utils.valNull(Utils.ToDateString(objRecord.UpdatedOn));
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1492464) + DataValue;
            DataValue = Utils.valNull(BillDetailsDiscount.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(objRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (DataValue != newValue) SetValues = SetValues + global::A.OTWB.B(1492516) + DataValue;
            if (SetValues == "") return null;
            return DTO.BillDetailsDiscount(await Utils.K(global::A.OTWB.B(1824609), SetValues.Substring(2), oldValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Deletes by EntryID after validation and returns the integer from Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteBillDetailsDiscount(BillDetailsDiscount BillDetailsDiscount)
        {
            await BusinessLogic.ValidateBeforePost(BillDetailsDiscount, Utils.CrudAction.Delete);
            string WhereValues = "", DataValue = "";
            // objRecord is awaited before the delete text is built, so the delete runs only if
            // that lookup completes without an exception.
            var objRecord = await CRUD.BillDetailsDiscount(BillDetailsDiscount);

            DataValue = BillDetailsDiscount.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(DataValue))
                DataValue = global::A.OTWB.B(1525);
            WhereValues += global::A.OTWB.B(1492638) + DataValue;
            return await Utils.M(global::A.OTWB.B(1824609), WhereValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #endregion
    }
}
