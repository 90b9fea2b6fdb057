/*
 * Reads AuditPlanWork rows, inserts AuditPlanWorkAttachment rows and checks an AuditPlanWork
 * before it changes, using Utils helpers and text fragments from Params.Init. The read overloads
 * build query text for Utils.V and map the reader with DTO.AuditPlanWork.
 * CreateAuditPlanWorkAttachment builds a column list, a value list, "column=value" pairs and a
 * match condition on AuditPlanWorkFK and Filename, then passes them to Utils.I.
 * UpdateAuditPlanWork writes nothing itself: it reloads the stored row, enforces SysRowVersion and
 * the cross-user permission check, and returns the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // نمایش لیست
        public static async Task<List<AuditPlanWork>> AuditPlanWork()
        {
            // Uses an empty where clause and the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(Models.AuditPlanWork.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AuditPlanWork(dr);
        }

        // بازیابی یک رکورد
        public static async Task<List<AuditPlanWork>> AuditPlanWork(int EntryID)
        {
            // Returns a list; UpdateAuditPlanWork requires it to hold exactly one row.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbAuditPlanWork WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AuditPlanWork(dr);
        }


        // =================================================================
        // ==========================  Read  ===============================
        // =================================================================

        // بازیابی یک رکورد
        public static async Task<List<AuditPlanWork>> AuditPlanWork(string ColumnName, string Condition)
        {
            int i;
            // Each argument is accepted only if its lower-case form equals Params.Init.Inull or it
            // parses as an Int32. Otherwise its own exception is thrown before any query.
            if (ColumnName.ToLower() != Params.Init.Inull && !Int32.TryParse(ColumnName, out i))
            {
                throw new Exception("The value must be a number.");
            }
            if (Condition.ToLower() != Params.Init.Inull && !Int32.TryParse(Condition, out i))
            {
                throw new Exception("Wrong expression.");
            }
            // Both arguments enter the text as given, joined by "=".
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbAuditPlanWork WHERE " + ColumnName + "=" + Condition);
            return DTO.AuditPlanWork(dr);
        }


        // بازیابی چند رکورد با تعیین شماره صفحه
        public static async Task<List<AuditPlanWork>> AuditPlanWork(string AllWhere, int Rows,
            int PageIndex)
        {
            // ALL receives PageIndex before Rows, the reverse of this method's parameter order.
            SqlDataReader dr = await Utils.V(Models.AuditPlanWork.ALL(AllWhere, PageIndex, Rows));
            return DTO.AuditPlanWork(dr);
        }

        // بازیابی چند رکورد با تعیین شماره صفحه و مرتب سازی
        public static async Task<List<AuditPlanWork>> AuditPlanWork(string AllWhere, int Rows,
            int PageIndex, string Sort)
        {
            // Sort is appended unchanged after the ALL text.
            SqlDataReader dr = await Utils.V(Models.AuditPlanWork.ALL(AllWhere, PageIndex, Rows)
                + Sort);
            return DTO.AuditPlanWork(dr);
        }

        // بازیابی چند رکورد با تعیین شماره صفحه و شرط
        public static async Task<List<AuditPlanWork>> AuditPlanWork(string AllWhere, string ColumnName,
            int Value, int Rows, int PageIndex)
        {
            // ColumnName must pass IsColumnName before it is placed in the text. A failure throws
            // ArgumentException naming the parameter.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader dr = await Utils.V(Models.AuditPlanWork.ALL(AllWhere, PageIndex, Rows)
                + " AND " + ColumnName + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.AuditPlanWork(dr);
        }


        // ثبت یک رکورد
        public static async Task<List<AuditPlanWorkAttachment>> CreateAuditPlanWorkAttachment(AuditPlanWorkAttachment R)
        {
            // Validation runs with CrudAction.Create before any text is built.
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);

            // CO collects bracketed column names, VO the values, UO "[column]=value" pairs and E
            // the match condition. Each column must be added to CO, VO and UO in the same order.
            string CO = "", E = "", F = "", VO = "", UO = "";

            // Only AuditPlanWorkFK and Filename are added to E, so those two alone form the match
            // condition given to Utils.I.
            F = Utils.valNull(R.AuditPlanWorkFK.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND [AuditPlanWorkFK]=" + F;
            VO = VO + Params.Init.Comma + F;
            CO += ", [AuditPlanWorkFK]";
            UO = UO + ", [AuditPlanWorkFK]=" + F;

            F = Utils.valNull(R.Filename);
            E = E + " AND [Filename]=" + F;
            VO = VO + Params.Init.Comma + F;
            CO += ", [Filename]";
            UO = UO + ", [Filename]=" + F;

            F = Utils.valNull(R.FileSize.ToString(), true);
            VO = VO + Params.Init.Comma + F;
            CO += ", [FileSize]";
            UO = UO + ", [FileSize]=" + F;

            F = Utils.valNull(R.MimeType);
            VO = VO + Params.Init.Comma + F;
            CO += ", [MimeType]";
            UO = UO + ", [MimeType]=" + F;

            F = Utils.valNull(R.Notes);
            VO = VO + Params.Init.Comma + F;
            CO += ", [Notes]";
            UO = UO + ", [Notes]=" + F;

            F = Utils.valNull(R.AttachmentType.ToString(), true);
            VO = VO + Params.Init.Comma + F;
            CO += ", [AttachmentType]";
            UO = UO + ", [AttachmentType]=" + F;

            F = Utils.valNull(R.CreatedBy.ToString(), true);
            VO = VO + Params.Init.Comma + F;
            CO += ", [CreatedBy]";
            UO = UO + ", [CreatedBy]=" + F;

            F = Utils.valNull(Utils.ToDateString(R.CreatedOn));
            VO = VO + Params.Init.Comma + F;
            CO += ", [CreatedOn]";
            UO = UO + ", [CreatedOn]=" + F;

            // A new attachment always gets Params.Init.Inull for UpdatedBy and UpdatedOn and
            // Params.Init.ZeroString for IsDeleted, whatever R carries.
            F = Params.Init.Inull;
            VO = VO + Params.Init.Comma + F;
            CO += ", [UpdatedBy]";
            UO = UO + ", [UpdatedBy]=" + F;

            F = Params.Init.Inull;
            VO = VO + Params.Init.Comma + F;
            CO += ", [UpdatedOn]";
            UO = UO + ", [UpdatedOn]=" + F;

            F = Params.Init.ZeroString;
            VO = VO + Params.Init.Comma + F;
            CO += ", [IsDeleted]";
            UO = UO + ", [IsDeleted]=" + F;

            // CO.Substring(2) and UO.Substring(2) drop their leading ", ", and VO.Substring(2)
            // drops the first two characters of the leading Params.Init.Comma. E.Substring(5)
            // drops " AND ", and Params.Init.IBrackets is then replaced by Params.Init.JBrackets.
            SqlDataReader dr = await Utils.I("[ErpTranDb].[AuditPlanWorkAttachment]", CO.Substring(2), VO.Substring(2), UO.Substring(2),
                E.Substring(5).Replace(Params.Init.IBrackets, Params.Init.JBrackets));
            return DTO.AuditPlanWorkAttachment(dr);
        }


        /// <summary>
        /// Throws if the row is missing, stale or not editable by C.UpdatedBy; otherwise it returns
        /// the stored row and writes nothing.
        /// </summary>
        public static async Task<AuditPlanWork> UpdateAuditPlanWork(AuditPlanWork C)
        {
            List<AuditPlanWork> Obj = await AuditPlanWork(C.EntryID);
            if (Obj == null || Obj.Count != 1)
                throw new Exception("Failed to retrieve the record.");

            AuditPlanWork O = Obj[0];
            // C must carry the SysRowVersion it was read with; any change since then throws.
            if (O.SysRowVersion != C.SysRowVersion)
                throw new Exception("Failed to retrieve the record. More records have been registered after this record.");

            // The permission branch runs only when both IDs are set and differ. Changing a row you
            // created skips it.
            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> conf = await ErpWeb.Services.Models.DTO.Config(Params.Init.WHERECONFIGID + C.UpdatedBy.Value.ToString() + Params.Init.WHEREISACTIVETRUEISDELETEDFALSE);
                // Any Config row returned for the updater allows the change. Only an empty or null
                // result continues to the creator lookup.
                if (conf == null || conf.Count == 0)
                {
                    // Session values fall back to Params.Init.Inull, and the two literal 1 values
                    // fill the last two placeholders of the lookup text.
                    List<UserData> usr = await ErpWeb.Services.Models.DTO.UserData(Params.Init.SPGETUSERDATA
                        + Utils.GetSessionValue(Sessions.UserEntryID, Params.Init.Inull)
                        + Params.Init.Comma + Utils.GetSessionValue(Sessions.SessionID, Params.Init.Inull)
                        + Params.Init.Group1By + O.CreatedBy.Value.ToString() + Params.Init.Group2By + 1.ToString()
                        + Params.Init.Group3By + 1.ToString());

                    // A creator who is missing, inactive or deleted skips the final check, and the
                    // row is returned.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        DataTable D = await Utils.GetDTAsync(Params.Init.SPGETGROUP1
                            + C.UpdatedBy.Value.ToString() + Params.Init.Comma + O.CreatedBy.Value.ToString() + Params.Init.SPGETGROUP2, false, "", "");
                        // A null table, no rows, or a first cell equal to Params.Init.ZeroString
                        // throws "Wrong permission."
                        if (D == null || D.Rows.Count == 0 || D.Rows[0][0].ToString() == Params.Init.ZeroString)
                        {
                            throw new Exception("Wrong permission.");
                        }
                    }
                }
            }
            return O;
        }
    }
}
