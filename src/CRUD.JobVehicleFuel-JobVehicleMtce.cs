using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Web; using System.Web.Mvc; using System.IO; using System.Net;
using System.Net.Http;
using A;namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region JobVehicleFuels

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel()
        {
            SqlDataReader sqlReader = await MyCode.Utils.V(Models.JobVehicleFuel.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(int ID)
        {
            SqlDataReader sqlReader = await MyCode.Utils.V(OTWB.B(2133945) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(string search, int offset, int pageSize)
        {
            SqlDataReader sqlReader = await MyCode.Utils.V(Models.JobVehicleFuel.ALL(search, offset, pageSize));
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(string search, string orderBy, int start, int offset, int pageSize)
        {
            SqlDataReader sqlReader = await MyCode.Utils.V(Models.JobVehicleFuel.ALL(search, offset, pageSize) + OTWB.B(1493668) + SafeOrderBy(orderBy) + OTWB.B(1493675) + start.ToString(CultureInfo.InvariantCulture));
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(string search, int offset, int pageSize, string orderBy)
        {
            SqlDataReader sqlReader = await MyCode.Utils.V(Models.JobVehicleFuel.ALL(search, offset, pageSize) + SafeOrderBy(orderBy));
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(string RegNo, string ExpNo, string EntryID, string TransDate, string JobStatusID, string VehicleID)
        {
            int n;

            if (RegNo.ToLower() != OTWB.B(1525) && !int.TryParse(RegNo, out n))
            {
                throw new Exception(OTWB.B(2127917));
            }

            if (ExpNo.ToLower() != OTWB.B(1525) && !int.TryParse(ExpNo, out n))
            {
                throw new Exception(OTWB.B(1577362));
            }

            if (EntryID.ToLower() != OTWB.B(1525) && !int.TryParse(EntryID, out n))
            {
                throw new Exception(OTWB.B(1853001));
            }
            DateTime d;

            if (TransDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(TransDate, out d))
            {
                throw new Exception(OTWB.B(2128186));
            }
            if (JobStatusID.ToLower() != OTWB.B(1525) && !int.TryParse(JobStatusID, out n))
            {
                throw new Exception(OTWB.B(2128269));
            }

            if (VehicleID.ToLower() != OTWB.B(1525) && !int.TryParse(VehicleID, out n))
            {
                throw new Exception(OTWB.B(2128368));
            }
            string sql = OTWB.B(2134060) + RegNo + OTWB.B(1577094) + ExpNo + OTWB.B(1854488) + EntryID + OTWB.B(2128823) + TransDate + OTWB.B(2128866) + JobStatusID + OTWB.B(2128947) + VehicleID + OTWB.B(1508159);
            SqlDataReader sqlReader = await MyCode.Utils.V(sql);
            return DTO.JobVehicleFuel(sqlReader);
        }

        public static async Task<JobVehicleFuel> UpdateJobVehiclefuel(Models.JobVehicleFuel jobVehiclefuel)
        {
            List<JobVehicleFuel> vehiclefuel = await JobVehicleFuel(jobVehiclefuel.EntryID);

            if (vehiclefuel == null || vehiclefuel.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }

            JobVehicleFuel vehiclefuelToUpdate = vehiclefuel[0];
            if (vehiclefuelToUpdate.SysRowVersion != jobVehiclefuel.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }

            if (jobVehiclefuel.UpdatedBy.HasValue && vehiclefuelToUpdate.CreatedBy.HasValue)
            {
                if (vehiclefuelToUpdate.CreatedBy.Value != jobVehiclefuel.UpdatedBy.Value)
                {
                    List<Config> administrators = await DTO.Config(OTWB.B(14533) + jobVehiclefuel.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    if (administrators == null || administrators.Count == 0)
                    {
                        List<UserData> user;
                        user = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + vehiclefuelToUpdate.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                        if (user != null && user.Count > 0)
                        {
                            if (user[0].IsActive && !user[0].IsDeleted)
                            {
                                DataTable dt;
                                dt = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + jobVehiclefuel.UpdatedBy.Value.ToString() + OTWB.B(2226) + vehiclefuelToUpdate.CreatedBy.Value.ToString() + OTWB.B(1492969));
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                                {
                                    throw new Exception(OTWB.B(1492988));
                                }
                                dt = null;
                            }
                        }
                        administrators = null;
                        user = null;
                    }
                }
            }

            return vehiclefuelToUpdate;
        }

        #if REPEAT // built in CRUD.InvoiceSettlementWht-AddressLocationUsage.cs
        private static string SafeOrderBy(string orderBy)
        {
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort expression.", "orderBy");
            }
            return orderBy;
        }
        #endif
        #endregion JobVehicleFuels

        #region JobVehicleMtces

        public static async Task<List<JobVehicleMtce>> NewJobVehicleMtce(Models.JobVehicleMtce jobvehicleMtce)
        {
            await BusinessLogic.ValidateBeforePost(jobvehicleMtce, MyCode.Utils.CrudAction.Create);
            string Column;
            string ColVal;
            string Value;
            string Col;
            Column = "";
            ColVal = "";
            Value = "";
            Col = "";
            string Reference;
            Reference = "";
            Reference = MyCode.Utils.valNull(jobvehicleMtce.JobFK.ToString(CultureInfo.InvariantCulture), true);
            ColVal = ColVal + OTWB.B(2127287) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1547125);
            Col = Col + OTWB.B(1547140) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            ColVal = ColVal + OTWB.B(1577094) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1529957);
            Col = Col + OTWB.B(1529980) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.Mileage.ToString(CultureInfo.InvariantCulture), true);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(2133860);
            Col = Col + OTWB.B(2133879) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.MaintenanceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ColVal = ColVal + OTWB.B(1792497) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1792548);
            Col = Col + OTWB.B(1792587) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1631039);
            Col = Col + OTWB.B(1631078) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.Amount.ToString(CultureInfo.InvariantCulture), true);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1501457);
            Col = Col + OTWB.B(1501474) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.CurrencyFK.ToString(), true);
            ColVal = ColVal + OTWB.B(1852210) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1506533);
            Col = Col + OTWB.B(1506558) + Reference;
            Reference = MyCode.Utils.valNull(MyCode.Utils.ToDateString(jobvehicleMtce.TransDate));
            ColVal = ColVal + OTWB.B(1499595) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1499630);
            Col = Col + OTWB.B(1499653) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.Reference);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1962711);
            Col = Col + OTWB.B(1962734) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.Notes);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1493949);
            Col = Col + OTWB.B(1493964) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.CreatedBy.ToString(), true);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1492285);
            Col = Col + OTWB.B(1492308) + Reference;
            Reference = MyCode.Utils.valNull(MyCode.Utils.ToDateString(jobvehicleMtce.CreatedOn));
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1492337);
            Col = Col + OTWB.B(1492360) + Reference;
            Reference = OTWB.B(1525);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1492389);
            Col = Col + OTWB.B(1492412) + Reference;
            Reference = OTWB.B(1525);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1492441);
            Col = Col + OTWB.B(1492464) + Reference;
            Reference = OTWB.B(1534);
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(1492493);
            Col = Col + OTWB.B(1492516) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.CostAllocation.ToString(), true);
            ColVal = ColVal + OTWB.B(2127565) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(2127610);
            Col = Col + OTWB.B(2127643) + Reference;
            Reference = MyCode.Utils.valNull(jobvehicleMtce.ItemCount.ToString(), true);
            ColVal = ColVal + OTWB.B(2127682) + Reference;
            Value = Value + OTWB.B(2226) + Reference;
            Column = Column + OTWB.B(2127717);
            Col = Col + OTWB.B(2127740) + Reference;
            SqlDataReader sqlReader = await MyCode.Utils.I(OTWB.B(2134171), Column.Substring(2), Value.Substring(2), Col.Substring(2), ColVal.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.JobVehicleMtce(sqlReader);
        }

        #endregion JobVehicleMtces
    }
}
