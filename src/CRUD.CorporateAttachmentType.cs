/*
 * Creates, edits, deletes and reads CorporateAttachmentType records by assembling column, value
 * and key text from the record's fields. That text goes to Utils.I, K, M or V, and the readers are
 * mapped by DTO.CorporateAttachmentType. Edit and delete call ValidateBeforePost and then
 * Select_ex. Select_ex reloads the stored row by EntryID, insists on a matching SysRowVersion and
 * applies the cross-user permission rules before any write text is formed. Edit sends only fields
 * whose formatted value changed and returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CorporateAttachmentType>> CreateItemAsync(CorporateAttachmentType ob)
        {
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Create);

            string column = "";
            string value = "";
            string output = "";
            string values = "";

            string temp = "";

            // The name is the only field also added to value, which after trimming becomes the
            // last argument to I.
            temp = Utils.valNull(ob.CorporateAttachmentTypeName);
            value = value + "N'" + temp;
            output = output + "," + temp;
            column += "CorporateAttachmentTypeName,";
            values = values + "N'" + temp;

            // output collects the values and column collects the names, each with a comma, in
            // matching order.
            temp = Utils.valNull(ob.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            output = output + "," + temp;
            column += "IsRequired,";
            values = values + "" + temp;

            temp = Utils.valNull(ob.CreatedBy.ToString(), true);
            output = output + "," + temp;
            column += "CreatedBy,";
            values = values + "" + temp;

            temp = Utils.valNull(Utils.ToDateString(ob.CreatedOn));
            output = output + "," + temp;
            column += "CreatedOn,";
            values = values + "'" + temp;

            // UpdatedBy, UpdatedOn and IsDeleted come from Utils constants, not from ob, so the
            // record's own values for these are ignored on create.
            temp = Utils.Q0o;
            output = output + "," + temp;
            column += "UpdatedBy,";
            values = values + "" + temp;

            temp = Utils.Q0o;
            output = output + "," + temp;
            column += "UpdatedOn,";
            values = values + "'" + temp;

            temp = Utils.Q011;
            output = output + "," + temp;
            column += "IsDeleted,";
            values = values + "" + temp;

            // TrimEnd removes the trailing comma, so "CorporateAttachmentTypeName,...,IsDeleted,"
            // becomes "CorporateAttachmentTypeName,...,IsDeleted". output.Substring(1) drops the
            // comma in front of the first value.
            SqlDataReader reader = await Utils.I(ErpWeb.Services.MyCode.dbReadWriteQuery.s0x, column.TrimEnd(',', ' '), output.Substring(1), values.Substring(2), value.Substring(5).Replace(Utils.Q1o, Utils.Q1RY));
            return DTO.CorporateAttachmentType(reader);

        }


        public static async Task<List<CorporateAttachmentType>> EditItemAsync(CorporateAttachmentType ob)
        {
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Edit);

            string column = "";
            string k2 = "";
            // Fetches and verifies the stored row first. The call throws for a missing, stale or
            // protected record, so no update text is built for it.
            var ob_original = await Select_ex(ob); //get original object
            CorporateAttachmentType original_ob = ob_original;
            ob_original = null;

            string temp = "";
            string output_temp = "";

            // EntryID is the only key; it goes into k2, never into the SET list.
            temp = Utils.valNull(ob.EntryID.ToString(CultureInfo.InvariantCulture), true);
            k2 = k2 + ",EntryID=" + temp;


            temp = Utils.valNull(ob.CorporateAttachmentTypeName);
            output_temp = Utils.valNull(original_ob.CorporateAttachmentTypeName);
            // Each field is written only if its valNull-formatted value differs from the stored
            // one. CreatedBy and CreatedOn are not compared, so an edit never changes them.
            if (temp != output_temp) column = column + ",CorporateAttachmentTypeName=N'" + temp;

            temp = Utils.valNull(ob.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            output_temp = Utils.valNull(original_ob.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (temp != output_temp) column = column + ",IsRequired=" + temp;

            temp = Utils.valNull(ob.UpdatedBy.ToString(), true);
            output_temp = Utils.valNull(original_ob.UpdatedBy.ToString(), true);
            if (temp != output_temp) column = column + ",UpdatedBy=" + temp;

            temp = Utils.valNull(Utils.ToDateString(ob.UpdatedOn));
            output_temp = Utils.valNull(Utils.ToDateString(original_ob.UpdatedOn));
            if (temp != output_temp) column = column + ",UpdatedOn='" + temp;

            temp = Utils.valNull(ob.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            output_temp = Utils.valNull(original_ob.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp != output_temp) column = column + ",IsDeleted=" + temp;


            // No changes means no call to K and a null result.
            if (column == "")
            {
                return null;
            }

            // column.Substring(1) and k2.Substring(1) each drop a leading comma, so ",EntryID=7"
            // becomes "EntryID=7".
            SqlDataReader reader = await Utils.K(ErpWeb.Services.MyCode.dbReadWriteQuery.s0x, column.Substring(1), k2.Substring(1).Replace(Utils.Q1o, Utils.Q1RY));
            return DTO.CorporateAttachmentType(reader);

        }



        public static async Task<CorporateAttachmentType> Select_ex(CorporateAttachmentType ob)
        {
            // Anything other than exactly one stored row throws with Utils.Q2b.
            var data = await CorporateAttachmentType(ob.EntryID);

            if (data == null || data.Count != 1)
                throw new Exception(Utils.Q2b);

            CorporateAttachmentType original_ob = data[0];


            // SysRowVersion must match what the caller read; otherwise the change is refused with
            // Utils.Q2o.
            if (original_ob.SysRowVersion != ob.SysRowVersion)
                throw new Exception(Utils.Q2o);

            //UserData isActive check for Created and Updated by
            if (ob.UpdatedBy.HasValue && original_ob.CreatedBy.HasValue)
            {
                // Only an editor different from the creator goes through the checks below.
                if (original_ob.CreatedBy.Value != ob.UpdatedBy.Value)
                {
                    var myuserdataUpdatedBy =
                    await Models.DTO.Config(Utils.QVk + ob.UpdatedBy.Value.ToString() + Utils.QVp);
                    // An empty DTO.Config result for the editor leads on to the creator lookup;
                    // any row skips all the remaining checks.
                    if (myuserdataUpdatedBy == null || myuserdataUpdatedBy.Count == 0)
                    {
                        var myuserdataCreatedBy =
                        await Models.DTO.UserData(Utils.QVq + Utils.GetSessionValue(Sessions.UserEntryID, Utils.Q0o) + Utils.QVr + Utils.GetSessionValue(Sessions.SessionID, Utils.Q0o) + Utils.QVs + original_ob.CreatedBy.Value.ToString() + Utils.QVt + 1.ToString(CultureInfo.InvariantCulture) + Utils.QVu + 1.ToString(CultureInfo.InvariantCulture) + "");
                        // A creator who is not found, is inactive or is deleted skips the
                        // permission query, so the record is returned as editable.
                        if (myuserdataCreatedBy != null && myuserdataCreatedBy.Count > 0 && myuserdataCreatedBy[0].IsActive && !myuserdataCreatedBy[0].IsDeleted)
                        {
                            //check if User belogs to the Edit User's Permission Group
                            DataTable dt =
                            await Utils.GetDTAsync(Utils.Q1c + ob.UpdatedBy.Value.ToString() + Utils.Q2k + original_ob.CreatedBy.Value.ToString() + "', '', '')", false, "", "");
                            // No row, or a first cell equal to Utils.Q011, refuses the change with
                            // Utils.Q1d.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.Q011)
                            {
                                throw new Exception(Utils.Q1d);
                            }
                            dt = null;
                        }
                    }
                }
            }
            data = null;
            return original_ob;
        }




        public static async Task<int> DeleteItemAsync(CorporateAttachmentType ob)
        {
            await BusinessLogic.ValidateBeforePost(ob, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string k1 = "";
            int count = 0;

            // Called for its checks: a missing, stale or protected row throws before the delete
            // key is built.
            var ob_original = await Select_ex(ob); //get original object
            CorporateAttachmentType original_ob = ob_original;
            ob_original = null;


            string temp = "";

            temp = ob.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(temp))
                temp = Utils.K11;
            k1 = k1 + ",EntryID=" + temp;

            // Substring(1) turns ",EntryID=7" into "EntryID=7"; the int from M is returned
            // unchanged.
            count = await Utils.M(ErpWeb.Services.MyCode.dbReadWriteQuery.s0x, k1.Substring(1).Replace(Utils.Q1o, Utils.Q1RY));
            return count;

        }


        #region [ function members ]

        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType()
        {
            // Uses an empty filter with the Utils default page number and size.
            SqlDataReader reader = await Utils.V(Models.CorporateAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateAttachmentType(reader);
        }

        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(int EntryID)
        {
            SqlDataReader reader = await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateAttachmentType(reader);

        }

        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string CorporateAttachmentTypeName)
        {
            // A name longer than 150 characters throws, unless its lower-case form equals
            // Utils.Q0o.
            if (CorporateAttachmentTypeName.ToLower() != Utils.Q0o && CorporateAttachmentTypeName.Length > 150)
                throw new Exception("");

            SqlDataReader reader = await Utils.V("" + Utils.SingleQuotesExceptNull(CorporateAttachmentTypeName));
            return DTO.CorporateAttachmentType(reader);
        }

        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.CorporateAttachmentType.ALL(filter, pageNumber, pageSize));
            return DTO.CorporateAttachmentType(reader);
        }

        #endregion
    }
}
