/*
 * Deletes, loads and creates rows for two entities by building SQL text for Utils calls, then
 * turning the returned readers into lists through DTO. Deletion runs business validation first and
 * then CheckBeforeChange. CheckBeforeChange reloads the stored row by EntryID, requires exactly
 * one match whose SysRowVersion equals the caller's, and applies a creator-ownership check when
 * the updater differs from the creator. The read overloads differ only in how they combine filter,
 * paging and sort text. Creation builds parallel column, value and assignment lists field by field
 * and passes them to one insert call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // VesselCrewCertificationAttachmentType: Delete
        public static async Task<int> DeleteVesselCrewCertificationAttachmentType(VesselCrewCertificationAttachmentType C)
        {
            // Validate Before Post
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            // Declare Variables
            string WhereExpr = "", EntryId = "";

            // Get Details and Validate version
            VesselCrewCertificationAttachmentType detail = await CRUD.CheckBeforeChange(C);

            EntryId = C.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryId))
                EntryId = "NULL";

            // The condition is built with a leading " AND ", which the Substring(5) below strips.
            // For EntryID 42 the text passed on is "EntryID" = 42, with the column name quoted.
            WhereExpr = WhereExpr + " AND \"EntryID\" = " + EntryId;

            // Execute Function
            return await Utils.M("Server.Delete_T_VesselCrewCertificationAttachmentType", WhereExpr.Substring(5).Replace("''", "NULL"));
        }

        // VesselCrewCertificationAttachmentType: Get Details and Validate version
        public static async Task<VesselCrewCertificationAttachmentType> CheckBeforeChange(VesselCrewCertificationAttachmentType C)
        {
            // Uses the by-id overload below. Any result other than exactly one row is reported as
            // not found, so a duplicate id fails the same way as a missing one.
            List<VesselCrewCertificationAttachmentType> r = await CRUD.VesselCrewCertificationAttachmentType(C.EntryID);

            if (r is null || r.Count != 1)
                throw new Exception("MsgErrRecordNotFound");

            VesselCrewCertificationAttachmentType detail = r[0];

            // Optimistic concurrency: a caller whose SysRowVersion differs from the stored row is
            // refused and must reload before changing it.
            if (detail.SysRowVersion != C.SysRowVersion)
                throw new Exception("MsgErrVersionTimestamp");

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. A user changing their own row, or a row with no creator, skips it.
            if (C.UpdatedBy.HasValue && detail.CreatedBy.HasValue && detail.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any T_Config row whose ConfigID equals the updater's id exempts the change from
                // the remaining checks.
                List<Config> gLst = await DTO.Config("SELECT * FROM \"dbo\".\"T_Config\" C WHERE C.\"ConfigID\" = " + C.UpdatedBy.Value + "");

                if (gLst != null && gLst.Count > 0)
                    return detail;

                // Looks for the session's user, matched by the session user id and session id, in
                // a group whose GroupID equals the row's creator and that has data access. If none
                // is found, or the user is inactive or deleted, the method falls through and
                // returns the row with no further check.
                List<UserData> uLst = await DTO.UserData("SELECT * FROM \"dbo\".\"T_UserData\" U INNER JOIN \"dbo\".\"T_Group_User\" Gu ON U.\"UserDataID\" = Gu.\"GroupID\" WHERE U.\"UserDataID\" = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND U.\"SessionID\" = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND Gu.\"GroupID\" = " + detail.CreatedBy.Value + " AND Gu.\"HasDataAccess\" = " + 1 + " AND 1 = " + 1);

                if (uLst != null && uLst.Count > 0 && uLst[0].IsActive && !uLst[0].IsDeleted)
                {
                    // Only the first cell of the first row is tested. Unless it reads "1", the
                    // change is refused with MsgErrNoUpdateAccess.
                    DataTable userDataTable = await Utils.GetDTAsync("SELECT Gu.\"IsOwnerGroup\" FROM \"dbo\".\"T_UserData\" U INNER JOIN \"dbo\".\"T_Group_User\" Gu ON U.\"UserDataID\" = Gu.\"GroupID\" WHERE U.\"UserDataID\" IN (" + C.UpdatedBy.Value + ", " + detail.CreatedBy.Value + ") AND Gu.\"GroupID\" = 0 AND Gu.\"HasDataAccess\" = 1 AND Gu.\"IsOwnerGroup\" = 1", false);

                    if (userDataTable is null || userDataTable.Rows.Count == 0 || userDataTable.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("MsgErrNoUpdateAccess");
                    }
                }
            }

            return detail;
        }

        // VesselCrewCertificationAttachmentType: Gets default page
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType()
        {
            // Default page: an empty filter with the default page number and size from Utils.
            SqlDataReader r = await Utils.V(Models.VesselCrewCertificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewCertificationAttachmentType: Get by Id
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(int EntryID)
        {
            SqlDataReader r = await Utils.V("SELECT * FROM \"Server.T_VesselCrewCertificationAttachmentType\" WHERE \"EntryID\" = " + EntryID.ToString(CultureInfo.InvariantCulture));

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewCertificationAttachmentType: Gets
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string FilterExpr)
        {
            // Validate Syntax
            if (FilterExpr.ToLower() != "null" && FilterExpr.Length > 150)
                throw new Exception("MsgErrFilter");

            // Filters longer than 150 characters are rejected unless the text is "null" in any
            // letter case. The filter is passed through Utils.SingleQuotesExceptNull and compared
            // as a value against the Filter column.
            SqlDataReader r = await Utils.V("SELECT * FROM \"Server.T_VesselCrewCertificationAttachmentType\" WHERE \"Filter\" = " + Utils.SingleQuotesExceptNull(FilterExpr));

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewCertificationAttachmentType: Gets ALL
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string FilterExpr, int PageNumber, int PageSize)
        {
            SqlDataReader r = await Utils.V(Models.VesselCrewCertificationAttachmentType.ALL(FilterExpr, PageNumber, PageSize));

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewCertificationAttachmentType: Gets ALL sorted
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string FilterExpr, string SortExpr, int SortOrder, int StartRecordIndex, int MaximumRows)
        {
            // SortExpr must pass IsFilterCondition before it is spliced after ORDER BY. SortOrder
            // is appended after a comma as a further ORDER BY term. StartRecordIndex and
            // MaximumRows reach ALL as its paging arguments.
            if (!IsFilterCondition(SortExpr)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(Models.VesselCrewCertificationAttachmentType.ALL(FilterExpr, StartRecordIndex, MaximumRows) + " ORDER BY " + SortExpr + ", " + SortOrder.ToString(CultureInfo.InvariantCulture));

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewCertificationAttachmentType: Gets ALL
        public static async Task<List<VesselCrewCertificationAttachmentType>> VesselCrewCertificationAttachmentType(string FilterExpr, int PageNumber, int PageSize, string SortExpr)
        {
            if (!IsFilterCondition(SortExpr)) throw new Exception("Invalid filter");
            // SortExpr is appended with no separator, so it must carry its own leading clause text
            // and spacing.
            SqlDataReader r = await Utils.V(Models.VesselCrewCertificationAttachmentType.ALL(FilterExpr, PageNumber, PageSize) + SortExpr);

            // Execute Function
            return DTO.VesselCrewCertificationAttachmentType(r);
        }

        // VesselCrewQualification: Create
        public static async Task<List<VesselCrewQualification>> CreateVesselCrewQualification(VesselCrewQualification C)
        {
            // Validate Before Post
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // Declare Variables
            string InsertFieldExpr = "", FinalColumnValue = "";
            // Four strings grow in step for each field. InsertFieldExpr lists the columns,
            // FinalColumnValue lists the values, and ValueExpr holds column = value pairs.
            // DateField holds the AND-joined condition, which here covers only
            // VesselCrewQualificationName.
            string ValueExpr = "", StringField = "", DateField = "";
            string TwoTimesWithGoodSingleQuote = "\'\'";

            StringField = Utils.valNull(C.VesselCrewQualificationName);

            DateField = DateField + " AND \"VesselCrewQualificationName\" = " + StringField;
            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"VesselCrewQualificationName\"";
            ValueExpr = ValueExpr + ", \"VesselCrewQualificationName\" = " + StringField;

            // The numeric CreatedBy is passed to valNull with true, while text and date fields
            // omit that argument.
            StringField = Utils.valNull(C.CreatedBy.ToString(), true);

            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"CreatedBy\"";
            ValueExpr = ValueExpr + ", \"CreatedBy\" = " + StringField;

            StringField = Utils.valNull(Utils.ToDateString(C.CreatedOn));

            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"CreatedOn\"";
            ValueExpr = ValueExpr + ", \"CreatedOn\" = " + StringField;

            // A new row starts with no updater and no update time, and with SysRowVersion 1, the
            // value later compared by the version check.
            StringField = "NULL";

            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"UpdatedBy\"";
            ValueExpr = ValueExpr + ", \"UpdatedBy\" = " + StringField;

            StringField = "NULL";

            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"UpdatedOn\"";
            ValueExpr = ValueExpr + ", \"UpdatedOn\" = " + StringField;

            StringField = "1";

            FinalColumnValue = FinalColumnValue + ", " + StringField;
            InsertFieldExpr = InsertFieldExpr + ", \"SysRowVersion\"";
            ValueExpr = ValueExpr + ", \"SysRowVersion\" = " + StringField;

            // Each list is built with a leading ", " that Substring(2) removes, and the condition
            // with a leading " AND " that Substring(5) removes. Any adjacent pair of single quotes
            // in the condition is replaced by NULL before the call.
            SqlDataReader r = await Utils.I("[Server.Insert_T_VesselCrewQualification]", InsertFieldExpr.Substring(2),
                        FinalColumnValue.Substring(2), ValueExpr.Substring(2), DateField.Substring(5).Replace(TwoTimesWithGoodSingleQuote, "NULL"));

            // Execute Function
            return DTO.VesselCrewQualification(r);
        }
    }
}
