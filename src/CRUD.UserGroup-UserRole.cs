/*
 * Deletes, verifies and lists UserGroup rows, and inserts UserRole rows, all by building SQL text
 * for the Utils helpers and mapping results through DTO. Delete relies on Edit, which reloads the
 * stored group by EntryID and throws when it is missing, stale by SysRowVersion, or changed by
 * someone other than its creator without passing the admin and ownership lookups. The list
 * overloads wrap UserGroup.ALL and check sort or field text against a pattern before appending it.
 * Create builds column, value, pair and key lists side by side and passes them together to
 * Utils.I.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region UserGroup
        /// <summary>
        /// BusinessLogic.ValidateBeforePost runs first, then Edit. Edit is used only for its
        /// exceptions, so a missing, stale or unauthorised group is never deleted.
        /// </summary>
        public static async Task<int> Delete(UserGroup UserGroupObj)
        {
            await BusinessLogic.ValidateBeforePost(UserGroupObj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string paraString = "";
            string sqlWithoutCRUD = "";
            UserGroup existingUserGroup = await Edit(UserGroupObj);
            sqlWithoutCRUD = UserGroupObj.EntryID.ToString(CultureInfo.InvariantCulture);
            {
                if (string.IsNullOrEmpty(sqlWithoutCRUD))
                {
                    sqlWithoutCRUD = "0";
                }
            }
            // The id is prefixed with "!" to form the parameter text given to the named procedure.
            paraString = paraString + "!" + sqlWithoutCRUD;
            return await ErpWeb.Services.MyCode.Utils.M(@"YourSP", paraString.Substring(5).Replace("!,", "!"));
        }

        /// <summary>
        /// Returns the stored group after verifying the incoming copy, without writing anything,
        /// despite its name.
        /// </summary>
        public async static Task<UserGroup> Edit(UserGroup UserGroupObj)
        {
            List<UserGroup> listUserGroup = await UserGroup(UserGroupObj.EntryID);
            if (listUserGroup == null || listUserGroup.Count != 1) throw new Exception("User group not found");
            var UserGroupNameExist = listUserGroup[0];
            // A SysRowVersion mismatch means the row changed after it was loaded, so the caller
            // must reload before trying again.
            if (UserGroupNameExist.SysRowVersion != UserGroupObj.SysRowVersion)
                throw new Exception("Incoming record is old, refresh and try again");
            if (UserGroupObj.UpdatedBy != null && UserGroupNameExist.CreatedBy != null)
            {
                //user-created data
                if (UserGroupNameExist.CreatedBy.Value != UserGroupObj.UpdatedBy.Value)
                {
                    //allow access to admin user types 
                    var dbConfig = await DTO.Config("SELECT TOP(1) * FROM Config (NOLOCK) " +
                                                    "WHERE EntryID=" + UserGroupObj.UpdatedBy.Value.ToString() + " AND ConfigKey='UserType' AND ConfigValue='Admin' " +
                                                    "AND IsActive = 1 AND IsDeleted = 0");
                    // Only when the editor is not an active Admin user type does the ownership
                    // chain below run.
                    if (dbConfig is null || dbConfig.Count == 0)
                    {
                        var listUserdata = await DTO.UserData("SELECT * FROM UserData (NOLOCK) " +
                                                              "WHERE SessionUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                              "AND SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                              " AND DataOwnerUserID=" + UserGroupNameExist.CreatedBy.Value.ToString() +
                                                              "AND IsNull(IsInvitationApproved,0) = " + 1.ToString() +
                                                              " AND IsNull(IsDeleted, 0) = 0 AND IsActive = " + 1.ToString());
                        // The UserType check runs only when the first UserData row found is active
                        // and not deleted. If no row is found, nothing here throws.
                        if (listUserdata != null && listUserdata.Count > 0 &&
                            listUserdata[0].IsActive && listUserdata[0].IsDeleted == false)
                        {
                            var dtlowerUserdata = await ErpWeb.Services.MyCode.Utils.GetDTAsync($@"SELECT ConfigValue FROM Config (nolock) 
                                                                                                    WHERE EntryID IN ({UserGroupObj.UpdatedBy.Value}, {UserGroupNameExist.CreatedBy.Value})
                                                                                                    AND IsNull(IsActive, 0)=1 AND IsNull(IsDeleted, 0)=0 AND ConfigKey='UserType'", false, "", "");
                            // Refusal comes from the first returned ConfigValue alone. Both ids
                            // are in the IN list, so either user's value can decide, and "N"
                            // throws.
                            if (dtlowerUserdata == null || dtlowerUserdata.Rows.Count == 0 ||
                                dtlowerUserdata.Rows[0][0].ToString() == "N")
                            {
                                throw new Exception("Authentication error");
                            }
                        }
                    }
                }
            }
            return UserGroupNameExist;
        }

        /// <summary>
        /// Returns the first page at the default size with an empty filter passed to UserGroup.ALL.
        /// </summary>
        public static async Task<List<UserGroup>> UserGroup()
        {
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserGroup.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The id is formatted with the invariant culture, and the list holds the matching group,
        /// if one exists.
        /// </summary>
        public static async Task<List<UserGroup>> UserGroup(int Entry)
        {
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V($@"SELECT * FROM UserGroup (NOLOCK) WHERE ENTRYID={Entry.ToString(CultureInfo.InvariantCulture)}"));
        }

        /// <summary>
        /// filterwhere must be n/a or an integer, and sortExpression must be n/a or at most 250
        /// characters matching the sort pattern. At most 250 rows are returned, all active and not
        /// deleted.
        /// </summary>
        public static async Task<List<UserGroup>> UserGroup(string filterwhere, string sortExpression, int sessionUserId)
        {
            // Any letter case of n/a skips the integer check. For example, "12" passes, and "x1"
            // throws before any query.
            if (filterwhere.ToLower() != "n/a" && !int.TryParse(filterwhere, out int n))
            {
                throw new Exception($"Incoming Filter where has incorrect data type");
            }
            if (sortExpression.ToLower() != "n/a" && sortExpression.Length > 250)
            {
                throw new Exception($"Incoming Sort has exceeds 250 char lenth");
            }
            // The pattern accepts an optional ORDER BY, then comma-separated names made of word
            // characters, dots and brackets, each with optional ASC or DESC. For example, "order
            // by [Name] desc, EntryID" passes, while "Name;" fails on the semicolon. An empty or
            // all-space string also matches.
            if (sortExpression.ToLower() != "n/a" && !string.IsNullOrEmpty(sortExpression) && !Regex.IsMatch(sortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Incoming Sort has incorrect characters");
            }
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V($@"SELECT TOP(250) * FROM UserGroup (NOLOCK)
                                   WHERE IsActive=1 AND IsNull(IsDeleted, 0)=0 
                                   AND {filterwhere} {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sortExpression)}"));
        }

        /// <summary>
        /// sessionUserId plays no part in the query; the filter and paging go to UserGroup.ALL
        /// unchanged.
        /// </summary>
        public static async Task<List<UserGroup>> UserGroup(string filterwhere, int PageNo, int PageSize, int sessionUserId)
        {
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserGroup.ALL(filterwhere, PageNo, PageSize)));
        }

        public static async Task<List<UserGroup>> UserGroup(string filterwhere, string fieldName, int fieldValue, int PageNo, int PageSize)
        {
            // fieldName must pass the same sort-style pattern used for sort expressions, so a
            // dotted or bracketed name such as "[UserGroup].Code" is accepted.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Incoming field name has incorrect characters");
            }
            // The equality test is appended after ALL's text, so it only narrows the result if
            // that text ends in a WHERE clause it can extend. fieldValue is written in invariant
            // form.
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserGroup.ALL(filterwhere, PageNo, PageSize) +
                                                      @" AND " + fieldName + @"=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<UserGroup>> UserGroup(string filterwhere, int PageNo, int PageSize, int sessionUserId, string sortExpression)
        {
            // An empty sortExpression skips the check and appends nothing.
            if (!string.IsNullOrEmpty(sortExpression) && !Regex.IsMatch(sortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Incoming Sort has incorrect characters");
            }
            return DTO.UserGroup(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserGroup.ALL(filterwhere, PageNo, PageSize) +
                                                      sortExpression));
        }
        #endregion

        
        #region UserRole
        /// <summary>
        /// Runs BusinessLogic.ValidateBeforePost, builds the insert lists, and maps the reader from
        /// Utils.I through DTO.UserRole.
        /// </summary>
        public static async Task<List<UserRole>> Create(UserRole newUserRole)
        {
            await BusinessLogic.ValidateBeforePost(newUserRole, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string ColumnsComma = $"";
            string KeysComma = $"";
            string valueString = $"";
            string ValuesComma = $"";
            string PairsComma = $"";
            // Each column adds to four parallel strings at once: the column name, its value, a
            // name=value pair, and, for UserDataFK and ACLRoleFK only, a key condition. All four
            // must stay in step whenever a column is added or removed.
            valueString = ErpWeb.Services.MyCode.Utils.valNull(newUserRole.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            KeysComma += $" AND UserDataFK=" + valueString;
            ColumnsComma += $",UserDataFK";
            ValuesComma += $"," + valueString;
            PairsComma += $",UserDataFK=" + valueString;
            valueString = ErpWeb.Services.MyCode.Utils.valNull(newUserRole.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            KeysComma += $" AND ACLRoleFK=" + valueString;
            ColumnsComma += $",ACLRoleFK";
            ValuesComma += $"," + valueString;
            PairsComma += $",ACLRoleFK=" + valueString;
            valueString = ErpWeb.Services.MyCode.Utils.valNull(newUserRole.CreatedBy.ToString(), true);
            ColumnsComma += $",CreatedBy";
            ValuesComma += $"," + valueString;
            PairsComma += $",CreatedBy=" + valueString;
            valueString = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newUserRole.CreatedOn));
            ColumnsComma += $",CreatedOn";
            ValuesComma += $"," + valueString;
            PairsComma += $",CreatedOn=" + valueString;
            // ModifiedBy and ModifiedOn are always written as null and IsSync as 'N', whatever the
            // incoming object holds.
            valueString = "null";
            ColumnsComma += $",ModifiedBy";
            ValuesComma += $"," + valueString;
            PairsComma += $",ModifiedBy=" + valueString;
            valueString = "null";
            ColumnsComma += $",ModifiedOn";
            ValuesComma += $"," + valueString;
            PairsComma += $",ModifiedOn=" + valueString;
            valueString = "'N'";
            ColumnsComma += $",IsSync";
            ValuesComma += $"," + valueString;
            PairsComma += $",IsSync=" + valueString;

            // Substring(1) strips each list's leading comma, and Substring(5) strips the leading "
            // AND " of the keys. This is why every entry is written with its separator in front.
            var reader = await ErpWeb.Services.MyCode.Utils.I(@"UserRole",
                                                             ColumnsComma.Substring(1),
                                                             ValuesComma.Substring(1),
                                                             PairsComma.Substring(1),
                                                             KeysComma.Substring(5).Replace("!,", "!")
                                                            );

            return DTO.UserRole(reader);
        }
        #endregion
    }
}
