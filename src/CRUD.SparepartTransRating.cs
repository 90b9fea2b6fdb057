using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class containts methods for CRUD (createm read, update and delete) data from database
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// This method get the current data of the object from database and check whether it may be changed.
        /// </summary>
        /// <param name="Obj">Data object</param>
        /// <returns>Current data</returns>
        public static async Task<SparepartTransRating> GetOldData(SparepartTransRating Obj)
        {
            var vList = await SparepartTransRating(Obj.EntryID);

            if (vList == null || vList.Count != 1)
            {
                throw new Exception("");
            }

            var vOldObj = vList[0];

            if (vOldObj.SysRowVersion != Obj.SysRowVersion)
            {
                throw new Exception("");
            }

            if (Obj.UpdatedBy.HasValue && vOldObj.CreatedBy.HasValue && vOldObj.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                var vConfig = await DTO.Config("" + Obj.UpdatedBy.Value.ToString() + "");
                if (vConfig != null && vConfig.Count > 0)
                {
                    return vOldObj;
                }

                var vUser = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Conf.NullStr) + "" +
                    MyCode.Utils.GetSessionValue(Sessions.SessionID, Conf.NullStr) + "" +
                    vOldObj.CreatedBy.Value.ToString() + "" + 1 + "" + 1);

                if (vUser != null && vUser.Count > 0 && vUser[0].IsActive && !vUser[0].IsDeleted)
                {
                    var vDataTable = await MyCode.Utils.GetDTAsync("" + Obj.UpdatedBy.Value.ToString() + ", " +
                        vOldObj.CreatedBy.Value.ToString() + "", false, "", "");

                    if (vDataTable == null || vDataTable.Rows.Count == 0 || vDataTable.Rows[0][0].ToString() == Conf.False)
                    {
                        throw new Exception("");
                    }
                }
            }

            return vOldObj;
        }

        /// <summary>
        /// This method get the first page of data from database.
        /// </summary>
        /// <returns>list</returns>
        public static async Task<List<SparepartTransRating>> SparepartTransRating()
        {
            var vDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.SparepartTransRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method get the detail data based on Entry ID.
        /// </summary>
        /// <param name="EntryID">The Entry ID</param>
        /// <returns>Data</returns>
        public static async Task<List<SparepartTransRating>> SparepartTransRating(Int32 EntryID)
        {
            var vDataReader = await MyCode.Utils.V("S.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method get detail data in form list based on filter from database.
        /// </summary>
        /// <param name="filter">filter condition</param>
        /// <param name="Skip">how many row will be skipped before taken to list</param>
        /// <param name="Take">how many row will be given from base on number of Skip</param>
        /// <returns>list</returns>
        public static async Task<List<SparepartTransRating>> SparepartTransRating(String filter, Int32 Skip, Int32 Take)
        {
            var myQry = ErpWeb.Services.Models.SparepartTransRating.ALL(filter, Skip, Take);

            var vDataReader = await MyCode.Utils.V(myQry);

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method get detail data in form list based on filter from database.
        /// </summary>
        /// <param name="filter">filter condition</param>
        /// <param name="Skip">how many row will be skipped before taken to list</param>
        /// <param name="Take">how many row will be given from base on number of Skip</param>
        /// <param name="orderby">order by condition</param>
        /// <returns>list</returns>
        public static async Task<List<SparepartTransRating>> SparepartTransRating(String filter, Int32 Skip = 1, Int32 Take = 10,
            String orderby = "")
        {
            var myQry = ErpWeb.Services.Models.SparepartTransRating.ALL(filter, Skip, Take) + orderby;

            var vDataReader = await MyCode.Utils.V(myQry);

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method get detail data in form list based on filter and an additional column condition from database.
        /// </summary>
        /// <param name="filter">filter condition</param>
        /// <param name="column">column of the additional condition</param>
        /// <param name="columnValue">value of the additional condition</param>
        /// <param name="Skip">how many row will be skipped before taken to list</param>
        /// <param name="Take">how many row will be given from base on number of Skip</param>
        /// <returns>list</returns>
        public static async Task<List<SparepartTransRating>> SparepartTransRating(String filter, String column, Int32 columnValue,
            Int32 Skip, Int32 Take)
        {
            var myQry = ErpWeb.Services.Models.SparepartTransRating.ALL(filter, Skip, Take) + "" + column + "" +
                        columnValue.ToString(CultureInfo.InvariantCulture);

            var vDataReader = await MyCode.Utils.V(myQry);

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method get detail data in form list based on filter from database.
        /// </summary>
        /// <param name="filter">filter condition</param>
        /// <param name="Skip">how many row will be skipped before taken to list</param>
        /// <param name="Take">how many row will be given from base on number of Skip</param>
        /// <param name="orderby">order by condition</param>
        /// <returns>list</returns>
        public static async Task<List<SparepartTransRating>> cariSparepartTransRating(String filter, String Skip, String Take,
            String orderby)
        {
            int vI;

            if (filter.ToLower() != Conf.NullStr && !int.TryParse(filter, out vI))
            {
                throw new Exception(Resources.LangSelectedDateIsntNumericValue);
            }
            if (Skip.ToLower() != Conf.NullStr && !int.TryParse(Skip, out vI))
            {
                throw new Exception(Resources.LangLowerLimitIsntNumericValue);
            }
            if (Take.ToLower() != Conf.NullStr && !int.TryParse(Take, out vI))
            {
                throw new Exception(Resources.LangUpperLimitIsntNumericValue);
            }
            
            string query = "EXEC [dbo].[spGetSparepartTransRating] "+filter+","+Skip+","+Take;
            
            var vDataReader = await MyCode.Utils.V(query);

            var vList = DTO.SparepartTransRating(vDataReader);
            return vList;
        }

        /// <summary>
        /// This method insert the data based on data object.
        /// </summary>
        /// <param name="Obj">Data object</param>
        /// <returns>List of sparepart transaction rating item</returns>
        public static async Task<List<SparepartTransRatingItem>> Create(SparepartTransRatingItem Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Services.MyCode.Utils.CrudAction.Create);

            var vField = "";
            var vValue = "";
            var vValue2 = "";
            var vValue3 = "";
            var vValue4 = "";

            vField = Services.MyCode.Utils.valNull(Obj.SparepartTransRatingItemName);
            vValue += $" AND SparepartTransRatingItemName = {vField}";
            vValue2 += $", SparepartTransRatingItemName";
            vValue3 += $", {vField}";
            vValue4 += ", SparepartTransRatingItemName = " + vField;

            vField = Services.MyCode.Utils.valNull(Obj.CreatedBy.ToString(), true);
            vValue2 += ", CreatedBy";
            vValue4 += ", CreatedBy = " + vField;
            vValue3 += ", " + vField;

            vField = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(Obj.CreatedOn));
            vValue2 += ", CreatedOn";
            vValue4 += ", CreatedOn = " + vField;
            vValue3 += ", " + vField;

            vField = Conf.NullStr;
            vValue2 += ", UpdatedBy";
            vValue4 += ", UpdatedBy = " + vField;
            vValue3 += ", " + vField;

            vField = Conf.NullStr;
            vValue2 += ", UpdatedOn";
            vValue4 += ", UpdatedOn = " + vField;
            vValue3 += ", " + vField;

            vField = Conf.False;
            vValue2 += ", IsDeleted";
            vValue4 += ", IsDeleted = " + vField;
            vValue3 += ", " + vField;
            
            var vDataReader =
                await Services.MyCode.Utils.I(new SparepartTransRatingItem()._TableName, vValue2.Substring(2), vValue3.Substring(2), vValue4.Substring(2),
                    vValue.Substring(5).Replace("@", ""));

            var vList = DTO.SparepartTransRatingItem(vDataReader);

            return vList;
        }

        /// <summary>
        /// This method update the data based on data object when there's changed value.
        /// </summary>
        /// <param name="Obj">data Object</param>
        /// <returns>List of sparepart transaction rating item</returns>
        public static async Task<List<SparepartTransRatingItem>> Edit(SparepartTransRatingItem Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Services.MyCode.Utils.CrudAction.Edit);

            var vField = "";
            var vValue = "";
            var vValue2 = "";

            var vOldObj = await VerifyRecord(Obj);
            vField = Services.MyCode.Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vValue += " AND EntryID = " + vField;

            vField = Services.MyCode.Utils.valNull(Obj.SparepartTransRatingItemName);
            var vOldValue = Services.MyCode.Utils.valNull(vOldObj.SparepartTransRatingItemName);
            if (vField != vOldValue)
            {
                vValue2 = vValue2 + ", SparepartTransRatingItemName = " + vField;
            }

            vField = Services.MyCode.Utils.valNull(Obj.UpdatedBy.ToString(), true);
            vOldValue = Services.MyCode.Utils.valNull(vOldObj.UpdatedBy.ToString(), true);
            if (vField != vOldValue)
            {
                vValue2 = vValue2 + ", UpdatedBy = " + vField;
            }

            vField = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(Obj.UpdatedOn));
            vOldValue = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(vOldObj.UpdatedOn));
            if (vField != vOldValue)
            {
                vValue2 = vValue2 + ", UpdatedOn = " + vField;
            }

            vField = Services.MyCode.Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vOldValue = Services.MyCode.Utils.valNull((vOldObj.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (vField != vOldValue)
            {
                vValue2 = vValue2 + ", IsDeleted = " + vField;
            }

            if (vValue2 == "")
            {
                return null;
            }

            var vDataReader =
                await Services.MyCode.Utils.K(new SparepartTransRatingItem()._TableName, vValue2.Substring(2),
                    vValue.Substring(5).Replace("@", ""));

            var vList = DTO.SparepartTransRatingItem(vDataReader);
            return vList;
        }
    }
}
