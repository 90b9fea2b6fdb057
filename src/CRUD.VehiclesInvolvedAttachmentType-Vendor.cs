/*
 * Holds the pre-write check for VehiclesInvolvedAttachmentType, the read overloads for that table,
 * and insert for Vendor. ReferentialIntegrity reloads the stored row by EntryID and rejects it
 * when the match count is not exactly one or SysRowVersion differs. When the editing user is not
 * the creator, it also runs a chain of Config and Sys3_UserData lookups that can deny the edit.
 * The read overloads build a query from the model's ALL or a plain SELECT, run it through Utils.V
 * and map it with DTO. Create for Vendor builds parallel column, value and assignment lists plus a
 * key condition and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row so update and delete callers can diff against it.
        /// </summary>
        public static async Task<VehiclesInvolvedAttachmentType> ReferentialIntegrity(VehiclesInvolvedAttachmentType obj)
        {
            #region Referential Integrity.
            // Uses the int overload, which binds EntryID as a SqlParameter.
            List<VehiclesInvolvedAttachmentType> objs = await CRUD.VehiclesInvolvedAttachmentType(obj.EntryID);
            // Both zero matches and several matches throw.
            if (objs == null || objs.Count != 1) throw new Exception("Error 1492669!");

            var myObj = objs[0];
            // The caller must send back the SysRowVersion it read. Any difference means the row
            // changed in the meantime, and the write is refused.
            if (myObj.SysRowVersion != obj.SysRowVersion) throw new Exception("Error 1492740, the recordset has been updated by someone else.");

            // The permission chain runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. Otherwise the stored row is returned straight away.
            if (obj.UpdatedBy != null && myObj.CreatedBy != null && (myObj.CreatedBy != obj.UpdatedBy))
            {
                // The UpdatedBy value is used as the database part of a three-part table name.
                // When that database's Config holds an IsOperationsAdministrator row, no further
                // check is made.
                var UserData = await DTO.Config("SELECT * FROM " + obj.UpdatedBy.Value.ToString() + ".dbo.Config WHERE Property='IsOperationsAdministrator'");
                if (UserData == null || UserData.Count == 0)
                {
                    // Looks for an active, non-deleted session row for the current user and
                    // session whose parent is the record's creator, with editing and deleting
                    // enabled. Missing session values become the text "null".
                    var UserData2 = await DTO.UserData("SELECT * FROM Sys3_UserData WHERE UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND IsActive=1 AND IsDeleted=0 AND DataEntryParentEntryID_FK=" + myObj.CreatedBy.Value.ToString() + " AND EnableEdit=" + 1.ToString() + " AND EnableDelete = " + 1.ToString());
                    // When no such row is found, no exception is thrown and the edit goes ahead.
                    if (UserData2 != null && UserData2.Count > 0 && UserData2[0].IsActive == true && UserData2[0].IsDeleted == false)
                    {
                        // Reads the parent_EntryID property for the creator, for example
                        // parent_EntryID42 when CreatedBy is 42, from the UpdatedBy database's
                        // Config.
                        var Rows = await MyCode.Utils.GetDTAsync("SELECT Value FROM " + obj.UpdatedBy.Value.ToString() + ".dbo.Config WHERE Property='parent_EntryID" + myObj.CreatedBy.Value.ToString() + "'");
                        // Denies the edit when no table or no row comes back, or when the first
                        // value is "1". A value of "0" lets it through.
                        if (Rows == null || Rows.Rows.Count == 0 || Rows.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Permission denied, you are not allowed to edit this record while the administrator main code is in compiling and cloud deployment in progress.");
                        }
                    }
                }
            }
            #endregion

            return myObj;
        }

        #region Read
        /// <summary>
        /// A call with no arguments binds here rather than to the overload with all-default
        /// parameters, and fetches ALL's first page using Utils' defaults.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType()
        {
            SqlDataReader result = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolvedAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(int EntryID)
        {
            // The only read here that passes its value as a SqlParameter instead of concatenating
            // it.
            SqlDataReader result = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VehiclesInvolvedAttachmentType i WHERE i.EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        public static async Task<List<VehiclesInvolvedAttachmentType>> Where(int CreatedBy)
        {
            // CreatedBy is an int formatted with the invariant culture.
            SqlDataReader result = await ErpWeb.Services.MyCode.Utils.V($"SELECT * FROM VehiclesInvolvedAttachmentType i WHERE i.CreatedBy = {CreatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string strFilter)
        {
            // A null strFilter throws on ToLower before the IsNullOrEmpty test below is reached.
            // The text "null" skips the length limit.
            if (strFilter.ToLower() != "null" && strFilter.Length > 150)
            {
                throw new Exception("The Where syntax is too long, you are only allowed 150 characters upward.");
            }
            // strFilter forms the whole WHERE clause. An empty filter or "null" becomes 1=1 and
            // returns every row.
            SqlDataReader result = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VehiclesInvolvedAttachmentType i WHERE " + (string.IsNullOrEmpty(strFilter) || strFilter.ToLower() == "null" ? "1=1" : strFilter));
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string CustomFiltering = "", int LimitRowFrom = 1, int LimitRowTo = 25)
        {
            SqlDataReader result =
                await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolvedAttachmentType.ALL(CustomFiltering, LimitRowFrom, LimitRowTo));
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        /// <summary>
        /// Appends " WHERE ", strWhere, a space and intValue. For example, strWhere "CreatedBy ="
        /// with intValue 5 yields " WHERE CreatedBy = 5".
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string CustomFiltering, string strWhere, int intValue, int LimitRowFrom = 1, int LimitRowTo = 25)
        {
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            SqlDataReader result =
                await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolvedAttachmentType.ALL(CustomFiltering, LimitRowFrom, LimitRowTo) + " WHERE " + strWhere + " " + intValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehiclesInvolvedAttachmentType(result);
        }

        public static async Task<List<VehiclesInvolvedAttachmentType>> VehiclesInvolvedAttachmentType(string CustomFiltering, int LimitRowFrom, int LimitRowTo, string strAppend)
        {
            // strAppend is appended with no separator, so it must supply its own leading space.
            if (!IsFilterCondition(strAppend)) throw new Exception("Invalid filter");
            SqlDataReader result =
                await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehiclesInvolvedAttachmentType.ALL(CustomFiltering, LimitRowFrom, LimitRowTo) + strAppend);
            return DTO.VehiclesInvolvedAttachmentType(result);
        }
        #endregion

        /// <summary>
        /// Runs validation, then builds the insert lists with a leading ", " and the key condition
        /// with a leading " AND ".
        /// </summary>
        public static async Task<List<Vendor>> Create(Vendor obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string strColumnParamNames = "";
            string strKeyColumns = "";
            string strValue = "";
            string strColumnParamValues = "";
            string strColumnNames = "";


            //JustToHide_Start_Region ColumnNames & Values Logic.
            strValue = "" + ErpWeb.Services.MyCode.Utils.valNull(obj.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only CustomerFK and DateApproved go into the key condition. Its Substring(5) removes
            // the first " AND ", so " AND CustomerFK=7 AND DateApproved=x" becomes "CustomerFK=7
            // AND DateApproved=x".
            strKeyColumns += " AND CustomerFK=" + strValue;
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", CustomerFK";
            strColumnNames += ", CustomerFK=" + strValue;
            strValue = "" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateApproved));
            strKeyColumns += " AND DateApproved=" + strValue;
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", DateApproved";
            strColumnNames += ", DateApproved=" + strValue;
            strValue = "" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.DateSuspended));
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", DateSuspended";
            strColumnNames += ", DateSuspended=" + strValue;
            strValue = "" + ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", CreatedBy";
            strColumnNames += ", CreatedBy=" + strValue;
            strValue = "" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", CreatedOn";
            strColumnNames += ", CreatedOn=" + strValue;
            // A new vendor always gets null SysSessionID, IsDeleted 0 and IsActive 1, whatever the
            // object holds.
            strValue = "null";
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", SysSessionID";
            strColumnNames += ", SysSessionID=" + strValue;
            strValue = "0";
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", IsDeleted";
            strColumnNames += ", IsDeleted=" + strValue;
            strValue = "1";
            strColumnParamValues += ", " + strValue;
            strColumnParamNames += ", IsActive";
            strColumnNames += ", IsActive=" + strValue;
            //JustToHide_Finish_Region ColumnNames & Values Logic.

            SqlDataReader result = await ErpWeb.Services.MyCode.Utils.I("Vendor",
                strColumnParamNames.Substring(2),
                strColumnParamValues.Substring(2),
                strColumnNames.Substring(2),
                strKeyColumns.Substring(5).Replace(",", ", i.")
                );

            // The other three lists lose their leading ", " through Substring(2) before Utils.I
            // receives them.
            return DTO.Vendor(result);
        }
    }
}
