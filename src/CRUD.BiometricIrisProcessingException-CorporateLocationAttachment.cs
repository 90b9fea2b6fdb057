/*
 * Reads BiometricIrisProcessingException rows, deletes one through Utils.M, supplies the
 * ValidateForUpdate check shared by the Edit and Delete methods of this partial class, and inserts
 * CorporateLocationAttachment rows. Fixed pieces of query text come from OTWB.B calls with integer
 * arguments. They are joined with caller values, passed to Utils.V, Utils.M or Utils.I, and the
 * results are mapped by the DTO methods. ValidateForUpdate sits on every write path: it loads the
 * stored row by EntryID, compares row versions and, when the updater is not the creator, asks the
 * database whether the change is allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	
	public partial class CRUD
	{
		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException()
		{
			var results = await Utils.V(ErpWeb.Services.Models.BiometricIrisProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.BiometricIrisProcessingException(results);
		}

		/// <summary>
		/// ValidateForUpdate loads the stored row through this overload, so the result must contain
		/// exactly one row for an edit or delete to proceed.
		/// </summary>
		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(int id)
		{
			var results = await Utils.V(OTWB.B(1626902) + id.ToString(CultureInfo.InvariantCulture));

			return DTO.BiometricIrisProcessingException(results);
		}

		// Query string searching
		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string isActive, string isDeleted, string createdOn)
		{
			// After lowercasing, each argument must equal the OTWB.B(1525) text or parse as an int
			// (createdOn must parse as a DateTime); otherwise a specific Exception is thrown
			// before querying. A null argument fails at ToLower. The raw strings, not the parsed
			// values, are what the query then contains.
			if (isActive.ToLower() != OTWB.B(1525) && !int.TryParse(isActive, out _))
			{ throw new Exception(OTWB.B(1624785)); }
			if (isDeleted.ToLower() != OTWB.B(1525) && !int.TryParse(isDeleted, out _))
			{ throw new Exception(OTWB.B(1591069)); }
			if (createdOn.ToLower() != OTWB.B(1525) && !DateTime.TryParse(createdOn, out _))
			{ throw new Exception(OTWB.B(1591160)); }

			var results = await Utils.V(OTWB.B(1627054) + isActive + OTWB.B(1590279) + isDeleted + OTWB.B(1590402) + createdOn);

			return DTO.BiometricIrisProcessingException(results);
		}

		/// <summary>
		/// The three arguments fill ALL's three parameters by position.
		/// </summary>
		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string nameLike, int isActive, int isDeleted)
		{
			var results = await Utils.V(ErpWeb.Services.Models.BiometricIrisProcessingException.ALL(nameLike, isActive, isDeleted));

			return DTO.BiometricIrisProcessingException(results);
		}

		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string nameLike, string filterText, int filterID, int isActive, int isDeleted)
		{
			// filterText has every single quote doubled before it is appended, so O'Neil becomes
			// O''Neil. A null filterText adds nothing, because ?. yields null and string
			// concatenation treats null as empty. filterID is written in invariant format.
			var results = await Utils.V(ErpWeb.Services.Models.BiometricIrisProcessingException.ALL(nameLike, isActive, isDeleted) + OTWB.B(1493668) + filterText?.Replace("'", "''") + OTWB.B(1493675) + filterID.ToString(CultureInfo.InvariantCulture));

			return DTO.BiometricIrisProcessingException(results);
		}

		public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string createdOn, int isActive, int isDeleted, string nameLike)
		{
			// createdOn fills ALL's first parameter. nameLike is quote-doubled like filterText
			// above and appended directly after ALL's output.
			var results = await Utils.V(ErpWeb.Services.Models.BiometricIrisProcessingException.ALL(createdOn, isActive, isDeleted) + nameLike?.Replace("'", "''"));

			return DTO.BiometricIrisProcessingException(results);
		}

		/// <summary>
		/// ValidateBeforePost and then ValidateForUpdate must both pass before Utils.M runs; either
		/// one throws to stop the delete.
		/// </summary>
		public static async Task<int> DeleteBiometricIrisProcessingException(BiometricIrisProcessingException o)
		{
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

			string lastStatement = "";
			string entryID = "";

			BiometricIrisProcessingException currentValue = await ValidateForUpdate(o);
			BiometricIrisProcessingException oldValues = currentValue;
			entryID = o.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(entryID))
			{ entryID = OTWB.B(1525); }
			lastStatement += OTWB.B(1492638) + entryID;

			// Utils.M gets the OTWB.B(1626825) text and the EntryID filter with its first five
			// characters dropped and one OTWB.B fragment replaced by another. Its integer result
			// is returned unchanged.
			int queryResults = await Utils.M(OTWB.B(1626825), lastStatement.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return queryResults;
		}

		/// <summary>
		/// The checks run in a fixed order and each failure throws. The stored row must come back
		/// exactly once, and then its SysRowVersion must equal the caller's, so a row changed since
		/// the caller read it is rejected.
		/// </summary>
		public static async Task<BiometricIrisProcessingException> ValidateForUpdate(BiometricIrisProcessingException o)
		{
			List<BiometricIrisProcessingException> oldValues = await BiometricIrisProcessingException(o.EntryID);

			if (null == oldValues || oldValues.Count != 1)
			{ throw new Exception(OTWB.B(1492669)); }

			BiometricIrisProcessingException oldValue = oldValues[0];

			if (oldValue.SysRowVersion != o.SysRowVersion)
			{ throw new Exception(OTWB.B(1492740)); }

			// The permission path runs only when UpdatedBy and the stored CreatedBy both have
			// values and differ. A Config match for the updater skips it entirely. Otherwise the
			// first UserData row must be active and not deleted for the scalar query to run, and
			// the change is refused when that query returns no row or its first cell equals the
			// OTWB.B(1534) text.
			if (null != o.UpdatedBy && null != oldValue.CreatedBy && oldValue.CreatedBy.Value != o.UpdatedBy.Value)
			{
				List<Config> c = await DTO.Config(OTWB.B(14533) + o.UpdatedBy.Value + OTWB.B(14705));

				if (null == c || c.Count == 0)
				{
					List<UserData> ud = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oldValue.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
					if (null != ud && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
					{
						DataTable d = await Utils.GetDTAsync(OTWB.B(1492892) + o.UpdatedBy.Value + OTWB.B(2226) + oldValue.CreatedBy.Value + OTWB.B(1492969), false, "", "");
						if (null == d || d.Rows.Count == 0 || d.Rows[0][0].ToString() == OTWB.B(1534))
						{ throw new Exception(OTWB.B(1492988)); }
					}
				}
			}
			// The stored row is returned so callers can compare each field against it.
			return oldValue;
		}

		/// <summary>
		/// After ValidateBeforePost, builds four strings in step: columns, values, assignments and
		/// keyFilter. keyFilter holds only CorporateLocationFK and Filename, so those two fields
		/// alone identify a matching row.
		/// </summary>
		public static async Task<List<CorporateLocationAttachment>> InsertCorporateLocationAttachment(CorporateLocationAttachment o)
		{
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

			string columns = ""; string keyFilter = ""; string value = ""; string values = ""; string assignments = "";

			value = Utils.valNull(o.CorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
			keyFilter = keyFilter + OTWB.B(1627222) + value;
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1627277);
			assignments += OTWB.B(1627320) + value;

			value = Utils.valNull(o.Filename);
			keyFilter = keyFilter + OTWB.B(1510186) + value;
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1510219);
			assignments += OTWB.B(1510240) + value;

			value = Utils.valNull(o.FileSize.ToString(), true);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1510267);
			assignments += OTWB.B(1510288) + value;

			value = Utils.valNull(o.MimeType);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1510315);
			assignments += OTWB.B(1510336) + value;

			value = Utils.valNull(o.Notes);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1493949);
			assignments += OTWB.B(1493964) + value;

			value = Utils.valNull(o.AttachmentType.ToString(), true);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1510363);
			assignments += OTWB.B(1510396) + value;

			value = Utils.valNull(o.CreatedBy.ToString(), true);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1492285);
			assignments += OTWB.B(1492308) + value;

			value = Utils.valNull(Utils.ToDateString(o.CreatedOn));
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1492337);
			assignments += OTWB.B(1492360) + value;

			// The last three columns take fixed OTWB.B values rather than fields of o.
			value = OTWB.B(1525);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1492389);
			assignments += OTWB.B(1492412) + value;

			value = OTWB.B(1525);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1492441);
			assignments += OTWB.B(1492464) + value;

			value = OTWB.B(1534);
			values += OTWB.B(2226) + value;
			columns += OTWB.B(1492493);
			assignments += OTWB.B(1492516) + value;

			// The leading separators are cut with Substring(2) and Substring(5), and everything
			// then goes to Utils.I with the OTWB.B(1627369) text.
			var results = await Utils.I(OTWB.B(1627369), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return DTO.CorporateLocationAttachment(results);
		}
	}
}
