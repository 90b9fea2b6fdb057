/*
 * Reads goods issuance records and inserts goods issuance authorisations. Every read overload
 * builds a command text, passes it to V and maps the returned reader with DTO.GoodsIssuance. The
 * single-record overload re-reads a record by EntryID, then checks its row version and whether the
 * updating user may change it. The authorisation insert validates the input first, then builds
 * four parallel comma-separated lists, one fragment per field, and hands them to I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The message of a filter parameter that is not valid.</summary>
        private const string _Invalid_request_ = "Invalid request";

        /// <summary>
        /// Paged search; the command text comes from Models.GoodsIssuance.ALL with the caller's
        /// search text, page number and page size.
        /// </summary>
        public static async Task<List<GoodsIssuance>> GoodsIssuance(string Search, int PageNo, int PageSize)
        {
            var _SqlDataReader = await V(Models.GoodsIssuance.ALL(Search, PageNo, PageSize));
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        /// <summary>
        /// Same listing as the paged search, using an empty search string and the default page
        /// number and size from Utils.
        /// </summary>
        public static async Task<List<GoodsIssuance>> GoodsIssuance()
        {
            var _SqlDataReader = await V(Models.GoodsIssuance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        public static async Task<List<GoodsIssuance>> GoodsIssuance(int EntryID)
        {
            // The id is formatted with the invariant culture, so EntryID 42 gives the text "EXEC
            // GoodsIssuance S, 42".
            var _SqlDataReader = await V("EXEC GoodsIssuance S, " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        public static async Task<List<GoodsIssuance>> GoodsIssuance(string Search, string FromDate, string CategoryFK, string StatusFK)
        {
            // Each filter must be the literal "undefined" (any letter case) or parse as its type,
            // or the method throws "Invalid request". A null argument throws on ToLower before any
            // check runs.
            if (Search.ToLower() != "undefined" && !int.TryParse(Search, out var _))
                throw new Exception(_Invalid_request_);

            if (FromDate.ToLower() != "undefined" && !DateTime.TryParse(FromDate, out var _))
                throw new Exception(_Invalid_request_);

            if (CategoryFK.ToLower() != "undefined" && !int.TryParse(CategoryFK, out var _))
                throw new Exception(_Invalid_request_);

            if (StatusFK.ToLower() != "undefined" && !int.TryParse(StatusFK, out var _))
                throw new Exception(_Invalid_request_);

            // Values go in quoted and unchanged, so an unused filter reaches the procedure as the
            // text 'undefined'.
            var _SqlDataReader = await V($@"EXEC GoodsIssuance ALL '{Search}','{FromDate}','{CategoryFK}','{StatusFK}'");
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        public static async Task<List<GoodsIssuance>> GoodsIssuance(string Search, int pageNo, int pageSize, string Where)
        {
            // The Where text is appended after the ALL command text only when IsFilterCondition
            // accepts it; otherwise nothing is sent.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var _SqlDataReader = await V(Models.GoodsIssuance.ALL(Search, pageNo, pageSize) + Where);
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        public static async Task<List<GoodsIssuance>> GoodsIssuance(string Search, string FilterColumn, int FilterValue, int pageNo, int pageSize)
        {
            // FilterColumn is inserted as given. With FilterColumn "StatusFK" and FilterValue 3,
            // the suffix is " and StatusFK = 3".
            var _SqlDataReader = await V(Models.GoodsIssuance.ALL(Search, pageNo, pageSize) + $" and {FilterColumn} = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsIssuance(_SqlDataReader);
        }

        public static async Task<GoodsIssuance> GoodsIssuance(GoodsIssuance _GoodsIssuance)
        {
            // Re-reads the stored row by EntryID. Anything other than exactly one result is
            // treated as a concurrent change.
            var x = await GoodsIssuance(_GoodsIssuance.EntryID);
            if (x == null || x.Count != 1) throw new Exception("Data change detected !1");
            var y = x[0];
            
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, or the
            // change is rejected.
            if (y.SysRowVersion != _GoodsIssuance.SysRowVersion) throw new Exception("Data change detected !");

            // The access check runs only when both UpdatedBy and CreatedBy are set and they
            // differ. Otherwise the stored row is returned without further checks.
            if (_GoodsIssuance.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != _GoodsIssuance.UpdatedBy.Value)
            {
                var _Config = await DTO.Config("SELECT AccessOutsideUnit FROM users WHERE id = " + _GoodsIssuance.UpdatedBy.Value.ToString() + "");
                // If this query on the updating user returns any row, the check ends here and the
                // stored row is returned.
                if (_Config != null && _Config.Count > 0) return y;

                // Looks for an active, undeleted userdata row for the record's creator, tied to
                // the session's user name or session id.
                var u = await DTO.UserData("select * from userdata ud " +
                    "left join users u on u.SubscriptionFK=ud.SubscriptionFK " +
                    "where (Username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' or u.id = '" + Utils.GetSessionValue(Sessions.SessionID) + "' )"
                    + " and ud.UserFK =" + y.CreatedBy.Value.ToString() + " and " +
                    "exists (select top 1 * from SupervisorsUsers su inner join SupervisorsUsers su2 on(su2.UserFK = " + 1.ToString() + "  or   su2.SupervisorUserFK= " + 1.ToString() + "))");

                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    // Reads SelfOnlyAccess for the updater and the creator. Having no rows, or a
                    // value of "1" in the first row returned, blocks the change.
                    var dt = await GetDTAsync("select SelfOnlyAccess from users where id IN (" + _GoodsIssuance.UpdatedBy.Value.ToString() + ", " + y.CreatedBy.Value.ToString() + ")", false);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("You are restricted because your access level is" + "\r\n" + "'Self Only Access'." + "\r\n" + "Please contact your system administrator.");
                    }
                }

            }
            return y;
        }

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(GoodsIssuanceAuthorisation _GoodsIssuanceAuthorisation)
        {            
            await BusinessLogic.ValidateBeforePost(_GoodsIssuanceAuthorisation, CrudAction.Create);           
            // SqlQuery2 gathers parameter names, SqlQuery3 gathers "@V"-prefixed values and
            // SqlQuery4 gathers "@P"-prefixed values, one fragment per field in the same order.
            // SqlQuery1 pairs a name with its "@P" value for only some of the fields. Each
            // fragment starts with ", ".
            var SqlQuery1 = ""; var SqlQuery2 = ""; var XV = ""; var SqlQuery3 = ""; var SqlQuery4 = "";
            XV = Utils.valNull(_GoodsIssuanceAuthorisation.GoodsReceivedNotesFK.ToString(CultureInfo.InvariantCulture), true);
            SqlQuery2 = SqlQuery2 + ", @GoodsIssuanceFK"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;
            SqlQuery1 += ", @GoodsIssuanceFK @P" + XV;

            XV = Utils.valNull(Utils.ToDateString(_GoodsIssuanceAuthorisation.AuthorisationDate));
            SqlQuery2 = SqlQuery2 + ", @AuthorisationDate"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;
            SqlQuery1 += ", @AuthorisationDate @P" + XV;

            XV = Utils.valNull(Utils.ToDateString(_GoodsIssuanceAuthorisation.ExpectedReturnDate));
            SqlQuery2 = SqlQuery2 + ", @ExpectedReturnDate"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.QuantityAuthorised.ToString(CultureInfo.InvariantCulture), true);
            SqlQuery2 = SqlQuery2 + ", @QuantityAuthorised"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.AuthorisedTo.ToString(CultureInfo.InvariantCulture), true);
            SqlQuery2 = SqlQuery2 + ", @AuthorisedTo"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;
            SqlQuery1 += ", @AuthorisedTo @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.AuthorisedBy.ToString(), true);
            SqlQuery2 = SqlQuery2 + ", @AuthorisedBy"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.ApprovedBy.ToString(), true);
            SqlQuery2 = SqlQuery2 + ", @ApprovedBy"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.Notes);
            SqlQuery2 = SqlQuery2 + ", @Notes"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(_GoodsIssuanceAuthorisation.CreatedBy.ToString(), true);
            SqlQuery2 = SqlQuery2 + ", @CreatedBy"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            XV = Utils.valNull(Utils.ToDateString(_GoodsIssuanceAuthorisation.CreatedOn));
            SqlQuery2 = SqlQuery2 + ", @CreatedOn"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            // CreatedOnUTC and SysRowVersion get the literal "undefined" instead of a value taken
            // from the model.
            XV = "undefined";
            SqlQuery2 = SqlQuery2 + ", @CreatedOnUTC"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV ;

            XV = "undefined";
            SqlQuery2 = SqlQuery2 + ", @SysRowVersion"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV ;

            // New authorisations are always sent with IsActive set to 1.
            XV = "1";
            SqlQuery2 = SqlQuery2 + ", @IsActive"; SqlQuery3 = SqlQuery3 + ", @V" + XV; SqlQuery4 = SqlQuery4 + ", @P" + XV;

            // Substring(2) drops the leading ", ", so ", @Notes, @CreatedBy" becomes "@Notes,
            // @CreatedBy".
            var _SqlDataReader = await I("GoodsIssuanceAuthorisation", SqlQuery2.Substring(2), SqlQuery3.Substring(2), SqlQuery4.Substring(2), SqlQuery1.Substring(2).Replace(", @V", "@V"));
            return DTO.GoodsIssuanceAuthorisation(_SqlDataReader);
        }
    }
}
