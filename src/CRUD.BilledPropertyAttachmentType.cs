/*
 * Builds insert, update and delete statements for BilledPropertyAttachmentType records by joining
 * string-table fragments from BDSBString.B with column values, and hands them to Utils.I, Utils.K
 * and Utils.M; reads go through Utils.V and DTO.BilledPropertyAttachmentType turns the reader into
 * a list. Every write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * Update and Delete then reload the stored row through the private one-record overload. That
 * overload throws unless exactly one row is found and its SysRowVersion matches the caller's, and
 * it may run an approval check when the editor differs from the creator.
 */
using BDSBString = A.OTWB;

using System;
using System.Collections.Generic;

using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Each column adds one prefixed fragment to SqlString, LastPart and MiddlePart, and the
		/// name column also adds one to ColumnName. The Substring calls at the end cut the first
		/// two characters from the first three strings and the first five from ColumnName, so the
		/// leading prefix of the first column is removed.
		/// </summary>
		public static async Task<List<BilledPropertyAttachmentType>> Insert(BilledPropertyAttachmentType Ob)
		{
			await BusinessLogic.ValidateBeforePost(Ob, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			SqlDataReader dr;
			string SqlString = "";
			string MiddlePart = "";
			string LastPart = "";
			string FirstPart = "";
			string ColumnName = "";
			// FirstPart is reused to hold the current column's value; only the name column also
			// puts its value into ColumnName.
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.BilledPropertyAttachmentTypeName);
			ColumnName = ColumnName + BDSBString.B(1565316) + FirstPart;
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1565397);
			MiddlePart = MiddlePart + BDSBString.B(1565466) + FirstPart;

			// IsRequired and CreatedBy go through valNull with true as the second argument, while
			// text and date values use the one-argument form.
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.IsRequired.ToString(), true);
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1511118);
			MiddlePart = MiddlePart + BDSBString.B(1511143) + FirstPart;

			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.CreatedBy.ToString(), true);
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1492285);
			MiddlePart = MiddlePart + BDSBString.B(1492308) + FirstPart;

			// CreatedOn is first turned into text by Utils.ToDateString so that valNull works on a
			// string.
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Ob.CreatedOn));
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1492337);
			MiddlePart = MiddlePart + BDSBString.B(1492360) + FirstPart;

			// The last three columns take fixed string-table values instead of anything from Ob,
			// so the caller cannot set them on insert. Their MiddlePart fragments are the same
			// ones Update uses for UpdatedBy, UpdatedOn and IsDeleted.
			FirstPart = BDSBString.B(1525);
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1492389);
			MiddlePart = MiddlePart + BDSBString.B(1492412) + FirstPart;

			FirstPart = BDSBString.B(1525);
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1492441);
			MiddlePart = MiddlePart + BDSBString.B(1492464) + FirstPart;

			FirstPart = BDSBString.B(1534);
			LastPart = LastPart + BDSBString.B(2226) + FirstPart;
			SqlString = SqlString + BDSBString.B(1492493);
			MiddlePart = MiddlePart + BDSBString.B(1492516) + FirstPart;


			// The table fragment B(1565541) is shared with Update and Delete; the reader from
			// Utils.I is mapped by DTO, so the result holds whatever rows that call yields.
			dr = await ErpWeb.Services.MyCode.Utils.I(BDSBString.B(1565541), SqlString.Substring(2), LastPart.Substring(2), MiddlePart.Substring(2), ColumnName.Substring(5).Replace(BDSBString.B(1492606), BDSBString.B(1492621)));
			return DTO.BilledPropertyAttachmentType(dr);
		}

		/// <summary>
		/// Only columns whose new value differs from the stored one, after both sides pass through
		/// the same valNull conversion, are added to SqlString; ColumnName carries the EntryID
		/// fragment that becomes the condition for Utils.K.
		/// </summary>
		public static async Task<List<BilledPropertyAttachmentType>> Update(BilledPropertyAttachmentType Ob)
		{
			await BusinessLogic.ValidateBeforePost(Ob, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			SqlDataReader dr;
			string SqlString = "";
			string ColumnName = "";
			string FirstPart = "";
			string LastPart = "";
			// Loading DBOb enforces the single-row, row-version and creator checks before any
			// change list is built; a failed check throws rather than returning null.
			BilledPropertyAttachmentType DBOb = await BilledPropertyAttachmentType(Ob);
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.EntryID.ToString(), true);
			ColumnName = ColumnName + BDSBString.B(1492638) + FirstPart;

			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.BilledPropertyAttachmentTypeName);
			LastPart = ErpWeb.Services.MyCode.Utils.valNull(DBOb.BilledPropertyAttachmentTypeName);
			// Example: if the stored name and the new name give the same valNull text, nothing is
			// added. A save with no real edit therefore leaves SqlString empty.
			if ((FirstPart != LastPart))
				SqlString = SqlString + BDSBString.B(1565466) + FirstPart;
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.IsRequired.ToString(), true);
			LastPart = ErpWeb.Services.MyCode.Utils.valNull(DBOb.IsRequired.ToString(), true);
			if ((FirstPart != LastPart))
				SqlString = SqlString + BDSBString.B(1511143) + FirstPart;

			// CreatedBy and CreatedOn are never compared here, so Update does not change them.
			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.UpdatedBy.ToString(), true);
			LastPart = ErpWeb.Services.MyCode.Utils.valNull(DBOb.UpdatedBy.ToString(), true);
			if ((FirstPart != LastPart))
				SqlString = SqlString + BDSBString.B(1492412) + FirstPart;

			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Ob.UpdatedOn));
			LastPart = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBOb.UpdatedOn));
			if ((FirstPart != LastPart))
				SqlString = SqlString + BDSBString.B(1492464) + FirstPart;

			FirstPart = ErpWeb.Services.MyCode.Utils.valNull(Ob.IsDeleted.ToString(), true);
			LastPart = ErpWeb.Services.MyCode.Utils.valNull(DBOb.IsDeleted.ToString(), true);
			if ((FirstPart != LastPart))
				SqlString = SqlString + BDSBString.B(1492516) + FirstPart;
			// When no column differs, nothing is sent to the database and null is returned instead
			// of an empty list, so callers must handle null.
			if ((SqlString == ""))
				return null;
			dr = await ErpWeb.Services.MyCode.Utils.K(BDSBString.B(1565541), SqlString.Substring(2), ColumnName.Substring(5).Replace(BDSBString.B(1492606), BDSBString.B(1492621)));
			return DTO.BilledPropertyAttachmentType(dr);
		}

		public static async Task<int> Delete(BilledPropertyAttachmentType ObJ)
		{
			await BusinessLogic.ValidateBeforePost(ObJ, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string SqlString = "";
			string MiddlePart = "";
			BilledPropertyAttachmentType DBOb = await BilledPropertyAttachmentType(ObJ);
			// The text of EntryID is placed after the key fragment B(1492638); B(1525) is used
			// instead when that text is empty.
			MiddlePart = ObJ.EntryID.ToString();
			if (string.IsNullOrEmpty(MiddlePart))
				MiddlePart = BDSBString.B(1525);
			SqlString = SqlString + BDSBString.B(1492638) + MiddlePart;

			// The int returned by Utils.M is passed straight back to the caller.
			return await ErpWeb.Services.MyCode.Utils.M(BDSBString.B(1565541), SqlString.Substring(5).Replace(BDSBString.B(1492606), BDSBString.B(1492621)));
		}

		/// <summary>
		/// This is the gate shared by Update and Delete. Exactly one row must exist for
		/// ObJ.EntryID, and its SysRowVersion must equal the caller's; otherwise an exception with
		/// a string-table message is thrown.
		/// </summary>
		private static async Task<BilledPropertyAttachmentType> BilledPropertyAttachmentType(BilledPropertyAttachmentType ObJ)
		{
			var DBOb = await BilledPropertyAttachmentType(ObJ.EntryID);
			if ((DBOb == null || DBOb.Count != 1))
				throw new Exception(BDSBString.B(1492669));
			var OldOb = DBOb[0];
			if ((OldOb.SysRowVersion != ObJ.SysRowVersion))
				throw new Exception(BDSBString.B(1492740));

			// The extra check runs only when UpdatedBy is set and differs from the stored
			// CreatedBy. Any Config row for the updating user skips it.
			if (ObJ.UpdatedBy != null & OldOb.CreatedBy != null && OldOb.CreatedBy.Value != ObJ.UpdatedBy.Value)
			{
				List<Config> Co;
				Co = await DTO.Config(BDSBString.B(14533) + ObJ.UpdatedBy.Value + BDSBString.B(14705));

				if ((Co == null || Co.Count == 0))
				{
					List<UserData> UD;
					// The user query combines the session's UserEntryID and SessionID, each
					// falling back to B(1525) when absent, with the creator's id and two literal
					// 1s.
					UD = await DTO.UserData(BDSBString.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, BDSBString.B(1525)) + BDSBString.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, BDSBString.B(1525)) + BDSBString.B(393186) + OldOb.CreatedBy.Value + BDSBString.B(16452) + 1 + BDSBString.B(16477) + 1);
					if ((UD != null && UD.Count > 0 && UD[0].IsActive & !UD[0].IsDeleted))
					{
						DataTable dt;
						dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(BDSBString.B(1492892) + ObJ.UpdatedBy.Value + BDSBString.B(2226) + OldOb.CreatedBy.Value + BDSBString.B(1492969), false, "", "");

						// When the creator lookup gives an active, not deleted user, the two-id
						// query must return a first cell other than B(1534); an empty table also
						// throws.
						if ((dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == BDSBString.B(1534)))
							throw new Exception(BDSBString.B(1492988));
					}
				}
			}
			// The stored record is returned so that callers compare new values against what is
			// persisted.
			return OldOb;
		}


		public static async Task<List<BilledPropertyAttachmentType>> BilledPropertyAttachmentType()
		{

			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPropertyAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.BilledPropertyAttachmentType(dr);
		}

		public static async Task<List<BilledPropertyAttachmentType>> BilledPropertyAttachmentType(int EntryID)
		{
			// Only this lookup binds its value as a SqlParameter; the other reads append their
			// values to the query text.
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(new BilledPropertyAttachmentType()._SelectSQL + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
			return DTO.BilledPropertyAttachmentType(dr);
		}

		public static async Task<List<BilledPropertyAttachmentType>> GetPage(int PageNumber)
		{
			// PageNumber is appended directly after the fragment B(1565610).
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(BDSBString.B(1565610) + PageNumber);
			return DTO.BilledPropertyAttachmentType(dr);
		}

		public static async Task<List<BilledPropertyAttachmentType>> FindByName(string Name)
		{
			// Names longer than 150 characters are rejected unless the lowered name equals
			// B(1525); a null Name throws on ToLower. The name passes through
			// SingleQuotesExceptNull before it is appended.
			if (Name.ToLower() != BDSBString.B(1525) && Name.Length > 150)
				throw new Exception(BDSBString.B(1565707));
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(BDSBString.B(1565867) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name));
			return DTO.BilledPropertyAttachmentType(dr);
		}
	}
}
