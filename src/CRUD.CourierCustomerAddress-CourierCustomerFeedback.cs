/*
 * Reads courier customer addresses and creates, updates and deletes courier customer feedback rows
 * for the shared CRUD class. The read overloads check or pass their arguments, build command text,
 * hand it to Utils.V, and turn the reader it returns into a list through
 * DTO.CourierCustomerAddress. Each write first awaits BusinessLogic.ValidateBeforePost. It then
 * builds comma-led column, value and assignment lists and an " AND "-led condition, trims the
 * leading separators, and passes them with the procedure name to Utils.I, K or M. Update and
 * delete first await CourierCustomerFeedbackCheck, which throws on a missing row or a row-version
 * mismatch before any write text is built.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region select
        /// <summary>
        /// Each size limit arrives as a string so the literal "null" (any case) can pass through
        /// unquoted. Anything else must parse as an int or an Exception is thrown before any text
        /// is built. For example "NULL" passes as is, "40" passes, and "12.5" throws.
        /// </summary>
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string pick_max_weight, string pick_max_length, string pick_max_height)
        {
            if (pick_max_weight.ToLower() != "null" && !int.TryParse(pick_max_weight, out _))
                throw new Exception("Invalid parameter pick_max_weight");

            if (pick_max_length.ToLower() != "null" && !int.TryParse(pick_max_length, out _))
                throw new Exception("Invalid parameter pick_max_length");

            if (pick_max_height.ToLower() != "null" && !int.TryParse(pick_max_height, out _))
                throw new Exception("Invalid parameter pick_max_height");

            // The three values are spliced in without quotes, so each slot ends up as either a
            // bare integer or the word null, as checked above.
            var rdr = await Utils.V("spCourierCustomerAddress_SEL @pick_max_weight=" + pick_max_weight + ", @pick_max_length=" + pick_max_length + ", @pick_max_height=" + pick_max_height);
            return DTO.CourierCustomerAddress(rdr);
        }
        /// <summary>
        /// This overload takes PageSize before PageNum, but ALL receives them as (PageNum,
        /// PageSize), so the order is swapped on the way through.
        /// </summary>
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string autoRequired, int PageSize, int PageNum)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.CourierCustomerAddress.ALL(autoRequired, PageNum, PageSize));
            return DTO.CourierCustomerAddress(rdr);
        }
        /// <summary>
        /// filterField must pass IsColumnName or an ArgumentException is thrown. filterValue is
        /// written with the invariant culture, so an int such as 7 gives " WHERE
        /// CourierCustomerFK=7" for filterField "CourierCustomerFK".
        /// </summary>
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string autoRequired, string filterField, int filterValue, int PageSize, int PageNum)
        {
            if (!IsColumnName(filterField)) throw new ArgumentException("Invalid column name.", nameof(filterField));
            var rdr = await Utils.V(ErpWeb.Services.Models.CourierCustomerAddress.ALL(autoRequired, PageNum, PageSize) + " WHERE " + filterField + "=" + filterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerAddress(rdr);
        }
        /// <summary>
        /// sfilter is appended directly after the ALL text with no separator, so it must carry its
        /// own leading keyword and pass IsFilterCondition.
        /// </summary>
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string autoRequired, int PageSize, int PageNum, string sfilter)
        {
            if (!IsFilterCondition(sfilter)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.CourierCustomerAddress.ALL(autoRequired, PageNum, PageSize) + sfilter);
            return DTO.CourierCustomerAddress(rdr);
        }
        #endregion

        #region Courier Customer Feedback
        /// <summary>
        /// Builds four pieces in step: VAL lists the columns, DValues the matching values, IValues
        /// the column=value assignments, and QRY the lookup condition. All of them are handed to
        /// the procedure together.
        /// </summary>
        public static async Task<List<CourierCustomerFeedback>> CRUD_Create(CourierCustomerFeedback data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string VAL = "",
                QRY = "",
                tmp = "",
                DValues = "",
                IValues = "";

            // Only the three foreign keys are added to QRY, so the condition matches a row on
            // CourierCustomerFK, PickupDetailsFK and CourierFeedbackItemFK together. Rating and
            // Notes don't take part in it.
            tmp = data.CourierCustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            QRY += " AND CourierCustomerFK=" + tmp;
            DValues += ", " + tmp;
            VAL += ", CourierCustomerFK";
            IValues += ", CourierCustomerFK=" + tmp;
            tmp = data.PickupDetailsFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            QRY += " AND PickupDetailsFK=" + tmp;
            DValues += ", " + tmp;
            VAL += ", PickupDetailsFK";
            IValues += ", PickupDetailsFK=" + tmp;
            tmp = data.CourierFeedbackItemFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            QRY += " AND CourierFeedbackItemFK=" + tmp;
            DValues += ", " + tmp;
            VAL += ", CourierFeedbackItemFK";
            IValues += ", CourierFeedbackItemFK=" + tmp;
            tmp = data.Rating.ToString(CultureInfo.InvariantCulture).valNull(true);
            DValues += ", " + tmp;
            VAL += ", Rating";
            IValues += ", Rating=" + tmp;
            tmp = data.Notes.valNull();
            DValues += ", " + tmp;
            VAL += ", Notes";
            IValues += ", Notes=" + tmp;
            tmp = data.CreatedBy.ToString().valNull(true);
            DValues += ", " + tmp;
            VAL += ", CreatedBy";
            IValues += ", CreatedBy=" + tmp;
            tmp = data.CreatedOn.ToDateString().valNull();
            DValues += ", " + tmp;
            VAL += ", CreatedOn";
            IValues += ", CreatedOn=" + tmp;
            // On creation UpdatedBy and UpdatedOn are always sent as null and IsDeleted as 0,
            // whatever data carries in those properties.
            tmp = "null";
            DValues += ", " + tmp;
            VAL += ", UpdatedBy";
            IValues += ", UpdatedBy=" + tmp;
            tmp = "null";
            DValues += ", " + tmp;
            VAL += ", UpdatedOn";
            IValues += ", UpdatedOn=" + tmp;
            tmp = "0";
            DValues += ", " + tmp;
            VAL += ", IsDeleted";
            IValues += ", IsDeleted=" + tmp;

            // Substring(2) strips the leading ", " from each list and Substring(5) strips the
            // leading " AND " from QRY. Then each "=NULL" becomes " IS NULL", so a null key
            // compares correctly. For example "PickupDetailsFK=NULL" turns into "PickupDetailsFK
            // IS NULL".
            var rdr = await Utils.I("spCourierCustomerFeedback_InUp", VAL.Substring(2), DValues.Substring(2), IValues.Substring(2), QRY.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CourierCustomerFeedback(rdr);
        }

        /// <summary>
        /// Sends only the columns whose formatted new value differs from the stored row's, with
        /// EntryID as the sole condition.
        /// </summary>
        public static async Task<List<CourierCustomerFeedback>> CRUD_Update(CourierCustomerFeedback data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string VAL = "",
                QRY = "",
                tmp = "",
                tmpOld = "";
            CourierCustomerFeedback e;
            // The check throws unless exactly one stored row has the same SysRowVersion. That way
            // a stale copy never reaches the comparison below.
            var original = await CourierCustomerFeedbackCheck(data);
            e = original;
            original = null;
            tmp = data.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            QRY += " AND EntryID=" + tmp;
            tmp = data.CourierCustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tmpOld = e.CourierCustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tmp != tmpOld) VAL += ", CourierCustomerFK=" + tmp;

            tmp = data.PickupDetailsFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tmpOld = e.PickupDetailsFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tmp != tmpOld) VAL += ", PickupDetailsFK=" + tmp;

            tmp = data.CourierFeedbackItemFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tmpOld = e.CourierFeedbackItemFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tmp != tmpOld) VAL += ", CourierFeedbackItemFK=" + tmp;

            tmp = data.Rating.ToString(CultureInfo.InvariantCulture).valNull(true);
            tmpOld = e.Rating.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tmp != tmpOld) VAL += ", Rating=" + tmp;

            tmp = data.Notes.valNull();
            tmpOld = e.Notes.valNull();
            if (tmp != tmpOld) VAL += ", Notes=" + tmp;

            // CreatedBy and CreatedOn are not compared here, so an update can never change them.
            tmp = data.UpdatedBy.ToString().valNull(true);
            tmpOld = e.UpdatedBy.ToString().valNull(true);
            if (tmp != tmpOld) VAL += ", UpdatedBy=" + tmp;

            tmp = data.UpdatedOn.ToDateString().valNull();
            tmpOld = e.UpdatedOn.ToDateString().valNull();
            if (tmp != tmpOld) VAL += ", UpdatedOn=" + tmp;

            tmp = data.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            tmpOld = e.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tmp != tmpOld) VAL += ", IsDeleted=" + tmp;

            // When nothing differs, the method returns null rather than an empty list, and no
            // write is issued. Callers must handle null.
            if (VAL=="") 
            {
                return null;
            }
            else
            {
                // Same trimming as in create: ", " is dropped from the assignments and " AND "
                // from the EntryID condition before the call to Utils.K.
                var rdr = await Utils.K("spCourierCustomerFeedback_InUp", VAL.Substring(2), QRY.Substring(5).Replace("=NULL", " IS NULL"));
                return DTO.CourierCustomerFeedback(rdr);
            }
        }
        
        /// <summary>
        /// Returns the int produced by Utils.M for the delete call, after validation with the
        /// Delete action.
        /// </summary>
        public static async Task<int> CRUD_Delete(CourierCustomerFeedback data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string qry = "",
                tmp = "";
            // Awaited first so that a missing or stale row throws before the delete condition is
            // built.
            var  original = await CourierCustomerFeedbackCheck(data);
            tmp = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmp))
                tmp = "null";
            qry += " AND EntryID=" + tmp;
            // The condition is just "EntryID=<id>" after Substring(5) removes the leading " AND ".
            return await Utils.M("spCourierCustomerFeedback_InUp", qry.Substring(5).Replace("=NULL", " IS NULL"));
        }
        #endregion
    }
}
