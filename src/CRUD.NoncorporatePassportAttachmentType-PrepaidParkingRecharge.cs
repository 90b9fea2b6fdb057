/*
 * Holds the shared check for attachment type edits and deletes, the attachment type readers, and
 * create and update for prepaid parking recharges. CheckPruneAndBasicValidation loads the stored
 * attachment type, insists on exactly one row and a matching SysRowVersion, and consults Config
 * and the session user when the updater is not the creator. The readers run SQL built from ALL or
 * a direct SELECT through MyCode.Utils.V and map the results with DTO. The recharge methods
 * validate through BusinessLogic.ValidateBeforePost, then build insert or update text for
 * MyCode.Utils.I or K.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Utility
		/// <summary>
		/// Returns the stored row for Item.EntryID when the caller may change it and throws
		/// otherwise; the attachment type E and D methods call it before writing.
		/// </summary>
		private async static Task<NoncorporatePassportAttachmentType> CheckPruneAndBasicValidation(NoncorporatePassportAttachmentType Item)
        {
            #region PRUNE

            List<NoncorporatePassportAttachmentType> list;
            NoncorporatePassportAttachmentType Current;

            list = await NoncorporatePassportAttachmentType(Item.EntryID);

            // A missing row and more than one matching row are both reported as not existing.
            if (list == null || list.Count != 1)
                throw new Exception("NoncorporatePassportAttachmentType does not exist");

            Current = list[0];

            // The caller's SysRowVersion must equal the stored one, so a copy read before another
            // user's save is rejected.
            if (Current.SysRowVersion != Item.SysRowVersion)
                throw new Exception("NoncorporatePassportAttachmentType has been updated by another user. Query again to see those changes before you overwrite them.");

            // Only a known updater who differs from a known creator triggers the access rules; in
            // every other case the stored row is returned.
            if (Item.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // An active, non-deleted Config row of Type 1 for the updater, created no later
                // than now, allows the change at once.
                List<Config> _configs = await DTO.Config("SELECT * FROM [Config] where IsActive = 1 and IsDeleted = 0 and Type = 1 and CreatedOn <= GETDATE() and EntryTypeID = " + Item.UpdatedBy.Value.ToString() + "");

                if (_configs != null && _configs.Count > 0)
                    return Current;


                // Without such a row, the session user is looked up in VwUser together with the
                // creator, with IsActive and Security both set to 1.
                List<UserData> pulledUser = await DTO.UserData("SELECT * FROM VwUser WHERE EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and WebServiceSessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "' and UserName = N'" + Current.CreatedBy.Value.ToString() + "' and IsActive = " + 1.ToString() + " and Security = " + 1.ToString());
                // If no active, non-deleted user comes back, nothing is thrown and the stored row
                // is returned.
                if (pulledUser != null && pulledUser.Count > 0 && pulledUser[0].IsActive && !pulledUser[0].IsDeleted)
                {
                    // Otherwise the Config Context entry pairing updater and creator decides: no
                    // row, or a first value of "U", refuses the update.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT Config.Context FROM Config WHERE IsActive = 1 and IsDeleted = 0 and Type = 1 and CreatedOn <= GETDATE() and EntryTypeID = " + Item.UpdatedBy.Value.ToString() + " AND Config.Context = '" + Current.CreatedBy.Value.ToString() + "'", false);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "U")
                    {
                        throw new Exception("Cannot UPDATE data created by other employee. Only Deletion is allowed. Query again to see those changes before you overwrite them");
                    }

                    dt = null;
                }
            }
            #endregion PRUNE

            return Current;
        }

        #endregion Utility

        #region NoncorporatePassportAttachmentType
		/// <summary>
		/// Reads the first page with the default page number and size and no filter.
		/// </summary>
		public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType()
        {
            List<NoncorporatePassportAttachmentType> list = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V(Models.NoncorporatePassportAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return list;
        }

        public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(int EntryID)
        {
            List<NoncorporatePassportAttachmentType> item = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V("SELECT * FROM dbo.NoncorporatePassportAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            return item;
        }

        public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string Filter)
        {
            // Filter must be the word null in any case or at most 150 characters, and must not be
            // null itself because ToLower is called on it. "null" selects rows whose EntryID IS
            // NULL; any other text is compared after SingleQuotesExceptNull.
            if ((Filter.ToLower() != "null") && (Filter.Length > 150)) throw new Exception("System Failure.2);");
            List<NoncorporatePassportAttachmentType> item = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V("SELECT * FROM dbo.NoncorporatePassportAttachmentType WHERE EntryID" + (Filter.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(Filter))));
            return item;
        }

        public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string Filter, int RowNumber, int PageSize)
        {
            List<NoncorporatePassportAttachmentType> items = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V(Models.NoncorporatePassportAttachmentType.ALL(Filter, RowNumber, PageSize)));
            return items;
        }

        public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string Filter, string OrderBy, int ThenBy, int RowNumber, int PageSize)
        {
            // OrderBy is checked by IsFilterCondition and ThenBy is written as a number after it.
            // With OrderBy "Name" and ThenBy 2, the query ends " ORDER BY Name, 2", which SQL
            // Server reads as the second column of the select list.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<NoncorporatePassportAttachmentType> items = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V(Models.NoncorporatePassportAttachmentType.ALL(Filter, RowNumber, PageSize) + " ORDER BY " + OrderBy + ", " + ThenBy.ToString(CultureInfo.InvariantCulture)));
            return items;
        }

        public async static Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string Filter, int RowNumber, int PageSize, string OrderBy)
        {
            // OrderBy is appended with no ORDER BY keyword or space added, so the caller supplies
            // the full clause; it still has to pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<NoncorporatePassportAttachmentType> items = DTO.NoncorporatePassportAttachmentType(await MyCode.Utils.V(Models.NoncorporatePassportAttachmentType.ALL(Filter, RowNumber, PageSize) + OrderBy));
            return items;
        }
        #endregion NoncorporatePassportAttachmentType

        #region PrepaidParkingRecharge
		/// <summary>
		/// Inserts a recharge row. Fields, Values and SetPartString collect columns, values and
		/// "column = value" pairs, while RetreivalField builds an AND condition on PrepaidParkingFK
		/// and BillDetailsFK only.
		/// </summary>
		public static async Task<List<PrepaidParkingRecharge>> Create(PrepaidParkingRecharge pPrepaidParkingRecharge)
		{
            await BusinessLogic.ValidateBeforePost(pPrepaidParkingRecharge, MyCode.Utils.CrudAction.Create);

            String Fields;
            String Values;
            String RetreivalField;
            String PartString;
            String SetPartString;

            Fields = "";
            Values = "";
            RetreivalField = "";
            PartString = "";
            SetPartString = "";

            PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + ", PrepaidParkingFK";
            RetreivalField = RetreivalField + " AND PrepaidParkingFK = " + PartString + "";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", PrepaidParkingFK = " + PartString;
            PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.RechargeAmount.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + ", RechargeAmount";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", RechargeAmount = " + PartString;
            PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + ", BillDetailsFK";
            RetreivalField = RetreivalField + " AND BillDetailsFK = " + PartString + "";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", BillDetailsFK = " + PartString;

            PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.CreatedBy.ToString(), true);
            Fields = Fields + ", CreatedBy";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", CreatedBy = " + PartString;
            PartString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pPrepaidParkingRecharge.CreatedOn));
            Fields = Fields + ", CreatedOn";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", CreatedOn = " + PartString;
            // UpdatedBy and UpdatedOn go in as NULL and IsLocked as 0 whatever the caller set.
            PartString = "NULL";
            Fields = Fields + ", UpdatedBy";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", UpdatedBy = " + PartString;
            PartString = "NULL";
            Fields = Fields + ", UpdatedOn";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", UpdatedOn = " + PartString;
            PartString = "0";
            Fields = Fields + ", IsLocked";
            Values = Values + ", " + PartString;
            SetPartString = SetPartString + ", IsLocked = " + PartString;

            // The list prefixes are cut with Substring(2); the condition loses its leading " AND
            // ", and then every "NULL" text is removed from it before the call.
            List<PrepaidParkingRecharge> items = DTO.PrepaidParkingRecharge(await MyCode.Utils.I("PrepaidParkingRecharge", Fields.Substring(2), Values.Substring(2), SetPartString.Substring(2), RetreivalField.Substring(5).Replace("NULL", "")));
            return items;
        }
		
        /// <summary>
        /// Updates only the three value columns that differ from the stored row; CreatedBy,
        /// CreatedOn, UpdatedBy, UpdatedOn and IsLocked are not compared here. Validation runs
        /// before the try block, so its exceptions reach the caller unchanged. Any failure inside
        /// the block is replaced by "PrepaidParkingRecharge not updated".
        /// </summary>
        public static async Task<List<PrepaidParkingRecharge>> Update(PrepaidParkingRecharge pPrepaidParkingRecharge)
        {
            await BusinessLogic.ValidateBeforePost(pPrepaidParkingRecharge, ErpWeb.Services.MyCode.Utils.CrudAction.Update);

            try
            {
                PrepaidParkingRecharge Current = null;
                String Assign;
                String Check;
                String PartString;
                String SetPartString;

                Assign = "";
                Check = "";
                PartString = "";

                // The stored row comes from the PrepaidParkingRecharge overload that takes a
                // record.
                Current = await PrepaidParkingRecharge(pPrepaidParkingRecharge);

                // Comparison is on raw property values, not on formatted SQL text. Each changed
                // field adds "|column = value;" to Assign and " AND column = value" to Check.
                if (Current.PrepaidParkingFK != pPrepaidParkingRecharge.PrepaidParkingFK)
                {
                    PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
                    Assign = Assign + "|PrepaidParkingFK = " + PartString + ";";
                    Check = Check + " AND PrepaidParkingFK = " + PartString + "";
                }
                if (Current.RechargeAmount != pPrepaidParkingRecharge.RechargeAmount)
                {
                    PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.RechargeAmount.ToString(CultureInfo.InvariantCulture), true);
                    Assign = Assign + "|RechargeAmount = " + PartString + ";";
                    Check = Check + " AND RechargeAmount = " + PartString + "";
                }
                if (Current.BillDetailsFK != pPrepaidParkingRecharge.BillDetailsFK)
                {
                    PartString = MyCode.Utils.valNull(pPrepaidParkingRecharge.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
                    Assign = Assign + "|BillDetailsFK = " + PartString + ";";
                    Check = Check + " AND BillDetailsFK = " + PartString + "";
                }

                // Substring(1) drops the first "|" and Check.Substring(4) drops the word AND. For
                // EntryID 7 with a new BillDetailsFK of 3, this gives the condition "EntryID = 7
                // AND BillDetailsFK = 3". If no field changed, both strings are empty, Substring
                // throws, and the catch reports "PrepaidParkingRecharge not updated".
                List<PrepaidParkingRecharge> items = DTO.PrepaidParkingRecharge(await MyCode.Utils.K("PrepaidParkingRecharge", Assign.Substring(1), "EntryID = " + pPrepaidParkingRecharge.EntryID + " AND" + Check.Substring(4)));
                return items;
            }
            catch { throw new Exception("PrepaidParkingRecharge not updated"); }
        }

        #endregion PrepaidParkingRecharge
    }
}
