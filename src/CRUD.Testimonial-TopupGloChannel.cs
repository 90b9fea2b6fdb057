/*
 * Reads testimonial rows filtered by user type and page, and creates, edits, deletes and reads
 * TopupGloChannel rows under the name [TopupPayment_Stored_Procedure]. Each method's catch clause
 * rethrows with throw;, so callers see the original exception and stack trace. Reads hand composed
 * text to Utils.V and map the reader through DTO.Testimonial or DTO.TopupGloChannel. ADD, EDIT and
 * DELETE first await BusinessLogic.ValidateBeforePost. EDIT and DELETE then call GetEntity, which
 * loads the stored row through TopupGloChannel(int), checks its row version and applies a role
 * check when the editor is not the creator.
 */
using System;
using System.IO;
using System.Data;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Web.UI;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Account User Data
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="User_Type_Entry_ID"></param>
        /// <param name="PageNo"></param>
        /// <returns></returns>
        public static async Task<List<Testimonial>> User_InfoByUser_Type_Entry_ID(string Where, int User_Type_Entry_ID, int PageNo)
        {
            try
            {
                // Where, User_Type_Entry_ID and PageNo go to Testimonial.ALL unchanged.
                SqlDataReader dr = await Utils.V(Models.Testimonial.ALL(Where, User_Type_Entry_ID, PageNo));
                return DTO.Testimonial(dr);
            }
            catch (Exception exp)
            {
                throw;
            }       
        }

        /// <summary>
        /// Account User Data
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="Is_Active"></param>
        /// <param name="Entry_ID"></param>
        /// <param name="User_Type_Entry_ID"></param>
        /// <param name="PageNo"></param>
        /// <returns></returns>
        public static async Task<List<Testimonial>> User_InfoByUser_Type_Entry_IDandIs_Active(string Where, string Is_Active, int Entry_ID, int User_Type_Entry_ID, int PageNo)
        {
            try
            {
                // Quotes inside Is_Active are doubled and a null value becomes an empty string
                // before it is placed between quotes. Entry_ID is formatted with the invariant
                // culture.
                SqlDataReader dr = await Utils.V(Models.Testimonial.ALL(Where, User_Type_Entry_ID, PageNo) + " AND Is_Active='" + (Is_Active ?? "").Replace("'", "''") + "' AND Entry_ID=" + Entry_ID.ToString(CultureInfo.InvariantCulture));
                return DTO.Testimonial(dr);
            }
            catch (Exception exp)
            {
                throw;
            }
        }

        /// <summary>
        /// Account User Data
        /// </summary>
        /// <param name="Where"></param>
        /// <param name="User_Type_Entry_ID"></param>
        /// <param name="PageNo"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public static async Task<List<Testimonial>> User_InfoByEntryID(string Where, int User_Type_Entry_ID, int PageNo, string Condition)
        {
            // The filter check sits outside the try block, so a rejected Condition throws before
            // any query text is built.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(Models.Testimonial.ALL(Where, User_Type_Entry_ID, PageNo) + Condition);
                return DTO.Testimonial(dr);
            }
            catch (Exception exp)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the create text field by field: Columns gets ", [Name]", Values gets ", value"
        /// and NewValues gets "&lt;Name&gt;value". Where receives only Channel, as " AND
        /// [Channel]=value", making it the sole condition.
        /// </summary>
        public static async Task<List<TopupGloChannel>> ADD(TopupGloChannel Obj)
        {
            String Columns = "";
            String Values = "";
            String NewValues = "";
            String Value = "";
            String Where = "";
            try
            {
                await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);

                Value = Utils.valNull(Obj.Channel);
                Where = Where + " AND [Channel]=" + Value;
                Columns = Columns + ", [Channel]";
                Values = Values + ", " + Value;
                NewValues = NewValues + "<Channel>" + Value;

                Value = Utils.valNull(Convert.ToString(Obj.CreatedBy), true);
                Values = Values + ", " + Value;
                Columns = Columns + ", [CreatedBy]";
                NewValues = NewValues + "<CreatedBy>" + Value;

                Value = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
                Values = Values + ", " + Value;
                Columns = Columns + ", [CreatedOn]";
                NewValues = NewValues + "<CreatedOn>" + Value;

                // UpdatedBy, UpdatedOn and IsDeleted are all set to 0 regardless of the incoming
                // object.
                Value = "0";
                Values = Values + ", " + Value;
                Columns = Columns + ", [UpdatedBy]";
                NewValues = NewValues + "<UpdatedBy>" + Value;
                Value = "0";
                Values = Values + ", " + Value;
                Columns = Columns + ", [UpdatedOn]";
                NewValues = NewValues + "<UpdatedOn>" + Value;
                Value = "0";
                Values = Values + ", " + Value;
                Columns = Columns + ", [IsDeleted]";
                NewValues = NewValues + "<IsDeleted>" + Value;

                // Substring(2) removes two leading characters from Columns, Values and NewValues.
                // Substring(5) removes " AND " from Where, so " AND [Channel]=X" becomes
                // "[Channel]=X", and each ", " in the condition then becomes ",".
                SqlDataReader dr = await Utils.I("[TopupPayment_Stored_Procedure]", Columns.Substring(2), Values.Substring(2), NewValues.Substring(2), Where.Substring(5).Replace(", ", ","));
                return DTO.TopupGloChannel(dr);

            }
            catch (Exception exp)
            {
                throw;
            }
            finally
            {
                // The finally block runs after both a return and a rethrow, and only resets these
                // locals.
                Columns = null;
                Where = null;
                Values = null;
                Value = null;
                NewValues = null;
            }
        }


        /// <summary>
        /// Compares Channel, UpdatedBy, UpdatedOn and IsDeleted, new against stored after valNull,
        /// and lists only the differences in Columns as "&lt;Name&gt;value". CreatedBy and
        /// CreatedOn are never compared. OldValues carries the EntryID condition.
        /// </summary>
        public static async Task<List<TopupGloChannel>> EDIT(TopupGloChannel Obj)
        {
            String Columns = "";
            String OldValues = "";
            String Value = "";
            String OldValue = "";
            TopupGloChannel OldObj = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
                // GetEntity throws on a missing or duplicated row, a version mismatch or a refused
                // role, so no change list is built in those cases.
                OldObj = await CRUD.GetEntity(Obj);
                Value = Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
                OldValues = OldValues + "<EntryID>" + Value;

                Value = Utils.valNull(Obj.Channel);
                OldValue = Utils.valNull(OldObj.Channel);
                if (Value != OldValue) Columns = Columns + "<Channel>" + Value;

                Value = Utils.valNull(Obj.UpdatedBy.ToString(), true);
                OldValue = Utils.valNull(OldObj.UpdatedBy.ToString(), true);
                if (Value != OldValue) Columns = Columns + "<UpdatedBy>" + Value;

                Value = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
                OldValue = Utils.valNull(Utils.ToDateString(OldObj.UpdatedOn));
                if (Value != OldValue) Columns = Columns + "<UpdatedOn>" + Value;

                Value = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                OldValue = Utils.valNull(OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (Value != OldValue) Columns = Columns + "<IsDeleted>" + Value;

                // With no differences nothing is sent and null is returned instead of a list.
                if (Columns == "")
                {
                    return null;
                }
                else
                {
                    SqlDataReader dr = await Utils.K("[TopupPayment_Stored_Procedure]", Columns.Substring(2), OldValues.Substring(5).Replace(", ", ","));
                    return DTO.TopupGloChannel(dr);
                }
            }
            catch (Exception exp)
            {
                throw;
            }
            finally
            {
                Columns = null;
                OldValues = null;
                Value = null;
                OldValue = null;
                OldObj = null;
            }

        }

        /// <summary>
        /// Returns the stored row only if exactly one row matches EntryID, its SysRowVersion equals
        /// the caller's, and an editor other than the creator passes the role check.
        /// </summary>
        public static async Task<TopupGloChannel> GetEntity(TopupGloChannel Obj)
        {
            try
            {
                // TopupGloChannel(int) passes EntryID in the two positions that TopupGloChannel()
                // fills with the default page number and page size.
                List<TopupGloChannel> Lst = await CRUD.TopupGloChannel(Obj.EntryID);
                if (Lst == null || Lst.Count != 1) throw new Exception("Duplicate key or record not found.");
                TopupGloChannel Entity = Lst[0];
                if (Entity.SysRowVersion != Obj.SysRowVersion) throw new Exception("The record has been changed by another user.");

                // The role check is skipped when UpdatedBy or CreatedBy is missing, or when they
                // are equal.
                if ((Obj.UpdatedBy.HasValue && Entity.CreatedBy.HasValue) && (Entity.CreatedBy.Value != Obj.UpdatedBy.Value))
                {
                    // Finding any NotEditFlag config row for the editor skips the rest and returns
                    // the row; only a null or empty result goes on to the user lookup.
                    List<Config> LstC = await DTO.Config("AND Config.UserEntryID=" + Obj.UpdatedBy.Value.ToString() + " AND Config.Config_Key='NotEditFlag'");
                    if (LstC == null || LstC.Count == 0)
                    {
                        // Looks up active, undeleted privileges for the session user and session
                        // id, each falling back to the text 0, whose role level is at or above the
                        // creator's.
                        List<UserData> LstUN = await DTO.UserData("AND Universal_Entry.Entry_ID IN (SELECT UP.Entry_ID FROM Universal_Privilege AS UP INNER JOIN Universal_Role AS UR ON(UP.Role_Entry_ID = UR.Entry_ID) WHERE UP.IS_Active ='True' AND UP.IS_Deleted = 'False' AND UR.IS_Active ='True' AND UR.IS_Deleted = 'False' AND UP.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND UP.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND UR.level >= (SELECT UR.level FROM Universal_Privilege AS UP INNER JOIN Universal_Role AS UR ON(UP.Role_Entry_ID = UR.Entry_ID) WHERE UP.IS_Active ='True' AND UP.IS_Deleted = 'False' AND UR.IS_Active ='True' AND UR.IS_Deleted = 'False' AND UP.Entry_ID=" + Entity.CreatedBy.Value.ToString() + " AND UP.RoleLevel=" + 1.ToString() + " AND UR.IS_Deleted=0)) AND Universal_Entry.Is_Active=" + 1.ToString());
                        if (LstUN != null && LstUN.Count > 0 && LstUN[0].IsActive == true && LstUN[0].IsDeleted == false)
                        {
                            // Counts the creator's privileges whose role is among the editor's
                            // roles. No rows, or a count of 0, throws "Editing is not allowed for
                            // this role." A lookup with no active, undeleted first row skips this
                            // count.
                            DataTable DT = await Utils.GetDTAsync("SELECT COUNT(*) FROM [Universal_Privilege] INNER JOIN (SELECT UP.[Role_Entry_ID],UR.level, UR.[Role_ID],UR.[Role_Name] FROM [Universal_Privilege] as UP INNER JOIN [Universal_Role] AS UR ON(UP.Role_Entry_ID=UR.Entry_ID) WHERE UP.[UserEntryID] IN (" + Obj.UpdatedBy.Value.ToString() + ")) AS DT ON([Universal_Privilege].[Role_Entry_ID]= DT.[Role_Entry_ID]) WHERE [Universal_Privilege].[UserEntryID]=" + Entity.CreatedBy.Value.ToString(), false, "", "");
                            if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("Editing is not allowed for this role.");
                            DT = null;
                        }
                        LstUN = null;
                    }
                    LstC = null;
                }
                return Entity;
            }
            catch (Exception exp)
            {
                throw;
            }
            finally
            {

            }
        }

        public static async Task<int> DELETE(TopupGloChannel Obj)
        {
            String Columns = "";
            String V = "";
            TopupGloChannel OldObj = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);
                // GetEntity runs for its checks before the EntryID condition is built, and
                // Utils.M's int result is returned unchanged.
                OldObj = await CRUD.GetEntity(Obj);
                V = Convert.ToString(Obj.EntryID, CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(V)) V = "0";
                Columns = Columns + "<EntryID>" + V;
                return await Utils.M("[TopupPayment_Stored_Procedure]", Columns.Substring(5).Replace(", ", ","));
            }
            catch (Exception exp)
            {
                throw;
            }
            finally
            {
                Columns = null;
                V = default;
                OldObj = null;
            }
        }

        /// <summary>
        /// Account TopupGloChannel Data
        /// </summary>
        /// <returns></returns>
        public static async Task<List<TopupGloChannel>> TopupGloChannel()
        {
            try
            {
                // Uses an empty filter with the default page number and page size.
                SqlDataReader dr = await Utils.V(Models.TopupGloChannel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.TopupGloChannel(dr);
            }
            catch (Exception exp)
            {
                throw;
            }
        }

        /// <summary>
        /// Account TopupGloChannel Data By Entry ID
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<TopupGloChannel>> TopupGloChannel(int EntryID)
        {
            try
            {
                SqlDataReader dr = await Utils.V(Models.TopupGloChannel.ALL("", EntryID, EntryID));
                return DTO.TopupGloChannel(dr);
            }
            catch (Exception exp)
            {
                throw;
            }
        }

    }
}
