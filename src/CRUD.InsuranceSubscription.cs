/*
 * Loads InsuranceSubscription rows by id, page, column value or stored procedure, checks a
 * subscription before a change, and inserts InsuranceSubscriptionBeneficiary rows. Update reloads
 * the stored subscription by EntryID and rejects a stale SysRowVersion. When the updater is not
 * the creator, it also runs the grant and permission queries; it then returns the stored row and
 * issues no write itself. List validates its four range bounds before passing them to a stored
 * procedure, and ValidateBeforAddBeneficiary builds and sends an insert after validation.
 */
using System;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static System.Threading.Tasks.Task<InsuranceSubscription> Update(InsuranceSubscription Item)
        {
            var Found = await InsuranceSubscription(Item.EntryID);

            // Exactly one row must come back for the EntryID; zero or several throw alike.
            if (Found == null || Found.Count != 1)
                throw new Exception("Error: Record not found");

            var Existing = Found[0];

            // A SysRowVersion other than the stored one means the row changed since the caller
            // read it.
            if (Item.SysRowVersion != Existing.SysRowVersion)
                throw new Exception("Error: There is different version of this record before");

            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ, and the Config lookup for the updater finds no rows; a null list counts
            // as zero through ?. and ??.
            if (Item.UpdatedBy.HasValue && Existing.CreatedBy.HasValue && Existing.CreatedBy.Value != Item.UpdatedBy.Value && ((await DTO.Config("GranUpdateDeleteUser" + Item.UpdatedBy.Value.ToString() + ""))?.Count ?? 0) == 0)
            {
                var EID = MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1");
                var SID = MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1");
                var Query = "SP_IsUserRelatedWithUser " + EID + ", " + MyCode.Utils.SingleQuotesExceptNull(SID) + ", " + Existing.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString();

                var UD = await DTO.UserData(Query);
                // Only a creator found active and not deleted leads to the permission test;
                // otherwise the stored row is returned without it.
                if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                {
                    var DT = await MyCode.Utils.GetDTAsync("SP_ValidateUpdateBefor" + Item.UpdatedBy.Value.ToString() + "_" + (Existing.CreatedBy.Value.ToString()));

                    // Here a first cell of "1" refuses the change, as do a null table or no rows.
                    if (DT is null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Error: Permission denied");
                    }
                }
            }


            // The stored row, not Item, is returned, so callers get the database values.
            return Existing;
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> InsuranceSubscription()
        {
            return DTO.InsuranceSubscription(await MyCode.Utils.V(Models.InsuranceSubscription.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> InsuranceSubscription(int EntryID)
        {
            return DTO.InsuranceSubscription(await MyCode.Utils.V("SELECT * FROM InsuranceSubscription WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> InsuranceSubscription(string OtherCondithions ,int Offset, int NumberOfRowsPerPage)
        {
            return DTO.InsuranceSubscription(await MyCode.Utils.V(Models.InsuranceSubscription.ALL(OtherCondithions, Offset, NumberOfRowsPerPage)));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> InsuranceSubscription(string OtherCondithions, string FieldName, int FieldValue, int Offset, int NumberOfRowsPerPage)
        {
            // FieldName is inserted as a column name, so it must pass IsColumnName; FieldValue is
            // appended as invariant-culture digits.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.InsuranceSubscription(await MyCode.Utils.V(Models.InsuranceSubscription.ALL(OtherCondithions, Offset, NumberOfRowsPerPage) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> InsuranceSubscription(string OtherCondithions, int Offset, int NumberOfRowsPerPage, string AdditionalSql)
        {
            // AdditionalSql goes raw after the generated query and must pass IsFilterCondition.
            if (!IsFilterCondition(AdditionalSql)) throw new Exception("Invalid filter");
            return DTO.InsuranceSubscription(await MyCode.Utils.V(Models.InsuranceSubscription.ALL(OtherCondithions, Offset, NumberOfRowsPerPage) + AdditionalSql));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscription>> List(string InsuranceValueFrom, string InsuranceValueTo, string RegistrationDateFrom, string RegistrationDateTo)
        {
            // Each bound may be the text "null" in any case, meaning no bound; anything else must
            // parse as an int or, for the dates, as a DateTime in the current culture, or the call
            // throws.
            if (InsuranceValueFrom.ToLower() != "null")
            {
                if (int.TryParse(InsuranceValueFrom, out int R) == false)
                {
                    throw new Exception("Error: InsuranceValueFrom : invalid Int ");
                }
            }

            if (InsuranceValueTo.ToLower() != "null")
            {
                if (int.TryParse(InsuranceValueTo, out int R) == false)
                {
                    throw new Exception("Error: InsuranceValueTo : invalid Int ");
                }
            }

            if (RegistrationDateFrom.ToLower() != "null")
            {
                if (DateTime.TryParse(RegistrationDateFrom, out DateTime R) == false)
                {
                    throw new Exception("Error: RegistrationDateFrom : invalid RegistrationDateFrom ");
                }
            }

            if (RegistrationDateTo.ToLower() != "null")
            {
                if (DateTime.TryParse(RegistrationDateTo, out DateTime R) == false)
                {
                    throw new Exception("Error: RegistrationDateTo : invalid RegistrationDateFrom ");
                }
            }


            // The int bounds are inserted unquoted and the date bounds through
            // SingleQuotesExceptNull; e.g. "100" and "null" for the values yield
            // 'SP_Get_InsuranceSubscription 100, null, ' followed by the two date arguments as
            // SingleQuotesExceptNull returns them.
            return DTO.InsuranceSubscription(await MyCode.Utils.V("SP_Get_InsuranceSubscription " + InsuranceValueFrom + ", " + InsuranceValueTo + ", "+ MyCode.Utils.SingleQuotesExceptNull(RegistrationDateFrom) + ", " + MyCode.Utils.SingleQuotesExceptNull(RegistrationDateTo)));
        }



        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<InsuranceSubscriptionBeneficiary>> ValidateBeforAddBeneficiary(InsuranceSubscriptionBeneficiary Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Create);


            // Columns, Values and Params collect the column list, value list and name=value pairs,
            // and Conditions the two foreign-key matches; Values is joined with a bare comma,
            // hence Substring(1) for it and Substring(2) for Columns and Params.
            var Columns = "";
            var Conditions = "";
            var Value = "";
            var Values = "";
            var Params = "";

            Value = MyCode.Utils.valNull(Item.InsuranceSubscriptionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Conditions = Conditions + ", [InsuranceSubscriptionFK] = " + Value; Values += "," + Value; Columns += ", [InsuranceSubscriptionFK]"; Params += ", InsuranceSubscriptionFK=" + Value; 
            Value = MyCode.Utils.valNull(Item.BeneficiaryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Conditions = Conditions + ", [BeneficiaryFK] = " + Value; Values += "," + Value; Columns += ", [BeneficiaryFK]"; Params += ", BeneficiaryFK=" + Value; 
            Value = MyCode.Utils.valNull(Item.CreatedBy.ToString(), true); Values += "," + Value; Columns += ", [CreatedBy]"; Params += ", CreatedBy=" + Value; 
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.CreatedOn)); Values += "," + Value; Columns += ", [CreatedOn]"; Params += ", CreatedOn=" + Value; 
            // SkipCount 0, IsDeleted 0 and IsActive 1 are fixed for every new beneficiary; their
            // Params entries carry the value alone.
            Value = "0"; Values += "," + Value; Columns += ", [SkipCount]"; Params += ", " + Value; 
            Value = "0"; Values += "," + Value; Columns += ", [IsDeleted]"; Params += ", " + Value; 
            Value = "1"; Values += "," + Value; Columns += ", [IsActive]"; Params += ", " + Value; 

            // Replace turns each ', NULL' left in the condition into ', 0'.
            var DataReader = await MyCode.Utils.I("InsuranceSubscriptionBeneficiary", Columns.Substring(2), Values.Substring(1), Params.Substring(2), Conditions.Substring(5).Replace(", NULL", ", 0"));

            return DTO.InsuranceSubscriptionBeneficiary(DataReader);
        }
    }
}
