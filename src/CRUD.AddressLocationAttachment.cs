/*
 * Reads, updates and deletes rows of atrAddressLocationAttachment. U and D both call GetEditable
 * first, which reloads the row by EntryID and requires its SysRowVersion to match. When the editor
 * differs from the creator, GetEditable also consults Config, the creator's UserData and
 * dbo.fnCanEditRecordsOf before allowing the change. U then compares each editable field of the
 * incoming object with the stored one and passes only the differing columns to K, while D passes
 * only the EntryID condition to M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		static public async Task<List<AddressLocationAttachment>> AddressLocationAttachment(int entryID)
		{
			// Selects by id without paging; GetEditable depends on this returning exactly one row
			// for an existing id.
			string sql = $@"SELECT * FROM atrAddressLocationAttachment WHERE EntryID={entryID.ToString(CultureInfo.InvariantCulture)}";

			var dr = await V(sql);

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<int> D(AddressLocationAttachment addressLocationAttachment)
		{
			// Validation with the Delete action runs before the stored row is loaded.
			await BusinessLogic.ValidateBeforePost(addressLocationAttachment, CrudAction.Delete);

			var where = "";

			var valor = "";

			// Called for its checks only: a missing row, a stale SysRowVersion or a refused
			// permission throws before M is reached.
			await GetEditable(addressLocationAttachment);

			valor = addressLocationAttachment.EntryID.ToString(CultureInfo.InvariantCulture);

			where += " and EntryID=" + valor;

			// Substring(5) strips the leading " and ", leaving for example "EntryID=7"; that text
			// holds no "and", so the Replace leaves it unchanged.
			return await M(@"atrAddressLocationAttachment", where.Substring(5).Replace(@"and", @"Where"));
		}

		static public async Task<List<AddressLocationAttachment>> R(bool getStandardFKs)
		{
			// An empty filter with the default page number and size returns one page.
			var dr = await V(ErpWeb.Services.Models.AddressLocationAttachment.ALL(@"", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<List<AddressLocationAttachment>> AddressLocationAttachment(string AddressLocationFK, string Filename)
		{
			// Here "null" becomes an IS NULL test rather than being skipped: ("null", "a.pdf")
			// produces "AddressLocationFK IS NULL AND Filename=" followed by the quoted name. Any
			// other AddressLocationFK must parse as an integer.
			if (AddressLocationFK.ToLower() != "null" && !int.TryParse(AddressLocationFK, out int parsedAddressLocationFK))
			{
				throw new Exception("Invalid AddressLocationFK for AddressLocationAttachment.");
			}

			// Filenames over 250 characters throw before any SQL text is built.
			if (Filename.ToLower() != "null" && Filename.Length > 250)
			{
				throw new Exception("Filename of AddressLocationAttachment is too long.");
			}

			var dr = await V(@"SELECT * FROM dbo.atrAddressLocationAttachment WHERE AddressLocationFK" + (AddressLocationFK.ToLower() == "null" ? " IS NULL" : "=" + AddressLocationFK) + @" AND Filename" + (Filename.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(Filename)));

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<List<AddressLocationAttachment>> AddressLocationAttachment(
			string StandardFilter = "",
			int PageNumber = 1,
			int RowsPerPage = 25)
		{
			// With no arguments this reads page 1 of 25 rows using an empty filter.
			var dr = await V(ErpWeb.Services.Models.AddressLocationAttachment.ALL(StandardFilter, PageNumber, RowsPerPage));

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<List<AddressLocationAttachment>> AddressLocationAttachment(
			string StandardFilter,
			string FieldName,
			int FieldValue,
			int PageNumber,
			int RowsPerPage)
		{
			// A non-empty FieldName may contain only word characters, dots and square brackets, so
			// "A.[Notes]" passes and "Notes;" throws.
			if (!String.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[\w\.\[\]]+$"))
			{
				throw new Exception("Invalid field name for AddressLocationAttachment.");
			}

			var dr = await V(ErpWeb.Services.Models.AddressLocationAttachment.ALL(StandardFilter, PageNumber, RowsPerPage) + @" AND " + FieldName + @"=" + FieldValue.ToString(CultureInfo.InvariantCulture));

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<List<AddressLocationAttachment>> AddressLocationAttachment(
			string StandardFilter,
			int PageNumber,
			int RowsPerPage,
			string AdditionalClause)
		{
			// AdditionalClause must pass IsFilterCondition, because it is appended word for word
			// after the ALL text.
			if (!IsFilterCondition(AdditionalClause)) throw new Exception("Invalid filter");
			var dr = await V(ErpWeb.Services.Models.AddressLocationAttachment.ALL(StandardFilter, PageNumber, RowsPerPage) + AdditionalClause);

			return DTO.AddressLocationAttachment(dr);
		}

		static public async Task<List<AddressLocationAttachment>> U(AddressLocationAttachment addressLocationAttachment)
		{
			// Validation with the Edit action runs first, then GetEditable supplies the stored row
			// used for the comparison.
			await BusinessLogic.ValidateBeforePost(addressLocationAttachment, CrudAction.Edit);

			var sql = "";

			var sql2 = "";

			var valor = "";

			var valorCargado = "";

			var editableAddressLocationAttachment = await GetEditable(addressLocationAttachment);

			// EntryID goes only into the WHERE text in sql2 and never into the SET list.
			valor = valNull(addressLocationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);

			sql2 += " and EntryID=" + valor;

			// Each field is rendered through valNull for both objects and compared as text; only
			// differences add ", [Column]=value". CreatedBy and CreatedOn are never compared, so
			// an update leaves them as stored.
			valor = valNull(addressLocationAttachment.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
			valorCargado = valNull(editableAddressLocationAttachment.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
			if (valor != valorCargado) sql += ", [AddressLocationFK]=" + valor;

			valor = valNull(addressLocationAttachment.Filename);
			valorCargado = valNull(editableAddressLocationAttachment.Filename);
			if (valor != valorCargado) sql += ", [Filename]=" + valor;

			valor = valNull(addressLocationAttachment.FileSize.ToString(), true);
			valorCargado = valNull(editableAddressLocationAttachment.FileSize.ToString(), true);
			if (valor != valorCargado) sql += ", [FileSize]=" + valor;

			valor = valNull(addressLocationAttachment.MimeType);
			valorCargado = valNull(editableAddressLocationAttachment.MimeType);
			if (valor != valorCargado) sql += ", [MimeType]=" + valor;

			valor = valNull(addressLocationAttachment.Notes);
			valorCargado = valNull(editableAddressLocationAttachment.Notes);
			if (valor != valorCargado) sql += ", [Notes]=" + valor;

			valor = valNull(addressLocationAttachment.AttachmentType.ToString(), true);
			valorCargado = valNull(editableAddressLocationAttachment.AttachmentType.ToString(), true);
			if (valor != valorCargado) sql += ", [AttachmentType]=" + valor;

			valor = valNull(addressLocationAttachment.UpdatedBy.ToString(), true);
			valorCargado = valNull(editableAddressLocationAttachment.UpdatedBy.ToString(), true);
			if (valor != valorCargado) sql += ", [UpdatedBy]=" + valor;

			valor = valNull(addressLocationAttachment.UpdatedOn.ToDateString());
			valorCargado = valNull(editableAddressLocationAttachment.UpdatedOn.ToDateString());
			if (valor != valorCargado) sql += ", [UpdatedOn]=" + valor;

			valor = valNull(addressLocationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			valorCargado = valNull(editableAddressLocationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (valor != valorCargado) sql += ", [IsDeleted]=" + valor;

			// When no column differs, nothing is sent and null is returned instead of a list.
			if (sql == "")
			{
				return null;
			}

			// sql loses its leading ", " and sql2 its leading " and ", so K receives for example
			// "[Notes]=..." and "EntryID=7".
			var dr = await K(@"atrAddressLocationAttachment", sql.Substring(2), sql2.Substring(5).Replace(@"and", @"Where"));

			return DTO.AddressLocationAttachment(dr);
		}

		/// <summary>
		/// Returns the stored row if the editor created it, if a Config row grants
		/// EditOthersRecords, if the creator is not found as active, or if the permission function
		/// allows it; in every other case it throws.
		/// </summary>
		static private async Task<AddressLocationAttachment> GetEditable(AddressLocationAttachment addressLocationAttachment)
		{
			var loadedAddressLocationAttachments = await CRUD.AddressLocationAttachment(addressLocationAttachment.EntryID);

			if (loadedAddressLocationAttachments == null || loadedAddressLocationAttachments.Count != 1)
			{
				throw new Exception("AddressLocationAttachment not found.");
			}

			var loadedAddressLocationAttachment = loadedAddressLocationAttachments[0];

			if (loadedAddressLocationAttachment.SysRowVersion != addressLocationAttachment.SysRowVersion)
			{
				throw new Exception("AddressLocationAttachment was changed by another user.");
			}

			if (addressLocationAttachment.UpdatedBy.HasValue && loadedAddressLocationAttachment.CreatedBy.HasValue && loadedAddressLocationAttachment.CreatedBy.Value != addressLocationAttachment.UpdatedBy.Value)
			{
				var configs = await DTO.Config(@"SELECT * FROM Config WHERE UserEntryID=" + addressLocationAttachment.UpdatedBy.Value.ToString() + @" AND ConfigKey='EditOthersRecords'");

				if (configs != null && configs.Count > 0)
				{
					return loadedAddressLocationAttachment;
				}

				// Asks dbo.UserData_Get for page 1 with one row for the creator; only the session
				// id is wrapped with SingleQuotesExceptNull.
				var users = await DTO.UserData(@"exec dbo.UserData_Get @UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + @", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + @", @EntryID=" + loadedAddressLocationAttachment.CreatedBy.Value.ToString() + @", @PageNumber=" + 1.ToString() + @", @RowsPerPage=" + 1.ToString());

				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var permission = await GetDTAsync(@"SELECT dbo.fnCanEditRecordsOf(" + addressLocationAttachment.UpdatedBy.Value.ToString() + @"," + loadedAddressLocationAttachment.CreatedBy.Value.ToString() + @")", false, "", "");

					// A null table, no rows or a first cell of "0" refuses the edit; any other
					// value lets the stored row be returned.
					if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You are not allowed to edit this AddressLocationAttachment.");
					}
				}
			}

			return loadedAddressLocationAttachment;
		}
	}
}
