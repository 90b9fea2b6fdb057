/*
 * Create, update and delete AddressGroup rows, plus several ways of listing
 * VehicleTestAttachmentType rows. Each write first calls BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. Update and Delete then call GetAddressGroup, which reloads the row through
 * a parameterised query and throws on a missing row or a SysRowVersion mismatch. The writes build
 * comma- or "And"-prefixed SQL fragments, trim the leading separator and hand them to Utils.I,
 * Utils.K or Utils.M. The list overloads build SELECT text, run it with Utils.V and map the reader
 * through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;

using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of AddressGroup with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<AddressGroup> GetAddressGroup(AddressGroup row)
        {
            // EntryID is passed as a SqlParameter, not spliced into the text.
            List<AddressGroup> rows = DTO.AddressGroup(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM AddressGroup WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes()
        {
            // Empty search text with Utils' default page number and size.
            SqlDataReader dr = await Utils.V(Models.VehicleTestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }
        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes(int IsAdmin)
        {
            // Rows whose VTAT_IsAdmin is null are included for every IsAdmin; for example, IsAdmin
            // = 0 returns rows where the column is null or 0.
            SqlDataReader dr = await Utils.V("SELECT * FROM VehicleTestAttachmentType WHERE VTAT_IsAdmin is null or VTAT_IsAdmin = " + IsAdmin.ToString(CultureInfo.InvariantCulture));

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }
        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes(string searchKey)
        {
            // The literal "null", in any case, skips the 150-character limit; any other key over
            // 150 characters throws.
            if ((searchKey.ToLower() != "null") && (searchKey.Length > 150))
            {
                throw new Exception("The maximum length of entered search key is exceeded, you should enter 150 characters");
            }
            SqlDataReader dr = await Utils.V(@"SELECT * FROM VehicleTestAttachmentType WHERE VTAT_Title like " + Utils.SingleQuotesExceptNull(searchKey));

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }
        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes(string searchKey, int pageIndex, int rowsPerPage)
        {
            SqlDataReader dr = await Utils.V(Models.VehicleTestAttachmentType.ALL(searchKey, pageIndex, rowsPerPage));

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }

        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes(string searchKey, string orderField, int IsAnd, int pageIndex, int rowsPerPage)
        {
            // Only letters, digits and underscores survive, and null becomes empty; for example
            // "Title; x" becomes "Titlex" and then "VTAT_Titlex".
            orderField = new string((orderField ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());

            // IsAnd's invariant digits are appended after the column name.
            SqlDataReader dr = await Utils.V(Models.VehicleTestAttachmentType.ALL(searchKey, pageIndex, rowsPerPage) + @" Order By VTAT_" + orderField + " " + IsAnd.ToString(CultureInfo.InvariantCulture));

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }

        public static async Task<List<VehicleTestAttachmentType>> getVehicleTestAttachmentTypes(string searchKey, int pageIndex, int rowsPerPage, string condition)
        {

            // The condition is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.VehicleTestAttachmentType.ALL(searchKey, pageIndex, rowsPerPage) + condition);

            List<VehicleTestAttachmentType> ATs = DTO.VehicleTestAttachmentType(dr);

            return ATs;
        }

        public static async Task<List<AddressGroup>> Create(AddressGroup AG)
        {
            // Validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(AG, Utils.CrudAction.Create);
            var Fields = "";
            var Wheres = "";
            var field = "";
            var FieldValues = "";
            var ParameterValues = "";

            // ParentFK, AddressGroupName, DepartmentFK and UserdataFK also go into Wheres, the
            // match condition passed to Utils.I; the audit columns do not.
            field = Utils.valNull(AG.ParentFK.ToString(), true);
            Wheres += " And ParentFK = " + field;
            Fields += ", ParentFK";
            ParameterValues += ", ParentFK = " + field;
            FieldValues += "," + field;


            field = Utils.valNull(AG.AddressGroupName);
            Wheres += " And AddressGroupName = " + field;
            Fields += ", AddressGroupName";
            ParameterValues += ", AddressGroupName = " + field;
            FieldValues += "," + field;


            field = Utils.valNull(AG.CreatedBy.ToString(), true);
            FieldValues += "," + field;
            Fields += ", CreatedBy";
            ParameterValues += ", CreatedBy = " + field;


            field = Utils.valNull(Utils.ToDateString(AG.CreatedOn));
            FieldValues += "," + field;
            Fields += ", CreatedOn";
            ParameterValues += ", CreatedOn = " + field;

            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever AG
            // holds.
            field = "null";
            FieldValues += "," + field;
            Fields += ", UpdatedBy";
            ParameterValues += ", UpdatedBy = " + field;


            field = "null";
            FieldValues += "," + field;
            Fields += ", UpdatedOn";
            ParameterValues += ", UpdatedOn = " + field;

            field = "0";
            FieldValues += "," + field;
            Fields += ", IsDeleted";
            ParameterValues += ", IsDeleted = " + field;


            field = Utils.valNull(AG.DepartmentFK.ToString(), true);
            Wheres += " And DepartmentFK = " + field;
            Fields += ", DepartmentFK";
            ParameterValues += ", DepartmentFK = " + field;
            FieldValues += "," + field;


            field = Utils.valNull(AG.UserdataFK.ToString(), true);
            Wheres += " And UserdataFK = " + field;
            Fields += ", UserdataFK";
            ParameterValues += ", UserdataFK = " + field;
            FieldValues += "," + field;



            // Substring(2) drops the leading ", ", Substring(1) the leading ",", and Substring(5)
            // the leading " And ". The Replace adds a space after each remaining "And"; for
            // example "ParentFK = 3 And DepartmentFK = 1" gains a second space.
            SqlDataReader dr = await Utils.I("AddressGroup", Fields.Substring(2), FieldValues.Substring(1), ParameterValues.Substring(2), (Wheres.Substring(5)).Replace("And", "And "));

            List<AddressGroup> addressGroup = DTO.AddressGroup(dr);
            return addressGroup;
        }

        public static async Task<List<AddressGroup>> Update(AddressGroup AG)
        {

            await BusinessLogic.ValidateBeforePost(AG, Utils.CrudAction.Edit);
            var Updates = "";
            var Wheres = "";

            var field = "";
            var fieldOld = "";

            // Throws before any update is built when the row is missing or its SysRowVersion
            // differs.
            AddressGroup AGold = await GetAddressGroup(AG);

            // EntryID is used only in the WHERE text, so it is never changed.
            field = Utils.valNull(AG.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Wheres += " And EntryID = " + field;


            // A column is added only when its rendered text differs from the stored row's;
            // CreatedBy and CreatedOn are never compared or updated.
            field = Utils.valNull(AG.ParentFK.ToString(), true);
            fieldOld = Utils.valNull(AGold.ParentFK.ToString(), true);
            if (field != fieldOld) Updates += ", ParentFK = " + field;



            field = Utils.valNull(AG.AddressGroupName);
            fieldOld = Utils.valNull(AGold.AddressGroupName);
            if (field != fieldOld) Updates += ", AddressGroupName = " + field;



            field = Utils.valNull(AG.UpdatedBy.ToString(), true);
            fieldOld = Utils.valNull(AGold.UpdatedBy.ToString(), true);
            if (field != fieldOld) Updates += ", UpdatedBy = " + field;



            field = Utils.valNull(Utils.ToDateString(AG.UpdatedOn));
            fieldOld = Utils.valNull(Utils.ToDateString(AGold.UpdatedOn));
            if (field != fieldOld) Updates += ", UpdatedOn = " + field;

            field = Utils.valNull(AG.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldOld = Utils.valNull(AGold.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (field != fieldOld) Updates += ", IsDeleted = " + field;



            field = Utils.valNull(AG.DepartmentFK.ToString(), true);
            fieldOld = Utils.valNull(AGold.DepartmentFK.ToString(), true);
            if (field != fieldOld) Updates += ", DepartmentFK = " + field;



            field = Utils.valNull(AG.UserdataFK.ToString(), true);
            fieldOld = Utils.valNull(AGold.UserdataFK.ToString(), true);
            if (field != fieldOld) Updates += ", UserdataFK = " + field;

            // When no column differs, Utils.K is not called and null is returned.
            if (Updates != "")
            {
                SqlDataReader dr = await Utils.K("AddressGroup", Updates.Substring(2), (Wheres.Substring(5)).Replace("And", "And "));


                List<AddressGroup> addressGroup = DTO.AddressGroup(dr);
                return addressGroup;
            }
            else
            {
                return null;
            }
        }

        public static async Task<int> Delete(AddressGroup AG)
        {
            await BusinessLogic.ValidateBeforePost(AG, Utils.CrudAction.Delete);
            var Wheres = "";

            var field = "";

            // Reloading the row makes Delete fail on a missing row or a SysRowVersion mismatch,
            // just as Update does.
            AddressGroup AGold = await GetAddressGroup(AG);

            field = AG.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(field))
            {
                field = "null";
            }
            Wheres += @" And EntryID = " + field;

            // Utils.M receives the table name and the single EntryID condition, and its integer
            // result is returned unchanged.
            var result = await Utils.M("AddressGroup", (Wheres.Substring(5)).Replace("And", "And "));
            return result;
        }
    }
}
