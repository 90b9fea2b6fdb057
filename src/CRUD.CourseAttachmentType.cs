/*
 * Returns the first page of course attachment types by passing ALL with an empty filter and the
 * default page number and size to V, then mapping the reader through DTO.CourseAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD0

        #region CourseAttachmentType
        public static async Task<List<CourseAttachmentType>> CourseAttachmentType()
        {
            List<CourseAttachmentType> courseAttachmentType = null;
            SqlDataReader r = await Utils.V(Models.CourseAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            courseAttachmentType = DTO.CourseAttachmentType(r);
            return courseAttachmentType;
        }
        #endregion

        #endregion
    }
}
