/*
 * Holds the VehicleRoadWorthinessAttachment lookups and the attachment-type insert. The overload
 * taking Data is the guard that Put and Delete call. It reloads the row by EntryID and rejects a
 * stale SysRowVersion. When the updating user is not the creator, it runs a config lookup, a user
 * lookup and a stored-procedure check before allowing the change. The other overloads read rows
 * through Utils.V, using a stored procedure or the ALL query, and the type overload inserts
 * through Utils.I.
 */
using ErpWeb.Services.MyCode;

using System;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only when exactly one row has Data.EntryID and its SysRowVersion
        /// equals the caller's. Example: UpdatedBy is 4 and CreatedBy is 9, there is no Config row
        /// named CanManageDataCreatedBy4, and user 9 is active and not deleted. A first cell of "1"
        /// or an empty result from the procedure then throws "Access denied."
        /// </summary>
        public static async Task<VehicleRoadWorthinessAttachment> VehicleRoadWorthinessAttachment(VehicleRoadWorthinessAttachment Data)
        {
            List<VehicleRoadWorthinessAttachment> ListOfVehicleRoadWorthinessAttachment = await CRUD.VehicleRoadWorthinessAttachment(Data.EntryID);
            // A null list, no row and several rows all raise the same exception.
            if (ListOfVehicleRoadWorthinessAttachment == null || ListOfVehicleRoadWorthinessAttachment.Count != 1) throw new Exception("Data refered by EntryID does not exist.");
            VehicleRoadWorthinessAttachment _VehicleRoadWorthinessAttachment = ListOfVehicleRoadWorthinessAttachment[0];

            // A differing SysRowVersion means the row has changed since the caller read it, so the
            // update or delete is refused.
            if (_VehicleRoadWorthinessAttachment.SysRowVersion != Data.SysRowVersion) throw new Exception("Data refered to be deleted / has been updated by another user.");

            // The permission checks are skipped when either user id is missing or when the updater
            // is the creator.
            if (Data.UpdatedBy.HasValue && _VehicleRoadWorthinessAttachment.CreatedBy.HasValue && _VehicleRoadWorthinessAttachment.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Any matching Config row grants the updater rights over other users' data and
                // ends the check.
                List<Config> LOC = await DTO.Config("SELECT * FROM Config WHERE ConfigName = 'CanManageDataCreatedBy" + Data.UpdatedBy.Value.ToString() + "'");
                if (LOC == null || LOC.Count == 0)
                {
                    // Missing session values are sent as the literal null. The creator's id goes
                    // in as @ValidateData, with both flags set to 1.
                    List<UserData> ListOfUserData = await DTO.UserData("EXEC User_Get @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @ValidateData = " + _VehicleRoadWorthinessAttachment.CreatedBy.Value.ToString() + ", @UpdateLoginLogoutTime = " + 1.ToString() + ", @FillSimple = " + 1.ToString());
                    // If the creator is not found, is inactive or is deleted, no further check
                    // runs and the change is allowed.
                    if (ListOfUserData != null && ListOfUserData.Count > 0 && ListOfUserData[0].IsActive && !ListOfUserData[0].IsDeleted)
                    {
                        DataTable LOC2 = await Utils.GetDTAsync("EXEC VehicleRoadWorthinessAttachment_Select_CreatedByUpdatedByUserEntryIDs " + Data.UpdatedBy.Value.ToString() + ", " + _VehicleRoadWorthinessAttachment.CreatedBy.Value.ToString() + ";");
                        if (LOC2 == null || LOC2.Rows.Count == 0 || LOC2.Rows[0][0].ToString() == "1") throw new Exception("Access denied.");
                    }
                }
            }

            return _VehicleRoadWorthinessAttachment;
        }

        /// <summary>
        /// Inserts an attachment type through Utils.I, matching existing rows on the name alone.
        /// IsRequired is written as invariant bool text ("True" or "False"), UpdatedBy and
        /// UpdatedOn as null, and IsActive as 1. When the name's SQL text is null, Replace turns
        /// the condition into "VehicleRoadWorthinessAttachmentTypeName IS NULL", because "= null"
        /// matches no row under standard SQL null comparison.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(VehicleRoadWorthinessAttachmentType _VehicleRoadWorthinessAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_VehicleRoadWorthinessAttachmentType, Utils.CrudAction.Create);

            string Fields = "";
            string Filter = "";
            string valNull = "";
            string Values = "";
            string Assignments = "";

            valNull = ErpWeb.Services.MyCode.Utils.valNull(_VehicleRoadWorthinessAttachmentType.VehicleRoadWorthinessAttachmentTypeName);
            Filter = Filter + " AND VehicleRoadWorthinessAttachmentTypeName = " + valNull;
            Values = Values + ", " + valNull;
            Fields += ", VehicleRoadWorthinessAttachmentTypeName";
            Assignments = Assignments + ", VehicleRoadWorthinessAttachmentTypeName = " + valNull;

            bool IsRequired = _VehicleRoadWorthinessAttachmentType.IsRequired;
            valNull = ErpWeb.Services.MyCode.Utils.valNull(IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + valNull;
            Fields += ", IsRequired";
            Assignments = Assignments + ", IsRequired = " + valNull;
            valNull = ErpWeb.Services.MyCode.Utils.valNull(_VehicleRoadWorthinessAttachmentType.CreatedBy.ToString(), true);
            Values = Values + ", " + valNull;
            Fields += ", CreatedBy";
            Assignments = Assignments + ", CreatedBy = " + valNull;
            valNull = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_VehicleRoadWorthinessAttachmentType.CreatedOn));
            Values = Values + ", " + valNull;
            Fields += ", CreatedOn";
            Assignments = Assignments + ", CreatedOn = " + valNull;
            valNull = "null";
            Values = Values + ", " + valNull;
            Fields += ", UpdatedBy";
            Assignments = Assignments + ", UpdatedBy = " + valNull;
            valNull = "null";
            Values = Values + ", " + valNull;
            Fields += ", UpdatedOn";
            Assignments = Assignments + ", UpdatedOn = " + valNull;
            valNull = "1";
            Values = Values + ", " + valNull;
            Fields += ", IsActive";
            Assignments = Assignments + ", IsActive = " + valNull;

            return DTO.VehicleRoadWorthinessAttachmentType(await Utils.I(
                "VehicleRoadWorthinessAttachmentType",
                Fields.Substring(2),
                Values.Substring(2),
                Assignments.Substring(2),
                Filter.Substring(5).Replace("= null", "IS NULL")));
        }


        /// <summary>
        /// Reads the first page with an empty filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment()
        {
            return DTO.VehicleRoadWorthinessAttachment(await Utils.V(ErpWeb.Services.Models.VehicleRoadWorthinessAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Runs the Get procedure with the id as invariant-culture text. The Data guard above uses
        /// this overload to reload a row.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(int STEntryID)
        {
            return DTO.VehicleRoadWorthinessAttachment(await Utils.V("EXEC VehicleRoadWorthinessAttachment_Get @EntryID = " + STEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// AESTEntryID must parse as an integer unless it is "null" in any case. STEntryID may be
        /// at most 250 characters, so a 251-character key throws "Key ID too large.".
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(string AESTEntryID, string STEntryID)
        {
            if (AESTEntryID.ToLower() != "null") if (!int.TryParse(AESTEntryID, out int _)) throw new Exception("Invalid entry ID.");
            if (STEntryID.ToLower() != "null" && STEntryID.Length > 250) throw new Exception("Key ID too large.");

            return DTO.VehicleRoadWorthinessAttachment(await Utils.V("EXEC VehicleRoadWorthinessAttachment_Get @AESTEntryID = " + AESTEntryID + ", @STEntryID = " + Utils.SingleQuotesExceptNull(STEntryID)));
        }

        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(string STEntryID, int CurrentPage, int RowsPerPage)
        {
            return DTO.VehicleRoadWorthinessAttachment(await Utils.V(ErpWeb.Services.Models.VehicleRoadWorthinessAttachment.ALL(STEntryID, CurrentPage, RowsPerPage)));
        }

        /// <summary>
        /// FieldName is bracketed with each "]" doubled, so "a]b" becomes "[a]]b]". With FieldValue
        /// 5 this appends " WHERE [a]]b] = 5".
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(string SysFilter, string FieldName, int FieldValue, int CurrentPage, int RowsPerPage)
        {
            return DTO.VehicleRoadWorthinessAttachment(await Utils.V(ErpWeb.Services.Models.VehicleRoadWorthinessAttachment.ALL(SysFilter, CurrentPage, RowsPerPage) + " WHERE [" + FieldName.Replace("]", "]]") + "] = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// AdditionalFilter must pass IsFilterCondition and is then appended directly after the ALL
        /// query, with no separator added.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(string SysFilter, int CurrentPage, int RowsPerPage, string AdditionalFilter)
        {
            if (!IsFilterCondition(AdditionalFilter)) throw new Exception("Invalid filter");
            return DTO.VehicleRoadWorthinessAttachment(await Utils.V(ErpWeb.Services.Models.VehicleRoadWorthinessAttachment.ALL(SysFilter, CurrentPage, RowsPerPage) + AdditionalFilter));
        }

    }
}
