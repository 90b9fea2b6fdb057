/*
 * Reads power generator rows, and creates, updates and deletes supplies type rows in the
 * SuppliesTypes table, by building SQL text for Utils helpers. Each method wraps its work in a
 * try/catch that rethrows with throw;, so exceptions reach callers with their original stack
 * traces. Writes run BusinessLogic.ValidateBeforePost first. Update and delete then load the saved
 * copy through GetSavedCopy, and update sends only the fields that differ from it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "READ"
        public static async Task<List<PowerGenerator>> PowerGenerator(int id)
        {
            try
            {
                // The id's ToString() is appended directly to the literal "ALL" with no separator.
                SqlDataReader DR = await Utils.V("ALL" + id.ToString());
                return DTO.PowerGenerator(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PowerGenerator>> CHECKNAME(string name)
        {
            try
            {
                // Names over 250 characters throw with the message shown unless the name is "null"
                // in any letter case.
                if (name.ToLower() != "null" && name.Length > 250)
                {
                    throw(new Exception("El nombre no puede tener mas de 250 caracteres"));
                }
                SqlDataReader DR = await Utils.V("CHECKNAME" + Utils.SingleQuotesExceptNull(name));
                return DTO.PowerGenerator(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PowerGenerator>> PowerGenerator(string sort, int page, int size)
        {
            try
            {
                SqlDataReader DR = await Utils.V(Models.PowerGenerator.ALL(sort, page, size));
                return DTO.PowerGenerator(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PowerGenerator>> PowerGenerator(string sort, string field, int value, int page, int size)
        {
            try
            {
                // Only empty strings sit between the parts, so field must carry its own spacing
                // and operator before the value is appended.
                SqlDataReader DR = await Utils.V(Models.PowerGenerator.ALL(sort, page, size) + "" + field + "" + value.ToString());
                return DTO.PowerGenerator(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PowerGenerator>> PowerGenerator(string sort, int page, int size, string where)
        {
            // The check sits outside the try block, but the catch only rethrows, so callers see
            // the same exception either way.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader DR = await Utils.V(Models.PowerGenerator.ALL(sort, page, size) + where);
                return DTO.PowerGenerator(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region "CREATE"
        /// <summary>
        /// Inserts one supplies type. VI collects column names, VDI the matching values in the same
        /// order, VGV column = value pairs and VU a condition on SuppliesTypeName. The first three
        /// lose their leading ", " through Substring(2), while VU has no prefix and is passed from
        /// index 0.
        /// </summary>
        public static async Task<List<SuppliesType>> C(SuppliesType O)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
                string VI = "";
                string VU = "";
                string VD = "";
                string VDI = "";
                string VGV = "";
                VD = Utils.valNull(O.SuppliesTypeName);
                VU = VU + "SuppliesTypeName = " + VD;
                VDI = VDI + ", " + VD;
                VI = VI + ", SuppliesTypeName";
                VGV = VGV + ", SuppliesTypeName = " + VD;
                VD = Utils.valNull(O.CreatedBy.ToString(), true);
                VDI = VDI + ", " + VD;
                VI = VI + ", CreatedBy";
                VGV = VGV + ", CreatedBy = " + VD;
                VD = Utils.valNull(Utils.ToDateString(O.CreatedOn));
                VDI = VDI + ", " + VD;
                VI = VI + ", CreatedOn";
                VGV = VGV + ", CreatedOn = " + VD;
                // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on create.
                VD = "null";
                VDI = VDI + ", " + VD;
                VI = VI + ", UpdatedBy";
                VGV = VGV + ", UpdatedBy = " + VD;
                VD = "null";
                VDI = VDI + ", " + VD;
                VI = VI + ", UpdatedOn";
                VGV = VGV + ", UpdatedOn = " + VD;
                VD = "0";
                VDI = VDI + ", " + VD;
                VI = VI + ", IsDeleted";
                VGV = VGV + ", IsDeleted = " + VD;
                SqlDataReader DR = await Utils.I("SuppliesTypes", VI.Substring(2), VDI.Substring(2), VGV.Substring(2), VU.Substring(0).Replace("???? = N'", ""));
                return DTO.SuppliesType(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region "UPDATE"
        /// <summary>
        /// Updates one supplies type with only the fields that differ from the copy returned by
        /// GetSavedCopy, and returns null without a write when none differ. Only SuppliesTypeName,
        /// UpdatedBy, UpdatedOn and IsDeleted are compared. The EntryID condition goes into VWD and
        /// reads "EntryID = 5" after Substring(2).
        /// </summary>
        public static async Task<List<SuppliesType>> U(SuppliesType O)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);
                string VU = "";
                string VWD = "";
                string VD = "";
                string VDR = "";
                SuppliesType O2 = await GetSavedCopy(O);
                VD = Utils.valNull(O.EntryID.ToString(), true);
                VWD = VWD + ", EntryID = " + VD;
                VD = Utils.valNull(O.SuppliesTypeName);
                VDR = Utils.valNull(O2.SuppliesTypeName);
                // VD holds the incoming value and VDR the saved one; the incoming value is written
                // when they differ.
                if (VD != VDR)
                    VU = VU + ", SuppliesTypeName = " + VD;
                VD = Utils.valNull(O.UpdatedBy.ToString(), true);
                VDR = Utils.valNull(O2.UpdatedBy.ToString(), true);
                if (VD != VDR)
                    VU = VU + ", UpdatedBy = " + VD;
                VD = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
                VDR = Utils.valNull(Utils.ToDateString(O2.UpdatedOn));
                if (VD != VDR)
                    VU = VU + ", UpdatedOn = " + VD;
                VD = Utils.valNull(O.IsDeleted.ToString(), true);
                VDR = Utils.valNull(O2.IsDeleted.ToString(), true);
                if (VD != VDR)
                    VU = VU + ", IsDeleted = " + VD;
                if (VU == "")
                    return null;
                SqlDataReader DR = await Utils.K("SuppliesTypes", VU.Substring(2), VWD.Substring(2).Replace("???? = N'", ""));
                return DTO.SuppliesType(DR);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region "DELETE"
        /// <summary>
        /// Deletes by EntryID after validation and returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> D(SuppliesType O)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);
                string VCON = "";
                string WC = "";
                // O2 is not read afterwards; awaiting it means the delete runs only if
                // GetSavedCopy completes without an exception.
                SuppliesType O2 = await GetSavedCopy(O);
                WC = O.EntryID.ToString();
                if (string.IsNullOrEmpty(WC))
                    WC = "null";
                VCON = VCON + ", EntryID = " + WC;
                return await Utils.M("SuppliesTypes", VCON.Substring(2).Replace("???? = N'", ""));
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
