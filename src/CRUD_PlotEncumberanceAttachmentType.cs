/*
 * Reads PlotEncumberanceAttachmentType records. Each method builds query text, awaits Utils.V to
 * get a SqlDataReader, and has DTO.PlotEncumberanceAttachmentType map that reader into a list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Globalization;

    public partial class CRUD
    {

        #region Get PlotEncumberanceAttachmentType

        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentType(int EntryID)
        {
            // Joins the ALL() text, a space, the entry-id predicate and the id. Invariant culture
            // keeps the digits the same under any locale, so EntryID 42 always ends the text as
            // "42".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachmentType.ALL() + Utils.Procedure.Predicate.Space.ToString() 
                + Utils.Procedure.Paging.WHERE_ENTRYID_EQUALTO_0.ToString() + EntryID.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.PlotEncumberanceAttachmentType(dr);
        }

        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentType()
        {
            // Calls ALL with an empty ordering and the default page number and size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotEncumberanceAttachmentType(dr);
        }
        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentType(string OrderBy, int SkipRecord, int CurrentPageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceAttachmentType.ALL(OrderBy, SkipRecord, CurrentPageSize));
            return DTO.PlotEncumberanceAttachmentType(dr);
        }


        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentTypeBy_PlotEncumberanceAttachmentTypeName(string PlotEncumberanceAttachmentTypeName)
        {

            // Names longer than 150 characters are rejected unless they lowercase to
            // Utils.ErpNull. A null name throws at ToLower before this check.
            if (PlotEncumberanceAttachmentTypeName.ToLower() != Utils.ErpNull && PlotEncumberanceAttachmentTypeName.Length > 150)
                throw new Exception(Utils.EnterValidPlotEncumberanceAttachmentTypeName);


            // SingleQuotesExceptNull supplies the value for the LIKE predicate.
            SqlDataReader dr = await Utils.V(
                Utils.Procedure.Paging.WHERE_PLOTENCUMBERANCEATTACHMENTTYPENAME_LIKE
                + Utils.SingleQuotesExceptNull(PlotEncumberanceAttachmentTypeName)
            );
            return DTO.PlotEncumberanceAttachmentType(dr);
        }

        #endregion 
    }
}
