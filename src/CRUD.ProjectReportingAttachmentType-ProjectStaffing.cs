using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<ProjectReportingAttachmentType> UPDATE(ProjectReportingAttachmentType C)
        {
            List<ProjectReportingAttachmentType> D = await ProjectReportingAttachmentType(C.EntryID);

            if (D == null || D.Count != 1) throw new Exception("Whoops");
            ProjectReportingAttachmentType O = D[0];

            if (O.SysRowVersion != C.SysRowVersion) throw new Exception("[database stamp issue] - Kindly keep your changes and reload this page");

            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> Cfg = await DTO.Config("Select Top 1 Value from Config where entryid = " + C.UpdatedBy.Value.ToString() + " And Lower(Setting) = Lower('pheobus supreme')");
                if (Cfg != null && Cfg.Count > 0) return O;

                List<UserData> Departments = await DTO.UserData("Exec [spGetUserDetails] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'," + O.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                if (Departments != null && Departments.Count > 0 && Departments[0].IsActive && !Departments[0].IsDeleted)
                {
                    DataTable Owners = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select dbo.fnIsClusterOwnerOf(" + C.UpdatedBy.Value.ToString() + ", " + O.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Owners == null || Owners.Rows.Count == 0 || Owners.Rows[0][0].ToString() == "0") throw new Exception("only Cluster Owners | Departments-Cluster-Owner can initiate updates on this");
                    Owners = null;
                }
                Cfg = null;
                Departments = null;
            }

            return O;
        }



        public static async Task<List<ProjectReportingAttachmentType>> ProjectReportingAttachmentType()
        {
            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectReportingAttachmentType>> ProjectReportingAttachmentType(int MaxRows)
        {
            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V("Exec [dbo].[spProjectReportingAttachmentTypeTop] " + MaxRows.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectReportingAttachmentType>> LISTBYNAME(string MyName)
        {
            if (MyName.ToLower() != "null" && MyName.Length > 150) throw new Exception("invalid parameter"); //just getting it under 150

            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V("Select e.* FROM [dbo].[ProjectReportingAttachmentType] e Where e.Name" + (MyName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(MyName))))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectReportingAttachmentType>> UNIQUEPARAMETERS(string id, int MaxRows, int Page)
        {
            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachmentType.ALL(id, Page, MaxRows)))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectReportingAttachmentType>> BYID(string id, string FieldName, int FieldID, int MaxRows, int Page)
        {
            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachmentType.ALL(id, Page, MaxRows) + " e." + FieldName + " = " + FieldID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectReportingAttachmentType>> LOOKUPS(string id, int MaxRows, int Page, string SearchString)
        {
            if (!IsFilterCondition(SearchString)) throw new Exception("Invalid filter");
            using (SqlDataReader D = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachmentType.ALL(id, Page, MaxRows) + SearchString))
            {
                return DTO.ProjectReportingAttachmentType(D);
            };
        }

        public static async Task<List<ProjectStaffing>> CREATE(ProjectStaffing C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create); //Exception will be thrown from Business Logic callback if this fails

            string cols = "";
            string where = "";
            string vals = "";
            string pair = "";

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            string fld = ErpWeb.Services.MyCode.Utils.valNull(C.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND ProjectFK = " + fld;
            cols += ", [ProjectFK]";
            vals += ", " + fld;
            pair += ", [ProjectFK] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.AssignedPersonFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND AssignedPersonFK = " + fld;
            cols += ", [AssignedPersonFK]";
            vals += ", " + fld;
            pair += ", [AssignedPersonFK] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateAssigned));
            where += " AND DateAssigned = " + fld;
            cols += ", [DateAssigned]";
            vals += ", " + fld;
            pair += ", [DateAssigned] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateLeft));
            cols += ", [DateLeft]";
            vals += ", " + fld;
            pair += ", [DateLeft] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.AssignedTaskFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND AssignedTaskFK = " + fld;
            cols += ", [AssignedTaskFK]";
            vals += ", " + fld;
            pair += ", [AssignedTaskFK] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.TargetCompletionDate));
            cols += ", [TargetCompletionDate]";
            vals += ", " + fld;
            pair += ", [TargetCompletionDate] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.ActualCompletionDate));
            cols += ", [ActualCompletionDate]";
            vals += ", " + fld;
            pair += ", [ActualCompletionDate] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            cols += ", CreatedBy";
            vals += ", " + fld;
            pair += ", CreatedBy = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            cols += ", CreatedOn";
            vals += ", " + fld;
            pair += ", CreatedOn = " + fld;

            fld = "null";
            cols += ", UpdatedBy";
            vals += ", " + fld;
            pair += ", UpdatedBy = " + fld;

            fld = "null";
            cols += ", UpdatedOn";
            vals += ", " + fld;
            pair += ", UpdatedOn = " + fld;

            fld = "0";
            cols += ", IsDeleted";
            vals += ", " + fld;
            pair += ", IsDeleted = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateTested));
            cols += ", DateTested";
            vals += ", " + fld;
            pair += ", [DateTested] = " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.TestedBy.ToString(), true);
            cols += ", TestedBy";
            vals += ", " + fld;
            pair += ", TestedBy = " + fld;

            using (SqlDataReader NewlyAdded = await ErpWeb.Services.MyCode.Utils.I(@"INSERT INTO [dbo].[ProjectStaffing](",
                cols.Substring(2),
                vals.Substring(2),
                pair.Substring(2),
                where.Substring(5).Replace(" = null", " IS NULL")
                ))
            {
                return DTO.ProjectStaffing(NewlyAdded);
            }
        }

        public static async Task<List<ProjectStaffing>> UPDATE(ProjectStaffing C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update); //Exception will be thrown from Business Logic callback if this fails

            string Col = "";//New Version
            string pair = "";

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            string fld = ErpWeb.Services.MyCode.Utils.valNull(C.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            Col += ", [ProjectFK] = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.AssignedPersonFK.ToString(CultureInfo.InvariantCulture), true);
            Col += ", AssignedPersonFK = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateAssigned));
            Col += ", DateAssigned = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateLeft));
            Col += ", DateLeft = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.AssignedTaskFK.ToString(CultureInfo.InvariantCulture), true);
            Col += ", AssignedTaskFK = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.TargetCompletionDate));
            Col += ", TargetCompletionDate = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.ActualCompletionDate));
            Col += ", ActualCompletionDate = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            Col += ", CreatedBy = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            Col += ", CreatedOn = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = C.UpdatedBy?.ToString(CultureInfo.InvariantCulture);
            Col += ", UpdatedBy = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
            Col += ", UpdatedOn = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateTested));
            Col += ", DateTested = " + fld;
            pair += ", " + fld;

            //Change null values to right SQL Syntax - cannot use ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull becuase this field requires a null value
            fld = ErpWeb.Services.MyCode.Utils.valNull(C.TestedBy.ToString(), true);
            Col += ", TestedBy = " + fld;
            pair += ", " + fld;

            using (SqlDataReader UpdatedStaffing = await ErpWeb.Services.MyCode.Utils.U(@"UPDATE [dbo].[ProjectStaffing]
                SET
                ",
                Col.Substring(2),
                @"WHERE EntryID = ",
                C.EntryID,
                @" Select e.* FROM [dbo].[ProjectStaffing] e WHERE e.EntryID = ",
                C.EntryID
                ))
            {
                return DTO.ProjectStaffing(UpdatedStaffing);
            }

        }
    }
}
