/*
 * Reads, updates and deletes VehicleRegistrationRate records. Reads map the reader from V through
 * DTO.VehicleRegistrationRate, using either the generated ALL query or text joined from A.OTWB.B
 * results and the caller's values. PUT and DELETE both validate with
 * BusinessLogic.ValidateBeforePost and then call the single-record VehicleRegistrationRate
 * overload. That overload reloads the row by EntryID and checks SysRowVersion. When someone other
 * than the creator edits the row, it also checks configuration, relationship and access data. PUT
 * compares each field with the stored copy and sends only the changed ones to K, while DELETE
 * builds an EntryID condition for M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		#region VEHICLE REGISTRATION RATES

		/// <summary>
		/// Reads the default page with an empty search and the Utils page defaults.
		/// </summary>
		public static async Task<List<VehicleRegistrationRate>> ALL_VEHICLE_REGISTRATION_RATE()
		{
			return DTO.VehicleRegistrationRate(await V(ErpWeb.Services.Models.VehicleRegistrationRate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(int EntryID)
		{
			// The EntryID is formatted with the invariant culture before being appended to the
			// query text.
			return DTO.VehicleRegistrationRate(await V(A.OTWB.B(2418411) + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		
		/// <summary>
		/// Offset and PageSize must parse as ints, and SortOn and FilterWith as dates, unless the
		/// lowercased value equals the shared A.OTWB.B(1525) text. Any failure throws before the
		/// query runs, and the accepted strings are placed into the query exactly as given. A null
		/// argument throws on ToLower.
		/// </summary>
		public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(string Offset, string PageSize, string SortOn, string FilterWith)
		{
			if(Offset.ToLower() != A.OTWB.B(1525) && !int.TryParse(Offset, out int _)) throw new Exception(A.OTWB.B(2418498));
			if(PageSize.ToLower() != A.OTWB.B(1525) && !int.TryParse(PageSize, out int _)) throw new Exception(A.OTWB.B(2265029));
			if(SortOn.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(SortOn, out DateTime _)) throw new Exception(A.OTWB.B(1495405));
			if(FilterWith.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(FilterWith, out DateTime _)) throw new Exception(A.OTWB.B(2247502));
			return DTO.VehicleRegistrationRate(await V(A.OTWB.B(2418593) + Offset + A.OTWB.B(1775573) + PageSize + A.OTWB.B(1494544) + SortOn + A.OTWB.B(2247741) + FilterWith + A.OTWB.B(1495838)));
		}

		public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(string SearchString, int Offset, int PageSize)
		{
			return DTO.VehicleRegistrationRate(await V(ErpWeb.Services.Models.VehicleRegistrationRate.ALL(SearchString, Offset, PageSize)));
		}

		public static async Task<List<VehicleRegistrationRate>> VehicleRegistrationRate(string SearchString, string FieldName, int FieldValue, int Offset, int PageSize)
		{
			// Single quotes in FieldName are doubled before it goes into the query. A null
			// FieldName adds nothing for that part, because concatenating null yields an empty
			// string.
			return DTO.VehicleRegistrationRate(await V(ErpWeb.Services.Models.VehicleRegistrationRate.ALL(SearchString, Offset, PageSize) + A.OTWB.B(1493668) + FieldName?.Replace("'", "''") + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// ValidateBeforePost runs first. The stored copy is then loaded and checked through the
		/// single-record overload, which throws when the row is gone or its SysRowVersion differs.
		/// </summary>
		public static async Task<List<VehicleRegistrationRate>> PUT(VehicleRegistrationRate U)
		{
			await BusinessLogic.ValidateBeforePost(U, Utils.CrudAction.Edit);
			VehicleRegistrationRate existingInformation = await VehicleRegistrationRate(U);

			// S gathers the changed assignments and W the EntryID condition. F holds the new value
			// and G the stored value of each field in turn.
			string S="";
			string W="";
			string F=""; String G="";


			F=valNull(U.EntryID.ToString(CultureInfo.InvariantCulture),true);
			W=W+A.OTWB.B(1492638)+F;
			F=valNull(U.RegisterCompanyFK.ToString(CultureInfo.InvariantCulture),true);
			G=valNull(existingInformation.RegisterCompanyFK.ToString(CultureInfo.InvariantCulture),true);
			// A field is added only when its valNull forms differ. If only Amount changes from 100
			// to 120, S ends up holding just the Amount piece ending in 120.
			if (F!=G) S=S+A.OTWB.B(2418307)+F;
			F=valNull(U.VehicleModelFK.ToString(CultureInfo.InvariantCulture),true);
			G=valNull(existingInformation.VehicleModelFK.ToString(CultureInfo.InvariantCulture),true);
			if (F!=G) S=S+A.OTWB.B(1500846)+F;
			F=valNull(U.Amount.ToString(CultureInfo.InvariantCulture),true);
			G=valNull(existingInformation.Amount.ToString(CultureInfo.InvariantCulture),true);
			if (F!=G) S=S+A.OTWB.B(1501474)+F;
			F=valNull(ToDateString(U.DateStarted));
			G=valNull(ToDateString(existingInformation.DateStarted));
			if (F!=G) S=S+A.OTWB.B(1494610)+F;
			F=valNull(ToDateString(U.DateEnded));
			G=valNull(ToDateString(existingInformation.DateEnded));
			if (F!=G) S=S+A.OTWB.B(2247155)+F;
			F=valNull(U.BillItemFK.ToString(CultureInfo.InvariantCulture),true);
			G=valNull(existingInformation.BillItemFK.ToString(CultureInfo.InvariantCulture),true);
			if (F!=G) S=S+A.OTWB.B(1520536)+F;
			F=valNull(U.UpdatedBy.ToString(),true);
			G=valNull(existingInformation.UpdatedBy.ToString(),true);
			if (F!=G) S=S+A.OTWB.B(1492412)+F;
			F=valNull(ToDateString(U.UpdatedOn));
			G=valNull(ToDateString(existingInformation.UpdatedOn));
			if (F!=G) S=S+A.OTWB.B(1492464)+F;
			F=valNull(U.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			G=valNull(existingInformation.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			if (F!=G) S=S+A.OTWB.B(1492516)+F;
			// When nothing changed, the method returns null rather than an empty list.
			if (S=="") return null;

			// S loses its first two characters and W its first five before both go to K, with a
			// Replace applied to W.
			return DTO.VehicleRegistrationRate(await K(A.OTWB.B(2418352),S.Substring(2),W.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621))));
		}

		/// <summary>
		/// Throws unless exactly one row has the EntryID. Returns the stored row straight away when
		/// UpdatedBy or the stored CreatedBy is missing, or when the two are equal.
		/// </summary>
		public static async Task<VehicleRegistrationRate> VehicleRegistrationRate(VehicleRegistrationRate C)
		{
			List<VehicleRegistrationRate> existing=await VehicleRegistrationRate(C.EntryID);
			if(existing == null || existing.Count != 1) throw new Exception(A.OTWB.B(1492669));
			var curr=existing[0];
			if(curr.SysRowVersion != C.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
			if(!C.UpdatedBy.HasValue || !curr.CreatedBy.HasValue || curr.CreatedBy.Value == C.UpdatedBy.Value) return curr;
			List<Config> sysConfig = await DTO.Config(A.OTWB.B(14533)+C.UpdatedBy.Value.ToString()+ A.OTWB.B(14705));
			// Any config row for the editing user returns the stored row without further checks.
			if(sysConfig != null && sysConfig.Count > 0) return curr;
			// The relationship lookup combines the session's user entry id and session id with the
			// stored creator and two fixed 1 values.
			List<UserData> createdBy = await DTO.UserData(A.OTWB.B(393123)+GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+ A.OTWB.B(16392)+GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(393186)+curr.CreatedBy.Value.ToString()+A.OTWB.B(16452)+1.ToString() + A.OTWB.B(16477)+1.ToString());
			// Only an active, non-deleted first relationship row triggers the final check;
			// otherwise the stored row is returned.
			if(createdBy != null && createdBy.Count > 0 && createdBy[0].IsActive && !createdBy[0].IsDeleted)
			{
				DataTable DT = await Utils.GetDTAsync(A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString()+A.OTWB.B(2226)+curr.CreatedBy.Value.ToString()+ A.OTWB.B(1492969), false, "", "");
				// A missing result, or a first cell equal to the A.OTWB.B(1534) text, throws.
				if(DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == A.OTWB.B(1534))
					throw new Exception(A.OTWB.B(1492988));
			}
			return curr;
		}

		public static async Task<int> DELETE(VehicleRegistrationRate C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
			// The stored copy is loaded for its checks, so a stale SysRowVersion or a denied
			// access throws before M is reached.
			VehicleRegistrationRate existingInformation = await VehicleRegistrationRate(C);
			string SP="";
			string VA = "";
			VA=C.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(VA)) VA = A.OTWB.B(1525);
			SP=SP+A.OTWB.B(1492638)+VA;
			// SP loses its first five characters and has a Replace applied before it goes to M,
			// whose int result is returned.
			return await M(A.OTWB.B(2418352),SP.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
		}

		#endregion
	  }
}
