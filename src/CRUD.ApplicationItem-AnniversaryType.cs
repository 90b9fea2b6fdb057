using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        //============================================================================= ApplicationItem START
        public async static Task<List<ApplicationItem>> ApplicationItem(
            ApplicationItem _ApplicationItem)
        {
            string str_Cols = "";
            string str_Vals = "";
            string str_Col = "";
            string str_Set = "";
            string str_Compare = "";

            // Validation runs before any SQL text is built, so an object that ValidateBeforePost
            // rejects never reaches the insert call.
            await BusinessLogic.ValidateBeforePost(_ApplicationItem, CrudAction.Create);

            str_Cols = "";
            str_Vals = "";

            // ApplicationItemName is the only column added to the match condition; the other
            // columns go only into the column, value and SET lists.
            str_Col = valNull(_ApplicationItem.ApplicationItemName);
            str_Compare = str_Compare + " AND ApplicationItemName = " + str_Col;
            str_Cols = str_Cols + ", ApplicationItemName";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", ApplicationItemName = " + str_Col;

            str_Col = valNull(_ApplicationItem.ObjectsFK.ToString(), true);
            str_Cols = str_Cols + ", ObjectsFK";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", ObjectsFK = " + str_Col;

            str_Col = valNull(_ApplicationItem.ColWhere);
            str_Cols = str_Cols + ", ColWhere";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", ColWhere = " + str_Col;

            str_Col = valNull(_ApplicationItem.ColSelect);
            str_Cols = str_Cols + ", ColSelect";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", ColSelect = " + str_Col;

            str_Col = valNull(_ApplicationItem.CreatedBy.ToString(), true);
            str_Cols = str_Cols + ", CreatedBy";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", CreatedBy = " + str_Col;

            str_Col = valNull(ToDateString(_ApplicationItem.CreatedOn));
            str_Cols = str_Cols + ", CreatedOn";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", CreatedOn = " + str_Col;

            // On create, UpdatedBy, UpdatedOn and IsDeleted are set to null, null and 0 whatever
            // the object holds.
            str_Col = "null";
            str_Cols = str_Cols + ", UpdatedBy";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", UpdatedBy = " + str_Col;

            str_Col = "null";
            str_Cols = str_Cols + ", UpdatedOn";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", UpdatedOn = " + str_Col;

            str_Col = "0";
            str_Cols = str_Cols + ", IsDeleted";
            str_Vals = str_Vals + ", " + str_Col;
            str_Set = str_Set + ", IsDeleted = " + str_Col;

            SqlDataReader dr = await I(
                "ApplicationItem",
                str_Cols.Substring(2),
                str_Vals.Substring(2),
                str_Set.Substring(2),
                str_Compare.Substring(5).Replace("AND", "WHERE"));



            return DTO.ApplicationItem(dr);
        }

        //============================================================================= ApplicationItem END
        //============================================================================= ApplicationItem START
        public async static Task<List<ApplicationItem>> ApplicationItemEdit(
            ApplicationItem _ApplicationItem)
        {
            string str_Cols = "";
            string str_Col = "";
            string str_Val = "";
            string str_Compare = "";

            await BusinessLogic.ValidateBeforePost(_ApplicationItem, CrudAction.Edit);

            str_Cols = "";

            // CheckApplicationItem throws in three cases: the row is missing, its SysRowVersion
            // differs from the one sent, or the relative check rejects the user. In any of these,
            // the edit stops before any SQL is built.
            var dr_CurrentRow = await CheckApplicationItem(_ApplicationItem);

            // EntryID only forms the condition. In this method str_Cols holds the "column = value"
            // pairs for the SET list rather than column names.
            str_Col = valNull(_ApplicationItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            str_Compare = str_Compare + " AND EntryID = " + str_Col;

            // A column enters the SET list only when its formatted new value differs from the
            // stored one. CreatedBy and CreatedOn are never compared, so an edit leaves them as
            // they are.
            str_Col = valNull(_ApplicationItem.ApplicationItemName);
            str_Val = valNull(dr_CurrentRow.ApplicationItemName);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", ApplicationItemName = " + str_Col; }

            str_Col = valNull(_ApplicationItem.ObjectsFK.ToString(), true);
            str_Val = valNull(dr_CurrentRow.ObjectsFK.ToString(), true);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", ObjectsFK = " + str_Col; }

            str_Col = valNull(_ApplicationItem.ColWhere);
            str_Val = valNull(dr_CurrentRow.ColWhere);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", ColWhere = " + str_Col; }

            str_Col = valNull(_ApplicationItem.ColSelect);
            str_Val = valNull(dr_CurrentRow.ColSelect);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", ColSelect = " + str_Col; }

            str_Col = valNull(_ApplicationItem.UpdatedBy.ToString(), true);
            str_Val = valNull(dr_CurrentRow.UpdatedBy.ToString(), true);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", UpdatedBy = " + str_Col; }

            str_Col = valNull(ToDateString(_ApplicationItem.UpdatedOn));
            str_Val = valNull(ToDateString(dr_CurrentRow.UpdatedOn));
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", UpdatedOn = " + str_Col; }

            str_Col = valNull(_ApplicationItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            str_Val = valNull(dr_CurrentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (str_Col != str_Val)
            { str_Cols = str_Cols + ", IsDeleted = " + str_Col; }

            // When nothing differs, K is not called and the caller gets null, not an empty list.
            if (str_Cols == "") { return null; }

            SqlDataReader dr = await K(
                "ApplicationItem",
                str_Cols.Substring(2),
                str_Compare.Substring(5).Replace("AND", "WHERE"));

            return DTO.ApplicationItem(dr);
        }
        //============================================================================= ApplicationItem END



        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType(
            string _AnniversaryTypeName)
        {

            // Text longer than 150 characters is rejected unless it is "null" in any case, and a
            // null argument throws NullReferenceException from ToLower. The value is then passed
            // through SingleQuotesExceptNull and appended as @AnniversaryTypeName.
            if (_AnniversaryTypeName.ToLower() != "null" && _AnniversaryTypeName.Length > 150)
            {
                throw new Exception("ChangeRequestSummary can be of maximum 150 characters.");
            }

            SqlDataReader dr = await V(
                "spAnniversaryType_AI " +
                    "@AnniversaryTypeName=" + SingleQuotesExceptNull(_AnniversaryTypeName));

            return DTO.AnniversaryType(dr);
        }

        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType(
            int EntryID)
        {
            // The id is appended in invariant form as the only argument. This is the overload that
            // AnniversaryType(AnniversaryType) uses to load the stored row.
            SqlDataReader dr = await V(
                "spAnniversaryType_AE " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.AnniversaryType(dr);
        }

        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType(
            string _AnniversaryTypeName,
            int _PageSize,
            int _PageNo)
        {


            // ALL takes the page number before the page size, so the arguments are passed in the
            // reverse of this method's own parameter order.
            SqlDataReader dr = await V(
                ErpWeb.Services.Models.AnniversaryType.ALL(_AnniversaryTypeName, _PageNo, _PageSize));

            return DTO.AnniversaryType(dr);
        }



        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType(
            string _AnniversaryTypeName,
            string _ColumnName,
            int _ColumnValue,
            int _PageSize,
            int _PageNo)
        {
            // The extra argument is appended after the ALL text as ", @Name=value"; for example,
            // _ColumnName "TypeFK" with 3 gives ", @TypeFK=3".
            SqlDataReader dr = await V(
                ErpWeb.Services.Models.AnniversaryType.ALL(_AnniversaryTypeName, _PageNo, _PageSize)
                    + ", @" + _ColumnName + "=" + _ColumnValue.ToString(CultureInfo.InvariantCulture));

            return DTO.AnniversaryType(dr);
        }

        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType(
            string _AnniversaryTypeName,
            int _PageSize,
            int _PageNo,
            string _ExtraParameters)
        {
            // The extra text is appended straight after the output of ALL, so it must pass
            // IsFilterCondition first or an exception is thrown.
            if (!IsFilterCondition(_ExtraParameters)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(
                ErpWeb.Services.Models.AnniversaryType.ALL(_AnniversaryTypeName, _PageNo, _PageSize) + _ExtraParameters);

            return DTO.AnniversaryType(dr);
        }

        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<List<AnniversaryType>> AnniversaryType()
        {
            SqlDataReader dr = await V(
                ErpWeb.Services.Models.AnniversaryType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.AnniversaryType(dr);
        }

        //============================================================================= AnniversaryType END
        //============================================================================= AnniversaryType START
        public async static Task<AnniversaryType> AnniversaryType(
            AnniversaryType _AnniversaryType)
        {
            // Exactly one row must come back for the EntryID; none or several both throw "Data Not
            // Found.".
            var _AnniversaryTypeExists = await AnniversaryType(_AnniversaryType.EntryID);
            if (_AnniversaryTypeExists == null || _AnniversaryTypeExists.Count != 1)
                throw new Exception("Data Not Found.");

            var _CurrentAnniversaryType = _AnniversaryTypeExists[0];

            // SysRowVersion must match what the caller read, so a row that changed after it was
            // loaded is refused.
            if (_CurrentAnniversaryType.SysRowVersion != _AnniversaryType.SysRowVersion)
                throw new Exception("This record has been modified by another user after you retrieved it, Please close this window and try again.");

            // The user checks run only when UpdatedBy and the stored CreatedBy both have values
            // and name different users. A user editing their own row skips them.
            if (_AnniversaryType.UpdatedBy.HasValue && _CurrentAnniversaryType.CreatedBy.HasValue
                    && _CurrentAnniversaryType.CreatedBy.Value != _AnniversaryType.UpdatedBy.Value)
            {
                var _CreatedByUserList = await DTO.Config(
                    "spUser_AE @UserEntryID ='{0}', @SearchByUserNameOrUserEntryID='1'"
                        .F(_AnniversaryType.UpdatedBy.Value.ToString()));
                // The further checks run only when the config lookup for the updater returns
                // nothing; a non-empty result goes straight to returning the stored row.
                if (_CreatedByUserList == null || _CreatedByUserList.Count == 0)
                {
                    var _CreatedByUser = await DTO.UserData(
                      "spUser_AE @UserEntryID =" + GetSessionValue(Sessions.UserEntryID, "null")
                      + ",@SessionID='" + GetSessionValue(Sessions.SessionID, "null")
                      + "',@EntryID ='" + _CurrentAnniversaryType.CreatedBy.Value
                      + "',@SearchByUserNameOrUserEntryID =" + 1
                      + ",@SearchByGUIDOrEntryID =" + 1

                    );
                    // fnIfUserAGreaterThanB(updater, creator) is called only when the creator is
                    // found, active and not deleted. An empty result or a first cell of "0"
                    // throws. If the creator is missing or inactive, no exception is raised.
                    if (_CreatedByUser != null && _CreatedByUser.Count > 0 && _CreatedByUser[0].IsActive && !_CreatedByUser[0].IsDeleted)
                    {
                        var dt = await GetDTAsync(
                          " SELECT dbo.fnIfUserAGreaterThanB({0}, {1}) ".F(_AnniversaryType.UpdatedBy.Value, _CurrentAnniversaryType.CreatedBy.Value));
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You can not modify this record.");
                        }
                        dt = null;
                    }
                }
            }

            // The stored row is returned, not the argument, so callers see the database values,
            // including its SysRowVersion.
            return _CurrentAnniversaryType;
        }
        //============================================================================= AnniversaryType END
    }
}
