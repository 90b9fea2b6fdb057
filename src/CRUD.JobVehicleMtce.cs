/*
 * Reads, edits and deletes vehicle maintenance detail rows in ejm.tJobVehicleMtce by building SQL
 * text in strings. JobVehicleMtce(int) returns one detail row joined to its job, title, vehicle,
 * maintenance type, service provider, currency and user names. The other JobVehicleMtce overloads
 * return a default page, a caller-filtered page, or rows matched on seven exact filters. PostEdit
 * and PostDelete run BusinessLogic.ValidateBeforePost and then the private ValidateBeforePost,
 * which reloads the stored row through JobVehicleMtce(int) and checks its version and permissions.
 * Every method wraps its body in a try/catch that rethrows, so exceptions reach the caller
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //primary table 
        public static async Task<List<JobVehicleMtce>> JobVehicleMtce(int EntryID)
        {
            try
            {
                // Every join is LEFT OUTER, so a detail row still comes back, with null joined
                // columns, when its job, vehicle, provider, currency or user row is missing. The
                // WHERE tests only EntryID and not IsDeleted, so a row marked deleted is also
                // found.
                SqlDataReader dr1 = await Utils.V(
                    "SELECT ejmv.EntryID, ejmv.JobFK, ejmv.VehicleFK, ejmv.Mileage, ejmv.MaintenanceTypeFK, ejmv.ServiceProviderFK, ejmv.Amount, ejmv.CurrencyFK, ejmv.TransDate, ejmv.Reference, ejmv.Notes, ejmv.Attachments, ejmv.SysRowVersion, ejmv.CreatedBy, jm.OpeningDate, jm.TitleFK , t.Name AS Title , vm.Code AS VehicleFKCode , vm.RegistrationNumber AS RegistrationNumber , vm.Description AS VehicleDescription , p.Code AS MaintenanceTypeFKCode , p.Name AS MaintenanceTypeFKName , o.Code AS ServiceProviderFKCode , o.Name AS ServiceProviderFKName , o.BusinessName AS BusinessName , o.CommercialRegistrationNo AS CommercialRegistrationNo , o.VatNumber AS VatNumber , o.Website AS Website , o.Manager1 AS Manager1 , o.ResponsiblePerson1 AS ResponsiblePerson1 , o.Phone1 AS Phone1 , o.Mobile1 AS Mobile1 , o.Email1 AS Email1 , o.Manager2 AS Manager2 , o.ResponsiblePerson2 AS ResponsiblePerson2 , o.Phone2 AS Phone2 , o.Mobile2 AS Mobile2 , o.Email2 AS Email2 , o.Address AS Address , o.Comment AS Comment , o.InActive AS InActive , o.CreatedBy AS createdBy , o.CreatedOn AS CreatedOn , o.UpdatedBy AS UpdatedBy , o.UpdatedOn AS UpdatedOn , c.Code AS CurrencyFKCode , c.Name AS CurrencyFKName , c.ExchangeRate AS ExchangeRate , c.BankName AS BankName , c.Iban AS Iban , c.AccountNumber AS AccountNumber , cu.Name AS createdByName , uu.Name AS updatedByName FROM [ejm].[tJobVehicleMtce] ejmv LEFT OUTER JOIN [ejm].[tJobMtce] jm ON ejmv.JobFK = jm.EntryID LEFT OUTER JOIN [sDef].[vTitle] t ON jm.TitleFK = t.EntryID LEFT OUTER JOIN [ejm].[tVehicleMst] vm ON ejmv.VehicleFK = vm.EntryID LEFT OUTER JOIN [ejm].[tMaintenanceType] p ON ejmv.MaintenanceTypeFK = p.EntryID LEFT OUTER JOIN [ejm].[tServiceProvider] o ON ejmv.ServiceProviderFK = o.EntryID LEFT OUTER JOIN [sDef].[tCurrency] c ON ejmv.CurrencyFK = c.EntryID LEFT OUTER JOIN [igr].[tUser] cu ON ejmv.CreatedBy = cu.EntryID LEFT OUTER JOIN [igr].[tUser] uu ON ejmv.UpdatedBy = uu.EntryID WHERE ejmv.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
                // DTO.JobVehicleMtce turns the reader into a list; the private ValidateBeforePost
                // treats any count other than one as not found.
                return (DTO.JobVehicleMtce(dr1));
            }
            catch
            {
                // throw; rethrows the caught exception with its original stack trace, so this
                // catch adds no handling.
                throw;
            }
        }
        //Post Edit
        public static async Task<List<JobVehicleMtce>> PostEdit(
            JobVehicleMtce nrw)
        {
            try
            {
                // Business validation runs before the stored row is read, so a rule failure throws
                // before any lookup in this method.
                await BusinessLogic.ValidateBeforePost(nrw, Utils.CrudAction.Edit);
                string strChange = "";
                string strKey = "";
                string o = "";
                string n = "";
                // or is the stored row after the version and permission checks, and every
                // comparison below is against it.
                JobVehicleMtce or = await CRUD.ValidateBeforePost(nrw);
                o = Utils.valNull(nrw.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // strKey holds the marker and the id, for example "|Key|15" for EntryID 15;
                // Substring(5) later removes the five-character marker, leaving "15".
                strKey = strKey + "|Key|" + o;
                // Compare JobFK New Value
                o = Utils.valNull(nrw.JobFK.ToString(CultureInfo.InvariantCulture), true);
                // Compare JobFK Old Value
                n = Utils.valNull(or.JobFK.ToString(CultureInfo.InvariantCulture), true);
                // Here o holds the incoming value and n the stored one, both in valNull form, so a
                // field is listed only when its SQL text differs.
                if (o != n)
                {
                    // Each change is appended as a space, the column name, "=>" and the new value;
                    // JobFK 12 and Mileage 3400 give " JobFK=>12 Mileage=>3400".
                    strChange = strChange + " JobFK=>" + o;
                }
                // Compare VehicleFK New Value
                o = Utils.valNull(nrw.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
                // Compare VehicleFK Old Value
                n = Utils.valNull(or.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
                if (o != n) strChange = strChange + " VehicleFK=>" + o;
                // Compare Mileage New Value
                o = Utils.valNull(nrw.Mileage.ToString(CultureInfo.InvariantCulture), true);
                // Compare Mileage Old Value
                n = Utils.valNull(or.Mileage.ToString(CultureInfo.InvariantCulture), true);
                if (o != n) strChange = strChange + " Mileage=>" + o;
                // Compare MaintenanceTypeFK New Value
                o = Utils.valNull(nrw.MaintenanceTypeFK.ToString(CultureInfo.InvariantCulture), true);
                // Compare MaintenanceTypeFK Old Value
                n = Utils.valNull(or.MaintenanceTypeFK.ToString(CultureInfo.InvariantCulture), true);
                if (o != n) strChange = strChange + " MaintenanceTypeFK=>" + o;
                // Compare ServiceProviderFK New Value
                o = Utils.valNull(nrw.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
                // Compare ServiceProviderFK Old Value
                n = Utils.valNull(or.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
                if (o != n) strChange = strChange + " ServiceProviderFK=>" + o;
                // Compare Amount New Value
                o = Utils.valNull(nrw.Amount.ToString(CultureInfo.InvariantCulture), true);
                // Compare Amount Old Value
                n = Utils.valNull(or.Amount.ToString(CultureInfo.InvariantCulture), true);
                if (o != n) strChange = strChange + " Amount=>" + o;
                // Compare CurrencyFK New Value
                o = Utils.valNull(nrw.CurrencyFK.ToString(), true);
                // Compare CurrencyFK Old Value
                n = Utils.valNull(or.CurrencyFK.ToString(), true);
                if (o != n) strChange = strChange + " CurrencyFK=>" + o;
                // Compare TransDate New Value
                o = Utils.valNull(Utils.ToDateString(nrw.TransDate));
                // Compare TransDate Old Value
                n = Utils.valNull(Utils.ToDateString(or.TransDate));
                if (o != n) strChange = strChange + " TransDate=>" + o;
                // Compare Reference New Value
                o = Utils.valNull(nrw.Reference);
                // Compare Reference Old Value
                n = Utils.valNull(or.Reference);
                if (o != n) strChange = strChange + " Reference=>" + o;
                // Compare Notes New Value
                o = Utils.valNull(nrw.Notes);
                // Compare Notes Old Value
                n = Utils.valNull(or.Notes);
                if (o != n) strChange = strChange + " Notes=>" + o;
                // UpdatedBy and UpdatedOn are compared like the data fields, so an edit that only
                // carries a new UpdatedOn still produces a change entry.
                o = Utils.valNull(nrw.UpdatedBy.ToString(), true);
                n = Utils.valNull(or.UpdatedBy.ToString(), true);
                if (o != n) strChange = strChange + " UpdatedBy=>" + o;
                o = Utils.valNull(Utils.ToDateString(nrw.UpdatedOn));
                n = Utils.valNull(Utils.ToDateString(or.UpdatedOn));
                if (o != n) strChange = strChange + " UpdatedOn=>" + o;
                // Compare IsDeleted New Value
                o = Utils.valNull(nrw.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                // Compare IsDeleted Old Value
                n = Utils.valNull(or.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                // A change to IsDeleted alone is enough to send an edit.
                if (o != n) strChange = strChange + " IsDeleted=>" + o;
                // Compare CostAllocation New Value
                o = Utils.valNull(nrw.CostAllocation.ToString(), true);
                // Compare CostAllocation Old Value
                n = Utils.valNull(or.CostAllocation.ToString(), true);
                if (o != n) strChange = strChange + " CostAllocation=>" + o;
                // Compare ItemCount New Value
                o = Utils.valNull(nrw.ItemCount.ToString(), true);
                // Compare ItemCount Old Value
                n = Utils.valNull(or.ItemCount.ToString(), true);
                if (o != n) strChange = strChange + " ItemCount=>" + o;
                // update
                if (strChange == "")
                {
                    // With nothing changed, the method returns null rather than an empty list, and
                    // Utils.K is not called.
                    return (null);
                }
                // Substring(1) drops the leading space of strChange; in the key, semicolons become
                // commas after the marker is removed.
                SqlDataReader dr1 = await Utils.K("ejm.spDetailEditJobVehicleMtce",
                    strChange.Substring(1),
                    strKey.Substring(5).Replace(";", ","));
                return (DTO.JobVehicleMtce(dr1));
            }
            catch
            {
                throw;
            }
        }
        //Post Delete
        public static async Task<int> PostDelete(
            JobVehicleMtce nrw)
        {
            try
            {
                // Delete runs the same two validations as edit, so a stale SysRowVersion or a
                // refused permission throws before Utils.M.
                await BusinessLogic.ValidateBeforePost(nrw, Utils.CrudAction.Delete);
                string strKeys = "";
                string strKey = "";
                JobVehicleMtce or = await CRUD.ValidateBeforePost(nrw);
                strKey = nrw.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(strKey))
                {
                    strKey = "0";
                }
                // The key uses the same "|Key|" marker as in PostEdit, and Substring(5) strips it
                // so only the id text goes with the procedure name.
                strKeys = strKeys + "|Key|" + strKey;
                return (await Utils.M("ejm.spDetailEditJobVehicleMtce",
                    strKeys.Substring(5).Replace(";", ",")));
            }
            catch
            {
                throw;
            }
        }
        //Validate Before Post
        private static async Task<JobVehicleMtce> ValidateBeforePost(
            JobVehicleMtce nrw)
        {
            try
            {
                // Reloads the row through JobVehicleMtce(int); a null list or any count other than
                // one throws "Record not found 01".
                var list = await CRUD.JobVehicleMtce(nrw.EntryID);
                if (list == null || list.Count != 1) throw new Exception("Record not found 01");
                JobVehicleMtce or = list[0];
                // SysRowVersion must equal the value the caller read; otherwise the row changed in
                // between and the edit or delete is refused.
                if (or.SysRowVersion != nrw.SysRowVersion) throw new Exception("Invalid Record Version");
                // The checks run only when UpdatedBy and the stored CreatedBy both have values and
                // differ. A creator 5 edited by 5 skips them, while one edited by 9 runs them.
                if (nrw.UpdatedBy.HasValue && (or.CreatedBy.HasValue && or.CreatedBy.Value !=
                                               nrw.UpdatedBy.Value))
                {
                    // Looks for a non-deleted tUsersConfigFunctionVisibility row whose EntryID
                    // equals UpdatedBy; any row found ends the checks and the change goes ahead.
                    var entities =
                        await DTO.Config("SELECT ucfv.EntryID, ucfv.UsersConfigFK, ucfv.Tag1, ucfv.Tag2, ucfv.Tag3, ucfv.Tag4, ucfv.Tag5, ucfv.Notes, ucfv.SysRowVersion FROM [igr].[tUsersConfigFunctionVisibility] ucfv  " +
                                         @" WHERE (ucfv.IsDeleted = 0) "
                                         + " AND (ucfv.EntryID = " + nrw.UpdatedBy.Value + ")");
                    if (entities == null || entities.Count == 0)
                    {
                        // The user query compares ue.EntryID with both the session user id and the
                        // stored CreatedBy, so it returns a row only when those ids are equal. The
                        // row must also match the session id and be active and not deleted.
                        // Missing session values fall back to "0".
                        var dr2 = await DTO.UserData(@"SELECT ue.EntryID, ue.Code, ue.Name, ue.Title, ue.Alias, ue.BasicSalary, 
ue.FavNumber, ue.IdNumber, ue.HireDate, ue.EndDate, ue.Supervisor, ue.WorkHours, 
ue.OverTimeHourCost, ue.WorkDays, ue.OverTimeDayCost, ue.Notes, ue.SysRowVersion, ue.IsActive, ue.IsDeleted, ue.AssignHotAccess, ue.UsersGroupFK
FROM [igr].[tUser] ue  WHERE ue.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                    " AND ue.SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                    " AND ue.EntryID = " + or.CreatedBy.Value + " AND ue.IsActive = " +
                                                    1 + " AND ue.IsDeleted = " + 0);
                        // Only a returned active, non-deleted user leads to the group check; with
                        // no such user, the stored row is returned without it.
                        if (dr2 != null && dr2.Count > 0 && dr2[0].IsActive &&
                            !dr2[0].IsDeleted)
                        {
                            // Looks for groups that contain the updating user and also contain the
                            // stored creator, that is, whether the two users share a group.
                            var dt = await
                                Utils.GetDTAsync(
                                    @"SELECT dbo.tUsersGroup.EntryID FROM  igr.tUsersGroup INNER JOIN
                                                      igr.tGroup ON igr.tUsersGroup.GroupFK = igr.tGroup.EntryID
                                                      WHERE (igr.tUsersGroup.UserFK = " + nrw.UpdatedBy.Value +
                                    " AND igr.tGroup.EntryID IN (SELECT igr.tUsersGroup.GroupFK FROM igr.tUsersGroup WHERE igr.tUsersGroup.UserFK = " +
                                    or.CreatedBy.Value + "))", false, "", "");
                            // A null table, no rows or an empty first cell means no shared group
                            // was found, and the method throws "User permission is denied".
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("User permission is denied");
                            dt = null;
                        }
                        dr2 = null;
                    }
                    entities = null;
                }
                // Returns the stored row so PostEdit can compare against it.
                return (or);
            }
            catch
            {
                throw;
            }
        }
        public static async Task<List<JobVehicleMtce>> JobVehicleMtce()
        {
            try
            {
                // Default page: empty filter text, with Utils.PageNumberDefault and
                // Utils.PageSizeDefault passed to JobVehicleMtce.ALL.
                SqlDataReader dr1 = await Utils.V(ErpWeb.Services.Models.JobVehicleMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return (DTO.JobVehicleMtce(dr1));
            }
            catch
            {
                throw;
            }
        }
        public static async Task<List<JobVehicleMtce>> JobVehicleMtce(string sqlStatement, 
            int pageIndex, int pageSize)
        {
            try
            {
                // sqlStatement, pageIndex and pageSize are passed straight to JobVehicleMtce.ALL
                // with no checks here.
                SqlDataReader dr1 = await Utils.V(ErpWeb.Services.Models.JobVehicleMtce.ALL(sqlStatement, pageIndex, pageSize));
                return (DTO.JobVehicleMtce(dr1));
            }
            catch
            {
                throw;
            }
        }
        public static async Task<List<JobVehicleMtce>> JobVehicleMtce(string JobFK,
        string VehicleFK,
        string MaintenanceTypeFK,
        string ServiceProviderFK,
        string TransDate,
        string CostAllocation,
        string ItemCount)
        {
            try
            {
                int i;
                DateTime dt;
                // Each argument must be "0" or parse as an integer, or as a date for TransDate,
                // and this is checked before any SQL is built. ToLower has no effect on "0". The
                // parsed values in i and dt are discarded, so the original strings are what get
                // inserted.
                if (JobFK.ToLower() != "0" && !int.TryParse(JobFK, out i))
                {
                    throw new Exception("JobFK not an integer");
                }
                if (VehicleFK.ToLower() != "0" && !int.TryParse(VehicleFK, out i))
                {
                    throw new Exception("VehicleFK not an integer");
                }
                if (MaintenanceTypeFK.ToLower() != "0" && !int.TryParse(MaintenanceTypeFK, out i))
                {
                    throw new Exception("MaintenanceTypeFK not an integer");
                }
                if (ServiceProviderFK.ToLower() != "0" && !int.TryParse(ServiceProviderFK, out i))
                {
                    throw new Exception("ServiceProviderFK not an integer");
                }
                if (TransDate.ToLower() != "0" && !DateTime.TryParse(TransDate, out dt))
                {
                    throw new Exception("TransDate not a date");
                }
                if (CostAllocation.ToLower() != "0" && !int.TryParse(CostAllocation, out i))
                {
                    throw new Exception("CostAllocation not an integer");
                }
                if (ItemCount.ToLower() != "0" && !int.TryParse(ItemCount, out i))
                {
                    throw new Exception("ItemCount not an integer");
                }
                // "0" is not a wildcard: it is written as an equality, so JobFK "0" matches only
                // rows whose JobFK is 0. All seven conditions are ANDed with IsDeleted = 0, and
                // TransDate alone is wrapped in single quotes; CostAllocation "2" gives
                // "(ejmv.CostAllocation = 2)".
                SqlDataReader dr1 = await Utils.V(
                    "SELECT ejmv.EntryID, ejmv.JobFK, ejmv.VehicleFK, ejmv.Mileage, ejmv.MaintenanceTypeFK, ejmv.ServiceProviderFK, ejmv.Amount, ejmv.CurrencyFK, ejmv.TransDate, ejmv.Reference, ejmv.Notes, ejmv.Attachments, ejmv.SysRowVersion, ejmv.CreatedBy FROM [ejm].[tJobVehicleMtce] ejmv WHERE (ejmv.IsDeleted = 0) AND (ejmv.JobFK = " + JobFK +
                    ") AND (ejmv.VehicleFK = " + VehicleFK +
                    ") AND (ejmv.MaintenanceTypeFK = " + MaintenanceTypeFK +
                    ") AND (ejmv.ServiceProviderFK = " + ServiceProviderFK +
                    ") AND (ejmv.TransDate = '" + TransDate +
                    "') AND (ejmv.CostAllocation = " + CostAllocation +
                    ") AND (ejmv.ItemCount = " + ItemCount + ")");
                return (DTO.JobVehicleMtce(dr1));
            }
            catch
            {
                throw;
            }
        }
    }
}
