/*
 * Updates one InvoiceRequestQuotesRanking. After validation and VerifyExisting, it compares each
 * column of the stored row with the incoming object. Only the columns whose values differ are sent
 * to sp_InvoiceRequestQuotesRankingUpd through Utils.K, keyed by EntryID, and the reader returned
 * by that call is mapped back into a list.
 */
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Update
        /// <summary>
        /// Method <c>Update</c> Modify a InvoiceRequestQuotesRanking
        /// </summary>
        /// <param name="InvoiceRequestQuotesRanking">InvoiceRequestQuotesRanking</param>
        /// <returns>List with the modified InvoiceRequestQuotesRanking, or null when nothing changed</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> Update(InvoiceRequestQuotesRanking invoicerequestquotesranking)
        {

            await BusinessLogic.ValidateBeforePost(invoicerequestquotesranking, Utils.CrudAction.Edit);

            string value = "";
            string where = "";
            // The stored row returned here is the baseline for the column-by-column comparison
            // below. The call also applies the row-version and edit-permission checks before
            // anything is written.
            var existing = await CRUD.VerifyExisting(invoicerequestquotesranking);
            var evalue = "";
            var svalue = "";

            // The key goes into where and not into value, so EntryID is never part of the
            // changed-column list.
            svalue = Utils.valNull(invoicerequestquotesranking.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + "," +"EntryID" + ":" + svalue;

            evalue = Utils.valNull(existing.InvoiceRequestQuotesFK.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.InvoiceRequestQuotesFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as strings after Utils.valNull. When they differ,
            // ",Name:newValue" is appended, and identical values add nothing.
            if (evalue != svalue)
                value = value + "," +"InvoiceRequestQuotesFK" + ":" + svalue;

            evalue = Utils.valNull(existing.PriceRank.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.PriceRank.ToString(CultureInfo.InvariantCulture), true);
            if (evalue != svalue)
                value = value + "," +"PriceRank" + ":" + svalue;

            evalue = Utils.valNull(existing.QualityRank.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.QualityRank.ToString(CultureInfo.InvariantCulture), true);
            if (evalue != svalue)
                value = value + "," +"QualityRank" + ":" + svalue;

            evalue = Utils.valNull(existing.RelationshipRank.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.RelationshipRank.ToString(CultureInfo.InvariantCulture), true);
            if (evalue != svalue)
                value = value + "," +"RelationshipRank" + ":" + svalue;

            // OtherRank, and UpdatedBy below, use plain ToString() without the invariant culture,
            // unlike the other numeric columns.
            evalue = Utils.valNull(existing.OtherRank.ToString(), true);
            svalue = Utils.valNull(invoicerequestquotesranking.OtherRank.ToString(), true);
            if (evalue != svalue)
                value = value + "," +"OtherRank" + ":" + svalue;

            evalue = Utils.valNull(existing.RankedBy.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.RankedBy.ToString(CultureInfo.InvariantCulture), true);
            if (evalue != svalue)
                value = value + "," +"RankedBy" + ":" + svalue;

            // Dates are compared through Utils.ToDateString, so a difference that disappears when
            // the date is formatted is not treated as a change.
            evalue = Utils.valNull(Utils.ToDateString(existing.DateRanked));
            svalue = Utils.valNull(Utils.ToDateString(invoicerequestquotesranking.DateRanked));
            if (evalue != svalue)
                value = value + "," +"DateRanked" + ":" + svalue;

            evalue = Utils.valNull(existing.Notes);
            svalue = Utils.valNull(invoicerequestquotesranking.Notes);
            if (evalue != svalue)
                value = value + "," +"Notes" + ":" + svalue;

            evalue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            svalue = Utils.valNull(invoicerequestquotesranking.UpdatedBy.ToString(), true);
            if (evalue != svalue)
                value = value + "," +"UpdatedBy" + ":" + svalue;

            evalue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            svalue = Utils.valNull(Utils.ToDateString(invoicerequestquotesranking.UpdatedOn));
            if (evalue != svalue)
                value = value + "," +"UpdatedOn" + ":" + svalue;

            evalue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            svalue = Utils.valNull(invoicerequestquotesranking.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (evalue != svalue)
                value = value + "," +"IsDeleted" + ":" + svalue;

            // When no column differs, null is returned and the procedure is not called. Callers
            // must expect null as well as a list.
            if (value == "")
            {
                return null;
            }

            // For EntryID 42 where only PriceRank moves from 2 to 3, value is ",PriceRank:3" and
            // where is ",EntryID:42". Both are passed with their leading comma removed.
            SqlDataReader sdr = await Utils.K("sp_InvoiceRequestQuotesRankingUpd",
                value.Substring(1), where.Substring(1).Replace(",", "|"));
            return DTO.InvoiceRequestQuotesRanking(sdr);
        }

        #endregion
    }
}
