/*
 * Gates changes to issue-category assignments, creates and edits Priority rows, and reads
 * assignments through several overloads, each mapped by DTO. IssueCategoryAssignmentCheck is
 * called by the assignment update and delete after validation. It loads the row by EntryID and
 * enforces a matching SysRowVersion. When the updater is not the creator, it consults admin config
 * and a user-record function. The Priority writes build comma-prefixed lists and an " AND "
 * condition, trimmed with Substring(1) and Substring(5).
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for callers to compare against. It throws when the lookup yields
        /// anything but one row, or when the versions differ. The ownership branch runs only when
        /// UpdatedBy and CreatedBy both have values and differ.
        /// </summary>
        public static async Task<IssueCategoryAssignment> IssueCategoryAssignmentCheck(IssueCategoryAssignment P)
        {
            List<IssueCategoryAssignment> L;
            IssueCategoryAssignment X;
            List<Config> CF;
            List<UserData> U;
            DataTable T;

            L = await CRUD.IssueCategoryAssignment(P.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found");

            X = L[0];
            if (X.SysRowVersion != P.SysRowVersion) throw new Exception("Record has been changed by another user");

            if (P.UpdatedBy.HasValue && X.CreatedBy.HasValue && X.CreatedBy.Value != P.UpdatedBy.Value)
            {
                CF = await DTO.Config("SELECT * FROM [vConfig] WHERE [UserEntryID] = " + P.UpdatedBy.Value.ToString() + " AND [IsAdmin] = 1");
                // An admin Config row for the updater returns at once and skips the remaining
                // checks.
                if (CF != null && CF.Count > 0) return X;

                U = await DTO.UserData("EXEC [spUserData] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + X.CreatedBy.Value.ToString() + ", @PageNumber = 1, @PageSize = 1");
                // fnCanEditUserRecord is consulted only if the creator lookup yields an active,
                // undeleted row; otherwise the row is returned.
                if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                {
                    T = await Utils.GetDTAsync("SELECT [dbo].[fnCanEditUserRecord](" + P.UpdatedBy.Value.ToString() + "," + X.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows or a first cell of "0" all mean refusal.
                    if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit this record");
                }
            }

            return X;
        }
        /// <summary>
        /// X collects values, D column names, C "column=value" pairs and E the PriorityName
        /// condition, and all four go to Utils.I. UpdatedBy and UpdatedOn are always written as
        /// null and IsDeleted as 0. Here '?' in the condition is turned into '&amp;', unlike the
        /// '&amp;' to "&amp;amp;" replacement in the issue-category writes.
        /// </summary>
        public static async Task<List<Priority>> Create(Priority P)
        {
            string C = ""; string D = "";
            string E = "";
            string V = "";
            string X = "";

           
                await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

                C = "";
                D = "";
                E = "";
                V = "";
                X = "";
                V = Utils.valNull(P.PriorityName); E = E + " AND PriorityName=" + V; X += "," + V; D += ",PriorityName"; C = C + ",PriorityName=" + V;

            V = Utils.valNull(P.CreatedBy.ToString(), true); X += "," + V; D += ",CreatedBy"; C = C + ",CreatedBy=" + V;

            V = Utils.valNull(Utils.ToDateString(P.CreatedOn)); X += "," + V; D += ",CreatedOn"; C = C + ",CreatedOn=" + V;

            V = "null"; X += "," + V; D += ",UpdatedBy"; C = C + ",UpdatedBy=" + V;
            
            V = "null"; X += "," + V; D += ",UpdatedOn"; C = C + ",UpdatedOn=" + V;
            
            V = "0"; X += "," + V; D += ",IsDeleted"; C = C + ",IsDeleted=" + V;
            
            // Example: PriorityName literal n gives E " AND PriorityName=n", which Substring(5)
            // trims to "PriorityName=n". Each other list loses its one leading comma through
            // Substring(1).
            return DTO.Priority(await Utils.I("Priority", D.Substring(1), X.Substring(1), C.Substring(1), E.Substring(5).Replace("?", "&")));

        }
        /// <summary>
        /// Takes the row from CRUD.CheckBeforeDelete as the prior state. Only columns whose literal
        /// changed are added to D, and null is returned when none did. CreatedBy and CreatedOn are
        /// never compared.
        /// </summary>
        public static async Task<List<Priority>> Edit(Priority P)
        {
            string D = "";
            string E = "";
            string V = "";
            Priority X;
            string CH;


            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            D = "";
            E = "";
            V = "";
            X = await CRUD.CheckBeforeDelete(P);        

            V = Utils.valNull(P.EntryID.ToString(), true); E = E + " AND EntryID=" + V;

            V = Utils.valNull(P.PriorityName); CH = Utils.valNull(X.PriorityName);
            if (V != CH) D = D + ",PriorityName=" + V;

            V = Utils.valNull(P.UpdatedBy.ToString(), true); CH = Utils.valNull(X.UpdatedBy.ToString(), true);
            if (V != CH) D = D + ",UpdatedBy=" + V;

            V = Utils.valNull(Utils.ToDateString(P.UpdatedOn)); CH = Utils.valNull(Utils.ToDateString(X.UpdatedOn));
            if (V != CH) D = D + ",UpdatedOn=" + V;

            V = Utils.valNull(P.IsDeleted.ToString(), true); CH = Utils.valNull(X.IsDeleted.ToString(), true);
            if (V != CH) D = D + ",IsDeleted=" + V;

            
            if (D== "") return null;
            return DTO.Priority(await Utils.K("Priority", D.Substring(1), E.Substring(5).Replace("?","&")));

        }

        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment()
        {


            // Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.IssueCategoryAssignment(await Utils.V(ErpWeb.Services.Models.IssueCategoryAssignment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));


        }
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(int f)
        {

            // IssueCategoryAssignmentCheck treats any result other than exactly one row for this
            // EntryID as not found.
            return DTO.IssueCategoryAssignment(await Utils.V("SELECT * FROM [vIssueCategoryAssignment] WHERE [EntryID] = " + f.ToString()));


        }
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string c, int b, int a)
        {
            return DTO.IssueCategoryAssignment(await Utils.V(ErpWeb.Services.Models.IssueCategoryAssignment.ALL(c, b, a)));
        }
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string c, int b, int a, string j)
        {
            // j must pass IsFilterCondition and is then appended directly after the ALL text.
            if (!IsFilterCondition(j)) throw new Exception("Invalid filter");
            return DTO.IssueCategoryAssignment(await Utils.V(ErpWeb.Services.Models.IssueCategoryAssignment.ALL(c, b, a) + j));

        }
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string c, string j, int k, int b, int a)
        {
            // Appends " j = k", so j names the column compared with k. For example, j
            // "AssignedPerson" and k 4 give " AssignedPerson = 4".
            return DTO.IssueCategoryAssignment(await Utils.V(ErpWeb.Services.Models.IssueCategoryAssignment.ALL(c, b, a) + " " + j + " = " + k.ToString()));


        }
        /// <summary>
        /// Each argument must be the text "null" (in any case) or parse: f and b as integers, u and
        /// c as dates. The parsed values are discarded. f and b go into the fnAttachment call as
        /// given, u and c through SingleQuotesExceptNull, in that order.
        /// </summary>
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string f, string b, string u, string c)
        {
            int e;
            DateTime r;
            if (f.ToLower() != "null" && !Int32.TryParse(f, out e))
            {
                throw new Exception("Invalid TransactionType");
            }
            if (b.ToLower() != "null" && !Int32.TryParse(b, out e))
            {
                throw new Exception("Invalid DocumentEntryID");
            }
            if (u.ToLower() != "null" && !DateTime.TryParse(u, out r))
            {
                throw new Exception("Invalid BeginDate");
            }
            if (c.ToLower() != "null" && !DateTime.TryParse(c, out r))
            {
                throw new Exception("Invalid EndDate");
            }

            return DTO.IssueCategoryAssignment(await Utils.V("SELECT * FROM [fnAttachment]( " + f + ", " + b + "," + Utils.SingleQuotesExceptNull(u) + "," + Utils.SingleQuotesExceptNull(c) + ") "));


        }


    }
}
