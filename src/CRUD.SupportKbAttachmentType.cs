/*
 * Creates, updates, deletes and reads SupportKbAttachmentType rows. Each operation builds SQL text
 * fragments from the model, hands them to the Utils helpers, and turns each result into a list
 * through DTO.SupportKbAttachmentType. Every write first runs BusinessLogic.ValidateBeforePost
 * with the matching CrudAction. Update and delete then call SupportKbAttachmentTypeGetByPk, which
 * reloads the row by EntryID, rejects it when SysRowVersion differs from the caller's copy, and
 * applies the creator and organisation-branch checks before returning the stored row. Update
 * compares each formatted value with the stored one and sends only the columns that changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel strings from the model: the column list, the matching value list, a
        /// "column = value" assignment list, and a condition W on the name alone. Every piece
        /// starts with a separator, so the first one can be cut off at the end. For example, W
        /// becomes " and [SupportKbAttachmentTypeName] = x", and Substring(5) leaves
        /// "[SupportKbAttachmentTypeName] = x".
        /// </summary>
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentTypeSend(SupportKbAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            var S = "";
            var W = "";
            var fieldName = "";
            var fieldValue = "";
            var fieldValue1 = "";

            fieldValue = Utils.valNull(p.SupportKbAttachmentTypeName);
            W += " and [SupportKbAttachmentTypeName] = " + fieldValue;
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [SupportKbAttachmentTypeName]";
            S += ", [SupportKbAttachmentTypeName] = " + fieldValue;

            // IsRequired goes through valNull with true as its second argument, as the other
            // non-text values do. It is added to the column, value and assignment lists but not to
            // W, so the condition checks only the name.
            fieldValue = Utils.valNull(p.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [IsRequired]";
            S += ", [IsRequired] = " + fieldValue;

            fieldValue = Utils.valNull(p.CreatedBy.ToString(), true);
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [CreatedBy]";
            S += ", [CreatedBy] = " + fieldValue;

            fieldValue = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [CreatedOn]";
            S += ", [CreatedOn] = " + fieldValue;

            // New rows always get NULL for UpdatedBy and UpdatedOn and false for IsDeleted,
            // whatever the model carries.
            fieldValue = "NULL";
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [UpdatedBy]";
            S += ", [UpdatedBy] = " + fieldValue;

            fieldValue = "NULL";
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [UpdatedOn]";
            S += ", [UpdatedOn] = " + fieldValue;

            fieldValue = "false";
            fieldValue1 += ", " + fieldValue;
            fieldName += ", [IsDeleted]";
            S += ", [IsDeleted] = " + fieldValue;

            //SystemRowVersion should not be sent since new entry will not have SystemRowVersion and mssql will populate this field (ignores this field even if we send a value)

            var SP = await Utils.I("[dbo].[_Add_SupportKbAttachmentType]", fieldName.Substring(2), fieldValue1.Substring(2), S.Substring(2), W.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.SupportKbAttachmentType(SP);
        }

        /// <summary>
        /// Returns null instead of a list when no compared column differs from the stored row, so
        /// callers must handle a null result.
        /// </summary>
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentTypePut(SupportKbAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);

            var S = "";
            var W = "";
            var fieldValue = "";

            // Loading the stored row first means that a missing row, a stale SysRowVersion or a
            // failed creator check throws before any SQL is built.
            var _p = await SupportKbAttachmentTypeGetByPk(p);
            // EntryID forms the only condition and never appears in the assignment list S.
            fieldValue = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W += " and [EntryID] = " + fieldValue;
            var IsUpdate = false;

            // Both sides pass through valNull in the same way before comparing, so only columns
            // whose formatted text differs are added to S. For example, an unchanged name adds
            // nothing, while IsRequired going from false to true adds the IsRequired assignment
            // and sets IsUpdate.
            fieldValue = Utils.valNull(p.SupportKbAttachmentTypeName);
            var _fieldValue = Utils.valNull(_p.SupportKbAttachmentTypeName);
            if (fieldValue != _fieldValue) { S += ", [SupportKbAttachmentTypeName] = " + fieldValue; IsUpdate = true; }

            fieldValue = Utils.valNull(p.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _fieldValue = Utils.valNull(_p.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != _fieldValue) { S += ", [IsRequired] = " + fieldValue; IsUpdate = true; }

            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            fieldValue = Utils.valNull(p.UpdatedBy.ToString(), true);
            _fieldValue = Utils.valNull(_p.UpdatedBy.ToString(), true);
            if (fieldValue != _fieldValue) { S += ", [UpdatedBy] = " + fieldValue; IsUpdate = true; }

            fieldValue = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            _fieldValue = Utils.valNull(Utils.ToDateString(_p.UpdatedOn));
            if (fieldValue != _fieldValue) { S += ", [UpdatedOn] = " + fieldValue; IsUpdate = true; }

            fieldValue = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _fieldValue = Utils.valNull(_p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != _fieldValue) { S += ", [IsDeleted] = " + fieldValue; IsUpdate = true; }

            //SystemRowVersion should not be sent since update sproc will check if existing systemRowVersion field is older than one passed else throws exception. +Edit a copy of the same entry will create an update attempt for the same record again (whenevery you edit and perform update on nwe entry, system row version is updated). By not adding this, even a copy of an entry can be updated ! +So donot add this to the column list


            if (!IsUpdate) { return null; } //Prevent +Edit a copy of the same entry; attempt to update the one in parent screen twice

            // S.Substring(2) drops the leading ", " of the first changed column, and
            // W.Substring(5) drops the leading " and " of the EntryID condition.
            var SP = await Utils.K("[dbo].[_Add_SupportKbAttachmentType]", S.Substring(2), W.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.SupportKbAttachmentType(SP);
        }

        /// <summary>
        /// Returns the integer from Utils.M. SupportKbAttachmentTypeGetByPk is called only for its
        /// checks; the row it returns is not used afterwards.
        /// </summary>
        public static async Task<int> SupportKbAttachmentTypeDelete(SupportKbAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            string S = ""; string sEID; SupportKbAttachmentType _p;

            _p = await SupportKbAttachmentTypeGetByPk(p);

            sEID = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEID)) { sEID = "NULL"; }

            // The row to remove is identified by EntryID alone, and Substring(5) strips the
            // leading " and ".
            S = S + " and [EntryID] = " + sEID;

            var EC = await Utils.M("[dbo].[_Add_SupportKbAttachmentType]", S.Substring(5).Replace("'NULL'", "NULL"));
            return EC;
        }

        /// <summary>
        /// Throws R.RECNOTFOUND unless the EntryID lookup yields exactly one row. Throws R.RECCHG
        /// when the stored SysRowVersion differs from the caller's, which stops a change based on
        /// an outdated copy.
        /// </summary>
        public static async Task<SupportKbAttachmentType> SupportKbAttachmentTypeGetByPk(SupportKbAttachmentType p)
        {
            var _p = p;

            var ILP = await SupportKbAttachmentType(p.EntryID);
            if (ILP == null || ILP.Count != 1)
            {
                throw new Exception("R.RECNOTFOUND");
            }
            var IP = ILP[0];
            if (IP.SysRowVersion != _p.SysRowVersion)
            {
                throw new Exception("R.RECCHG");
            }


            // Further checks run only when both UpdatedBy and the stored CreatedBy are set and
            // name different users. For example, UpdatedBy 7 on a row created by 7, or a row with
            // either value missing, returns the stored row at once.
            if (!(_p.UpdatedBy != null && IP.CreatedBy != null && IP.CreatedBy.Value != _p.UpdatedBy.Value))
            {
                return IP;
            }


            // An active SYSPROFILE row with ConfigCode ISIGNOREOFFICIALRECORDS_EDIT for the
            // updating profile lets the change through without the branch check.
            var CD = await DTO.Config("Select top 1 * from SYSPROFILE with(nolock) where isActive=1 and profileid=" + _p.UpdatedBy.Value +
                                                          " and ConfigCode= 'ISIGNOREOFFICIALRECORDS_EDIT'");

            if (CD != null && CD.Count > 0)
            {
                return IP;
            }

            // Looks up the creator, requiring both the ErpUser and UserInfo rows to be active. The
            // session user and session ID only appear as extra result columns.
            var CD1 = await DTO.UserData("Select top 1 UserInfo.EntryID UserEntryID,ErpUser.EntryID, UserInfo.UserOrgBrID, " +
                                         ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " as SessionUserID, " +
                                         ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                                         " as SessionID,ErpUser.EntryID OriginalCreatedUserEntryID,'R' EditMode, isnull(UserRole.UserRoleName,'')" +
                                         " as  UserRoleName,isnull(ErpUser.IsDeleted,0)ErpUserIsDeleted, isnull(ErpUser.IsActive,0)ErpUserIsActive from ErpUser with(nolock) left join UserInfo  with(nolock)" +
                                         " on UserInfo.ErpUserID=ErpUser.EntryID left join UserRole with(nolock) on UserRole.EntryID=UserInfo.UserRoleID where ErpUser.EntryID=" +
                                         IP.CreatedBy.Value + " and isnull(ErpUser.IsActive,0)=" + 1.ToString() + " and isnull(UserInfo.IsActive,0)=" + 1.ToString());

            // If the creator is not found, or is inactive or deleted, no branch check is made and
            // the stored row is returned.
            if (CD1 != null && CD1.Count > 0 && CD1[0].IsActive && !CD1[0].IsDeleted)
            {
                var DT2 =
                    await Utils.GetDTAsync("SELECT dbo.[_Fn_UpdatedBySameOrOtherOrgBr](" + _p.UpdatedBy.Value + ", " + IP.CreatedBy.Value + ")", false, "", "");
                // A null or empty result, or a value of 1 from _Fn_UpdatedBySameOrOtherOrgBr,
                // throws R.ORGBR; any other value lets the change continue.
                if (DT2 == null || DT2.Rows.Count == 0 || DT2.Rows[0][0].ToString() == "1")
                {
                    throw new Exception("R.ORGBR");
                }
            }

            return IP;
        }

        /// <summary>
        /// Reads with an empty filter and the default page number and size, so only that first page
        /// comes back.
        /// </summary>
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType()
        {
            var SP = await Utils.V(ErpWeb.Services.Models.SupportKbAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var LC = DTO.SupportKbAttachmentType(SP);
            return LC;
        }

        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType(int p)
        {
            // The id is formatted with the invariant culture so the number appears in the SQL text
            // without culture-specific formatting.
            var SP = await Utils.V("exec [dbo].[_Get_SupportKbAttachmentType] @EntryID=" + p.ToString(CultureInfo.InvariantCulture));
            var LP = DTO.SupportKbAttachmentType(SP);

            return LP;
        }

        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentTypeGetAll(string p)
        {
            // A filter longer than 150 characters throws R.WHERETOOLONG before any query runs. A
            // null p throws from ToLower instead.
            if (p.ToLower() != "null" && p.Length > 150)
            {
                throw new Exception("R.WHERETOOLONG");
            }

            var SP = await Utils.V("exec [dbo].[_Get_SupportKbAttachmentType] @Where=" + Utils.SingleQuotesExceptNull(p));
            var TS = DTO.SupportKbAttachmentType(SP);

            return TS;
        }

        /// <summary>
        /// skip and take go into the page-number and page-size positions of ALL that the
        /// parameterless overload fills with the defaults.
        /// </summary>
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentTypeGetAll(string whereClause, int skip, int take)
        {
            var SP = await Utils.V(ErpWeb.Services.Models.SupportKbAttachmentType.ALL(whereClause, skip, take));
            var TS = DTO.SupportKbAttachmentType(SP);

            return TS;
        }
    }
}
