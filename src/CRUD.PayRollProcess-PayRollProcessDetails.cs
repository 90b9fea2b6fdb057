/*
 * Reads PayRollProcess rows and creates, updates and deletes PayRollProcessDetails rows.
 * GetPayRollProcess checks its three string arguments and sends a spr_PayRollProcess2Scripting
 * call to Utils.V, while the GetAllPayRollProcess overloads extend the PayRollProcess.ALL text.
 * Create, update and delete each start with BusinessLogic.ValidateBeforePost; update and delete
 * then take the record returned by PayRollProcessDetailsSave as their baseline. All three write
 * paths name spr_PayRollProcess2Scripting when calling Utils.I, K or M, and readers are mapped
 * through DTO.PayRollProcessDetails.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<PayRollProcess>> GetPayRollProcess(string ProcessDateFrom, string ProcessDateTo, string IsPosted)
        {
            int rdcount = 0;
            // Each argument must be "null" in any case or parse as an int, otherwise an exception
            // is thrown before querying. rdcount only receives the parsed value and is not used.
            if (ProcessDateFrom.ToLower() != "null" && !int.TryParse(ProcessDateFrom, out rdcount))
            {
                throw new System.Exception("ProcessDateFrom must be parameter of type Integer.");
            }



            if (ProcessDateTo.ToLower() != "null" && !int.TryParse(ProcessDateTo, out rdcount))
            {
                throw new System.Exception("ProcessDateTo must be parameter of type Integer.");
            }



            if (IsPosted.ToLower() != "null" && !int.TryParse(IsPosted, out rdcount))
            {
                throw new System.Exception("IsPosted must be parameter of type Integer.");
            }



            // Arguments go in as given, so ("20", "NULL", "1") produces
            // "spr_PayRollProcess2Scripting 20, NULL, 1".
            string SPR1 = "spr_PayRollProcess2Scripting " + ProcessDateFrom + ", " + ProcessDateTo + ", " + IsPosted;
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.V(SPR1);
            return DTO.PayRollProcess(RD);
        }

        public static async System.Threading.Tasks.Task<List<PayRollProcess>> GetAllPayRollProcess(string Filter, int PageNumber, int PageSize)
        {
            // Filter, page number and page size go unchanged to PayRollProcess.ALL.
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayRollProcess.ALL(Filter, PageNumber, PageSize));
            return DTO.PayRollProcess(RD);
        }

        public static async System.Threading.Tasks.Task<List<PayRollProcess>> GetAllPayRollProcess(string Filter, string Parameter, int Option, int PageNumber, int PageSize)
        {
            // Appends ", Parameter, Option" after the ALL text. For example, Parameter "5" and
            // Option 2 add ", 5, 2".
            string SPR2 = ErpWeb.Services.Models.PayRollProcess.ALL(Filter, PageNumber, PageSize) + ", " + Parameter + ", " + Option.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.V(SPR2);
            return DTO.PayRollProcess(RD);
        }

        public static async System.Threading.Tasks.Task<List<PayRollProcess>> GetAllPayRollProcess(string Filter, int PageNumber, int PageSize, string Suffix)
        {
            // Suffix is appended with no separator, so the caller supplies any leading space or
            // comma.
            string SPR3 = Models.PayRollProcess.ALL(Filter, PageNumber, PageSize) + Suffix;
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.V(SPR3);
            return DTO.PayRollProcess(RD);
        }

        /// <summary>
        /// Builds four comma lists in step and passes them to Utils.I in the order InsertValues,
        /// OldValues, Keys, ColumnNames, then maps the returned reader. InsertValues holds @-names,
        /// OldValues and Keys hold all nine values, and ColumnNames holds only the first three
        /// values.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayRollProcessDetails>> CreatePayRollProcessDetails(PayRollProcessDetails Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string Keys = "";
            string ColumnNames = "";
            string OldValues = "";
            string InsertValues = "";
            string ValueHolder = "";
            {
                // The PayRollPR.PayRollProcessFK parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(Item.PayRollProcessFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // Only PayRollProcessFK, ReviewedBy and ReviewedOn are added to ColumnNames; the
                // later fields go only into OldValues, Keys and InsertValues.
                ColumnNames = ColumnNames + ", " + ValueHolder;
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @PayRollProcessFK";
                // The PayRollPR.ReviewedBy parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(Item.ReviewedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                ColumnNames = ColumnNames + ", " + ValueHolder;
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @ReviewedBy";
                // The PayRollPR.ReviewedOn parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Item.ReviewedOn));
                ColumnNames = ColumnNames + ", " + ValueHolder;
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @ReviewedOn";
                // The PayRollPR.Notes parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(Item.Notes);
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @Notes";
                // The PayRollPR.IsApproved parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(Item.IsApproved.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @IsApproved";
                // The PayRollPR.CreatedBy parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(Item.CreatedBy.ToString(), true);
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @CreatedBy";
                // The CreatedOn parameter
                ValueHolder = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Item.CreatedOn));
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @CreatedOn";
                // The UpdatedBy parameter
                ValueHolder = "null";
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @UpdatedBy";
                // The UpdatedOn parameter
                ValueHolder = "null";
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @UpdatedOn";
                // The IsDeleted parameter
                ValueHolder = "0";
                OldValues = OldValues + ", " + ValueHolder;
                Keys = Keys + ", " + ValueHolder;
                InsertValues = InsertValues + ", @IsDeleted";
            }

            // Substring(2) strips the leading ", " from every list, so ", 4, 2, x" becomes "4, 2,
            // x". The "@UpdatedOn" replacement is applied only to the ColumnNames text.
            SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.I("spr_PayRollProcess2Scripting", InsertValues.Substring(2), OldValues.Substring(2), Keys.Substring(2), ColumnNames.Substring(2).Replace("@UpdatedOn", "GetDate()"));
            return DTO.PayRollProcessDetails(RD);
        }

        /// <summary>
        /// Returns the mapped rows from Utils.K, or null when no field differs from the baseline
        /// record.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayRollProcessDetails>> UpdatePayRollProcessDetails(PayRollProcessDetails Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string Values = "";
            string Keys = "";
            string newvalue = "";
            string oldvalue = "";
            // The record from PayRollProcessDetailsSave becomes Original, the baseline that every
            // field below is compared against; OldRecord is then cleared.
            PayRollProcessDetails OldRecord = await PayRollProcessDetailsSave(Item);
            PayRollProcessDetails Original = OldRecord;
            OldRecord = null;
            {
                // The EntryID check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // Keys begins with three spaces before "AND"; the Substring calls later in the
                // file remove a fixed number of leading characters from it.
                Keys = Keys + "   AND EntryID = " + newvalue;
                // The PayRollPR.PayRollProcessFK check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.PayRollProcessFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.PayRollProcessFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // Each changed field adds only its new value to Values, in the fixed order of the
                // checks below; column names are not included in the text.
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The PayRollPR.ReviewedBy check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.ReviewedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.ReviewedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The PayRollPR.ReviewedOn check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Item.ReviewedOn));
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Original.ReviewedOn));
                // Dates are compared after Utils.ToDateString formatting, and valNull is called
                // without the second argument.
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The PayRollPR.Notes check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.Notes);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.Notes);
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The PayRollPR.IsApproved check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.IsApproved.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.IsApproved.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The UpdatedBy check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.UpdatedBy.ToString(), true);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.UpdatedBy.ToString(), true);
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The UpdatedOn check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Item.UpdatedOn));
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Original.UpdatedOn));
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;

                // The IsDeleted check
                newvalue = ErpWeb.Services.MyCode.Utils.valNull(Item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldvalue = ErpWeb.Services.MyCode.Utils.valNull(Original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newvalue != oldvalue) Values = Values + ", " + newvalue;
                // An unchanged item returns null, so callers must treat null as "nothing written".
                if (Values == "")
                {
                    return null;
                }

                // Values.Substring(2) strips the leading ", " before the values are sent together
                // with the EntryID condition.
                SqlDataReader RD = await ErpWeb.Services.MyCode.Utils.K("spr_PayRollProcess2Scripting", Values.Substring(2), Keys.Substring((5)).Replace("@UpdatedOn", "GetDate()"));
                return DTO.PayRollProcessDetails(RD);
            }
        }

        /// <summary>
        /// Returns the int from Utils.M after validation and loading the baseline record; only
        /// EntryID is used to build the condition.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeletePayRollProcessDetails(PayRollProcessDetails Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string Keys = "";
            string newvalue = "";
            PayRollProcessDetails OldRecord = await PayRollProcessDetailsSave(Item);
            PayRollProcessDetails Original = OldRecord;
            OldRecord = null;
            {
                // The EntryID check
                newvalue = Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The "null" substitution applies only when the formatted EntryID is empty.
                if (string.IsNullOrEmpty(newvalue))
                {
                    newvalue = "null";
                }
                Keys = Keys + "   AND EntryID = " + newvalue;
            }

            // Substring(7) removes the three spaces, "AND" and the following space, so EntryID 5
            // is sent as "EntryID = 5". The "@UpdatedOn" replacement finds nothing in this text.
            return await ErpWeb.Services.MyCode.Utils.M("spr_PayRollProcess2Scripting", Keys.Substring(7).Replace("@UpdatedOn", "GetDate()"));
        }
    }
}
