using ErpWeb.Services.MyCode;
using System;
using A;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        
        #region TrafficViolation

        /// <summary>
        /// Verifies that a <see cref="TrafficViolation"/> record is current and may be changed by the updating user.
        /// </summary>
        /// <param name="record">The <see cref="TrafficViolation"/> object to check.</param>
        public static async Task<TrafficViolation> TrafficViolation(TrafficViolation record)
        {
            List<TrafficViolation> lstrec;
            TrafficViolation TrafficViolationObj;

            lstrec = await TrafficViolation(record.EntryID);

            if (lstrec == null || lstrec.Count != 1) throw new Exception("Test Cannot Record not found");
            TrafficViolationObj = lstrec[0];


            if (TrafficViolationObj.SysRowVersion != record.SysRowVersion) throw new Exception("Test Data is not current");

            if (record.UpdatedBy != null && TrafficViolationObj.CreatedBy != null && TrafficViolationObj.CreatedBy != record.UpdatedBy)
            {
                var cfgs = await DTO.Config("trustSelfApprove=" + record.UpdatedBy.Value.ToString() + "");
                if (cfgs == null || cfgs.Count == 0)
                {
                    var usrs = await DTO.UserData("enterpriseEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                       + "&SECURITY_TrafficViolation_IsEntryCreator=" + TrafficViolationObj.CreatedBy.Value.ToString() + "&SECURITY_TrafficViolation_IsEntryCreator=" + 1.ToString() + "&SECURITY_TrafficViolation_IsEntryCreator=" + 1.ToString());
                    if (usrs != null && usrs.Count > 0 && usrs[0].IsActive && !usrs[0].IsDeleted)
                    {
                        var appliedFilters = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + record.UpdatedBy.Value.ToString() +
                                       global::A.OTWB.B(2226) + TrafficViolationObj.CreatedBy.Value.ToString() +
                                       global::A.OTWB.B(1492969), false, "", "");
                        if (appliedFilters == null || appliedFilters.Rows.Count == 0 ||
                            appliedFilters.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception("Test You cannot edit you own Data");
                        appliedFilters = null;
                    }
                    usrs = null;
                }
                cfgs = null;
            }


            return TrafficViolationObj;

        }

        /// <summary>
        /// List all <see cref="TrafficViolation"/> records.
        /// </summary>
        public static async Task<List<TrafficViolation>> TrafficViolation()
        {

            SqlDataReader rs = await Utils.V(Models.TrafficViolation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TrafficViolation(rs); ;
        }

        /// <summary>
        /// Gets a list of <see cref="TrafficViolation"/> records for the provided values.
        /// Each value is validated before the query is run.
        /// </summary>
        public static async Task<List<TrafficViolation>> TrafficViolation(string id1, string id2, string id3, string id4, string date, string id5)
        {
            int parsedNumber;
            DateTime parsedDate;

            if (id1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id1, out parsedNumber)) throw new Exception(global::A.OTWB.B(1577362));
            if (id2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id2, out parsedNumber)) throw new Exception(global::A.OTWB.B(2892802));
            if (id3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id3, out parsedNumber)) throw new Exception(global::A.OTWB.B(2892889));
            if (id4.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id4, out parsedNumber)) throw new Exception(global::A.OTWB.B(2494250));
            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate)) throw new Exception(global::A.OTWB.B(2661882));
            if (id5.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id5, out parsedNumber)) throw new Exception(global::A.OTWB.B(2892978));

            SqlDataReader rs = await Utils.V(global::A.OTWB.B(2893077) + id1 + global::A.OTWB.B(2893200) + id2 + global::A.OTWB.B(2893269) + id3
                + global::A.OTWB.B(2493938) + id4 + global::A.OTWB.B(2661380) + date + global::A.OTWB.B(2893322) + id5 + global::A.OTWB.B(1508159));

            return DTO.TrafficViolation(rs);
        }

        /// <summary>
        /// Gets a list of <see cref="TrafficViolation"/> records filtered by the provided "filter" parameter, the page and page size.
        /// </summary>
        /// <param name="filter">A string filter parameter to filter the <see cref="TrafficViolation"/> record based on table fields and values.</param>
        /// <param name="currentPage">The list current page.</param>
        /// <param name="pageSize">The list current page size.</param>
        public static async Task<List<TrafficViolation>> TrafficViolation(string filter, int currentPage, int pageSize)
        {

            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TrafficViolation.ALL(filter, currentPage, pageSize));

            return DTO.TrafficViolation(rs);
        }

        /// <summary>
        /// Gets a list of <see cref="TrafficViolation"/> records filtered by the provided "filter" parameter and/or the "quickSearch" parameter,
        /// and the provided page and page size.
        /// </summary>
        /// <param name="filter">A string filter parameter to filter the <see cref="TrafficViolation"/> record based on table fields and values.</param>
        /// <param name="quickSearch">A string parameter used for filtering the <see cref="TrafficViolation"/> record based on a single search criteria.</param>
        /// <param name="currentPage">The list current page.</param>
        /// <param name="pageSize">The list current page size.</param>
        public static async Task<List<TrafficViolation>> TrafficViolation(string filter, string quickSearch, int sid, int currentPage, int pageSize)
        {
            if (!IsFilterCondition(quickSearch)) throw new Exception("Invalid filter");

            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TrafficViolation.ALL(filter, currentPage, pageSize) + global::A.OTWB.B(1493668) + quickSearch + global::A.OTWB.B(1493675) + sid.ToString(CultureInfo.InvariantCulture));

            return DTO.TrafficViolation(rs);
        }

        /// <summary>
        /// Gets a list of <see cref="TrafficViolation"/> records filtered by the provided "filter" parameter, the page and page size,
        /// with the provided additional parameters appended to the query.
        /// </summary>
        /// <param name="filter">A string filter parameter to filter the <see cref="TrafficViolation"/> record based on table fields and values.</param>
        /// <param name="currentPage">The list current page.</param>
        /// <param name="pageSize">The list current page size.</param>
        /// <param name="additionalParameters">Text appended to the query.</param>
        public static async Task<List<TrafficViolation>> TrafficViolation(string filter, int currentPage, int pageSize, string additionalParameters)
        {

            if (!IsFilterCondition(additionalParameters)) throw new Exception("Invalid filter");
            SqlDataReader rs = await Utils.V(ErpWeb.Services.Models.TrafficViolation.ALL(filter, currentPage, pageSize) + additionalParameters);

            return DTO.TrafficViolation(rs);
        }


        /// <summary>
        /// Gets a <see cref="TrafficViolation"/> record by the provided "entryID" parameter.
        /// </summary>
        /// <param name="entryID">The <see cref="TrafficViolation"/> record ID which is filtered on.</param>
        public static async Task<List<TrafficViolation>> TrafficViolation(int entryID)
        {
            SqlDataReader rs = await Utils.V(global::A.OTWB.B(2892683) + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.TrafficViolation(rs);
        }

        #endregion

        #region TrafficViolationAttachment

        /// <summary>
        /// Inserts a <see cref="TrafficViolationAttachment"/> record.
        /// </summary>
        /// <param name="record">The <see cref="TrafficViolationAttachment"/> object to insert.</param>
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(TrafficViolationAttachment record)
        {
            string query, fields, values, fieldName, strOldVesrioning;

            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            fields = values = fieldName = ""; query = ""; strOldVesrioning = "";
            fieldName = Utils.valNull(record.TrafficViolationFK.ToString(CultureInfo.InvariantCulture), true);
            query = query + global::A.OTWB.B(2893403) + fieldName;
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(2893456);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(2893497) + fieldName;
            fieldName = Utils.valNull(record.Filename);
            query = query + global::A.OTWB.B(1510186) + fieldName;
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1510219);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1510240) + fieldName;
            fieldName = Utils.valNull(record.FileSize.ToString(), true);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1510267);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1510288) + fieldName;
            fieldName = Utils.valNull(record.MimeType);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1510315);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1510336) + fieldName;
            fieldName = Utils.valNull(record.Notes);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1493949);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1493964) + fieldName;
            fieldName = Utils.valNull(record.AttachmentType.ToString(), true);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1510363);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1510396) + fieldName;
            fieldName = Utils.valNull(record.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1492285);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1492308) + fieldName;
            fieldName = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1492337);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1492360) + fieldName;
            fieldName = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1492389);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1492412) + fieldName;
            fieldName = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1492441);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1492464) + fieldName;
            fieldName = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + fieldName;
            fields = fields + global::A.OTWB.B(1492493);
            strOldVesrioning = strOldVesrioning + global::A.OTWB.B(1492516) + fieldName;

            SqlDataReader rs = await Utils.I(global::A.OTWB.B(2893544), fields.Substring(2), values.Substring(2), strOldVesrioning.Substring(2), query.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.TrafficViolationAttachment(rs);
        }
        #endregion
    }
}
