using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public static partial class DTO
    {

		#if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
		public static async Task<List<VehicleParkingRate>> VehicleParkingRate(string sql)
        { return DTO.VehicleParkingRate(await Utils.V(sql)); }
		#endif

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<VehicleParkingRate> VehicleParkingRate_X(string sql)
        { return DTO.VehicleParkingRate(Utils.W(sql)); }
    }
}
