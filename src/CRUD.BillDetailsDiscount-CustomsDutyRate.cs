/*
 * Reads BillDetailsDiscount rows by running SQL text through Utils.V and turning the reader into a
 * list with DTO.BillDetailsDiscount. The overloads differ only in how that text is built: a direct
 * key match, the model's ALL paging query with default or caller values, optional key and date
 * filters, or ALL plus a sort suffix that must first pass IsFilterCondition. The overload that
 * takes a record returns the stored row only after checking that exactly one row matched and that
 * its SysRowVersion equals the caller's; when the updater is not the creator, it may also consult
 * Config and UserData. Create for CustomsDutyRate validates the record, builds matching column,
 * value, assignment and key lists, and hands them to Utils.I.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Utils = ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        /// <summary>
        /// Invariant culture writes the key as plain digits, so 42 is always appended as "=42"
        /// whatever the thread culture is.
        /// </summary>
        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount(int discountBillDetailsID)
        {
            var rd = await Utils.V("select * from  BillDetailsDiscount where BillDetailsDiscount.DiscountBillDetailsID=" + discountBillDetailsID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillDetailsDiscount(rd);
        }

        /// <summary>
        /// Passes an empty filter and the Utils default page number and size to ALL.
        /// </summary>
        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount()
        {
            var rd = await Utils.V(ErpWeb.Services.Models.BillDetailsDiscount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillDetailsDiscount(rd);
        }

        /// <summary>
        /// Each argument is an optional filter. An empty string adds no clause, and any other value
        /// must parse or the method throws before querying. A null argument throws at ToLower.
        /// </summary>
        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount(string DiscountBillDetailsID, string CreatedSince)
        {
            if (DiscountBillDetailsID.ToLower() != "" && !int.TryParse(DiscountBillDetailsID, out int discountBillDetailsID))
                throw new Exception("Invalid DiscountBillDetailsID value");
            if (CreatedSince.ToLower() != "" && !DateTime.TryParse(CreatedSince, out DateTime createdSince))
                throw new Exception("Invalid date value");
            // The "where 1=1" base lets each optional clause start with " and". For example, ID
            // "12" with an empty date gives "... where 1=1 and
            // BillDetailsDiscount.DiscountBillDetailsID=12". A date is re-parsed and written in
            // yyyy-MM-dd HH:mm:ss.fff form, so the SQL text does not depend on culture.
            var rd = await Utils.V("select * from  BillDetailsDiscount where 1=1" + (DiscountBillDetailsID.ToLower() != "" ? " and BillDetailsDiscount.DiscountBillDetailsID=" + DiscountBillDetailsID : "") + (CreatedSince.ToLower() != "" ? " and BillDetailsDiscount.CreatedOn>='" + DateTime.Parse(CreatedSince).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'" : ""));
            return DTO.BillDetailsDiscount(rd);
        }

        /// <summary>
        /// Offset and Limit default to 1 and 25 and are forwarded unchanged to ALL.
        /// </summary>
        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount(string FilterExpression = "", int Offset = 1, int Limit = 25)
        {
            var rd = await Utils.V(ErpWeb.Services.Models.BillDetailsDiscount.ALL(FilterExpression, Offset, Limit));
            return DTO.BillDetailsDiscount(rd);
        }

        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount(string FilterExpression, string SortBy, int SortColumnIndex, int Offset, int Limit)
        {
            // SortBy must pass IsFilterCondition before it is placed into the SQL text.
            if (!IsFilterCondition(SortBy)) throw new Exception("Invalid filter");
            // Appends " order by <SortBy>, <index>" after ALL's text. For example, SortBy
            // "CreatedOn desc" with index 2 gives "... order by CreatedOn desc, 2".
            var rd = await Utils.V(ErpWeb.Services.Models.BillDetailsDiscount.ALL(FilterExpression, Offset, Limit) + " order by " + SortBy + ", " + SortColumnIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillDetailsDiscount(rd);
        }

        public async static Task<List<BillDetailsDiscount>> BillDetailsDiscount(string FilterExpression, int Offset, int Limit, string SortBy)
        {
            if (!IsFilterCondition(SortBy)) throw new Exception("Invalid filter");
            // SortBy is appended with no separator, so it must carry its own leading space and
            // keywords.
            var rd = await Utils.V(ErpWeb.Services.Models.BillDetailsDiscount.ALL(FilterExpression, Offset, Limit) + SortBy);
            return DTO.BillDetailsDiscount(rd);
        }

        public async static Task<BillDetailsDiscount> BillDetailsDiscount(BillDetailsDiscount C)
        {
            // The stored rows are loaded for C.EntryID, and the incoming record is compared
            // against the first one.
            var FromDB = await BillDetailsDiscount(C.EntryID);
            // Zero rows or several rows both throw MsgUpdateCheckError, so a later edit always
            // works against exactly one stored row.
            if (FromDB == null || FromDB.Count != 1) throw new Exception(Utils.MsgUpdateCheckError);
            var discountDynamic = FromDB[0];
            // A differing SysRowVersion means the row changed after the caller read it, and the
            // method throws MsgDBVersionConflict.
            if (!(discountDynamic.SysRowVersion == C.SysRowVersion)) throw new Exception(Utils.MsgDBVersionConflict);
            // The extra rights checks run only when both user ids are present and differ. A user
            // editing their own record skips straight to the return.
            if (C.UpdatedBy != null && discountDynamic.CreatedBy != null && C.UpdatedBy != discountDynamic.CreatedBy)
            {
                // Any Config row named DynamicActions whose tVal contains "@Entity_<UpdatedBy>;"
                // skips the remaining checks. For UpdatedBy 7, the pattern is '%@Entity_7;%'.
                var DynamicActions = await DTO.Config("where Name='DynamicActions' and tVal like '%@Entity_" + C.UpdatedBy.Value.ToString() + ";%'");
                if (DynamicActions == null || DynamicActions.Count == 0)
                {

                    // Matches the session user's UserData row for EntityFK 527 whose EntryType_1
                    // is the creator and whose EntryType_2 and EntryType_3 are 1.
                    var usr = await DTO.UserData(" where userdata.EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + " and EntityFK=527 and EntryType_1=" + discountDynamic.CreatedBy.Value.ToString() + " and EntryType_2=" + 1.ToString() + " and EntryType_3=" + 1.ToString());
                    // Only an active, non-deleted match leads to the reporting check. Without one,
                    // the stored row is returned unchecked.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        // Returns the first EntryType_1 from active, non-deleted EntityFK 529 rows
                        // for either user. Each row must be valid now (DateFrom not later than
                        // today, DateTo null or later) and have no SysOrgUnitFK. If no row
                        // qualifies, the query returns -1.
                        var ReportingToEntityFK = await Utils.GetDTAsync(@"select isnull((SELECT top 1 EntryType_1 FROM   UserData as UsrD 
  WHERE  (UsrD.EntryID in (" + C.UpdatedBy.Value.ToString() + ", " + discountDynamic.CreatedBy.Value.ToString() + @")) AND  (UsrD.IsActive = 1) AND  (UsrD.IsDeleted = 0) AND EntityFK=529 and  
 (UsrD.DateFrom <= GETDATE()) AND  ((UsrD.DateTo IS NULL) OR (UsrD.DateTo > GETDATE())) AND (UsrD.SysOrgUnitFK IS NULL)),-1)", false, "", "");
                        // A null table, an empty table or -1 in the first cell all throw
                        // NoRightToEditOthersRecord.
                        if (ReportingToEntityFK == null || ReportingToEntityFK.Rows.Count == 0 || ReportingToEntityFK.Rows[0][0].ToString() == "-1") throw new Exception(Msgs.NoRightToEditOthersRecord);
                        ReportingToEntityFK = null;
                    }
                    usr = null;
                }
                DynamicActions = null;
            }
            // The result is the stored row, not C, so callers compare against what the database
            // holds.
            return discountDynamic;
        }

        public async static Task<List<CustomsDutyRate>> Create(CustomsDutyRate C)
        {
            // Validation runs before any SQL text is built, and an exception from it aborts the
            // create.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string Fields = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Sets = "";

            // Every column is added to Fields, Values and Sets with a leading ", ". Only
            // GoodsClassificationFK and DutyRateStartDate also join Where, with a leading " and ",
            // so these two columns form the key Utils.I receives.
            Value = Utils.valNull(C.GoodsClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where = Where + " and CustomsDutyRate.GoodsClassificationFK=" + Value;
            Values = Values + ", " + Value;
            Fields += ", GoodsClassificationFK";
            Sets = Sets + ", GoodsClassificationFK=" + Value;

            Value = Utils.valNull(C.DutyRatePercent.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Fields += ", DutyRatePercent";
            Sets = Sets + ", DutyRatePercent=" + Value;

            Value = Utils.valNull(Utils.ToDateString(C.DutyRateStartDate));
            Where = Where + " and CustomsDutyRate.DutyRateStartDate=" + Value;
            Values = Values + ", " + Value;
            Fields += ", DutyRateStartDate";
            Sets = Sets + ", DutyRateStartDate=" + Value;

            Value = Utils.valNull(Utils.ToDateString(C.DutyRateEndDate));
            Values = Values + ", " + Value;
            Fields += ", DutyRateEndDate";
            Sets = Sets + ", DutyRateEndDate=" + Value;

            Value = Utils.valNull(C.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Fields += ", CreatedBy";
            Sets = Sets + ", CreatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Values = Values + ", " + Value;
            Fields += ", CreatedOn";
            Sets = Sets + ", CreatedOn=" + Value;

            // A new row always gets the literal null for UpdatedBy and UpdatedOn.
            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedBy";
            Sets = Sets + ", UpdatedBy=" + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Fields += ", UpdatedOn";
            Sets = Sets + ", UpdatedOn=" + Value;

            // IsActive is always written as -1 on create, whatever the record holds.
            Value = "-1";
            Values = Values + ", " + Value;
            Fields += ", IsActive";
            Sets = Sets + ", IsActive=" + Value;

            // Substring(2) drops the first ", " and Substring(5) drops the first " and ".
            // Replacing "=null" with " is null" lets a key rendered as null still match, for
            // example "...DutyRateStartDate is null".
            var rd = await Utils.I("CustomsDutyRate", Fields.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace("=null", " is null"));
            return DTO.CustomsDutyRate(rd);
        }
    }
}
