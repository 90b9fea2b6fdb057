/*
 * Creates, edits, deletes and looks up NqrApplication rows, and pages NqrApplicationVm and EtcCard
 * results, mapping every reader through DTO. ADD, UPDATE and DELETE await
 * BusinessLogic.ValidateBeforePost. They then build SQL fragments that start with a separator,
 * trim them with Substring, and call Utils.I, Utils.K or Utils.M. UPDATE and DELETE first load the
 * stored row with SELBYID, which returns the first mapped row or null. The SEL read methods hand
 * their paging, filter and sort arguments to the ALL, OFFSET and KEYWORDALL text builders, whose
 * argument orders differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Creates one NqrApplication row. Each column adds a value, a bracketed name and an
        /// assignment, each led by ", "; only EmailAddress and PhoneNumber also add an " AND
        /// col=value" term. Substring(5) therefore turns " AND EmailAddress=x AND PhoneNumber=y"
        /// into a two-term condition, and unlike the other creates, no NULL rewriting is applied to
        /// it.
        /// </summary>
        public static async Task<List<NqrApplication>> ADD(NqrApplication body)
        {
            await BusinessLogic.ValidateBeforePost(body, Utils.CrudAction.Create);

            string addFields = "";
            string addValues = "";
            string paramClasses = "";
            string paramValues = "";
            string valStr = "";
            valStr = Utils.valNull(body.EmailAddress);
            addValues = addValues + ", " + valStr;
            paramValues = paramValues + " AND EmailAddress=" + valStr;
            addFields = addFields + ", [EmailAddress]";
            paramClasses = paramClasses + ", [EmailAddress]=" + valStr;

            valStr = Utils.valNull(body.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            addValues = addValues + ", " + valStr;
            paramValues = paramValues + " AND PhoneNumber=" + valStr;
            addFields = addFields + ", [PhoneNumber]";
            paramClasses = paramClasses + ", [PhoneNumber]=" + valStr + "";

            valStr = "" + Utils.valNull(body.MerchantName);
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [MerchantName]";
            paramClasses = paramClasses + ", [MerchantName]=" + valStr;

            valStr = "" + Utils.valNull(body.CustomerFK.ToString(), true);
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [CustomerFK]";
            paramClasses = paramClasses + ", [CustomerFK]=" + valStr + "";

            valStr = "" + Utils.valNull(body.CreatedBy.ToString(), true);
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [CreatedBy]";
            paramClasses = paramClasses + ", [CreatedBy]=" + valStr + "";

            valStr = "" + Utils.valNull(Utils.ToDateString(body.CreatedOn));
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [CreatedOn]";
            paramClasses = paramClasses + ", [CreatedOn]=" + valStr;

            // UpdatedBy and UpdatedOn are always null and IsDeleted is 0 on create, whatever the
            // body holds.
            valStr = "null";
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [UpdatedBy]";
            paramClasses = paramClasses + ", [UpdatedBy]=" + valStr + "";

            valStr = "null";
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [UpdatedOn]";
            paramClasses = paramClasses + ", [UpdatedOn]=" + valStr;

            valStr = "0";
            addValues = addValues + ", " + valStr;
            addFields = addFields + ", [IsDeleted]";
            paramClasses = paramClasses + ", [IsDeleted]=" + valStr + "";

            List<NqrApplication> dt = DTO.NqrApplication(await Utils.I("NqrApplication",
                   addFields.Substring(2), addValues.Substring(2),
                   paramClasses.Substring(2), paramValues.Substring(5)));

            return dt;
        }

        /// <summary>
        /// Edits one NqrApplication row. The stored row comes from SELBYID; if none is found, dbr
        /// is null and the first field access below throws NullReferenceException. Each editable
        /// column is added to paramClasses only when its formatted new and stored strings differ,
        /// and CreatedBy and CreatedOn are never compared.
        /// </summary>
        public static async Task<List<NqrApplication>> UPDATE(NqrApplication body)
        {

            await BusinessLogic.ValidateBeforePost(body, Utils.CrudAction.Edit);

            List<NqrApplication> dt = null;
            string paramValues = "";
            string paramClasses = "";
            string bodyStr = "";
            string valStr = "";

            NqrApplication res = await CRUD.SELBYID(body);
            NqrApplication dbr = res; //dbr = dbresult
            res = null;

            // EntryID alone forms the update condition.
            paramValues = paramValues + " AND EntryID=" + Utils.valNull(body.EntryID.ToString(CultureInfo.InvariantCulture), true);

        valStr = "" + Utils.valNull(body.EmailAddress);
            bodyStr = Utils.valNull(dbr.EmailAddress);
            if (valStr != bodyStr) {
                valStr = "" + Utils.valNull(body.EmailAddress);
                paramClasses = paramClasses + ", [EmailAddress]=" + valStr;
}


            string valChar = "";
            valStr = valChar + Utils.valNull(body.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            bodyStr = Utils.valNull(dbr.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            if (valStr != bodyStr) {
                valChar = "";
                valStr = valChar + Utils.valNull(body.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
                paramClasses = paramClasses + ", [PhoneNumber]=" + valStr + "";
}


            valStr = "" + Utils.valNull(body.MerchantName);
            bodyStr = Utils.valNull(dbr.MerchantName);
            if (valStr != bodyStr) {
                valStr = "" + Utils.valNull(body.MerchantName);
                paramClasses = paramClasses + ", [MerchantName]=" + valStr;
}


            valStr = "" + Utils.valNull(body.CustomerFK.ToString(), true);
            bodyStr = Utils.valNull(dbr.CustomerFK.ToString(), true);
            if (valStr != bodyStr) {
                valStr = "" + Utils.valNull(body.CustomerFK.ToString(), true);
                paramClasses = paramClasses + ", [CustomerFK]=" + valStr + "";
}


            valStr = "" + Utils.valNull(body.UpdatedBy.ToString(), true);
            bodyStr = Utils.valNull(dbr.UpdatedBy.ToString(), true);
            if (valStr != bodyStr) {
                valStr = "" + Utils.valNull(body.UpdatedBy.ToString(), true);
                paramClasses = paramClasses + ", [UpdatedBy]=" + valStr + "";
}


            valStr = "" + Utils.valNull(Utils.ToDateString(body.UpdatedOn));
            bodyStr = Utils.valNull(Utils.ToDateString(dbr.UpdatedOn));
            if (valStr != bodyStr) {
                valStr = "" + Utils.valNull(Utils.ToDateString(body.UpdatedOn));
                paramClasses = paramClasses + ", [UpdatedOn]=" + valStr;
}


            valChar = "";
            valStr = valChar + Utils.valNull(body.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            bodyStr = Utils.valNull(dbr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valStr != bodyStr) {
                valChar = "";
                valStr = valChar + Utils.valNull(body.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                paramClasses = paramClasses + ", [IsDeleted]=" + valStr + "";
}
            // When no column changed, null is returned and no update is sent.
            if ( paramClasses == "" ) { 
                return null; 
            }

            dt = DTO.NqrApplication(await Utils.K("NqrApplication",
                    paramClasses.Substring(2), paramValues.Substring(5)));

            return dt;
        }

        /// <summary>
        /// Deletes by EntryID. The SELBYID lookup runs but its result is not used, so a missing row
        /// does not stop the Utils.M call, whose integer result is returned as is.
        /// </summary>
        public static async Task<int> DELETE(NqrApplication body)
        {
            await BusinessLogic.ValidateBeforePost(body, Utils.CrudAction.Delete);

            string paramValues = "";
            string EntryID = "";

            NqrApplication res = await CRUD.SELBYID(body);
            NqrApplication dbr = res; //dbr = dbresult
            res = null; 
            EntryID = body.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; }
            paramValues = paramValues + " AND EntryID=" + EntryID;


            int d = await Utils.M("NqrApplication",
                     paramValues.Substring(5)) ;

                return d;
        }

        public static async Task<NqrApplication> SELBYID(NqrApplication body)
        {
            List<NqrApplication> dt = DTO.NqrApplication(await Utils.K("NqrApplication_selById",
                        "EntryID=" + body.EntryID.ToString(CultureInfo.InvariantCulture),
                        "EntryID=@EntryID",
                        "EntryID=" + body.EntryID.ToString(CultureInfo.InvariantCulture) + ""));
            if ( dt != null && dt.Count > 0 ) {
                return dt[0];
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Same shape as SELBYID but with NqrApplication_selByOther; body.built_OtherCondition is
        /// appended after "EntryID=" in the first and third strings. Returns the first row or null.
        /// </summary>
        public static async Task<NqrApplication> SELBYOTHER(NqrApplication body)
        {
            List<NqrApplication> dt = DTO.NqrApplication(await Utils.K("NqrApplication_selByOther",
                        "EntryID=" + body.built_OtherCondition,
                        "EntryID=@EntryID",
                        "EntryID=" + body.built_OtherCondition + ""));
            if ( dt != null && dt.Count > 0 ) {
                return dt[0];
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// The method takes limit before pageNo, but ALL receives them as (UserFK, pageNo, limit).
        /// </summary>
        public static async Task<List<NqrApplicationVm>> SELALL(string UserFK, int limit, int pageNo)
        {
            return DTO.NqrApplicationVm(await Utils.V(Models.NqrApplication.ALL(UserFK, pageNo, limit)));
        }

        public static async Task<List<NqrApplicationVm>> SELALLW(string EmailAddress, int limit, int pageNo, string where)
        {
            // where is appended after a single space, exactly as given.
            return DTO.NqrApplicationVm(await Utils.V(Models.NqrApplication.ALL(EmailAddress, pageNo, limit) + " " + where));
        }

        public static async Task<List<NqrApplicationVm>> SELOFFSET(int limit, int pageNo, string where)
        {
            // OFFSET takes limit, pageNo and where in that order, unlike ALL.
            return DTO.NqrApplicationVm(await Utils.V(Models.NqrApplication.OFFSET(limit, pageNo, where)));
        }

        public static async Task<List<NqrApplicationVm>> SELKEYWORD(string EmailAddress, int limit, int pageNo, string keyword)
        {
            // KEYWORDALL takes limit before pageNo, the reverse of ALL.
            return DTO.NqrApplicationVm(await Utils.V(Models.NqrApplication.KEYWORDALL(EmailAddress, limit, pageNo, keyword)));
        }

        /// <summary>
        /// The checks run in order: keywords must be the word null in any case or an int, sortBy at
        /// most 50 characters and sortType at most 10 unless each is null, and each failure throws
        /// with the matching Utils message. A null argument throws NullReferenceException at
        /// ToLower. The else belongs only to the sortType check, but earlier failures have already
        /// thrown, so reaching it means every check passed.
        /// </summary>
        public static async Task<List<EtcCard>> SELCARDKEYWORDS(string keywords, string sortBy, string sortType)
        {
            if (keywords.ToLower() != "null" && int.TryParse(keywords, out int rnu) == false)
            {
                throw new Exception(Utils.ErrRowsMustBeNumber);
            }
            if (sortBy.ToLower() != "null" && sortBy.Length > 50)
            {
                throw new Exception(Utils.ErrSortByTooLong);
            }
            if (sortType.ToLower() != "null" && sortType.Length > 10)
            {
                throw new Exception(Utils.ErrSortTypeTooLong);
            }
            else
            {
                // keywords goes in as written after @p1=, so "25" gives "@p1=25"; sortBy and
                // sortType pass through Utils.SingleQuotesExceptNull.
                return DTO.EtcCard(await Utils.V("EXEC  NqrApplication_selByKeywords1 @p1=" + keywords
                  + ", @p2=" + Utils.SingleQuotesExceptNull(sortBy)
                  + ", @p3=" + Utils.SingleQuotesExceptNull(sortType) + ""));
            }
        }

        public static async Task<List<EtcCard>> SELCARD(string EmailAddress, int limit, int pageNo)
        {
            // Pages EtcCard rows through EtcCard.ALL with pageNo passed before limit.
            return DTO.EtcCard(await Utils.V(EtcCard.ALL(EmailAddress, pageNo, limit)));
        }

        public static async Task<List<EtcCard>> SELCARD2(string EmailAddress, int limit, int pageNo, string where)
        {
            // where must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.EtcCard(await Utils.V(EtcCard.ALL(EmailAddress, pageNo, limit) + where));
        }

        public static async Task<List<EtcCard>> SELCARD3(string EmailAddress, string where, int order, int limit, int pageNo)
        {
            // where follows a single space, and order becomes an ORDER BY position; for example, 2
            // yields " order by 2", which SQL Server reads as the second select-list column.
            return DTO.EtcCard(await Utils.V(EtcCard.ALL(EmailAddress, pageNo, limit) + " " + where +  " order by " + order.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EtcCard>> SELCARDTEST(string EmailAddress, int limit, int pageNo, string order)
        {
            // order is checked with IsFilterCondition and placed after " order by ".
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            return DTO.EtcCard(await Utils.V(EtcCard.ALL(EmailAddress, pageNo, limit) + " order by " + order + ""));
        }

    }
}
