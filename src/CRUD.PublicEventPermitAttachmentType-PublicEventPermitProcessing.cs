/*
 * Adds three things to CRUD: a guarded load for PublicEventPermitAttachmentType, its list queries,
 * and an insert for PublicEventPermitProcessing. Several calls build delimited command strings
 * from Core.Delimiter, Core.DelimiterPipe and Core.DelimiterValue, each naming a procedure and its
 * @ parameters, and pass them to DTO.Config, DTO.UserData or Utils.GetDTAsync. The lookups by
 * EntryID use Resources.SelectFrom text instead. The guarded load reloads the row, checks its
 * version and, when someone other than the creator is updating, runs the user and chief-executive
 * checks. The insert validates first, then builds column, value, assignment and match lists
 * together for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.CRUD;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models 
{
    ///CRUD data acess layer  -- IN-SERT, UP-DATE, DE-LETE
    public partial class CRUD
    {
        #region PublicEventPermitAttachmentType ********************************************************

        /// <summary>
        /// Returns the stored row for entry after checking that exactly one exists, that it still
        /// has the caller's SysRowVersion and that entry.UpdatedBy may change it.
        /// </summary>
        public static async Task<PublicEventPermitAttachmentType> PublicEventPermitAttachmentType(
            PublicEventPermitAttachmentType entry)
        {
            var objArr = await PublicEventPermitAttachmentType(entry.EntryID);

            // Zero rows, or more than one row, for the EntryID throws with
            // Resources.EntryUnavailable.
            if ((objArr == null) || (objArr.Count != 1))
                throw new Exception(Resources.EntryUnavailable);


            var obj = objArr[0];

            // A SysRowVersion mismatch means the row changed after it was read, so the change is
            // refused with Resources.EntrYVersionMismatch.
            if (obj.SysRowVersion != entry.SysRowVersion)
                throw new Exception(Resources.EntrYVersionMismatch);

            // The permission checks run only when both ids are set and the updater is not the
            // row's creator.
            if ((entry.UpdatedBy.HasValue && obj.CreatedBy.HasValue) && (obj.CreatedBy.Value != entry.UpdatedBy.Value)
                )
            {
                // Builds a procedure call string: the name, DelimiterPipe, then
                // name/parameter/value pieces joined by Delimiter and DelimiterValue. For example,
                // updater 7 gives IsSP, pipe, CheckUserTypeLimitationModules, Delimiter, @xMode,
                // DelimiterValue, 7, pipe.
                var a1 = await DTO.Config(
                    "IsSP" +
                    Core.DelimiterPipe +
                    "CheckUserTypeLimitationModules" + Core.Delimiter + "@xMode" + Core.DelimiterValue +
                    entry.UpdatedBy.Value + Core.DelimiterPipe);
                // Any row returned ends the checks and the stored row is returned.
                if (a1 != null && a1.Count > 0)
                    return obj;


                var a = await DTO.UserData("IsSP" +
                                           Core.DelimiterPipe + "manageUsers" + Core.Delimiter +
                                           "@xModuleAction" + Core.DelimiterValue +
                                           ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                                           Core.Delimiter + "@PhoneIMEI" + Core.DelimiterValue +
                                           ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                                           Core.Delimiter + "@xUserID" + Core.DelimiterValue +
                                           obj.CreatedBy.Value + Core.Delimiter + "@xPages" +
                                           Core.DelimiterValue + 1 + Core.Delimiter + "@rows" +
                                           Core.DelimiterValue + 1);


                // The chief-executive check runs only when the creator lookup yields an active,
                // non-deleted first user.
                if (a != null && a.Count > 0 && a[0].IsActive && !a[0].IsDeleted)
                {
                    var h = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        "CheckChiefExecutive" + Core.DelimiterPipe + "@xmode" + Core.DelimiterValue +
                        entry.UpdatedBy.Value + Core.Delimiter + "@xuser" + Core.DelimiterValue +
                        obj.CreatedBy.Value +
                        Core.DelimiterPipe);

                    // The first cell must equal Resources.one; an empty result or any other value
                    // throws with Resources.ChiefExecutiveTransactionsView.
                    if (h == null || h.Rows.Count == 0 ||
                        h.Rows[0][0].ToString() != Resources.one)
                    {
                        throw new Exception(Resources.ChiefExecutiveTransactionsView);
                    }

                    h = null;
                }

                a1 = null;
                a = null;
            }


            return obj;
        }

        #region All

        /// <summary>
        /// Returns the first page with an empty filter and the Utils default paging.
        /// </summary>
        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType()
        {
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Models.PublicEventPermitAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(
            string WhereValue, int pagenumber,
            int pagerows)
        {
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Models.PublicEventPermitAttachmentType.ALL(WhereValue, pagenumber, pagerows)));
        }

        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(
            string WhereValue, string ParamName, int ParamValue, int pagenumber,
            int pagerows)
        {
            // Appends one extra named parameter to the ALL command: Delimiter, "@", ParamName,
            // DelimiterValue, then the value in the invariant culture. For example, ParamName
            // Owner with value 5 adds Delimiter, @Owner, DelimiterValue, 5.
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Models.PublicEventPermitAttachmentType.ALL(WhereValue, pagenumber, pagerows) +
                              Core.Delimiter + "@" + ParamName + Core.DelimiterValue +
                              ParamValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(
            string WhereValue, int pagenumber,
            int pagerows, string OrderBy)
        {
            // OrderBy is appended raw after the ALL text, so it must pass IsFilterCondition or an
            // exception is thrown.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Models.PublicEventPermitAttachmentType.ALL(WhereValue, pagenumber, pagerows) + OrderBy));
        }

        #endregion


        #region PID ... Loadobj

        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(
            int EntryID)
        {
            // with(nolock) reads without taking shared locks, so the result can include changes
            // that are not yet committed.
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Resources.SelectFrom + "PublicEventPermitAttachmentType with(nolock) where EntryID = " +
                              EntryID.ToString(CultureInfo.InvariantCulture))
            );
        }


        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(
            string str_EntryID)
        {
            // Text longer than 150 characters throws Resources.ParentKeyWrong unless its
            // lower-case form equals Resources.strNull.
            if (str_EntryID.ToLower() != Resources.strNull && str_EntryID.Length > 150)
            {
                throw new Exception(Resources.ParentKeyWrong);
            }

            // The quoted string is placed directly after "where", so the whole condition is
            // whatever SingleQuotesExceptNull makes of str_EntryID.
            return DTO.PublicEventPermitAttachmentType(
                await Utils.V(Resources.SelectFrom + "PublicEventPermitAttachmentType with(nolock) where " +
                              ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(str_EntryID))
            );
        }

        #endregion
        #endregion


        #region PublicEventPermitProcessing ********************************************************

        /// <summary>
        /// Inserts a PublicEventPermitProcessing row and returns the items DTO maps from the reader
        /// that Utils.I returns.
        /// </summary>
        public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(PublicEventPermitProcessing obj)
        {
            // Validation for Create runs before any string is built, so a failing object never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // CommandText collects the values, parms the column names, vals the column = value
            // pairs and uniqueWhere the match condition.
            var CommandText = "";
            var parms = "";
            var vals = "";
            var uniqueWhere = "";
            string value = "";

            // valNull is called as an extension method. The true argument is passed for the id and
            // foreign-key fields and left out for dates and Notes.
            value = obj.PublicEventPermitFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            parms += ", PublicEventPermitFK";
            CommandText += Core.Delimiter + value;
            vals += ", PublicEventPermitFK = " + value;
            // Only PublicEventPermitFK, PublicEventPermitProcessingActionFK, ActionBy and
            // DateStarted go into uniqueWhere; the later fields are inserted but not matched.
            uniqueWhere += " and PublicEventPermitFK = " + value;

            value = obj.PublicEventPermitProcessingActionFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            parms += ", PublicEventPermitProcessingActionFK";
            CommandText += Core.Delimiter + value;
            vals += ", PublicEventPermitProcessingActionFK = " + value;
            uniqueWhere += " and PublicEventPermitProcessingActionFK = " + value;

            value = obj.ActionBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            parms += ", ActionBy";
            CommandText += Core.Delimiter + value;
            vals += ", ActionBy = " + value;
            uniqueWhere += " and ActionBy = " + value;

            value = obj.DateStarted.ToDateString().valNull();
            parms += ", DateStarted";
            CommandText += Core.Delimiter + value;
            vals += ", DateStarted = " + value;
            uniqueWhere += " and DateStarted = " + value;

            value = obj.DateCompleted.ToDateString().valNull();
            parms += ", DateCompleted";
            CommandText += Core.Delimiter + value;
            vals += ", DateCompleted = " + value;



            value = obj.Notes.valNull();
            parms += ", Notes";
            CommandText += Core.Delimiter + value;
            vals += ", Notes = " + value;



            value = obj.CreatedBy.ToString().valNull(true);
            parms += ", CreatedBy";
            CommandText += Core.Delimiter + value;
            vals += ", CreatedBy = " + value;

            value = obj.CreatedOn.ToDateString().valNull();
            parms += ", CreatedOn";
            CommandText += Core.Delimiter + value;
            vals += ", CreatedOn = " + value;



            // On insert, UpdatedBy and UpdatedOn are fixed to Resources.strNull and IsActive to
            // Resources.one, whatever the object holds.
            value = Resources.strNull;
            parms += ", UpdatedBy";
            CommandText += Core.Delimiter + value;
            vals += ", UpdatedBy = " + value;

            value = Resources.strNull;
            parms += ", UpdatedOn";
            CommandText += Core.Delimiter + value;
            vals += ", UpdatedOn = " + value;

            value = Resources.one;
            parms += ", IsActive";
            CommandText += Core.Delimiter + value;
            vals += ", IsActive = " + value;

            // parms and vals lose their leading ", ", CommandText loses its first two characters
            // and uniqueWhere its leading " and ". The "@rows," replacement applies only to the
            // condition text.
            return DTO.PublicEventPermitProcessing(
                await Utils.I(Resources.InsertInto + "PublicEventPermitProcessing",
                    parms.Substring(2), CommandText.Substring(2), vals.Substring(2),
                    uniqueWhere.Substring(5).Replace("@rows,", "@rws,")));
        }

        #endregion
    }
}
