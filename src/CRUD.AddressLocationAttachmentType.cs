/*
 * Reads and writes AddressLocationAttachmentType rows for the CRUD class, with SQL text and
 * messages built from OTWB.B calls and results mapped by DTO.AddressLocationAttachmentType. The
 * reads pass either the paged ALL text or a fixed fragment joined to an EntryID or to a quoted
 * value. Create, U and D all start with BusinessLogic.ValidateBeforePost; U and D then call
 * VerifyAndGet to reload the row, reject a stale SysRowVersion and apply the rule for changing
 * another user's record. Only after that is the write handed to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Mvc;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType()
        {
            SqlDataReader dr = await Utils.
                V(ErpWeb.Services.Models.AddressLocationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AddressLocationAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(int EntryID)
        {
            // The id is appended in invariant-culture form; VerifyAndGet expects exactly one row
            // back.
            SqlDataReader dr = await Utils.
                V(OTWB.B(2510528) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.AddressLocationAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string WHERE)
        {
            // WHERE is treated as a single value, not as a clause: it is quoted by
            // SingleQuotesExceptNull and appended to a fixed fragment. Text longer than 150
            // characters throws unless its lowercase form equals OTWB.B(1525), and a null argument
            // throws from ToLower.
            if (WHERE.ToLower() != OTWB.B(1525) && WHERE.Length > 150) throw new Exception(OTWB.B(2510627));

            SqlDataReader dr = await Utils.
                V(OTWB.B(2510789) + Utils.SingleQuotesExceptNull(WHERE));

            return DTO.AddressLocationAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string WHERE, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.
                V(ErpWeb.Services.Models.AddressLocationAttachmentType.ALL(WHERE, PageNumber, PageSize));

            return DTO.AddressLocationAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<AddressLocationAttachmentType> VerifyAndGet(AddressLocationAttachmentType model)
        {
            // Reloads by EntryID; a null list or any count other than one throws, as does a
            // SysRowVersion that differs from the caller's copy.
            List<AddressLocationAttachmentType> L = await CRUD.AddressLocationAttachmentType(model.EntryID);

            if (L == null || L.Count != 1) throw new Exception(OTWB.B(1492669));

            AddressLocationAttachmentType R = L[0];
            if (R.SysRowVersion != model.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The ownership checks run only when the updater and the stored creator are both set
            // and differ. Any Config row found for the updater skips them; otherwise the creator's
            // user data is read with the session user and session id, and only an active,
            // undeleted creator leads to the final lookup.
            if (model.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> ConfigFifthAccessRights = await DTO.Config(OTWB.B(14533) + model.UpdatedBy.Value.ToString() + OTWB.B(14705));

                if (ConfigFifthAccessRights == null || ConfigFifthAccessRights.Count == 0)
                {
                    List<UserData> LU = await DTO.UserData(OTWB.B(393123)
                    + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                    + OTWB.B(16392)
                    + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                    + OTWB.B(393186)
                    + R.CreatedBy.Value.ToString()
                    + OTWB.B(16452)
                    + 1.ToString()
                    + OTWB.B(16477)
                    + 1.ToString());

                    if (LU != null && LU.Count > 0 && LU[0].IsActive && !LU[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await Utils.GetDTAsync(
                            OTWB.B(1492892) + model.UpdatedBy.Value.ToString()
                            + OTWB.B(2226) + R.CreatedBy.Value.ToString()
                            + OTWB.B(1492969));

                        // The final lookup refuses the change when it returns no table, no rows,
                        // or a first cell equal to OTWB.B(1534); any other first value lets the
                        // change through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        dt = null;
                    }
                    LU = null;
                }
                ConfigFifthAccessRights = null;
            }

            return R;
        }
        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentTypeCreate(AddressLocationAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            // Four strings are built field by field in the same order: CRUDFields holds column
            // fragments, SQLFields the values, SQLParameters name and value pairs, and Iparameters
            // a condition on the name alone.
            string CRUDFields = "";
            string SQLFields = "";
            string SQLParameters = "";
            string Iparameters = "";
            string Sparameters = "";

            Sparameters = Utils.valNull(model.AddressLocationAttachmentTypeName);
            Iparameters = Iparameters + OTWB.B(2510226) + Sparameters;
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(2510309);
            SQLParameters = SQLParameters + OTWB.B(2510380) + Sparameters;
            Sparameters = Utils.valNull(model.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1511118);
            SQLParameters = SQLParameters + OTWB.B(1511143) + Sparameters;
            Sparameters = Utils.valNull(model.CreatedBy.ToString(), true);
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1492285);
            SQLParameters = SQLParameters + OTWB.B(1492308) + Sparameters;
            Sparameters = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1492337);
            SQLParameters = SQLParameters + OTWB.B(1492360) + Sparameters;
            // The last three fields take fixed values from OTWB.B rather than from the model, so
            // whatever the caller sets in them has no effect on create.
            Sparameters = OTWB.B(1525);
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1492389);
            SQLParameters = SQLParameters + OTWB.B(1492412) + Sparameters;
            Sparameters = OTWB.B(1525);
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1492441);
            SQLParameters = SQLParameters + OTWB.B(1492464) + Sparameters;
            Sparameters = OTWB.B(1534);
            SQLFields = SQLFields + OTWB.B(2226) + Sparameters;
            CRUDFields += OTWB.B(1492493);
            SQLParameters = SQLParameters + OTWB.B(1492516) + Sparameters;

            // Each list is cut with Substring(2), and Iparameters with Substring(5), before all of
            // them go to Utils.I; Substring throws when a string is shorter than the cut, so every
            // list must keep at least one fragment.
            SqlDataReader dr = await Utils.
                I(OTWB.B(2510457),
                CRUDFields.Substring(2),
                SQLFields.Substring(2),
                SQLParameters.Substring(2),
                Iparameters.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.AddressLocationAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<AddressLocationAttachmentType>> U(AddressLocationAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string CRUDFields = "";
            string CrudScreenFields = "";
            string ClientRowDataValue = "";

            // The row R returned after validation is the baseline that every field is compared
            // with; CrudScreenFields below holds only the EntryID condition.
            AddressLocationAttachmentType R = await VerifyAndGet(model);

            ClientRowDataValue = Utils.valNull(model.EntryID.ToString((System.Globalization.CultureInfo.InvariantCulture)), true);
            CrudScreenFields = CrudScreenFields + OTWB.B(1492638) + ClientRowDataValue;
            ClientRowDataValue = Utils.valNull(model.AddressLocationAttachmentTypeName);
            var ScreenFieldValue = Utils.valNull(R.AddressLocationAttachmentTypeName);
            // A field is written only when its valNull forms differ: if only IsRequired changed,
            // CRUDFields ends with that one fragment, and when nothing changed the method returns
            // null.
            if (ClientRowDataValue != ScreenFieldValue) CRUDFields = CRUDFields + OTWB.B(2510380) + ClientRowDataValue;
            ClientRowDataValue = Utils.valNull(model.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ScreenFieldValue = Utils.valNull(R.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ClientRowDataValue != ScreenFieldValue) CRUDFields = CRUDFields + OTWB.B(1511143) + ClientRowDataValue;
            ClientRowDataValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            ScreenFieldValue = Utils.valNull(R.UpdatedBy.ToString(), true);
            if (ClientRowDataValue != ScreenFieldValue) CRUDFields = CRUDFields + OTWB.B(1492412) + ClientRowDataValue;
            ClientRowDataValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            ScreenFieldValue = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
            if (ClientRowDataValue != ScreenFieldValue) CRUDFields = CRUDFields + OTWB.B(1492464) + ClientRowDataValue;
            ClientRowDataValue = Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ScreenFieldValue = Utils.valNull(R.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ClientRowDataValue != ScreenFieldValue) CRUDFields = CRUDFields + OTWB.B(1492516) + ClientRowDataValue;

            if (CRUDFields == "") return null;

            SqlDataReader dr = await Utils.
                K(OTWB.B(2510457),
                CRUDFields.Substring(2),
                CrudScreenFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.AddressLocationAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<int> D(AddressLocationAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string CRUDFields = "";
            string CrudScreenFields = "";

            AddressLocationAttachmentType R = await VerifyAndGet(model);
            // The id is read from the model, not from R; R is fetched only so that VerifyAndGet
            // can throw for a missing, stale or forbidden row.
            int ParameterValue = model.EntryID;
            CrudScreenFields = ParameterValue.ToString((System.Globalization.CultureInfo.InvariantCulture));
            if (string.IsNullOrEmpty(CrudScreenFields))
            {
                CrudScreenFields = OTWB.B(1525);
            }
            // The condition starts with the same OTWB.B(1492638) fragment that U uses for its key;
            // Substring(5) and the Replace shape it before Utils.M, whose int is returned as is.
            CRUDFields = CRUDFields + OTWB.B(1492638) + CrudScreenFields;
            return await Utils.M(OTWB.B(2510457),
                CRUDFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
    }
    #endregion
}
