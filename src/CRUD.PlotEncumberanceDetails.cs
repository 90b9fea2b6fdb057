using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Edit

        /// <summary>
        /// Update the complete details of PlotEncumberanceDetails
        /// </summary>
        /// <param name="PlotEncumberanceDetails"> PlotEncumberanceDetails values to be updated in the PlotEncumberanceDetails</param>
        /// <returns> PlotEncumberanceDetails </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        EditAsync(PlotEncumberanceDetails PlotEncumberanceDetails)
        {
            await BusinessLogic.ValidateBeforePost(PlotEncumberanceDetails, Utils.CrudAction.Edit);

            String Updates = "", Inserting = "", vv = "", ovv = "";

            PlotEncumberanceDetails currD = await CRUD.VerifyAvail(PlotEncumberanceDetails);

            vv = PlotEncumberanceDetails.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); Inserting += ", " + vv;

            vv = PlotEncumberanceDetails.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            ovv = currD.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (vv != ovv) Updates += ", PlotEncumberanceFK=" + vv;

            vv = PlotEncumberanceDetails.ChargedByFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            ovv = currD.ChargedByFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (vv != ovv) Updates += ", ChargedByFK=" + vv;

            vv = PlotEncumberanceDetails.OwnershipInterestPercent.ToString().valNull(true);
            ovv = currD.OwnershipInterestPercent.ToString().valNull(true);
            if (vv != ovv) Updates += ", OwnershipInterestPercent=" + vv;

            vv = PlotEncumberanceDetails.UpdatedBy.ToString().valNull(true);
            ovv = currD.UpdatedBy.ToString().valNull(true);
            if (vv != ovv) Updates += ", UpdatedBy=" + vv;

            vv = PlotEncumberanceDetails.UpdatedOn.ToDateString().valNull();
            ovv = currD.UpdatedOn.ToDateString().valNull();
            if (vv != ovv) Updates += ", UpdatedOn=" + vv;

            vv = PlotEncumberanceDetails.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            ovv = currD.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (vv != ovv) Updates += ", IsDeleted=" + vv;

            if (Updates == "")
                return null;

            return DTO.PlotEncumberanceDetails(await Utils.K("sp_PlotEncumberanceDetailsEdit", Updates.Substring(2), Inserting.Substring(2).Replace("''", "NULL")));
        }
        #endregion

        #region Delete

        /// <summary>
        /// Delete a row from PlotEncumberanceDetails
        /// </summary>
        /// <param name="PlotEncumberanceDetails"> the PlotEncumberanceDetails to be deleted</param>
        public static async Task<Int32>
        DeleteById(PlotEncumberanceDetails PlotEncumberanceDetails)
        {
            await BusinessLogic.ValidateBeforePost(PlotEncumberanceDetails, Utils.CrudAction.Delete);

            String inserting = "", ss = "";
            PlotEncumberanceDetails currD = await CRUD.VerifyAvail(PlotEncumberanceDetails);
            ss = PlotEncumberanceDetails.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(ss)) ss = "NULL";
            inserting += ", " + ss;

            return await Utils.M("sp_PlotEncumberanceDetailsEdit", inserting.Substring(2).Replace("''", "NULL"));
        }
        #endregion

        #region Search

        /// <summary> 
        /// Verify that the PlotEncumberanceDetails is still available and unchanged, and that the user may change it
        /// </summary>
        /// <param name="item"> PlotEncumberanceDetails </param>
        /// <returns> Return the stored PlotEncumberanceDetails </returns>
        public static async Task<PlotEncumberanceDetails>
        VerifyAvail(PlotEncumberanceDetails item)
        {
            List<PlotEncumberanceDetails> rows = await CRUD.PlotEncumberanceDetails(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception("The record is no longer available!");

            PlotEncumberanceDetails currD = rows[0];
            if (currD.SysRowVersion != item.SysRowVersion)
                throw new Exception("The record has been changed by another user! Reload it and try again.");

            if (item.UpdatedBy.HasValue && currD.CreatedBy.HasValue &&
                currD.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT * FROM Config where ConfigKey= 'EnableLogInAllUsers' and CompanyFK=" + item.UpdatedBy.Value.ToString() + " ");
                if (config != null && config.Count > 0)
                    return currD;

                var usrD = await DTO.UserData("select * from UserView where UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") +
                " and SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "NULL")) + " and UserEntryID=" + currD.CreatedBy.Value.ToString() +
                " and IsActive=" + 1.ToString() + " and IsDeleted<>" + 1.ToString());

                if (usrD != null && usrD.Count > 0 && usrD[0].IsActive && !usrD[0].IsDeleted)
                {
                    var tv = await Utils.GetDTAsync
                        ("SELECT IsLogInAllowed FROM UserPoolView WHERE CompanyEntryID=" +
                        item.UpdatedBy.Value.ToString() + " AND UserPoolUserFK=" + currD.CreatedBy.Value.ToString() + " AND PoolEntryID=1", false, "", "");

                    if (tv == null || tv.Rows.Count == 0 || tv.Rows[0][0].ToString() == "NO")
                    {
                        throw new Exception("You are not allowed to perform this task! Ask your Administrator how to get access.");
                    }

                    tv = null;
                }
                config = null;
                usrD = null;
            }
            return currD;
        }

        /// <summary> 
        /// Paginate the list by the given parameters
        /// </summary>
        /// <param name="searchKey"> text to search for </param>
        /// <param name="offset"> first row of the page </param>
        /// <param name="itemsPerPage"> number of rows of the page </param>
        /// <returns> Return the list of PlotEncumberanceDetails </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        PlotEncumberanceDetails(String searchKey, Int32 offset, Int32 itemsPerPage)
        {
            return DTO.PlotEncumberanceDetails(await Utils.V(ErpWeb.Services.Models.PlotEncumberanceDetails.ALL(searchKey, offset, itemsPerPage)));
        }

        /// <summary> 
        /// Paginate the list by the given parameters, filtered on one field
        /// </summary>
        /// <param name="searchKey"> text to search for </param>
        /// <param name="filterField"> field to filter on </param>
        /// <param name="filterValue"> value of the field </param>
        /// <param name="offset"> first row of the page </param>
        /// <param name="itemsPerPage"> number of rows of the page </param>
        /// <returns> Return the list of PlotEncumberanceDetails </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        Paginate(String searchKey, String filterField, Int32 filterValue, Int32 offset, Int32 itemsPerPage)
        {
            if (!IsColumnName(filterField)) throw new ArgumentException("Invalid column name.", nameof(filterField));
            return DTO.PlotEncumberanceDetails(await Utils.V(ErpWeb.Services.Models.PlotEncumberanceDetails.ALL(searchKey, offset, itemsPerPage) +
            " and " + filterField + "=" + filterValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary> 
        /// Paginate the list by the given parameters
        /// </summary>
        /// <param name="GroupCondition"> This can be the single string or combined string with Logical operators (Like this ((a= 1 || b= 2) or (m= 1 || n= 2)...)</param>
        /// <returns> Return the list of PlotEncumberanceDetails </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        Paginate(String searchKey, Int32 offset, Int32 itemsPerPage, string GroupCondition)
        {
            if (!IsFilterCondition(GroupCondition)) throw new Exception("Invalid filter");
            return DTO.PlotEncumberanceDetails(await Utils.V(ErpWeb.Services.Models.PlotEncumberanceDetails.ALL(searchKey, offset, itemsPerPage) + GroupCondition));
        }

        /// <summary> 
        /// List the first page of PlotEncumberanceDetails from the database
        /// </summary>
        /// <returns>list of PlotEncumberanceDetails</returns>
        public static async Task<List<PlotEncumberanceDetails>>
        PlotEncumberanceDetails()
        {
            return DTO.PlotEncumberanceDetails(await Utils.V(ErpWeb.Services.Models.PlotEncumberanceDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Get the details of a PlotEncumberanceDetails by the given id 
        /// </summary>
        /// <param name="EntryID"> EntryID of the PlotEncumberanceDetails</param>
        /// <returns> details of PlotEncumberanceDetails for the given id </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        PlotEncumberanceDetails(Int32 EntryID)
        {
            return DTO.PlotEncumberanceDetails(await Utils.V("select * from [PlotEncumberanceDetailsView] where EntryID =" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Get the PlotEncumberanceDetails whose EntryID lies in the given range
        /// </summary>
        /// <param name="fromEntryID"> first EntryID of the range</param>
        /// <param name="toEntryID"> last EntryID of the range</param>
        /// <returns> list of PlotEncumberanceDetails in the range </returns>
        public static async Task<List<PlotEncumberanceDetails>>
        PlotEncumberanceDetailsRange(String fromEntryID, String toEntryID)
        {
            Int32 parsed;
            if (fromEntryID.ToLower() != "null" && !Int32.TryParse(fromEntryID, out parsed))
                throw new Exception("The start of the range is not a valid number!");

            if (toEntryID.ToLower() != "null" && !Int32.TryParse(toEntryID, out parsed))
                throw new Exception("The end of the range is not a valid number!");

            return DTO.PlotEncumberanceDetails(await Utils.V("select * from [PlotEncumberanceDetailsView] where EntryID between " + fromEntryID + " and " + toEntryID));
        }
        #endregion

    }
}
