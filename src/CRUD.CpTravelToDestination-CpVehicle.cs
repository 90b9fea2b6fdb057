using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<CpTravelToDestination>> ReadAllCpTravelToDestination()
		{
			SqlDataReader Z = await Utils.V(Models.CpTravelToDestination.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<List<CpTravelToDestination>> ReadCpTravelToDestinationById(int id)
		{
			SqlDataReader Z = await Utils.V("" + id.ToString(CultureInfo.InvariantCulture));
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<List<CpTravelToDestination>> ReadCpTravelToDestinationByKeys(string firstKey, string secondKey)
		{
			int key;
			if (firstKey.ToLower() != "null" && !int.TryParse(firstKey, out key)) throw new Exception("");
			if (secondKey.ToLower() != "null" && !int.TryParse(secondKey, out key)) throw new Exception("");
			SqlDataReader Z = await Utils.V("" + firstKey + "" + secondKey);
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<List<CpTravelToDestination>> ReadCpTravelToDestinationPage(string filter, int page, int pageSize)
		{
			SqlDataReader Z = await Utils.V(Models.CpTravelToDestination.ALL(filter, page, pageSize));
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<List<CpTravelToDestination>> ReadCpTravelToDestinationByField(string filter, string field, int value, int page, int pageSize)
		{
			SqlDataReader Z = await Utils.V(Models.CpTravelToDestination.ALL(filter, page, pageSize) + "" + field + "" + value.ToString(CultureInfo.InvariantCulture));
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<List<CpTravelToDestination>> ReadCpTravelToDestinationPage(string filter, int page, int pageSize, string suffix)
		{
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			SqlDataReader Z = await Utils.V(Models.CpTravelToDestination.ALL(filter, page, pageSize) + suffix);
			return DTO.CpTravelToDestination(Z);
		}
		public static async Task<int> Delete(CpVehicle A)
		{
			int C = 0;

			#region Declare Variables
			string B = "", E = null;
			CpVehicle I = null, J = null;
			#endregion

			try
			{
				await BusinessLogic.ValidateBeforePost(A, CrudAction.Delete);

				#region Variables
				B = "";
				E = "";
				I = await GetOriginal(A);
				J = I; I = null;
				E = A.EntryID.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(E)) E = "null";
				B += ",EntryID=" + E;
				#endregion
				C = await Utils.M("Cp_Vehicle", B.Substring(1).Replace("This", "Create"));
			}
			catch (Exception ex)
			{
				#region Catch

				#region Set Variables to NULL
				B = null;
				E = null;
				J = null;
				#endregion
#if DEBUG
				throw;
#else
				throw ex;
#endif
				#endregion
			}
			#region Set Variables to NULL
			B = null;
			E = null;
			J = null;
			#endregion
			return C;
        }
		public static async Task<List<CpVehicle>> Edit(CpVehicle A)
		{
			List<CpVehicle> D = null;

			#region Declare Variables
			string B = "", E = null, C = null, F = null;
			CpVehicle I = null, J = null;
			#endregion

			try
			{
				await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Edit);

				#region Variables
				B = "";
				E = "";
				C = "";
				F = "";
				I = await GetOriginal(A);
				J = I; I = null;
				C = valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true);
				E += ",EntryID=" + C;

				C = valNull(A.PatronFK.ToString(CultureInfo.InvariantCulture), true);
				F = valNull(J.PatronFK.ToString(CultureInfo.InvariantCulture), true);
                if (C != F) B += ",@PatronFK" + C;

				C = valNull(A.VehicleNumber);
				F = valNull(J.VehicleNumber);
                if (C != F) B += ",@VehicleNumber" + C;

				C = valNull(A.VehichleName);
				F = valNull(J.VehichleName);
                if (C != F) B += ",@VehichleName" + C;

				C = valNull(A.SeatingCapacity.ToString(CultureInfo.InvariantCulture), true);
				F = valNull(J.SeatingCapacity.ToString(CultureInfo.InvariantCulture), true);
                if (C != F) B += ",@SeatingCapacity" + C;

				C = valNull(A.UpdatedBy.ToString(), true);
				F = valNull(J.UpdatedBy.ToString(), true);
                if (C != F) B += ",@UpdatedBy" + C;

				C = ToDateString(A.UpdatedOn);
				C = valNull(C);
				F = ToDateString(J.UpdatedOn);
				F = valNull(F);
                if (C != F) B += ",@UpdatedOn" + C;

				C = valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				F = valNull(J.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (C != F) B += ",@IsDeleted" + C;
				#endregion

                if (B == "") return null;
                SqlDataReader Z = await Utils.K("Cp_Vehicle", B.Substring(1), E.Substring(1).Replace("This", "Create"));
                D = DTO.CpVehicle(Z);
            }
			catch (Exception ex)
			{
				#region Catch

				#region Set Variables to NULL
				B = null;
				E = null;
				C = null;
				F = null;
				J = null;
				#endregion
#if DEBUG
				throw;
#else
                throw ex;
#endif
				#endregion
            }
			#region Set Variables to NULL
			B = null;
			E = null;
			C = null;
			F = null;
			J = null;
			#endregion
			return D;
		}
		public static async Task<List<CpVehicle>> Create(CpVehicle A)
		{
			List<CpVehicle> D = null;

			#region Declare Variables
			string B = "", E = null, C = null, G = null, H = null;
			#endregion

			try
			{
				await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Create);

				#region Variables
				B = "";
				E = "";
				C = "";
				G = "";
				H = "";
				C = valNull(A.PatronFK.ToString(CultureInfo.InvariantCulture), true);
				E += " AND PatronFK=" + C;
				G += "," + C;
				B += ",[PatronFK]";
				H += ",@PatronFK" + C;
				C = valNull(A.VehicleNumber);
				E += " AND VehicleNumber=" + C;
				G += "," + C;
				B += ",[VehicleNumber]";
				H += ",@VehicleNumber" + C;
				C = valNull(A.VehichleName);
				G += "," + C;
				B += ",[VehichleName]";
				H += ",@VehichleName" + C;
				C = valNull(A.SeatingCapacity.ToString(CultureInfo.InvariantCulture), true);
				G += "," + C;
				B += ",[SeatingCapacity]";
				H += ",@SeatingCapacity" + C;
				C = A.CreatedBy.ToString();
				C = valNull(C, true);
				G += "," + C;
				B += ",[CreatedBy]";
				H += ",@CreatedBy" + C;
				C = ToDateString(A.CreatedOn);
				C = valNull(C);
				G += "," + C;
				B += ",[CreatedOn]";
				H += ",@CreatedOn" + C;
				C = "null";
				G += "," + C;
				B += ",[UpdatedBy]";
				H += ",@UpdatedBy" + C;
				C = "null";
				G += "," + C;
				B += ",[UpdatedOn]";
				H += ",@UpdatedOn" + C;
				C = "0";
				G += "," + C;
				B += ",[IsDeleted]";
				H += ",@IsDeleted" + C;
				#endregion
				SqlDataReader Z = await Utils.I("Cp_Vehicle", B.Substring(1), G.Substring(1), H.Substring(1), E.Substring(5).Replace("This", "Create"));
				D = DTO.CpVehicle(Z);
			}
			catch (Exception ex)
			{
				#region Catch

				#region Set Variables to NULL
				B = null;
				E = null;
				C = null;
				G = null;
				H = null;
				#endregion
#if DEBUG
				throw;
#else
				throw ex;
#endif
				#endregion
			}
			#region Set Variables to NULL
			B = null;
			E = null;
			C = null;
			G = null;
			H = null;
			#endregion
			return D;
        }
	}
}
