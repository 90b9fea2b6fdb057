/*
 * Reads and checks WsSynenexUploadDocumentHdr rows and inserts WsSynenexUploadDocumentIn rows for
 * the partial CRUD class. Reads build SQL text or a procedure call, run it through MyCode.Utils.V
 * and map the reader with DTO.WsSynenexUploadDocumentHdr; the lookup by EntryID instead binds the
 * id as a SqlParameter. Edit reuses that lookup, compares SysRowVersion and runs a chain of
 * Config, UserData and stored-procedure checks before handing back the stored header. Add
 * validates with BusinessLogic, builds column, value, assignment and match lists in one pass over
 * the fields, and passes them to MyCode.Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        			/// <summary>
		/// Edits an existing WsSynenexUploadDocumentHdr based on the supplied values.
		/// The row version must match the one in the database, and a user editing a record
		/// created by another user is checked against the edit rights in the database.
		/// </summary>		
		public async static Task<WsSynenexUploadDocumentHdr> Edit(WsSynenexUploadDocumentHdr WsSynenexUploadDocumentHdr)
		{
			
			// Loads through the int overload at the end of this class, so the id travels as a
			// parameter rather than inside the text.
			var WsSynenexUploadDocumentHdrs = await CRUD.WsSynenexUploadDocumentHdr(WsSynenexUploadDocumentHdr.EntryID);
            if (WsSynenexUploadDocumentHdrs == null || WsSynenexUploadDocumentHdrs.Count != 1) throw new Exception("The record could not be found.");
            var oldWsSynenexUploadDocumentHdr = WsSynenexUploadDocumentHdrs[0];
            
            if (oldWsSynenexUploadDocumentHdr.SysRowVersion != WsSynenexUploadDocumentHdr.SysRowVersion) throw new Exception("The record has been changed by another user.");
            
            // Same-user edits and rows missing either id skip all permission checks.
            if (WsSynenexUploadDocumentHdr.UpdatedBy.HasValue && oldWsSynenexUploadDocumentHdr.CreatedBy.HasValue && oldWsSynenexUploadDocumentHdr.CreatedBy.Value != WsSynenexUploadDocumentHdr.UpdatedBy.Value)
            {
                var configs = await DTO.Config(" where Config.EntryID = " + WsSynenexUploadDocumentHdr.UpdatedBy.Value.ToString() + " And Config.IsActive = 1");

                // An active Config row whose EntryID equals the updater's id returns the stored
                // header at once, before any role or procedure check.
                if (configs != null && configs.Count > 0)
                    return oldWsSynenexUploadDocumentHdr;

                // The first part of the Union All selects the session user when that session holds
                // an administrator or admin role; the second selects active, non-deleted
                // signatories of this header. Both session values are read with "null" as the
                // second argument.
                var users = await DTO.UserData(" Distinct UserData.EntryID From UserData JOIN RoleDetail On UserData.EntryID = RoleDetail.UserDataFK JOIN Role on RoleDetail.RoleFK = Role.EntryID where UserData.EntryID = " +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " And RoleDetail.SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " And Lower(Role.Description) In ('administrator', 'admin') " +
                    "Union All Select UserDataFK From WsSynenexUploadDocumentHdrOLACSignatory Where WsSynenexUploadDocumentHdrHdrFK = " + oldWsSynenexUploadDocumentHdr.EntryID.ToString() +
                    " And IsActive = " + 1.ToString() + " And IsDeleted <> " + 1.ToString());
                // Only the first returned row is examined; no rows, or an inactive or deleted
                // first row, lets the edit through without calling the procedure.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Passes updater id, creator id and 0, and reads the answer from the first
                    // cell of the first row.
                    var dt = await MyCode.Utils.GetDTAsync("EXEC Sp_Users_CanEditTransactions " + WsSynenexUploadDocumentHdr.UpdatedBy.Value.ToString() + ", " + oldWsSynenexUploadDocumentHdr.CreatedBy.Value.ToString() + ", 0", false);

                    // No table, no rows or a first cell of "0" refuses the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not authorized to edit transactions posted by other users");
                }
            }

            // The caller's object is not changed; the returned header is the database copy.
            return oldWsSynenexUploadDocumentHdr;
		}
		
		/// <summary>
		/// Returns the first page of WsSynenexUploadDocumentHdrs.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdrs()
		{
			return DTO.WsSynenexUploadDocumentHdr(await MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexUploadDocumentHdr.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}
		
		/// <summary>
		/// Find all WsSynenexUploadDocumentHdrs using SysRowID.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> ALLBySysRowID(int SysRowID)
		{
			// The id is formatted with the invariant culture so the procedure argument does not
			// vary with the thread culture.
			return DTO.WsSynenexUploadDocumentHdr(await MyCode.Utils.V("WSNIBSS.spSelectWsSynenexUploadDocumentHdr " + SysRowID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// This procedure will return a paged set based on the supplied parameters.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> ALLWSNIBSSDboPaged(string userSearch, int pageNumber, int rowsOfPage)
		{
			var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexUploadDocumentHdr.ALL(userSearch, pageNumber, rowsOfPage));
			return DTO.WsSynenexUploadDocumentHdr(sdr);

		}

		/// <summary>
		/// This procedure will return a paged set based on the supplied search, ordered by the supplied field.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> Browse(string inlinesearch, string fieldName, int descendingOrAsc, int pageNumber, int rowsOfPage)
		{
			// Keeps only word characters, dots and square brackets, so "[Vendor Name]" becomes
			// "[VendorName]"; a null fieldName becomes an empty string.
			string orderField = Regex.Replace(fieldName ?? "", @"[^\w\.\[\]]", "");
			// 1 sorts descending; any other value sorts ascending.
			var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexUploadDocumentHdr.ALL(inlinesearch, pageNumber, rowsOfPage) + " Order By " + orderField + " " + (descendingOrAsc == 1 ? "Desc" : "Asc"));
			return DTO.WsSynenexUploadDocumentHdr(sdr);
		}

		/// <summary>
		/// Returns WsSynenexUploadDocumentHdrs - OverrideReason
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> SearchWsSynenexUploadDocumentHdrs(string OverrideReason, string search, string OverrideReasonConfig)
		{
			// The text "null", in any case, skips each check; otherwise both reason arguments must
			// parse as int and search may hold at most 50 characters. A null argument throws at
			// ToLower.
			if (OverrideReason.ToLower() != "null" && !int.TryParse(OverrideReason, out int stemp))
                throw new Exception("OverrideReason must be an integer");
			
			if (search.ToLower() != "null" && search.Length > 50)
				throw new Exception("Length of the user search string should not be more than 50 characters");			
		
			if (OverrideReasonConfig.ToLower() != "null" && !int.TryParse(OverrideReasonConfig, out stemp))
                throw new Exception("OverrideReasonConfig must be an integer");
			
			// The two integer arguments are written into the EXEC text as given; only search is
			// wrapped by SingleQuotesExceptNull.
			var sdr = await MyCode.Utils.V("EXEC WSNIBSS.Sp_Select_WsSynenexUploadDocumentHdr_OverrideReason " + OverrideReason + ", " + MyCode.Utils.SingleQuotesExceptNull(search) + ", " + OverrideReasonConfig);
			return DTO.WsSynenexUploadDocumentHdr(sdr);
		}
		
							
		/// <summary>
		/// Searches WsSynenexUploadDocumentHdrs for supplied params.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdr(string searchString, int Start, int Len, string FieldName)
		{
			// FieldName is appended directly after the paged SQL, so it must pass
			// IsFilterCondition or the method throws before querying.
			if (!IsFilterCondition(FieldName)) throw new Exception("Invalid filter");
			var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexUploadDocumentHdr.ALL(searchString, Start, Len) + FieldName);
			return DTO.WsSynenexUploadDocumentHdr(sdr);
		}
		

		/// <summary>
		/// Returns the headers matching EntryID as a list; Edit treats any count other than one as
		/// not found.
		/// </summary>
		public static async Task<List<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdr(int EntryID)
		{
			return DTO.WsSynenexUploadDocumentHdr(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbWsSynenexUploadDocumentHdr WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
        }//CRUD
}//Namespace


namespace ErpWeb.Services.Models
{
	public partial class CRUD
    {
        			/// <summary>
		/// Add a new WsSynenexUploadDocumentIn.
		/// </summary>		
		public async static Task<List<WsSynenexUploadDocumentIn>> Add(WsSynenexUploadDocumentIn WsSynenexUploadDocumentIn)
		{
			// Create validation runs first; a failure stops the insert before any SQL is built.
			await BusinessLogic.ValidateBeforePost(WsSynenexUploadDocumentIn, MyCode.Utils.CrudAction.Create);
			
			// Four lists grow together: column names, values, "column = value" assignments, and
			// the match condition.
			string SQLColumns = "";
			string SQLValues = "";
			string SQLWhere = "";
			string SQLUpdateParams = "";
			string colval = "";

			// The second argument true is passed for numeric fields; text fields use the
			// one-argument form.
			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.WsSynenexUploadDocumentHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			SQLColumns = SQLColumns  +", "+"WsSynenexUploadDocumentHdrFK";
			SQLUpdateParams = SQLUpdateParams  +", "+"WsSynenexUploadDocumentHdrFK = "+colval;
			// Only the header key and DocumentNumber join the match condition, so those two
			// identify an existing row; every later field goes only into the column, value and
			// assignment lists.
			SQLWhere = SQLWhere + " AND WsSynenexUploadDocumentHdrFK = " + colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.DocumentNumber);
			SQLColumns = SQLColumns  +", "+"DocumentNumber";
			SQLUpdateParams = SQLUpdateParams  +", "+"DocumentNumber = "+colval;
			SQLWhere = SQLWhere + " AND DocumentNumber = " + colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.URL);
			SQLColumns = SQLColumns  +", "+"URL";
			SQLUpdateParams = SQLUpdateParams  +", "+"URL = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.Description);
			SQLColumns = SQLColumns  +", "+"Description";
			SQLUpdateParams = SQLUpdateParams  +", "+"Description = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.Narration);
			SQLColumns = SQLColumns  +", "+"Narration";
			SQLUpdateParams = SQLUpdateParams  +", "+"Narration = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.VendorName);
			SQLColumns = SQLColumns  +", "+"VendorName";
			SQLUpdateParams = SQLUpdateParams  +", "+"VendorName = "+colval;
			SQLValues = SQLValues  +", "+colval;

			// Dates are formatted by ToDateString before valNull.
			colval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(WsSynenexUploadDocumentIn.InvoiceDate));
			SQLColumns = SQLColumns  +", "+"InvoiceDate";
			SQLUpdateParams = SQLUpdateParams  +", "+"InvoiceDate = "+colval;
			SQLValues = SQLValues  +", "+colval;

			// Formatted with the invariant culture so the text does not depend on the thread
			// culture.
			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.AmountPayable.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			SQLColumns = SQLColumns  +", "+"AmountPayable";
			SQLUpdateParams = SQLUpdateParams  +", "+"AmountPayable = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.Status);
			SQLColumns = SQLColumns  +", "+"Status";
			SQLUpdateParams = SQLUpdateParams  +", "+"Status = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.ErrorReason);
			SQLColumns = SQLColumns  +", "+"ErrorReason";
			SQLUpdateParams = SQLUpdateParams  +", "+"ErrorReason = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.TransactionId);
			SQLColumns = SQLColumns  +", "+"TransactionId";
			SQLUpdateParams = SQLUpdateParams  +", "+"TransactionId = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.VendorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			SQLColumns = SQLColumns  +", "+"VendorFK";
			SQLUpdateParams = SQLUpdateParams  +", "+"VendorFK = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(WsSynenexUploadDocumentIn.CreatedBy.ToString(), true);
			SQLColumns = SQLColumns  +", "+"CreatedBy";
			SQLUpdateParams = SQLUpdateParams  +", "+"CreatedBy = "+colval;
			SQLValues = SQLValues  +", "+colval;

			colval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(WsSynenexUploadDocumentIn.CreatedOn));
			SQLColumns = SQLColumns  +", "+"CreatedOn";
			SQLUpdateParams = SQLUpdateParams  +", "+"CreatedOn = "+colval;
			SQLValues = SQLValues  +", "+colval;
			
			// A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
			// object carries.
			colval = "null";
			SQLColumns = SQLColumns  +", "+"UpdatedBy";
			SQLUpdateParams = SQLUpdateParams  +", "+"UpdatedBy = "+colval;
			SQLValues = SQLValues  +", "+colval;
			
			colval = "null";
			SQLColumns = SQLColumns  +", "+"UpdatedOn";
			SQLUpdateParams = SQLUpdateParams  +", "+"UpdatedOn = "+colval;
			SQLValues = SQLValues  +", "+colval;
			
			colval = "0";
			SQLColumns = SQLColumns  +", "+"IsDeleted";
			SQLUpdateParams = SQLUpdateParams  +", "+"IsDeleted = "+colval;
			SQLValues = SQLValues  +", "+colval;
			
			// Each fragment started with ", ", so Substring(2) drops only the first separator: ",
			// WsSynenexUploadDocumentHdrFK, DocumentNumber" becomes "WsSynenexUploadDocumentHdrFK,
			// DocumentNumber".
			SQLColumns = SQLColumns.Substring(2);
			SQLValues = SQLValues.Substring(2);
			SQLUpdateParams = SQLUpdateParams.Substring(2);
			// SQLWhere fragments start with " AND ", and Substring(5) removes that first
			// five-character prefix; two fragments are always added above, so the string is long
			// enough.
			var sdr = await MyCode.Utils.I("WSNIBSS.spInsertWsSynenexUploadDocumentIn", SQLColumns, SQLValues, SQLUpdateParams, SQLWhere.Substring(5));
			List<WsSynenexUploadDocumentIn> ols = DTO.WsSynenexUploadDocumentIn(sdr);
			return ols;
		}
		
		}//class CRUD
}//namespace
