using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    #region "MODEL"

    #endregion

    public static partial class DTO
    {
        #if REPEAT // built in DTO.BilledVehicle.cs
        public static List<BilledVehicle> BilledVehicle (SqlDataReader reader)
        {
            List<BilledVehicle> collection = new List<BilledVehicle>();
            while(reader.Read())
            {
                BilledVehicle temp = new BilledVehicle();
                temp.EntryID = Convert.ToInt32(reader["EntryID"]);
                temp.VehicleFK = reader["VehicleFK"]==DBNull.Value ? 0 : Convert.ToInt32(reader["VehicleFK"]);
                temp.BilledVehicleClassFK = reader["BilledVehicleClassFK"].ToString() != "" ? Convert.ToInt32(reader["BilledVehicleClassFK"]):0;
                temp.BillGroupFK = reader["BillGroupFK"]==DBNull.Value ? 0 : byte.Parse(reader["BillGroupFK"].ToString());
                temp.DateStarted = Convert.ToDateTime(reader["DateStarted"]);
                temp.DateStopped = reader["DateStopped"]==DBNull.Value ? (DateTime?) null : Convert.ToDateTime(reader["DateStopped"]);
                temp.Notes = reader["Notes"].ToString();
                temp.SysRowVersion = (reader["SysRowVersion"]==DBNull.Value ? "" : Convert.ToBase64String((byte[])reader["SysRowVersion"]));
                temp.CreatedBy = reader["CreatedBy"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["CreatedBy"]);
                temp.CreatedOn = Convert.ToDateTime(reader["CreatedOn"]);
                temp.UpdatedBy = reader["UpdatedBy"] == DBNull.Value ? (int?)null : Convert.ToInt32(reader["UpdatedBy"]);
                temp.UpdatedOn = Convert.ToDateTime(reader["UpdatedOn"]);
                temp.IsDeleted = Convert.ToBoolean(reader["IsDeleted"]);

                #region "NAVIGATION PROPERTIES"

                temp.VehicleFK_Vehicle = new Vehicle();
                temp.VehicleFK_Vehicle.EntryID = reader["EntryID~VehicleClass"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~VehicleClass"]);
                temp.VehicleFK_Vehicle.TrackerNo = reader["TrackerNo~Asset"].ToString();
                temp.VehicleFK_Vehicle.ImeiNo = reader["ImeiNo~Asset"].ToString();
                temp.VehicleFK_Vehicle.DateOfTransaction = reader["DateOfTransaction~Asset"]==DBNull.Value ? (DateTime?) null : Convert.ToDateTime(reader["DateOfTransaction~Asset"]);
                temp.VehicleFK_Vehicle.VehicleClassFK = reader["VehicleClassFK~Asset"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["VehicleClassFK~Asset"]);
                temp.VehicleFK_Vehicle.StationFK = reader["StationFK~Asset"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["StationFK~Asset"]);
                temp.VehicleFK_Vehicle.ShortLimit = reader["ShortLimit~Asset"]==DBNull.Value ? (decimal?) null : Convert.ToDecimal(reader["ShortLimit~Asset"]);
                temp.VehicleFK_Vehicle.LongerLimit = reader["LongerLimit~Asset"]==DBNull.Value ? (decimal?) null : Convert.ToDecimal(reader["LongerLimit~Asset"]);
                temp.VehicleFK_Vehicle.ShortBalance = reader["ShortBalance~Asset"]==DBNull.Value ? (decimal?) null : Convert.ToDecimal(reader["ShortBalance~Asset"]);
                temp.VehicleFK_Vehicle.LongerBalance = reader["LongerBalance~Asset"]==DBNull.Value ? (decimal?) null : Convert.ToDecimal(reader["LongerBalance~Asset"]);
                temp.VehicleFK_Vehicle.IsTrailer = reader["IsTrailer~Asset"]==DBNull.Value ? (bool?) null : Convert.ToBoolean(reader["IsTrailer~Asset"]);
                temp.VehicleFK_Vehicle.Notes = reader["Notes~Asset"].ToString();

                temp.InstalledVehicle = new InstalledVehicle();
                temp.InstalledVehicle.EntryID = reader["EntryID~OperationConfirmation"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~OperationConfirmation"]);
                temp.InstalledVehicle.DateOfWork = reader["DateOfWork~OperationConfirmation"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["DateOfWork~OperationConfirmation"]);
                temp.InstalledVehicle.InstallationStatusFK = reader["InstallationStatusFK~OperationConfirmation"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["InstallationStatusFK~OperationConfirmation"]);

                temp.BilledVehicleClassFK_BilledVehicleClass = new BilledVehicleClass();
                temp.BilledVehicleClassFK_BilledVehicleClass.EntryID = reader["EntryID~BilledVehicleClassFK"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~BilledVehicleClassFK"]);
                temp.BilledVehicleClassFK_BilledVehicleClass.ClassCode = reader["ClassCode~BilledVehicleClassFK"].ToString();

                temp.BillGroupFK_BillGroup = new BillGroup();
                temp.BillGroupFK_BillGroup.EntryID = reader["EntryID~BillGroupFK"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~BillGroupFK"]);
                temp.BillGroupFK_BillGroup.ShortDescription = reader["ShortDescription~BillGroupFK"].ToString();

                temp.CreatedBy_UserData = new UserData();
                temp.CreatedBy_UserData.EntryID = reader["EntryID~CreatedBy"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~CreatedBy"]);

                temp.UpdatedBy_UserData = new UserData();
                temp.UpdatedBy_UserData.EntryID = reader["EntryID~UpdatedBy"]==DBNull.Value ? (int?) null : Convert.ToInt32(reader["EntryID~UpdatedBy"]);
                #endregion

                collection.Add(temp);
            }
            return collection;
        }
        #endif
    }
}
