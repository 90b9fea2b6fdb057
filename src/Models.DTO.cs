using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Async loader: awaits the reader from Utils.V, then maps it with the shared reader
        /// overload, so the rules for null and empty results are the same as for the _X form.
        /// </summary>
        public static async Task<List<PlotBuilding>> PlotBuilding(string sql)
        {
            return PlotBuilding(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous form of the loader above. It takes its reader from Utils.W instead of
        /// Utils.V and maps it the same way.
        /// </summary>
        public static List<PlotBuilding> PlotBuilding_X(string sql)
        {
            return PlotBuilding(Utils.W(sql));
        }

        /// <summary>
        /// Shared by the async and the _X loaders: reads every row from rdr into a new list, then
        /// disposes rdr. The reader is always consumed and closed here, so a caller that passes its
        /// own reader cannot read from it afterwards. A null reader gives null, while a query with
        /// no rows gives an empty list, so callers have to check for both.
        /// </summary>
        public static List<PlotBuilding> PlotBuilding(SqlDataReader rdr)
        {
            // A using block on a null reference is legal in C#; Dispose is simply skipped, which
            // is why the null check can sit inside the block.
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotBuilding> s = new List<PlotBuilding>();
                // Each column is read by name, so the query must return every column named below.
                // A missing column makes the reader's indexer throw and the whole call fails with
                // no partial list.
                while (rdr.Read())
                {
                    // For the non-nullable fields, a database NULL becomes the given default (0,
                    // Decimal.Zero, false or ""), so a NULL cannot be told apart from a real zero,
                    // false or empty value. Only the fields read through the ...Null helpers keep
                    // NULL as null.
                    PlotBuilding ba = new PlotBuilding()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        BuildingTypeFK = Utils.GetDBInt32(rdr["BuildingTypeFK"], 0),
                        BuildingValuation = Utils.GetDBDecimal(rdr["BuildingValuation"], Decimal.Zero),
                        ConstructionDurationMonths = Utils.GetDBInt32(rdr["ConstructionDurationMonths"], 0),
                        ConstructionStartDate = Utils.GetDBDateTimeNull(rdr["ConstructionStartDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        public static async Task<List<PlotBuildingFinancing>> PlotBuildingFinancing(string sql)
        {
            return PlotBuildingFinancing(await Utils.V(sql));
        }

        public static List<PlotBuildingFinancing> PlotBuildingFinancing_X(string sql)
        {
            return PlotBuildingFinancing(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping pattern as PlotBuilding: a null reader gives null, no rows gives an empty
        /// list, and rdr is always disposed.
        /// </summary>
        public static List<PlotBuildingFinancing> PlotBuildingFinancing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotBuildingFinancing> s = new List<PlotBuildingFinancing>();
                while (rdr.Read())
                {
                    // AvailabilityDate is read with GetDBDateTime, which has no default argument,
                    // unlike the nullable audit dates below.
                    PlotBuildingFinancing ba = new PlotBuildingFinancing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotBuildingFK = Utils.GetDBInt32(rdr["PlotBuildingFK"], 0),
                        FinancingSourceFK = Utils.GetDBInt32(rdr["FinancingSourceFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], Decimal.Zero),
                        AvailabilityDate = Utils.GetDBDateTime(rdr["AvailabilityDate"]),
                        IsFinancingConfirmed = Utils.GetDBBool(rdr["IsFinancingConfirmed"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(string sql)
        {
            return PlotOwnershipByRelatives(await Utils.V(sql));
        }

        public static List<PlotOwnershipByRelatives> PlotOwnershipByRelatives_X(string sql)
        {
            return PlotOwnershipByRelatives(Utils.W(sql));
        }

        /// <summary>
        /// Same pattern: a null reader gives null, no rows gives an empty list. Owner and PlotFK
        /// become 0 when the column is NULL.
        /// </summary>
        public static List<PlotOwnershipByRelatives> PlotOwnershipByRelatives(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotOwnershipByRelatives> s = new List<PlotOwnershipByRelatives>();
                while (rdr.Read())
                {
                    PlotOwnershipByRelatives ba = new PlotOwnershipByRelatives()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0),
                        Owner = Utils.GetDBInt32(rdr["Owner"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        public static async Task<List<RentalRate>> RentalRate(string sql)
        {
            return RentalRate(await Utils.V(sql));
        }

        public static List<RentalRate> RentalRate_X(string sql)
        {
            return RentalRate(Utils.W(sql));
        }

        /// <summary>
        /// RentalRate does not read SysRef, so the query may leave that column out and the property
        /// keeps its initial value.
        /// </summary>
        public static List<RentalRate> RentalRate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<RentalRate> s = new List<RentalRate>();
                while (rdr.Read())
                {
                    RentalRate ba = new RentalRate()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RentalRateName = Utils.GetDBString(rdr["RentalRateName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }



        

        public static async Task<List<BuildingType>> BuildingType(string sql)
        {
            return BuildingType(await Utils.V(sql));
        }

        public static List<BuildingType> BuildingType_X(string sql)
        {
            return BuildingType(Utils.W(sql));
        }

        /// <summary>
        /// Like RentalRate, BuildingType does not read SysRef. Only the name and the audit columns
        /// are required.
        /// </summary>
        public static List<BuildingType> BuildingType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BuildingType> s = new List<BuildingType>();
                while (rdr.Read())
                {
                    BuildingType ba = new BuildingType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BuildingTypeName = Utils.GetDBString(rdr["BuildingTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        

        public static async Task<List<DataPlan>> DataPlan(string sql)
        {
            return DataPlan(await Utils.V(sql));
        }

        public static List<DataPlan> DataPlan_X(string sql)
        {
            return DataPlan(Utils.W(sql));
        }

        /// <summary>
        /// Price becomes Decimal.Zero when the column is NULL, so a zero price and a missing price
        /// look the same to callers.
        /// </summary>
        public static List<DataPlan> DataPlan(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DataPlan> s = new List<DataPlan>();
                while (rdr.Read())
                {
                    DataPlan ba = new DataPlan()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MobileNetworkFK = Utils.GetDBInt32(rdr["MobileNetworkFK"], 0),
                        DataPlanName = Utils.GetDBString(rdr["DataPlanName"], ""),
                        Price = Utils.GetDBDecimal(rdr["Price"], Decimal.Zero),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }



        

        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<MobileNetwork>> MobileNetwork(string sql)
        {
            return MobileNetwork(await Utils.V(sql));
        }
        #endif

        public static List<MobileNetwork> MobileNetwork_X(string sql)
        {
            return MobileNetwork(Utils.W(sql));
        }

        /// <summary>
        /// AddressCountryFK is read as nullable, so a network without a country keeps null instead
        /// of 0. This differs from the other FK fields in this file, which fall back to 0.
        /// </summary>
        public static List<MobileNetwork> MobileNetwork(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<MobileNetwork> s = new List<MobileNetwork>();
                while (rdr.Read())
                {
                    MobileNetwork ba = new MobileNetwork()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MobileNetworkName = Utils.GetDBString(rdr["MobileNetworkName"], ""),
                        AddressCountryFK = Utils.GetDBInt32Null(rdr["AddressCountryFK"]),
                        NetworkCode = Utils.GetDBString(rdr["NetworkCode"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }



        

        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<WsRechargeAPI>> WsRechargeAPI(string sql)
        {
            return WsRechargeAPI(await Utils.V(sql));
        }
        #endif

        public static List<WsRechargeAPI> WsRechargeAPI_X(string sql)
        {
            return WsRechargeAPI(Utils.W(sql));
        }

        /// <summary>
        /// WsRechargeAPI does not read SysRef. The endpoint, method and XML root fields become ""
        /// when the column is NULL.
        /// </summary>
        public static List<WsRechargeAPI> WsRechargeAPI(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsRechargeAPI> s = new List<WsRechargeAPI>();
                while (rdr.Read())
                {
                    WsRechargeAPI ba = new WsRechargeAPI()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
                        XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], ""),
                        XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        

        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string sql)
        {
            return WsRechargeRequest(await Utils.V(sql));
        }
        #endif

        public static List<WsRechargeRequest> WsRechargeRequest_X(string sql)
        {
            return WsRechargeRequest(Utils.W(sql));
        }

        /// <summary>
        /// EncryptedPassword is copied as stored. No decryption happens in this mapping.
        /// </summary>
        public static List<WsRechargeRequest> WsRechargeRequest(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsRechargeRequest> s = new List<WsRechargeRequest>();
                while (rdr.Read())
                {
                    WsRechargeRequest ba = new WsRechargeRequest()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsRechargeAPIFK = Utils.GetDBInt32(rdr["WsRechargeAPIFK"], 0),
                        LoginUser = Utils.GetDBString(rdr["LoginUser"], ""),
                        EncryptedPassword = Utils.GetDBString(rdr["EncryptedPassword"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")    
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        

        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<WsRechargeTrans>> WsRechargeTrans(string sql)
        {
            return WsRechargeTrans(await Utils.V(sql));
        }
        #endif

        public static List<WsRechargeTrans> WsRechargeTrans_X(string sql)
        {
            return WsRechargeTrans(Utils.W(sql));
        }

        /// <summary>
        /// Every column listed below must be in the result set. OrderReceived and OrderCompleted
        /// stay null when unset, while TransactionDate is read without a default.
        /// </summary>
        public static List<WsRechargeTrans> WsRechargeTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsRechargeTrans> s = new List<WsRechargeTrans>();
                while (rdr.Read())
                {
                    WsRechargeTrans ba = new WsRechargeTrans()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsRechargeRequestFK = Utils.GetDBInt32(rdr["WsRechargeRequestFK"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        MobileNumber = Utils.GetDBDecimal(rdr["MobileNumber"], Decimal.Zero),
                        DataPlanFK = Utils.GetDBInt32(rdr["DataPlanFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], Decimal.Zero),
                        TransRef = Utils.GetDBString(rdr["TransRef"], ""),
                        TransactionDate = Utils.GetDBDateTime(rdr["TransactionDate"]),
                        IcePaymentFK = Utils.GetDBInt32(rdr["IcePaymentFK"], 0),
                        OrderId = Utils.GetDBString(rdr["OrderId"], ""),
                        Status = Utils.GetDBString(rdr["Status"], ""),
                        StatusCode = Utils.GetDBString(rdr["StatusCode"], ""),
                        Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                        OrderType = Utils.GetDBString(rdr["OrderType"], ""),
                        OrderReceived = Utils.GetDBDateTimeNull(rdr["OrderReceived"]),
                        OrderCompleted = Utils.GetDBDateTimeNull(rdr["OrderCompleted"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        

        /// <summary>
        /// Async loader that hands the reader from Utils.V to the MeetingRole reader overload.
        /// </summary>
        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<MeetingRole>> MeetingRole(string sql)
        {
            return MeetingRole(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous form that uses Utils.W.
        /// </summary>
        public static List<MeetingRole> MeetingRole_X(string sql)
        {
            return MeetingRole(Utils.W(sql));
        }
    }
}
