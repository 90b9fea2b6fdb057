/*
 * Reads, deletes and updates tax transaction deposit rows. The public lookups turn their arguments
 * into query text for V and map the reader with DTO.TaxTransDeposit. Delete and Post both run
 * ValidateBeforePost and then the private Get, which reloads the stored row, compares
 * SysRowVersion and applies creator and seniority rules. A stale or refused request therefore
 * throws before M or K is called. Post sends only the columns whose formatted value differs from
 * the stored row and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //LIST
        public static async Task<List<TaxTransDeposit>> TaxTransDeposit()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.TaxTransDeposit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransDeposit(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(int EntryID) //GET BY PK
        {
            // Direct query by primary key; the invariant-culture int text keeps the number free of
            // culture-specific characters.
            var reader = await Utils.V("SELECT * FROM TaxTransDeposit where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransDeposit(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string TaxTransPayeeNubanFK, string BankUniqueTransRef, string DateReceived)
        {
            int intTaxTransPayeeNubanFK;
            DateTime dtDateReceived;
            // Stays the literal null unless a date is supplied, which makes the query below use IS
            // NULL for DateReceived.
            string strDateReceived = "null";

            // Every argument arrives as text. The literal null in any letter case means match a
            // NULL column; anything else must be a whole number, a string of at most 50
            // characters, or a parsable date.
            if (TaxTransPayeeNubanFK.ToLower() != "null" && !int.TryParse(TaxTransPayeeNubanFK, out intTaxTransPayeeNubanFK))
            {
                throw new Exception("TaxTransPayeeNubanFK must be a whole number or null");
            }
            if (BankUniqueTransRef.ToLower() != "null" && BankUniqueTransRef.Length > 50)
            {
                throw new Exception("BankUniqueTransRef cannot be longer than 50 characters");
            }
            if (DateReceived.ToLower() != "null")
            {
                // Parsing uses the current culture, then the date is rewritten as yyyy-MM-dd
                // HH:mm:ss.fff with the invariant culture, so the SQL text has one fixed layout.
                if (!DateTime.TryParse(DateReceived, out dtDateReceived))
                {
                    throw new Exception("DateReceived must be a valid date or null");
                }
                strDateReceived = dtDateReceived.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }

            // Each column compares either with IS NULL or with a value. Example:
            // TaxTransPayeeNubanFK 12 with the other two arguments null gives WHERE
            // TaxTransPayeeNubanFK = 12 AND BankUniqueTransRef IS NULL AND DateReceived IS NULL.
            var reader = await Utils.V("SELECT * FROM TaxTransDeposit WHERE TaxTransPayeeNubanFK" + (TaxTransPayeeNubanFK.ToLower() == "null" ? " IS NULL" : " = " + TaxTransPayeeNubanFK) + " AND BankUniqueTransRef" + (BankUniqueTransRef.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(BankUniqueTransRef)) + " AND DateReceived" + (strDateReceived.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(strDateReceived)));
            return DTO.TaxTransDeposit(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string StrSrch, int FirstRow, int LastRow)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.TaxTransDeposit.ALL(StrSrch, FirstRow, LastRow));
            return DTO.TaxTransDeposit(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string StrSrch, string FKColumn, int FKValue, int FirstRow, int LastRow)
        {
            // The column name may hold only letters, digits, underscore, dot and square brackets;
            // a null or empty name skips the check and is appended as it is.
            if (!string.IsNullOrEmpty(FKColumn) && !Regex.IsMatch(FKColumn, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("Invalid column name");
            }
            // An extra condition of the form AND column = value is appended after the paged query
            // text.
            var reader = await Utils.V(ErpWeb.Services.Models.TaxTransDeposit.ALL(StrSrch, FirstRow, LastRow) + " AND " + FKColumn + " = " + FKValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransDeposit(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string StrSrch, int FirstRow, int LastRow, string StrWhere)
        {
            // StrWhere is appended only when IsFilterCondition accepts it; otherwise Invalid
            // filter is thrown.
            if (!IsFilterCondition(StrWhere)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.TaxTransDeposit.ALL(StrSrch, FirstRow, LastRow) + StrWhere);
            return DTO.TaxTransDeposit(reader);
        }

        //MANIPULATE
        private static async Task<TaxTransDeposit> Get(TaxTransDeposit Obj)
        {
            // Shared guard for Delete and Post. It reloads the stored row by EntryID and returns
            // it only if it exists once, its SysRowVersion matches, and the acting user may change
            // it.
            List<TaxTransDeposit> lstTaxTransDeposit = await TaxTransDeposit(Obj.EntryID);

            if (lstTaxTransDeposit == null || lstTaxTransDeposit.Count != 1) throw new Exception("Previous entity was unable to be retrieved before editing");
            TaxTransDeposit DBEntityToBeSaved = lstTaxTransDeposit[0];
            // A differing SysRowVersion means the row was saved by someone else after the caller
            // loaded it.
            if (DBEntityToBeSaved.SysRowVersion != Obj.SysRowVersion) throw new Exception("Entity cannot be retrieved with your SysRowVersion");
            // The rules below apply only when the acting user and the creator are both known and
            // differ.
            if (Obj.UpdatedBy.HasValue && DBEntityToBeSaved.CreatedBy.HasValue && DBEntityToBeSaved.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("and ( EntryID = " + Obj.UpdatedBy.Value.ToString() + ")");

                // A configuration row for the acting user ends the check early and allows the
                // change.
                if (lstConfig != null && lstConfig.Count > 0) return DBEntityToBeSaved;

                // Requires the session user, the session id and the creator's id to match one user
                // whose group has both claim flags set. If no such active, undeleted user is
                // found, no seniority check runs and the change is allowed.
                List<UserData> lstUD = await DTO.UserData("and (Users.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                     ") and ( Users.SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "') and ( Users.EntryID = " + DBEntityToBeSaved.CreatedBy.Value.ToString() +
                     ") and ( UGroup.IsGrpAdClaim = " + 1.ToString() + ") and UGroup.IsSrAdClaim = " + 1.ToString());

                if (lstUD != null && lstUD.Count > 0 && (lstUD[0].IsActive && !lstUD[0].IsDeleted))
                {
                    // Returns the acting user's SrLevel only when it is at least the creator's.
                    // Example: acting level 4 against creator level 3 returns 4 and passes. Acting
                    // level 2 against creator level 3 returns no row and throws. Equal levels of 0
                    // return 0 and also throw.
                    DataTable dt = await Utils.GetDTAsync("select SrLevel from users where EntryID = " + Obj.UpdatedBy.Value.ToString() +
                        " and SrLevel >= (Select SrLevel from Users where EntryID=" + DBEntityToBeSaved.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You cannot edit the records of a user senior to you!");
                    dt = null;
                }
                lstConfig = null;
                lstUD = null;
            }
            return DBEntityToBeSaved;
        }

        public static async Task<int> Delete(TaxTransDeposit Obj)
        {
            // Validation with the Delete action and then Get must both succeed before the delete
            // call; either one can throw and stop it.
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);
            string strListEntId = "", strCols = "";
            TaxTransDeposit OldDBEntity = await Get(Obj);
            strCols = Obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strCols))
            {
                strCols = "null";
            }

            // Builds the key condition around a placeholder. Example: EntryID 5 gives " AND {PK} =
            // 5"; Substring(5) drops " AND " and the replace yields EntryID = 5.
            strListEntId = strListEntId + " AND {PK} = " + strCols;
            return (await Utils.M("TaxTransDeposit", strListEntId.Substring(5).Replace("{PK}", "EntryID"))); //DELETED
        }

        public static async Task<List<TaxTransDeposit>> Post(TaxTransDeposit Obj)
        {
            // Same order as Delete: validation with the Edit action, then Get, which supplies the
            // stored row that each field is compared with.
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string strListFlds = "", strListEntId = "", strNewVal = "", strOldVal = "";
            TaxTransDeposit OldDBEntity = await Get(Obj);

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);

            strListEntId = strListEntId + " AND {PK} = " + strNewVal;


            // Each field is formatted the same way on both sides, so a change is detected by
            // comparing the formatted texts.
            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.TaxTransPayeeNubanFK.ToString(CultureInfo.InvariantCulture), true); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.TaxTransPayeeNubanFK.ToString(CultureInfo.InvariantCulture), true);

            if (strNewVal != strOldVal) strListFlds = strListFlds +           ", [TaxTransPayeeNubanFK] = " +       strNewVal;
            

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.BankUniqueTransRef); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.BankUniqueTransRef); 
            
            if (strNewVal != strOldVal) strListFlds = strListFlds +    ", [BankUniqueTransRef] = " +        strNewVal;
            

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.AmountReceived.ToString(CultureInfo.InvariantCulture), true); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.AmountReceived.ToString(CultureInfo.InvariantCulture), true);

            if (strNewVal != strOldVal) strListFlds = strListFlds +           ", [AmountReceived] = " +       strNewVal;


            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Obj.DateReceived)); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldDBEntity.DateReceived)); 
            
            if (strNewVal != strOldVal) strListFlds = strListFlds +           ", [DateReceived] = " +       strNewVal;
            

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.PayerNuban); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.PayerNuban); 
            
            if (strNewVal != strOldVal) strListFlds = strListFlds +                     ", [PayerNuban] = " +            strNewVal;
            

            // UpdatedBy and UpdatedOn are compared like the data columns, so a change to only
            // these audit fields still produces an update.
            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.UpdatedBy.ToString(), true); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.UpdatedBy.ToString(), true); 
            
            if (strNewVal != strOldVal) strListFlds = strListFlds +    ", [UpdatedBy] = " +        strNewVal;
            

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Obj.UpdatedOn)); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldDBEntity.UpdatedOn)); 
            
            if (strNewVal != strOldVal) strListFlds = strListFlds +            ", [UpdatedOn] = " +        strNewVal;
            

            strNewVal = ErpWeb.Services.MyCode.Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); strOldVal = ErpWeb.Services.MyCode.Utils.valNull(OldDBEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (strNewVal != strOldVal) strListFlds = strListFlds + ", [IsDeleted] = " + strNewVal;
            // When no field changed, no write happens and the caller receives null rather than a
            // list.
            if (strListFlds == "")
            {
                return null; //NOTHING TO UPDATE
            }
            // Every entry in strListFlds starts with ", ", so Substring(2) drops the first
            // separator; the key text is built the same way as in Delete.
            var reader = await Utils.K("TaxTransDeposit", strListFlds.Substring(2), strListEntId.Substring(5).Replace("{PK}", "EntryID"));
            return DTO.TaxTransDeposit(reader); //SAVED
        }
    }
}
