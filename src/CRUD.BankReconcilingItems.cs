/*
 * Reads and writes BankReconcilingItems rows by composing SQL text and handing it to Utils
 * helpers, and turns each SqlDataReader result into a list through DTO.BankReconcilingItems. The
 * read methods differ only in the SQL they compose: a stored procedure call by FK, search filters,
 * fixed row counts, an EntryID filter or caller-supplied filter text. ADD, EDIT and DELETE each
 * await BusinessLogic.ValidateBeforePost before building anything. EDIT and DELETE then call
 * BankReconcilingItemsSELECT, whose row-count, row-version and creator/updater checks throw before
 * any change is sent. EDIT writes only the columns whose formatted value differs from the saved
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Threading.Tasks;using System.Threading;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Globalization;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
		// Cruds: Public methods for this class

		public partial class CRUD
		{
			/// <Description>
			/// Method to select all  row(s) in table
			/// </Description>
			public static async Task<List<BankReconcilingItems>> BankReconcilingItems()
			{
				SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL());
				return DTO.BankReconcilingItems(dr);
			}


			/// <Description>
			/// Method to select all  row(s) in table By FK
			/// </Description>
			public static async Task<List<BankReconcilingItems>> BankReconcilingItems(int FK)
			{
				// The FK is an int formatted with the invariant culture, so the text holds only
				// digits and an optional minus sign. For example, FK 42 gives "EXEC
				// [BankReconcilingItemsGET2] @FK=42". BankReconcilingItemsSELECT also calls this
				// overload, passing an EntryID.
				SqlDataReader dr = await Utils.V("EXEC [BankReconcilingItemsGET2] @FK=" + FK.ToString(CultureInfo.InvariantCulture));
                return DTO.BankReconcilingItems(dr);

			}



			/// <Description>
			/// Method to Delete a row from table By FK
			/// </Description>
			public static async Task<int> BankReconcilingItemsDELETEByFK(int FK)
			{
				string SQL = "";
				SQL += "EXEC [BankReconcilingItemsDELETE] @" + (FK.ToString(CultureInfo.InvariantCulture) == "" ? "FK=NULL" : "FK=" + FK.ToString(CultureInfo.InvariantCulture));
				// Substring(5) drops the leading "EXEC " and Replace switches the procedure name
				// to BankReconcilingItemsDELETE2, so for FK 7 the text passed on is
				// "[BankReconcilingItemsDELETE2] @FK=7".
				return await Utils.M("", SQL.Substring(5).Replace("BankReconcilingItemsDELETE","BankReconcilingItemsDELETE2"));
			}



				/// <Description>
				/// Method to Search by filters in the table
				/// </Description>
				public static async Task<List<BankReconcilingItems>> BankReconcilingItemsSEARCH(string FK, string FromDate, string ToDate)
				{
                    // FK must be the word null in any letter case or must parse as an int,
                    // otherwise an exception is thrown, and a null FK throws from ToLower. The raw
                    // string then follows @FK=, so "null" sends an SQL NULL and "12" sends a
                    // number.
                    if(FK.ToLower() !="null" && !int.TryParse(FK ,out int FKInt))        
                        throw new Exception("Inavlid parameters");

                    // Each date is put inside single quotes with every quote doubled, so a'b is
                    // sent as 'a''b'. A null date becomes the empty quoted string ''.
                    SqlDataReader dr = await Utils.V(@" EXEC [BankReconcilingItemsSEARCH] 
                        @FK="+ FK + @",
                        @FromDate='" + (FromDate ?? "").Replace("'", "''") + @"',
                        @ToDate='" + (ToDate ?? "").Replace("'", "''") + @"'
                        "
					);
				return DTO.BankReconcilingItems(dr);
				}



				/// <Description>
				/// Method to select all  row(s) in table
				/// </Description>
				public static Task<List<BankReconcilingItems>> BankReconcilingItemsGETALL()
				{
					// Gives the same result as the parameterless BankReconcilingItems(), returning
					// its task without awaiting it.
					return BankReconcilingItems();
				}

				/// <Description>
				/// Method to select 25 row(s)  in table
				/// </Description>
				public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGET25()
				{
				// GET25, GET50, GET75 and GET100 differ only in the last argument passed to ALL,
				// which matches the count in each method name.
				SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL("",1 , 25));
				return  DTO.BankReconcilingItems(dr);
				}
               
                   
					/// <Description>
					/// Method to select 50 row(s) in table
					/// </Description>
					public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGET50()
					{
						SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL("",1 , 50));
						return  DTO.BankReconcilingItems(dr);

					}
               

					/// <Description>
					/// Method to select 75 row(s) in table
					/// </Description>
					public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGET75()
					{
						SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL("",1 , 75));
						return  DTO.BankReconcilingItems(dr);

					}
               

					/// <Description>
					/// Method to select 100 row(s) in table
					/// </Description>
					public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGET100()
					{
						SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL("",1 , 100));
						return  DTO.BankReconcilingItems(dr);

					}
               



					/// <Description>
					/// Method to select Top row(s) in table By EntryID
					/// </Description>
					public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGET(int EntryID)
					{
						// EntryID goes through Utils.ValidateInt before it is placed in the WHERE
						// clause, which is ALL's only argument here.
						SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL( " WHERE ( EntryID = " + Utils.ValidateInt(EntryID) +" ) "));
						return  DTO.BankReconcilingItems(dr);

					}



				
						/// <Description>
						/// Method for Options Search in combo box because: OptionscomboBankReconcilingItemsByTextBoxAccountCodes
						/// </Description>
						public static async Task<List<BankReconcilingItems>> BankReconcilingItemsGetByTextBoxAccountCodes(int UserEntryID, String TEXT, int Top, int Count, String Sessionguid)
						{
							string SQL = "";
							SQL =global::A.OTWB.B(1612909) + Utils.valNull((UserEntryID).ToString(CultureInfo.InvariantCulture));
							// Single quotes in TEXT are doubled so the value stays one literal
							// inside LIKE '%...%'; for example O'Neil is sent as O''Neil. A null
							// TEXT becomes empty, which gives LIKE '%%'.
							SQL = SQL + @" AND ( SysName LIKE '%" + (TEXT ?? "").Replace("'", "''") + "%' )";
							SQL = SQL + @" ORDER BY Number";
							SqlDataReader rdr = await Utils.V(SQL.Substring(5));
							return DTO.BankReconcilingItems(rdr);
						}



			/// <Description>
			/// Method to Add a new BankReconcilingItems
			/// </Description>
			public static async Task<int> BankReconcilingItemsADD(BankReconcilingItems obj)
			{
				// Validation is awaited before any SQL is built, so if it throws, nothing is
				// inserted.
				await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Add);

				// SQLC holds the column names and SQLV the values, in the same order. Each piece
				// starts with ", " and Substring(2) later removes the first separator. A new
				// column must be appended to both lists in the same step, or every later name and
				// value shifts out of line.
				string SQLC = "";
				string SQLV = "";
				string value = "";

				SQLC += ", EntryID";  SQLV += ", " + Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture));
				SQLC += ", BankReconciliationFK";  SQLV += ", " + Utils.valNull(obj.BankReconciliationFK.ToString(CultureInfo.InvariantCulture));
				// Formatting with the invariant culture keeps a dot as the decimal separator, so
				// an Amount of 12.5 is written as "12.5" whatever the server culture.
				SQLC += ", Amount";  SQLV += ", " + Utils.valNull(obj.Amount.ToString(CultureInfo.InvariantCulture));
				SQLC += ", IsDebitItem";  SQLV += ", " + Utils.valNull(obj.IsDebitItem.ToString(CultureInfo.InvariantCulture));
				SQLC += ", IsUnpresentedCheque";  SQLV += ", " + Utils.valNull(obj.IsUnpresentedCheque.ToString(CultureInfo.InvariantCulture));
				SQLC += ", IsUnclearedItem";  SQLV += ", " + Utils.valNull(obj.IsUnclearedItem.ToString(CultureInfo.InvariantCulture));
				SQLC += ", IsOurError";  SQLV += ", " + Utils.valNull(obj.IsOurError.ToString(CultureInfo.InvariantCulture));
				SQLC += ", IsBankError";  SQLV += ", " + Utils.valNull(obj.IsBankError.ToString(CultureInfo.InvariantCulture));
				value = Utils.valNull(Utils.ToDateString(obj.DateResolved));
				SQLC += ", DateResolved";  SQLV += ", " + value;
				value = Utils.valNull(obj.DrBankBalanceAfterResolution.ToString());
				SQLC += ", DrBankBalanceAfterResolution";  SQLV += ", " + value;
				value = Utils.valNull(obj.Notes);
				SQLC += ", Notes";  SQLV += ", " + value;
				SQLC += ", CreatedBy";  SQLV += ", " + Utils.valNull(obj.CreatedBy.ToString(), true);
				value = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
				SQLC += ", CreatedOn";  SQLV += ", " + value;
				SQLC += ", IsDeleted";  SQLV += ", " + Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture));
				SQLC += ", DebitBankAccountFK";  SQLV += ", " + Utils.valNull(obj.DebitBankAccountFK.ToString(), true);
				SQLC += ", CreditBankAccountFK";  SQLV += ", " + Utils.valNull(obj.CreditBankAccountFK.ToString(), true);
				SQLC += ", CrBankBalanceAfterResolution";  SQLV += ", " + Utils.valNull(obj.CrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				value = Utils.valNull(Utils.ToDateString(obj.BankConfirmationDate));
				SQLC += ", BankConfirmationDate";  SQLV += ", " + value;
				SQLC += ", ObjectsFK";  SQLV += ", " + Utils.valNull(obj.ObjectsFK.ToString(), true);
				SQLC += ", Eid";  SQLV += ", " + Utils.valNull(obj.Eid.ToString(), true);
				SQLC += ", IcePaymentFK";  SQLV += ", " + Utils.valNull(obj.IcePaymentFK.ToString(), true);
				SQLC += ", IceCheckFK";  SQLV += ", " + Utils.valNull(obj.IceCheckFK.ToString(), true);

				// CUSTOM.getSysAuditingData(-3185, null) may supply extra column/value pairs. When
				// it returns null, only the fixed columns above are inserted.
				var strSysAudit = await CUSTOM.getSysAuditingData(-3185, null);
				int intAuditCreateReservedRowsFrom3185 = 1;

				if (strSysAudit != null)
				{
					// The first row's iRowsCount sets how many rows are read, so it must not
					// exceed the number of rows returned, and int.Parse throws if the value is not
					// an integer. Each row appends its name column and its sFieldValue as they
					// are, after the fixed columns, which keeps the two lists aligned.
					intAuditCreateReservedRowsFrom3185 = int.Parse(strSysAudit.Rows[0]["iRowsCount"].ToString());
					for (int i = 0; i < intAuditCreateReservedRowsFrom3185; i++)
					{
						SQLC += "," + strSysAudit.Rows[i][global::A.OTWB.B(1230127)];
						SQLV += "," + strSysAudit.Rows[i]["sFieldValue"];
					}
				}

				// Substring(2) on each list removes the leading ", ". For example, ", EntryID,
				// BankReconciliationFK" becomes "EntryID, BankReconciliationFK". The int from
				// Utils.M is returned to the caller.
				return await Utils.M("", "INSERT INTO dbo.[BankReconcilingItems] ( " + SQLC.Substring(2) + " )" + " VALUES ( " + SQLV.Substring(2) + " );");
			}


			/// <Description>
			/// Method to Update a BankReconcilingItems
			/// </Description>
			public static async Task<List<BankReconcilingItems>> BankReconcilingItemsEDIT(BankReconcilingItems obj)
			{
				await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

				string SQLU = "";

				string SQLF = "";

				// BankReconcilingItemsSELECT throws when the EntryID does not match exactly one
				// row or the SysRowVersion differs, so a stale object stops here before any update
				// is composed. objOLD is the baseline that every column below is compared with.
				BankReconcilingItems objOLD = await BankReconcilingItemsSELECT(obj);
				String strOLD, strNEW;

				// EntryID goes only into the filter SQLF and never into SQLU, so the key itself
				// cannot be changed by EDIT.
				strNEW = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
				SQLF += global::A.OTWB.B(1492638) + strNEW;

				strNEW = Utils.valNull(obj.BankReconciliationFK.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.BankReconciliationFK.ToString(CultureInfo.InvariantCulture), true);
				// Old and new values go through the same formatting before they are compared, so a
				// column is written only when its formatted text differs. If only Amount moves
				// from 10 to 12.5, SQLU ends up holding just the Amount assignment.
				if (strNEW != strOLD) SQLU += ", BankReconciliationFK = " + strNEW;
				strNEW = Utils.valNull(obj.Amount.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.Amount.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD)
				{
					SQLU += ", Amount = " + strNEW;
				}
				strNEW = Utils.valNull(obj.IsDebitItem.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsDebitItem.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsDebitItem = " + strNEW;
				strNEW = Utils.valNull(obj.IsUnpresentedCheque.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsUnpresentedCheque.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsUnpresentedCheque = " + strNEW;
				strNEW = Utils.valNull(obj.IsUnclearedItem.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsUnclearedItem.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsUnclearedItem = " + strNEW;
				strNEW = Utils.valNull(obj.IsOurError.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsOurError.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsOurError = " + strNEW;
				strNEW = Utils.valNull(obj.IsBankError.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsBankError.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsBankError = " + strNEW;
				strNEW = Utils.valNull(Utils.ToDateString(obj.DateResolved));
				strOLD = Utils.valNull(Utils.ToDateString(objOLD.DateResolved));
				if (strNEW != strOLD) SQLU += ", DateResolved = " + strNEW;
				strNEW = Utils.valNull(obj.DrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				strOLD = Utils.valNull(objOLD.DrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				if (strNEW != strOLD) SQLU += ", DrBankBalanceAfterResolution = " + strNEW;
				strNEW = Utils.valNull(obj.Notes);
				strOLD = Utils.valNull(objOLD.Notes);
				if (strNEW != strOLD) SQLU += ", Notes = " + strNEW;
				// CreatedBy and CreatedOn are not compared, so EDIT leaves them as stored;
				// UpdatedBy and UpdatedOn are taken from obj.
				strNEW = Utils.valNull(obj.UpdatedBy.ToString(), true);
				strOLD = Utils.valNull(objOLD.UpdatedBy.ToString(), true);
				if (strNEW != strOLD) SQLU += ", UpdatedBy = " + strNEW;
				strNEW = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
				strOLD = Utils.valNull(Utils.ToDateString(objOLD.UpdatedOn));
				if (strNEW != strOLD) SQLU += ", UpdatedOn = " + strNEW;
				strNEW = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				strOLD = Utils.valNull(objOLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (strNEW != strOLD) SQLU += ", IsDeleted = " + strNEW;
				strNEW = Utils.valNull(obj.DebitBankAccountFK.ToString(), true);
				strOLD = Utils.valNull(objOLD.DebitBankAccountFK.ToString(), true);
				if (strNEW != strOLD) SQLU += ", DebitBankAccountFK = " + strNEW;
				strNEW = Utils.valNull(obj.CreditBankAccountFK.ToString(), true);
				strOLD = Utils.valNull(objOLD.CreditBankAccountFK.ToString(), true);
				if (strNEW != strOLD) SQLU += ", CreditBankAccountFK = " + strNEW;
				strNEW = Utils.valNull(obj.CrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				strOLD = Utils.valNull(objOLD.CrBankBalanceAfterResolution?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				if (strNEW != strOLD) SQLU += ", CrBankBalanceAfterResolution = " + strNEW;
				strNEW = Utils.valNull(Utils.ToDateString(obj.BankConfirmationDate));
				strOLD = Utils.valNull(Utils.ToDateString(objOLD.BankConfirmationDate));
				if (strNEW != strOLD) SQLU += ", BankConfirmationDate = " + strNEW;
				strNEW = Utils.valNull(obj.ObjectsFK.ToString(), true);
				strOLD = Utils.valNull(objOLD.ObjectsFK.ToString(), true);
				if (strNEW != strOLD) SQLU += ", ObjectsFK = " + strNEW;
				strNEW = Utils.valNull(obj.Eid.ToString(), true);
				strOLD = Utils.valNull(objOLD.Eid.ToString(), true);
				if (strNEW != strOLD) SQLU += ", Eid = " + strNEW;
				strNEW = Utils.valNull(obj.IcePaymentFK.ToString(), true);
				strOLD = Utils.valNull(objOLD.IcePaymentFK.ToString(), true);
				if (strNEW != strOLD) SQLU += ", IcePaymentFK = " + strNEW;
				strNEW = Utils.valNull(obj.IceCheckFK.ToString(), true);
				strOLD = Utils.valNull(objOLD.IceCheckFK.ToString(), true);
				if (strNEW != strOLD) SQLU += ", IceCheckFK = " + strNEW;

				// When no column changed, nothing is sent and null is returned rather than an
				// empty list, so callers must handle null.
				if (SQLU != "")
				{
					// SQLU.Substring(2) removes the leading separator, so with a single changed
					// Amount the set text starts "Amount = ". The filter is trimmed by five
					// characters and "Where =" is collapsed to "Where" before both go to Utils.K
					// with the text from A.OTWB.B(1612435).
					SqlDataReader dr = await Utils.K(global::A.OTWB.B(1612435), SQLU.Substring(2), SQLF.Substring(5).Replace("Where =", "Where"));
					return DTO.BankReconcilingItems(dr);
				}
				else
					return null;
			}


			/// <Description>
			/// Method to Delete a BankReconcilingItems
			/// </Description>
			public static async Task<int> BankReconcilingItemsDELETE(BankReconcilingItems obj)
			{
				await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

				string SQL = "", Filter = "";

				// The stored row is loaded so that BankReconcilingItemsSELECT can throw on a
				// missing row, a row-version mismatch or a creator/updater conflict before the
				// delete is sent.
				BankReconcilingItems objOLD = await BankReconcilingItemsSELECT(obj);

				Filter = obj.EntryID.ToString(CultureInfo.InvariantCulture);

				if (string.IsNullOrEmpty(Filter)) Filter = "null";
				// The filter is built the same way as EDIT's SQLF, from the EntryID alone.
				SQL += global::A.OTWB.B(1492638) + Filter;

				return await Utils.M(global::A.OTWB.B(1612435), SQL.Substring(5).Replace("Where =", "Where"));
			}


			/// <Description>
			/// Method to select Top row(s)  table
			/// </Description>
			public static async Task<BankReconcilingItems> BankReconcilingItemsSELECT(BankReconcilingItems obj)
			{
				// obj.EntryID is passed to the FK overload, which runs BankReconcilingItemsGET2.
				// The check below needs exactly one row back and throws on none or several.
				List<BankReconcilingItems> objs = await BankReconcilingItems(obj.EntryID);

				if (objs == null || objs.Count != 1)
					throw new Exception(global::A.OTWB.B(1492669));

				BankReconcilingItems SavedObj = objs[0];

				// SysRowVersion equality is the concurrency check: if the row changed after obj
				// was read, the versions differ and the call throws.
				if (SavedObj.SysRowVersion != obj.SysRowVersion)
					throw new Exception(global::A.OTWB.B(1492740));

				// This branch runs only when UpdatedBy is set and differs from the stored
				// CreatedBy. An update by the creator, or a null UpdatedBy or CreatedBy, skips it.
				if ( obj.UpdatedBy != null && SavedObj.CreatedBy != null && SavedObj.CreatedBy.Value != obj.UpdatedBy.Value)
				{
					List<Config> GetAdminLogin = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
					// The further checks run only when the Config lookup for the updater returns
					// null or no rows.
					if (GetAdminLogin == null || GetAdminLogin.Count == 0)
					{
						// The creator is looked up through UserDataGet50, using the session's user
						// and session values and the stored CreatedBy as EntryID.
						List<UserData> GetStaffCreated = await DTO.UserData("EXEC UserDataGet50 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionGUID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + SavedObj.CreatedBy.Value.ToString() + ", @BringAssignedBranchesOfAdminLogin=" + 1.ToString()+ ", @ApplyActiveModeFilter=" + 1.ToString());
						// The pair check below runs only if the creator was found and is active
						// and not deleted; otherwise the method returns the saved row without it.
						if (GetStaffCreated != null && (GetStaffCreated != null && GetStaffCreated.Count > 0 ? GetStaffCreated[0].IsActive && !GetStaffCreated[0].IsDeleted : false))
						{
							DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + SavedObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
							// The call throws when the query for the updater/creator pair returns
							// null or no rows, or when its first cell equals the text from
							// A.OTWB.B(1534).
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString()==global::A.OTWB.B(1534))
							{
								throw new Exception(global::A.OTWB.B(1492988));
							}	
							dt = null;
						}
					}
					GetAdminLogin = null;
				}

				return SavedObj;

			}


			/// <Description>
			/// Method to return all row(s) matching the search string
			/// </Description>
			public static async Task<List<BankReconcilingItems>> BankReconcilingItemsALLByText(string text)
			{
				// IsFilterCondition must accept the text before it is used, and rejected text
				// throws.
				if (!IsFilterCondition(text)) throw new Exception("Invalid filter");
				// Every "Where" in exact case is removed and the text becomes " Where " + text +
				// ")". For example, "Amount > 5" gives " Where Amount > 5)". Null or empty text
				// passes null to ALL.
				SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItems.ALL("", String.IsNullOrEmpty(text)?null:(" Where " + text.Replace("Where","")+")")));
				return DTO.BankReconcilingItems(dr);
			}


			/// <Description>
			/// Method to receive request If the Database is Offline or not(Check database connection)
			/// </Description>
			public static async Task<List<BankReconcilingItems>> BankReconcilingItemsPING()
			{
				// Returns null on every call, without sending anything to the database.
				return null;
			}



		}

}
