/*
 * Reads, checks and inserts rows for CollectionType and ExpectedFunding within the CRUD partial
 * class. UpdateCollectionType loads the stored CollectionType by EntryID through the single-key
 * overload and rejects a stale SysRowVersion. When the editor differs from the creator, it runs
 * role and manager lookups before handing back the stored record. The CollectionType overloads
 * each pass query text to Utils.V and turn the resulting SqlDataReader into a list with
 * DTO.CollectionType. InsertExpectedFunding validates first, then builds parallel column, value,
 * parameter and log lists and passes them to Utils.I in a single call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored copy of oRecord's row, not oRecord, once it passes the checks below.
		/// Put and Delete use it as their guard before changing a row, and Put diffs against the
		/// copy it returns.
		/// </summary>
		public static async Task<CollectionType> UpdateCollectionType(CollectionType oRecord)
		{
			CollectionType oRecordInDB;
			List<CollectionType> lDT;

			

			// Anything other than exactly one match, including a null list, stops the call here,
			// so a missing or duplicated EntryID never reaches the version check.
			lDT = await CRUD.CollectionType(oRecord.EntryID);
			if (lDT == null || lDT.Count != 1)
				throw new Exception("No records found!");

			
			oRecordInDB = lDT[0];
			// The caller must send back the SysRowVersion it read; if the row was written since,
			// the two values differ and the change is refused.
			if (oRecordInDB.SysRowVersion != oRecord.SysRowVersion)
				throw new Exception("This record was updated by another session.");


			// Confirm that this Record was not created by a different User from from Admins

			if (oRecord.UpdatedBy != null && oRecordInDB.CreatedBy != null && oRecordInDB.CreatedBy != oRecord.UpdatedBy)
			{
			// Reached only when UpdatedBy and CreatedBy are both set and differ; a user editing
			// their own row, or a row with no creator, skips every role check. The query looks for
			// the editor's CompanyUser row whose Roles contain COMPANYUSER_ADMIN_ROLE, and any row
			// returned ends the checks.
			List<Config> lC = await DTO.Config("SELECT Value FROM CompanyUser CU WHERE CU.EntryID = " + oRecord.UpdatedBy + " AND '[' + CU.Roles + ']' LIKE '%" + COMPANYUSER_ADMIN_ROLE + "%'");

				// No admin row came back, so the manager lookup below decides.
				if (lC == null || lC.Count == 0)
				{
					/* Not an Admin try if he has a Manager Role
					*/
				List<UserData> lUD = await DTO.UserData("SELECT TOP (1) CU.Value AS _a0 FROM CompanyUser CU " +
														"LEFT OUTER JOIN Company C ON C.LegalName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND C.SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
														" LEFT OUTER JOIN Manager M ON CU.EntryID = M.UserFK AND q = " + oRecordInDB.CreatedBy.ToString() + " AND q = " + 1.ToString() + " AND q = " + 1.ToString());


					// The extra check runs only when the first returned user row is active and not
					// deleted. A null or empty list, or an inactive or deleted row, throws
					// nothing, and the stored record is returned.
					if (lUD != null && lUD.Count > 0 && lUD[0].IsActive && !lUD[0].IsDeleted)
					{
						/*If a manager confirm that the creator of the Record is assigned to the Manager
						 */
						DataTable dT = await Utils.GetDTAsync("SELECT CASE WHEN EXISTS(SELECT TOP (1) * FROM Manager WHERE UserFK=" + oRecordInDB.CreatedBy.Value.ToString() + " AND ManagerFK = " + oRecord.UpdatedBy.Value.ToString() + ") THEN '1' ELSE '0' END",false);
						// The scalar query yields '1' when a Manager row links the creator
						// (UserFK) to the editor (ManagerFK), else '0'. No rows, or a first cell
						// equal to C.FALSE, refuses the change.
						if (dT == null || dT.Rows.Count == 0 || dT.Rows[0][0].ToString() == C.FALSE)
							throw new Exception("This Record was created by another User!");
					}

				}
			}

			return oRecordInDB;
		}

		/// <summary>
		/// Empty filter with Utils' default page number and page size.
		/// </summary>
		public static async Task<List<CollectionType>> CollectionType()
		{
			/*Retrieve All Records
		 */
			SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.CollectionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.CollectionType(oDr);
		}

		/// <summary>
		/// The key is formatted with the invariant culture. UpdateCollectionType relies on this
		/// overload returning exactly one item.
		/// </summary>
		public static async Task<List<CollectionType>> CollectionType(int EntryID)
		{
			/*Retrieve a collected based on EntryID
			 */

			//Open a Reader
			SqlDataReader oDr = await Utils.V("SELECT * FROM CollectionType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

			return DTO.CollectionType(oDr);

		}

		/// <summary>
		/// A name over 150 characters is rejected unless its lowercase form equals C.NULL. A null
		/// Name throws NullReferenceException from ToLower before the length check.
		/// </summary>
		public static async Task<List<CollectionType>> CollectionType(string Name)
         {
			/*Retrieve All Records based on Namve
			 */

			
			if (Name.ToLower() != C.NULL && Name.Length > 150)
				throw new Exception("Name is too Long");
			

			SqlDataReader oDr = await Utils.V( "SELECT * FROM CollectionType" +
													" WHERE Name = " + Utils.SingleQuotesExceptNull(Name));

			return DTO.CollectionType(oDr);

		}
		
		public static async Task<List<CollectionType>> CollectionType(string FilterExpression, int Page, int RecordsPerPage)
		{
			/*Retrieve All Records based on FilterExpression and Pages
			 */

			//Open a Reader
			SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.CollectionType.ALL(FilterExpression, Page, RecordsPerPage));

			return DTO.CollectionType(oDr);

		}

		/// <summary>
		/// Field and Value are appended right after the ALL text with empty separators, so Field
		/// must carry its own joining text; for example, Field ' WHERE BankFk = ' and Value 7
		/// append ' WHERE BankFk = 7'.
		/// </summary>
		public static async Task<List<CollectionType>> CollectionType(string FilterExpression, string Field, int Value, int Page, int RecordsPerPage)
		{
			/*Retrieve All Records based on FilterExpression, a Field Value and Pages
			 */

			//Open a Reader
			SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.CollectionType.ALL(FilterExpression, Page, RecordsPerPage) + "" + Field + "" + Value.ToString(CultureInfo.InvariantCulture));

			return DTO.CollectionType(oDr);

		}

		/// <summary>
		/// Mode is appended only after IsFilterCondition accepts it; otherwise the call throws
		/// before any query text is sent.
		/// </summary>
		public static async Task<List<CollectionType>> CollectionType(string FilterExpression, int Page, int RecordsPerPage,string Mode)
		{
			if (!IsFilterCondition(Mode)) throw new Exception("Invalid filter");
			/*Retrieve All Records based on FilterExpression and Pages
			 */

			//Open a Reader
			SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.CollectionType.ALL(FilterExpression, Page, RecordsPerPage)+Mode);

			return DTO.CollectionType(oDr);

		}
		/// <summary>
		/// Validation with CrudAction.Create runs first, so a rejected record never reaches the
		/// string building below.
		/// </summary>
		public static async Task<List<ExpectedFunding>> InsertExpectedFunding(ExpectedFunding oRecordRecord)
		{
			/*Receives a related entityRecord with the approtiated data in them.
			  It calsl ValidateBeforePost  Perform Validations in ValidateBeforePost. data that is available in form The data
			  in the Record is then inserted against the database if allowed. Disallowed characters must be weeded here
			  no input box must skip ValidateBeforePost
			 */
			
			await BusinessLogic.ValidateBeforePost(oRecordRecord,Utils.CrudAction.Create);
			

			//We are doing a manual query here, Please proceed with caution
			String SqlFields = "";
			// Four lists grow in step, each entry starting with ', '. SqlFields holds columns with
			// _aN aliases, SqlValues holds the value text, LogParams holds name=value pairs, and
			// SqlParams holds only NfcCardFk, BankFk and BankTransactionObjectFk.
			String SqlValues = "";
			String SqlValue = "";
			String SqlParams = "";
			String LogParams = "";

			
			// NfcCardFK is nullable, so ?. gives a null string when it has no value. Numeric
			// values pass true to Utils.valNull, while text and dates do not.
			SqlValue = Utils.valNull(oRecordRecord.NfcCardFK?.ToString(CultureInfo.InvariantCulture), true);
			// The value text follows the parameter name with no separator; value 12 gives ',
			// @NfcCardFk12'.
			SqlValues += ", " + SqlValue; SqlParams += ", @NfcCardFk" + SqlValue; LogParams += ", NfcCardFk=" + SqlValue;
			SqlFields += ", [NfcCardFk] AS _a1";

			

			SqlValue = Utils.valNull(oRecordRecord.ExpectedAmount.ToString(CultureInfo.InvariantCulture), true);
			SqlValues += ", " + SqlValue; LogParams += ", ExpectedAmount=" + SqlValue;
			SqlFields += ", [ExpectedAmount] AS _a2";

			

			// Dates go through Utils.ToDateString before Utils.valNull.
			SqlValue = Utils.valNull(Utils.ToDateString(oRecordRecord.ExpectedDate));
			SqlValues += ", " + SqlValue; LogParams += ", ExpectedDate=" + SqlValue;
			SqlFields += ", [ExpectedDate] AS _a3";

			

			SqlValue = Utils.valNull(oRecordRecord.BankFK.ToString(CultureInfo.InvariantCulture), true);
			SqlValues += ", " + SqlValue; SqlParams += ", @BankFk" + SqlValue; LogParams += ", BankFk=" + SqlValue;
			SqlFields += ", [BankFk] AS _a4";

			

			SqlValue = Utils.valNull(oRecordRecord.CustomerBankAccountFK.ToString(), true);
			SqlValues += ", " + SqlValue; LogParams += ", CustomerBankAccountFk=" + SqlValue;
			SqlFields += ", [CustomerBankAccountFk] AS _a5";

			

			SqlValue = Utils.valNull(oRecordRecord.CustomerRef);
			SqlValues += ", " + SqlValue; LogParams += ", CustomerRef=" + SqlValue;
			SqlFields += ", [CustomerRef] AS _a6";

			

			SqlValue = Utils.valNull(Utils.ToDateString(oRecordRecord.DateReceived));
			SqlValues += ", " + SqlValue; LogParams += ", DateReceived=" + SqlValue;
			SqlFields += ", [DateReceived] AS _a7";

			

			SqlValue = Utils.valNull(oRecordRecord.CreatedBy.ToString(), true);
			SqlValues += ", " + SqlValue; LogParams += ", CreatedBy=" + SqlValue;
			SqlFields += ", [CreatedBy] AS _a12";

			

			SqlValue = Utils.valNull(Utils.ToDateString(oRecordRecord.CreatedOn));
			SqlValues += ", " + SqlValue; LogParams += ", CreatedOn=" + SqlValue;
			SqlFields += ", [CreatedOn] AS _a13";

			

			// Log, Source and SysNotes do not come from the record: the first two get C.NULL and
			// SysNotes gets C.FALSE.
			SqlValue = C.NULL;
			SqlValues += ", " + SqlValue; LogParams += ", Log=" + SqlValue;
			SqlFields += ", [Log] AS _a14";

			

			SqlValue = C.NULL;
			SqlValues += ", " + SqlValue; LogParams += ", Source=" + SqlValue;
			SqlFields += ", [Source] AS _a15";

			

			SqlValue = C.FALSE;
			SqlValues += ", " + SqlValue; LogParams += ", SysNotes=" + SqlValue;
			SqlFields += ", [SysNotes] AS _a16";

			

			SqlValue = Utils.valNull(oRecordRecord.BankTransactionFK.ToString(), true);
			SqlValues += ", " + SqlValue; LogParams += ", BankTransactionFk=" + SqlValue;
			SqlFields += ", [BankTransactionFk] AS _a20";

			

			SqlValue = Utils.valNull(oRecordRecord.BankTransactionObjectFK.ToString(), true);
			SqlValues += ", " + SqlValue; SqlParams += ", @BankTransactionObjectFk" + SqlValue; LogParams += ", BankTransactionObjectFk=" + SqlValue;
			SqlFields += ", [BankTransactionObjectFk] AS _a21";

			
			// Substring(2) strips the leading ', '; for example, ', [NfcCardFk] AS _a1,
			// [ExpectedAmount] AS _a2' becomes '[NfcCardFk] AS _a1, [ExpectedAmount] AS _a2'.
			// Every list received entries above, so none is empty when cut.
			SqlDataReader oDr = await Utils.I(
					"ExpectedFunding",
					SqlFields.Substring(2),SqlValues.Substring(2),LogParams.Substring(2),SqlParams.Substring(2).Replace("@SysRowVersion", "@SysRowVersion OUTPUT")
					);

			// DTO.ExpectedFunding maps the reader from Utils.I into the result list.
			return DTO.ExpectedFunding(oDr);

		}

		}
}
