/*
 * Checks and reads vehicle inspections and inserts vehicle inspection attachments, building SQL by
 * concatenation and running it through Utils. Update loads the stored inspection by EntryID and
 * refuses a SysRowVersion mismatch. When the updater is not the creator, it queries Config, then
 * UserData, then Resident_Contractor before returning the stored row. The read overloads run
 * either the model's ALL paged query with optional suffixes or a stored procedure. Create
 * validates an attachment and builds matching column, value, assignment and condition lists for
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored inspection. It throws on a missing row, a stale row version, or a
        /// non-creator whose contractor lookup fails.
        /// </summary>
        public static async Task<VehicleInspection> Update(VehicleInspection inVehicleInspection)
        {
            VehicleInspection VehicleInspection = null;
            List<VehicleInspection> lst;
            List<Config> Configs;
            List<UserData> Approver;

            // Goes through the int overload, which executes VehicleInspection_resident with this
            // id. Zero rows and several rows both count as invalid.
            lst = await CRUD.VehicleInspection(inVehicleInspection.EntryID);
            if (lst is null || lst.Count != 1)
                throw new Exception("Invalid Record ID");

            VehicleInspection = lst[0];

            // The caller must send back the SysRowVersion it read, so a row changed in the
            // meantime is refused.
            if (VehicleInspection.SysRowVersion != inVehicleInspection.SysRowVersion)
                throw new Exception("Record Updated By Another User");

            // Permission checks apply only when both user ids are known and differ.
            if (inVehicleInspection.UpdatedBy.HasValue && VehicleInspection.CreatedBy.HasValue &&
                VehicleInspection.CreatedBy.Value != inVehicleInspection.UpdatedBy.Value)
            {
                // An active, non-deleted Config row with Json UpdateMyRecord, Title "Current
                // Month" and Month equal to the updater id lets the update through with no further
                // checks.
                Configs = await DTO.Config("select * from Config where (Json='UpdateMyRecord' and Month =" + inVehicleInspection.UpdatedBy.Value.ToString() + ") and IsActive=1 and IsDeleted = 0 and Title = 'Current Month'");
                if (Configs is null || Configs.Count == 0)
                {
                    Approver = await DTO.UserData("select * from UserData where FirstName + ' '+LastName in (select Approver from Config where Json='VPO_ApprovalSetting' and Category = 'Resident' and IsActive=1 and IsDeleted = 0 and ["
                        + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.GetSessionValue(Sessions.SessionID, "") +
                        "] like '%,'+ cast(UserData.EntryID as nvarchar(50))+',%' and " + VehicleInspection.CreatedBy.Value.ToString() +
                        "'%'+UserData.FirstName + ' '+UserData.LastName+'%'" + 1.ToString() +
                        ") and IsActive=1 and IsDeleted = 0" + 1.ToString());
                    // Only an active, non-deleted first user row leads to the contractor check. An
                    // empty result lets the update through.
                    if (Approver != null && Approver.Count > 0 && Approver[0].IsActive == true && Approver[0].IsDeleted == false)
                    {
                        // Selects policyNoPrefix from Resident_Contractor rows whose Email equals
                        // the updater's email and also the creator's email, each taken with top(1)
                        // from UserData.
                        var dt = await Utils.GetDTAsync("select policyNoPrefix from Resident_Contractor " +
                            "where Email = (select top(1)Email from UserData where EntryID = " + inVehicleInspection.UpdatedBy.Value.ToString() + ") and " +
                            "Email = (select top(1)Email from UserData where EntryID = " + VehicleInspection.CreatedBy.Value.ToString() + ");");
                        // A null table, no rows, or an empty first cell all deny access. A
                        // database null also converts to an empty string here.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("Access Denied");
                        }
                        dt = null;
                    }
                    Configs = null;
                    Approver = null;
                }
            }

            return VehicleInspection;
        }


        /// <summary>
        /// Default listing with an empty filter and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<VehicleInspection>> VehicleInspection()
        {

            return DTO.VehicleInspection(await Utils.V(Models.VehicleInspection.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }

        public static async Task<List<VehicleInspection>> VehicleInspection(int UserData)
        {

            // The integer is formatted with the invariant culture. Update depends on this
            // procedure returning the single matching inspection.
            return DTO.VehicleInspection(await Utils.V(@"EXEC VehicleInspection_resident " + UserData.ToString(CultureInfo.InvariantCulture)));

        }

        public static async Task<List<VehicleInspection>> VehicleInspection(string Filter, string Sort)
        {

            int n;

            // Each argument must be the text null, in any case, or an integer. For example "3" and
            // "NULL" pass, while "abc" throws.
            if (Filter.ToLower() != "null" && !int.TryParse(Filter, out n))
                throw new Exception("1st permeter Must be int");

            if (Sort.ToLower() != "null" && !int.TryParse(Sort, out n))
                throw new Exception("2nd Permeter Must be Sort Collum index");

            string Sql = @"exec VehicleInspection(ALL|null," + Filter + "," + Sort;

            return DTO.VehicleInspection(await Utils.V(Sql));

        }

        public static async Task<List<VehicleInspection>> VehicleInspection(string UserFilter, int pagenum, int perpage)
        {

            return DTO.VehicleInspection(await Utils.V(Models.VehicleInspection.ALL(UserFilter, pagenum, perpage)));

        }



        public static async Task<List<VehicleInspection>> VehicleInspection(string UserFilter, int pagenum, int perpage, string strWhere)
        {

            // The extra SQL must pass IsFilterCondition before it is appended to the paged query.
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            return DTO.VehicleInspection(await Utils.V(Models.VehicleInspection.ALL(UserFilter, pagenum, perpage) + strWhere));

        }

        public static async Task<List<VehicleInspection>> VehicleInspection(string UserFilter, string orderby, int order, int pagenum, int perpage)
        {

            // Appends orderby, the literal +' '+ and the order number to the paged query.
            return DTO.VehicleInspection(await Utils.V(Models.VehicleInspection.ALL(UserFilter, pagenum, perpage) + "" + orderby + "+' '+"
                + order.ToString(CultureInfo.InvariantCulture)));

        }

        /// <summary>
        /// Inserts one attachment and returns the rows from Utils.I as mapped by
        /// DTO.VehicleInspectionAttachment.
        /// </summary>
        public static async Task<List<VehicleInspectionAttachment>> Create(
           VehicleInspectionAttachment inVehicleInspectionAttachment)
        {

            await BusinessLogic.ValidateBeforePost(inVehicleInspectionAttachment, Utils.CrudAction.Create);

            string pId = "", pName = "", pValue = "", pContent = "", pWhere = "";

            // pId holds each formatted value in turn. Each column adds a comma-prefixed entry to
            // pName, pValue and pContent, and only VehicleInspectionFK and Filename add to pWhere.
            pId = Utils.valNull(inVehicleInspectionAttachment.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            pWhere = pWhere + " and VehicleInspectionFK = " + pId;
            pName = pName + ",VehicleInspectionFK";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",VehicleInspectionFK = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.Filename);
            pWhere = pWhere + " and Filename = " + pId;
            pName = pName + ",Filename";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",Filename = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.FileSize.ToString(), true);
            pName = pName + ",FileSize";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",FileSize = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.MimeType);
            pName = pName + ",MimeType";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",MimeType = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.Notes);
            pName = pName + ",Notes";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",Notes = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.AttachmentType.ToString(), true);
            pName = pName + ",AttachmentType";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",AttachmentType = " + pId;
            pId = Utils.valNull(inVehicleInspectionAttachment.CreatedBy.ToString(), true);
            pName = pName + ",CreatedBy";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",CreatedBy = " + pId;
            pId = Utils.valNull(Utils.ToDateString(inVehicleInspectionAttachment.CreatedOn));
            pName = pName + ",CreatedOn";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",CreatedOn = " + pId;
            // IsDeleted and IsActive are written as 0 and SysRowVersion as 1, whatever the
            // incoming object holds.
            pId = "0";
            pName = pName + ",IsDeleted";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",IsDeleted = " + pId;
            pId = "0";
            pName = pName + ",IsActive";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",IsActive = " + pId;
            pId = "1";
            pName = pName + ",SysRowVersion";
            pValue = pValue + ',' + pId;
            pContent = pContent + ",SysRowVersion = " + pId;

            // Substring(1) drops the leading comma from the three lists, and Substring(5) drops
            // the leading " and ", which is five characters, from pWhere. A quoted 'null' in the
            // condition is turned into bare null.
            return DTO.VehicleInspectionAttachment(await Utils.I(
                "VehicleInspectionAttachment",
                pName.Substring(1), pValue.Substring(1), pContent.Substring(1),
                pWhere.Substring(5).Replace("'null'", "null")
            ));
        }
    }
}
