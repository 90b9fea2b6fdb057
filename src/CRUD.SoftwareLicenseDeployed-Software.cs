/*
 * Writes SoftwareLicenseDeployed rows and updates, deletes and reads Software rows. Readable SQL
 * text or column lists go to Utils helpers, and the returned readers are mapped through DTO. Every
 * write first runs BusinessLogic.ValidateBeforePost. The Software update and delete call
 * CheckSoftware, which reloads the row by EntryID, requires a single match with the same
 * SysRowVersion, and applies Config and admin checks when one user edits another user's row. The
 * Software update then sends only changed columns and returns null if none changed. The
 * SoftwareLicenseDeployed write does not reload the row and sends every column.
 */
using System; using System.Linq; using System.Collections.Generic; using System.Data.SqlClient; using System.Threading.Tasks; using ErpWeb.Services.MyCode; using System.Globalization; using System.Data; /// <summary>
/// Summary description for CRUD
/// </summary>
namespace ErpWeb.Services.Models {
	public partial class CRUD {
		#region SoftwareLicenseDeployed
		/// <summary>
		/// Writes record on  table
		/// </summary>
		/// <param name="C">an object of type SoftwareLicenseDeployed</param>
		/// <returns>The records returned by the write</returns>
		public static async Task<List<SoftwareLicenseDeployed>> SoftwareLicenseDeployed(SoftwareLicenseDeployed  C) {
			// Validation uses CrudAction.Edit, and no stored row is loaded, so every field below
			// is sent whether or not it changed.
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
			string INSERTINTO = "";
			string INSERT_VALUES = "";
			string TempVar;

			TempVar = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// INSERT_VALUES holds only the key term. Every term starts with ", ", so Substring(2)
			// later removes the leading separator; for example, if valNull yields 5, ", Longgg=5"
			// becomes "Longgg=5".
			INSERT_VALUES += ", Longgg=" + TempVar;


			TempVar = Utils.valNull(C.SoftwareLicenseDeployedName);
			INSERTINTO += ", SoftwareLicenseDeployedName=" + TempVar;

			TempVar = Utils.valNull(C.CompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			INSERTINTO += ", CompanyFK=" + TempVar;

			TempVar = Utils.valNull(C.Notes);
			INSERTINTO += ", Notes=" + TempVar;

			TempVar = Utils.valNull(C.SoftwareLicenseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			INSERTINTO += ", SoftwareLicenseFK=" + TempVar;

			TempVar = Utils.valNull(C.EndPointIdentifierFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			INSERTINTO += ", EndPointIdentifierFK=" + TempVar;

			TempVar = Utils.valNull(C.UpdatedBy.ToString(), true);
			INSERTINTO += ", UpdatedBy=" + TempVar;

			TempVar = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
			INSERTINTO += ", UpdatedOn=" + TempVar;

			TempVar = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			INSERTINTO += ", IsDeleted=" + TempVar;

			// Any @UserEntryID in the key text is replaced with the session user's ID, with "0"
			// passed as the fallback.
			var sData = await Utils.K("spSyncC", INSERTINTO.Substring(2), INSERT_VALUES.Substring(2).Replace("@UserEntryID", Utils.GetSessionValue(Sessions.UserEntryID, "0")));

			return DTO.SoftwareLicenseDeployed(sData);
		}
		#endregion
		#region Software
		/// <summary>
		/// Updates record on  table
		/// </summary>
		/// <param name="C">an object of type Software</param>
		/// <returns>The updated records, or null when nothing changed</returns>
		public static async Task<List<Software>> Software(Software  C) {
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
			string INSERTINTO = "";
			string INSERT_VALUES = "";
			string TempVar;
                string TempVar2;

			// CheckSoftware must succeed before any comparison, and the row it returns is the
			// baseline.
			Software RealData = await CheckSoftware(C);

			TempVar = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			INSERT_VALUES += ", Longgg=" + TempVar;


			TempVar = Utils.valNull(C.SoftwareName);
			TempVar2 = Utils.valNull(RealData.SoftwareName);
			// A field is added only when its valNull form differs from the stored row's, so a
			// change to UpdatedOn alone still produces a write.
			if (TempVar != TempVar2) INSERTINTO += ", SoftwareName=" + TempVar;

			TempVar = Utils.valNull(C.ManufacturerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			TempVar2 = Utils.valNull(RealData.ManufacturerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (TempVar != TempVar2) INSERTINTO += ", ManufacturerFK=" + TempVar;

			TempVar = Utils.valNull(C.Notes);
			TempVar2 = Utils.valNull(RealData.Notes);
			if (TempVar != TempVar2) INSERTINTO += ", Notes=" + TempVar;

			TempVar = Utils.valNull(C.UpdatedBy.ToString(), true);
			TempVar2 = Utils.valNull(RealData.UpdatedBy.ToString(), true);
			if (TempVar != TempVar2) INSERTINTO += ", UpdatedBy=" + TempVar;

			TempVar = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
			TempVar2 = Utils.valNull(Utils.ToDateString(RealData.UpdatedOn));
			if (TempVar != TempVar2) INSERTINTO += ", UpdatedOn=" + TempVar;

			TempVar = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			TempVar2 = Utils.valNull(RealData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (TempVar != TempVar2) INSERTINTO += ", IsDeleted=" + TempVar;

			// Returns null, not an empty list, when no column differs, and Utils.K is then
			// skipped.
			if (INSERTINTO == "") return null;

			var sData = await Utils.K("spSyncC", INSERTINTO.Substring(2), INSERT_VALUES.Substring(2).Replace("@UserEntryID", Utils.GetSessionValue(Sessions.UserEntryID, "0")));

			return DTO.Software(sData);
		}

		/// <summary>
		/// DeleteSoftware the record from  table
		/// </summary>
		/// <param name="C">an object of type Software</param>
		/// <returns>The result of the delete</returns>
		public static async Task<int> DeleteSoftware(Software  C) {
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
			string INSERT_VALUES = "";
			string TempVar = "";

			// Called for its checks: a missing row, a version mismatch or a refused cross-user
			// edit throws before Utils.M runs.
			Software RealData = await CheckSoftware(C);

			TempVar = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(TempVar)) { TempVar = "null"; }
			INSERT_VALUES += ", Longgg=" + TempVar;

			var nr = await Utils.M("spSyncC", INSERT_VALUES.Substring(2).Replace("@UserEntryID", Utils.GetSessionValue(Sessions.UserEntryID, "0")));

			return nr;
		}

		static async Task<Software> CheckSoftware(Software  C) {
			// Loads by EntryID through the Software(int) overload below.
			var r = await Software(C.EntryID);
			// A null result or any count other than one throws, including zero rows.
			if (r == null || r.Count != 1) throw new Exception("There is more .");
			Software RealData = r[0];
			if(RealData.SysRowVersion != C.SysRowVersion) throw new Exception("Version mismatch.");
			// The permission checks run only when UpdatedBy and CreatedBy are both set and differ.
			if (C.UpdatedBy.HasValue && RealData.CreatedBy.HasValue && RealData.CreatedBy.Value != C.UpdatedBy.Value) {
				var l = await DTO.Config("SELECT * FROM [Config] WHERE ConfigKey='_**--" + C.UpdatedBy.Value.ToString() + "$'");
				// Any Config row whose key contains the updater's ID returns at once, skipping the
				// user and admin queries.
				if( l != null && l.Count > 0) {
					return RealData;
				}
				// spGetUserData receives the session user ID, then the quoted session ID ("null"
				// is the fallback for either), then the creator's ID and the fixed arguments 0, 1
				// and 1.
				var userdata = await DTO.UserData("EXEC spGetUserData " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + RealData.CreatedBy.Value.ToString() + ", 0, " + 1.ToString() + ", " + 1.ToString()  );
				// If the creator's user record is missing, inactive or deleted, the admin query is
				// skipped and the row is returned.
				if(userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted) {
					// INTERSECT returns a single 1 only when the updater has isAdmin=1 and the
					// creator's ID exists in ChartOfAccounts. For example, UpdatedBy 7 as an admin
					// and CreatedBy 3 present gives one row of 1; if 7 is not an admin, the result
					// is empty and the next line throws.
					DataTable dt = await Utils.GetDTAsync("SELECT TOP 1 1 isadmin FROM ChartOfAccounts WHERE EntryID=" + C.UpdatedBy.Value.ToString() + " AND isAdmin=1 INTERSECT SELECT TOP 1 1 isadmin FROM ChartOfAccounts WHERE EntryID=" + RealData.CreatedBy.Value.ToString());
					if( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") {
						throw new Exception("You are not authorized to modify other users data.");
					}
				}
			}
			return RealData;
		}

		static async Task<List<Software>> Software(string SoftwareName, string nameFilterType) {
			// The name limit here is 250 characters; the text "null" in any letter case bypasses
			// it, and a null argument throws at ToLower.
			if (SoftwareName.ToLower() != "null" && SoftwareName.Length > 250) throw new Exception("Search criteria for Name has to be shorter than 250 letters.");
			// nameFilterType must be "null" or an integer, because it is appended to the EXEC text
			// without quotes.
			if (nameFilterType.ToLower() != "null" && !(int.TryParse(nameFilterType, out int n))) throw new Exception("Search criteria for Type has to be numeric only");
			var sData = await Utils.V("EXEC spGetSoftware " + Utils.SingleQuotesExceptNull(SoftwareName) + "," + nameFilterType);

			return DTO.Software(sData);
		}

		static async Task<List<Software>> Software() => DTO.Software(await Utils.V(ErpWeb.Services.Models.Software.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

		/// <summary>
		/// EntryID is an int formatted with the invariant culture, so only digits and an optional
		/// minus sign reach the SQL text.
		/// </summary>
		static async Task<List<Software>> Software(int EntryID) => DTO.Software(await Utils.V("SELECT * FROM dbo.Software WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));

		static async Task<List<Software>> Software(string SoftwareName, int PageIndex, int PageSize) {
			var sData = await Utils.V(ErpWeb.Services.Models.Software.ALL(SoftwareName, PageIndex, PageSize));
			return DTO.Software(sData);
		}

		static async Task<List<Software>> Software(string SoftwareName, string nameFilterType, int FilterValue, int PageIndex, int PageSize) {
			// nameFilterType and FilterValue are appended after ALL's output, separated by single
			// spaces.
			var sData = await Utils.V(ErpWeb.Services.Models.Software.ALL(SoftwareName, PageIndex, PageSize) + " " + nameFilterType + " " + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.Software(sData);
		}

		static async Task<List<Software>> Software(string SoftwareName, int PageIndex, int PageSize, string AdditionalSql) {
			// AdditionalSql follows ALL's output directly, so it must pass IsFilterCondition
			// first.
			if (!IsFilterCondition(AdditionalSql)) throw new Exception("Invalid filter");
			var sData = await Utils.V(ErpWeb.Services.Models.Software.ALL(SoftwareName, PageIndex, PageSize) + AdditionalSql);
			return DTO.Software(sData);
		}
		#endregion
	}
}
