/*
 * Inserts and updates MembershipCategoryType rows by building SQL fragments from the model's
 * values, after ValidateBeforePost approves the action. Create passes a column list, value list,
 * assignment list and a match condition on the name to Utils.I. Edit compares each formatted field
 * with the stored row and sends only the changed ones to Utils.K. Both map the result through
 * DTO.MembershipCategoryType.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MembershipCategoryType>> Create(MembershipCategoryType c)
        {
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Create);
            // strCol and strVal list columns and values in the same order, Col holds "col = val"
            // pairs, and strInsert holds the name match; each piece begins with ", " or " AND ".
            string strCol = "", strVal = "", Col = "", Val = "", strInsert = "";
            Val = MyCode.Utils.valNull(c.MembershipCategoryTypeName); 
            strInsert += " AND [MembershipCategoryTypeName] = " + Val; 
            Col += ", [MembershipCategoryTypeName] = " + Val; 
            strCol += ", [MembershipCategoryTypeName]";
            strVal += ", " + Val;
            // The second valNull argument is passed as true for CreatedBy here, unlike the name
            // and date fields.
            Val = MyCode.Utils.valNull(c.CreatedBy.ToString(), true);
            Col += ", [CreatedBy] = " + Val;
            strCol += ", [CreatedBy]";
            strVal += ", " + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(c.CreatedOn));
            Col += ", [CreatedOn] = " + Val;
            strCol += ", [CreatedOn]";
            strVal += ", " + Val;
            // A new row always starts with no updater or update time and IsDeleted set to 0,
            // whatever the model holds.
            Val = "NULL";
            Col += ", [UpdatedBy] = " + Val;
            strCol += ", [UpdatedBy]";
            strVal += ", " + Val;
            Val = "NULL";
            Col += ", [UpdatedOn] = " + Val;
            strCol += ", [UpdatedOn]";
            strVal += ", " + Val;
            Val = "0";
            Col += ", [IsDeleted] = " + Val;
            strCol += ", [IsDeleted]";
            strVal += ", " + Val;
            // Substring(2) strips the leading ", " and Substring(5) the leading " AND "; with only
            // the name as a condition, this gives "[MembershipCategoryTypeName] = <value>".
            return DTO.MembershipCategoryType(await MyCode.Utils.I(
                "[MembershipCategoryType]",
                strCol.Substring(2),
                strVal.Substring(2),
                Col.Substring(2),
                strInsert.Substring(5).Replace("MembershipCategoryType].[", "")
            ));
        }

        public static async Task<List<MembershipCategoryType>> Edit(MembershipCategoryType c)
        {
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Edit);
            string strWhere = "", strUpdate = "", Val = "", sVal = "";
            // The stored row is the baseline that each field below is compared against.
            MembershipCategoryType current = await CRUD.Get(c);
            Val = MyCode.Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " AND [EntryID] = " + Val;
            Val = MyCode.Utils.valNull(c.MembershipCategoryTypeName);
            sVal = MyCode.Utils.valNull(current.MembershipCategoryTypeName);
            // Fields are compared as formatted SQL text, so only a value whose text changes enters
            // the SET list. CreatedBy and CreatedOn are never updated.
            if (Val != sVal)
                strUpdate += ", [MembershipCategoryTypeName] = " + Val;
            Val = MyCode.Utils.valNull(c.UpdatedBy.ToString(), true);
            sVal = MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (Val != sVal)
                strUpdate += ", [UpdatedBy] = " + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(c.UpdatedOn));
            sVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.UpdatedOn));
            if (Val != sVal)
                strUpdate += ", [UpdatedOn] = " + Val;
            sVal = MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Val = MyCode.Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != sVal)
                strUpdate += ", [IsDeleted] = " + Val;
            // When no field differs, no statement is sent and null is returned instead of a list.
            if (strUpdate == "")
                return null;
            return DTO.MembershipCategoryType(await MyCode.Utils.K(
                "[MembershipCategoryType]",
                strUpdate.Substring(2),
                strWhere.Substring(5).Replace("MembershipCategoryType].[", "")
            ));
        }
    }
}
