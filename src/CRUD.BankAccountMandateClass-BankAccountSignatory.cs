/*
 * Provides the pre-write check for mandate-class rows, a set of mandate-class readers and the
 * insert for a signatory. EditMandateAsync loads the stored row by EntryID, rejects a missing or
 * duplicated row and a SysRowVersion mismatch, and runs a further user check when the updater is
 * not the creator. Edit and Delete rely on those checks, and Edit also uses the returned row. The
 * Load readers build query text from BankAccountMandateClass.ALL or from StringTable strings and
 * map the rows through DTO. SaveMandateSignatoryAsync builds column, value, assignment and
 * key-condition lists for a new signatory, in the same way Create does for the mandate class.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using StringTable = global::A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
    {
        /// <summary>
        /// The checks run in order: row count, then SysRowVersion, then the user check. Each
        /// failure throws, so the returned row is always the one stored under the caller's EntryID
        /// and version.
        /// </summary>
        internal static async Task<BankAccountMandateClass> EditMandateAsync(BankAccountMandateClass BankAccountMandateClass)
        {
            List<BankAccountMandateClass> BankAccountMandateClasses;
			BankAccountMandateClass OldItem;
            BankAccountMandateClasses = await CRUD.LoadWithNOLOCKByID(BankAccountMandateClass.EntryID);
            
            // Zero rows and more than one row both throw, so the EntryID must match exactly one
            // row.
            if (!(BankAccountMandateClasses != null) || !(BankAccountMandateClasses.Count == 1))
                throw new Exception(StringTable.B(1492669));
            
			OldItem = BankAccountMandateClasses[0];
            
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // write is refused.
            if (!(OldItem.SysRowVersion == BankAccountMandateClass.SysRowVersion))
                throw new Exception(StringTable.B(1492740));
            
            // The user check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a creator editing their own row skips it.
            if (BankAccountMandateClass.UpdatedBy.HasValue && OldItem.CreatedBy.HasValue && OldItem.CreatedBy.Value != BankAccountMandateClass.UpdatedBy.Value)
            {
                List<Config> Config;
				List<UserData> UserDatas;
				string Sql;
				DataTable dt;
				Config = await DTO.Config(StringTable.B(14533) + BankAccountMandateClass.UpdatedBy.Value.ToString() + StringTable.B(14705));
                
                // A Config row found for the updater skips the rest of the check.
                if (!(Config != null && Config.Count > 0))
                {
                    UserDatas = await DTO.UserData(StringTable.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.B(1525)) + StringTable.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.B(1525)) + StringTable.B(393186) + OldItem.CreatedBy.Value.ToString() + StringTable.B(16452) + 1.ToString() + StringTable.B(16477) + 1.ToString());
                    
                    // The query runs only for a creator who is active and not deleted; if no
                    // UserData comes back, or the creator is inactive or deleted, nothing is
                    // thrown.
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {
                        Sql = StringTable.B(1492892) + BankAccountMandateClass.UpdatedBy.Value.ToString() + StringTable.B(2226) + OldItem.CreatedBy.Value.ToString() + StringTable.B(1492969);
                        dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(Sql, false, "", "");

                        // Throws when the query returns no rows or when its first cell equals the
                        // StringTable.B(1534) text.
                        if (!(dt != null && dt.Rows.Count != 0) || dt.Rows[0][0].ToString() == StringTable.B(1534))
							throw new Exception(StringTable.B(1492988));
                        
						dt = null;
                    }
                }
                
				Config = null;
                UserDatas = null;
			}
            
			// Returns the stored row, not the caller's object, so Edit can compare against it.
			return OldItem;
        }
        internal static async Task<List<BankAccountMandateClass>> LoadWithNOLOCK() => DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BankAccountMandateClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        /// <summary>
        /// The ID is written with invariant culture so the query text holds plain digits whatever
        /// the thread culture is.
        /// </summary>
        internal static async Task<List<BankAccountMandateClass>> LoadWithNOLOCKByID(int ID) => DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(StringTable.B(2541032) + ID.ToString(CultureInfo.InvariantCulture)));
        internal static async Task<List<BankAccountMandateClass>> LoadWithNOLOCKByKeyValue(string Key, string Value)
        {
            // Key must equal the StringTable.B(1525) text in any letter case or parse as an int.
            // Value must equal that same text or be at most one character long, so an empty Value
            // passes. Value then goes through SingleQuotesExceptNull before it is appended.
            if (!(Key.ToLower() == StringTable.B(1525)) && !int.TryParse(Key, out int Val))
                throw new Exception(StringTable.B(2541166));
            
            if (!(Value.ToLower() == StringTable.B(1525)) && Value.Length > 1)
                throw new Exception(StringTable.B(2541267));
            
            return DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(StringTable.B(2541382) + Key + StringTable.B(2540784) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Value)));
        }
        internal static async Task<List<BankAccountMandateClass>> LoadForDataTable(string SearchString, int Page, int PageSize) => DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BankAccountMandateClass.ALL(SearchString, Page, PageSize)));
        /// <summary>
        /// Filters is appended only after IsFilterCondition accepts it; otherwise the throw
        /// expression raises "Invalid filter" before Utils.V is called.
        /// </summary>
        internal static async Task<List<BankAccountMandateClass>> LoadFilteredPage(string SearchString, int Page, int PageSize, string Filters) => DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BankAccountMandateClass.ALL(SearchString, Page, PageSize) + (IsFilterCondition(Filters) ? Filters : throw new Exception("Invalid filter"))));
        /// <summary>
        /// Filters and DateRange are joined to the ALL text with two StringTable strings between
        /// them; DateRange uses invariant culture.
        /// </summary>
        internal static async Task<List<BankAccountMandateClass>> LoadFilteredPageDateRange(string SearchString, string Filters, int DateRange, int Page, int PageSize) => DTO.BankAccountMandateClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BankAccountMandateClass.ALL(SearchString, Page, PageSize) + StringTable.B(1493668) + Filters + StringTable.B(1493675) + DateRange.ToString(CultureInfo.InvariantCulture)));
        /// <summary>
        /// Validated as a Create, then builds Fields, Values and Updates in matching column order,
        /// plus PK, which holds conditions on CustomerBankAccountFK, SignatoryClass and
        /// NoncorporateFK.
        /// </summary>
        internal static async Task<List<BankAccountSignatory>> SaveMandateSignatoryAsync(BankAccountSignatory BankAccountMandateSignatory)
        {
            await BusinessLogic.ValidateBeforePost(BankAccountMandateSignatory, Utils.CrudAction.Create);
            string Fields = "";
			string Values = "";
			string FieldVal = "";
			string Updates = "";
			string PK = "";

            FieldVal = Utils.valNull(BankAccountMandateSignatory.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            
			Fields = Fields + ", [CustomerBankAccountFK]";
            Updates = Updates + ", [CustomerBankAccountFK] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            // The final Substring(5) removes the first five characters of PK, which is where this
            // first separator sits.
            PK = PK + StringTable.B(1494385) + FieldVal;
            FieldVal = Utils.valNull(BankAccountMandateSignatory.SignatoryClass);

            Fields = Fields + ", [SignatoryClass]";
			Updates = Updates + ", [SignatoryClass] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            PK = PK + StringTable.B(2540784) + FieldVal;
            FieldVal = Utils.valNull(BankAccountMandateSignatory.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);

            Fields = Fields + ", [NoncorporateFK]";
			Updates = Updates + ", [NoncorporateFK] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            PK = PK + StringTable.B(1538540) + FieldVal;
            FieldVal = Utils.valNull(BankAccountMandateSignatory.CreatedBy.ToString(), true);

            Fields = Fields + StringTable.B(1492285);
			Updates = Updates + ", [CreatedBy] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            FieldVal = Utils.valNull(Utils.ToDateString(BankAccountMandateSignatory.CreatedOn));

            Fields = Fields + StringTable.B(1492337);
			Updates = Updates + ", [CreatedOn] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            // UpdatedBy, UpdatedOn and IsDeleted take fixed StringTable values, not the object's
            // fields.
            FieldVal = StringTable.B(1525);

            Fields = Fields + StringTable.B(1492389);
			Updates = Updates + ", [UpdatedBy] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            FieldVal = StringTable.B(1525);

            Fields = Fields + StringTable.B(1492441);
			Updates = Updates + ", [UpdatedOn] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            FieldVal = StringTable.B(1534);

            Fields = Fields + StringTable.B(1492493);
			Updates = Updates + ", [IsDeleted] = " + FieldVal;
            Values = Values + ", " + FieldVal;
            
            // Fields, Values and Updates lose their leading ", " through Substring(2), and in PK
            // each occurrence of one StringTable text is replaced by another before all five
            // strings go to Utils.I.
            return DTO.BankAccountSignatory(await Utils.I(StringTable.B(2541542), Fields.Substring(2), Values.Substring(2), Updates.Substring(2), 
				PK.Substring(5).Replace(StringTable.B(1492606), StringTable.B(1492621))));
        }
    }
}
