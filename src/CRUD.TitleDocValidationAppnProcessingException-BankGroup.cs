/*
 * Handles deletes and reads for TitleDocValidationAppnProcessingException records and inserts for
 * BankGroup records, all as static members of the partial CRUD class. Each read builds a query
 * string and passes it to Utils.V, then maps the returned reader with the matching DTO method. The
 * write methods first await BusinessLogic.ValidateBeforePost, then assemble SQL fragments and pass
 * them to Utils.M or Utils.I. Delete also calls GetCurrent before removing anything, so a missing,
 * stale or unauthorized record stops it with an exception. GetCurrent in turn reads through the
 * by-id overload, which must return exactly one row.
 */
namespace ErpWeb.Services.Models
{
    public partial class CRUD {
            /// <summary>
            /// Order matters here: validation, then GetCurrent, then the delete call. Any exception
            /// thrown by the first two steps means Utils.M is never reached. The method returns
            /// whatever count Utils.M yields.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<int> Delete(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException item) {
                    await BusinessLogic.ValidateBeforePost(item, global::ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
                    // Both strings start from the same text returned by A.OTWB.B. key is
                    // overwritten below, so only whereClause keeps this seed.
                    string whereClause = global::A.OTWB.B(1525), key = global::A.OTWB.B(1525);
                    // The returned record is discarded. The call is made only for its exceptions:
                    // row not found, row version mismatch, or failed delegation check.
                    await global::ErpWeb.Services.Models.CRUD.GetCurrent(item);
                    key = item.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
                    // Fallback used when the formatted EntryID comes out empty, so the condition
                    // still ends with some key text.
                    if (string.IsNullOrEmpty(key))
                            key = global::A.OTWB.B(1525);
                    // The condition is a single key fragment appended to the seed. The
                    // Substring(5) below drops the first five characters of the accumulated text,
                    // so the leading fragment must start with a five-character separator.
                    whereClause += global::A.OTWB.B(1492638) + key;
                    // Substring(5) throws ArgumentOutOfRangeException if the assembled condition
                    // is shorter than five characters.
                    return await global::ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2051230), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            }

            /// <summary>
            /// Reads using an empty search and the default page number and size from Utils. It
            /// returns whatever rows that single page query yields.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingException() {
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            /// <summary>
            /// The id is formatted with the invariant culture and appended to a fixed query prefix.
            /// For example, 1234 becomes "1234" with no group separator. GetCurrent relies on this
            /// overload and rejects any result that is not exactly one row.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingException(global::System.Int32 id) {
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2051325) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            /// <summary>
            /// Each argument must either equal a fixed text from A.OTWB.B (after ToLower) or parse
            /// as the expected type. Otherwise a specific exception is thrown. The parsed values
            /// are discarded and the raw strings are what go into the query. A null argument fails
            /// in ToLower with a NullReferenceException.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> Query(global::System.String firstKey, global::System.String secondKey, global::System.String date) {
                    global::System.Int32 number;
                    global::System.DateTime parsedDate;
                    // For example, firstKey "42" passes Int32.TryParse and continues, while "4x2"
                    // throws. number is only a discard target for the parse.
                    if (firstKey.ToLower() != global::A.OTWB.B(1525) && !global::System.Int32.TryParse(firstKey, out number))
                            throw new global::System.Exception(global::A.OTWB.B(2048793));
                    if (secondKey.ToLower() != global::A.OTWB.B(1525) && !global::System.Int32.TryParse(secondKey, out number))
                            throw new global::System.Exception(global::A.OTWB.B(1591069));
                    // DateTime.TryParse here uses the current culture, so which date texts pass
                    // depends on the thread's culture settings.
                    if (date.ToLower() != global::A.OTWB.B(1525) && !global::System.DateTime.TryParse(date, out parsedDate))
                            throw new global::System.Exception(global::A.OTWB.B(1591160));
                    // The three checked strings are spliced in order (first key, second key, date)
                    // between fixed fragments.
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2051495) + firstKey + global::A.OTWB.B(1590279) + secondKey + global::A.OTWB.B(1590402) + date);
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            /// <summary>
            /// Caller-supplied search text and paging are passed straight to ALL. Nothing is
            /// validated here.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingException(global::System.String search, global::System.Int32 page, global::System.Int32 rows) {
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException.ALL(search, page, rows));
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            /// <summary>
            /// filterSQL must pass IsFilterCondition or the method throws before any query is
            /// built. The query is ALL(search, page, rows), then a fixed fragment, filterSQL,
            /// another fragment, and value in invariant form (7 becomes "7").
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> PageFiltered(global::System.String search, global::System.String filterSQL, global::System.Int32 value, global::System.Int32 page, global::System.Int32 rows) {
                if (!IsFilterCondition(filterSQL)) throw new System.Exception("Invalid filter");
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException.ALL(search, page, rows) + global::A.OTWB.B(1493668) + filterSQL + global::A.OTWB.B(1493675) + value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException>> PageWithRef(global::System.String search, global::System.Int32 page, global::System.Int32 rows, global::System.String refField) {
                    // refField is appended right after ALL with no separator, so it must carry its
                    // own leading keyword and spacing. It is rejected unless IsFilterCondition
                    // accepts it.
                    if (!IsFilterCondition(refField)) throw new System.Exception("Invalid filter");
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException.ALL(search, page, rows) + refField);
                    return DTO.TitleDocValidationAppnProcessingException(_sqlDataReader);
            }

            /// <summary>
            /// Builds four parallel strings for one Utils.I call: columns, values, a set clause,
            /// and a match condition. Only ParentFK and BankGroupName feed the match condition.
            /// Each column adds a separator-prefixed fragment to every list it joins.
            /// </summary>
            public static async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.BankGroup>> Insert(global::ErpWeb.Services.Models.BankGroup item) {
                    await BusinessLogic.ValidateBeforePost(item, global::ErpWeb.Services.MyCode.Utils.CrudAction.Create);
                    string whereClause = global::A.OTWB.B(1525), columns = global::A.OTWB.B(1525), value = global::A.OTWB.B(1525), values = global::A.OTWB.B(1525), setClause = global::A.OTWB.B(1525);
                    // valNull gets true for the ToString of ParentFK and CreatedBy, but not for
                    // the plain string members.
                    value = global::ErpWeb.Services.MyCode.Utils.valNull(item.ParentFK.ToString(), true);
                    whereClause = whereClause + global::A.OTWB.B(1515402) + value;
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1515435);
                    setClause = setClause + global::A.OTWB.B(1515456) + value;
                    // BankGroupName joins the match condition, but Notes below does not. Only
                    // these two fields take part in matching.
                    value = global::ErpWeb.Services.MyCode.Utils.valNull(item.BankGroupName);
                    whereClause = whereClause + global::A.OTWB.B(2051699) + value;
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(2051742);
                    setClause = setClause + global::A.OTWB.B(2051773) + value;
                    value = global::ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1493949);
                    setClause = setClause + global::A.OTWB.B(1493964) + value;
                    value = global::ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1492285);
                    setClause = setClause + global::A.OTWB.B(1492308) + value;
                    value = global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1492337);
                    setClause = setClause + global::A.OTWB.B(1492360) + value;
                    // The last three columns get fixed values from A.OTWB.B rather than values
                    // from item. Whatever the caller set on those members is not inserted.
                    value = global::A.OTWB.B(1525);
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1492389);
                    setClause = setClause + global::A.OTWB.B(1492412) + value;
                    value = global::A.OTWB.B(1525);
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1492441);
                    setClause = setClause + global::A.OTWB.B(1492464) + value;
                    value = global::A.OTWB.B(1534);
                    values = values + global::A.OTWB.B(2226) + value;
                    columns += global::A.OTWB.B(1492493);
                    setClause = setClause + global::A.OTWB.B(1492516) + value;
                    // Substring(2) strips the first two characters of each list, and Substring(5)
                    // the first five of the condition. If a list is shorter than that, Substring
                    // throws. The result is the inserted data as mapped by DTO.BankGroup.
                    global::System.Data.SqlClient.SqlDataReader _sqlDataReader = await global::ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2051810), columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                    return DTO.BankGroup(_sqlDataReader);
            }

            /// <summary>
            /// Reloads the record by EntryID and applies three checks in order. Fewer or more than
            /// one row throws. A SysRowVersion different from the caller's copy throws, so edits
            /// based on stale data are refused. The delegation check only runs when UpdatedBy is
            /// set, CreatedBy is set, and the two differ.
            /// </summary>
            private static async global::System.Threading.Tasks.Task<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException> GetCurrent(global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException item) {
                    global::System.Collections.Generic.List<global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException> _list = await global::ErpWeb.Services.Models.CRUD.TitleDocValidationAppnProcessingException(item.EntryID);
                    if (_list == null || _list.Count != 1)
                            throw new global::System.Exception(global::A.OTWB.B(1492669));
                    global::ErpWeb.Services.Models.TitleDocValidationAppnProcessingException current = _list[0];
                    if (current.SysRowVersion != item.SysRowVersion)
                            throw new global::System.Exception(global::A.OTWB.B(1492740));
                    if (item.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != item.UpdatedBy.Value)
                    {
                            // A non-empty Config result for the updater skips the rest of the
                            // delegation check entirely.
                            var _config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                            if (_config == null || _config.Count == 0)
                            {
                                    // The user lookup combines the session's user entry id, the
                                    // session id, and the creator's id, with the two "1" values
                                    // inserted as text.
                                    var users = await DTO.UserData(global::A.OTWB.B(393123) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                                    // The permission table is only consulted when a user row came
                                    // back and the first row is active and not deleted. If the
                                    // lookup finds nothing, no exception is raised.
                                    if (users != null && users.Count > 0 && (users[0].IsActive & !users[0].IsDeleted))
                                    {
                                            var _table = await global::ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                                            // The check fails when no row comes back, or when the
                                            // first cell of the first row equals the fixed text
                                            // from A.OTWB.B(1534).
                                            if (_table == null || _table.Rows.Count == 0 || _table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                                                    throw new global::System.Exception(global::A.OTWB.B(1492988));
                                    }
                            }
                    }

                    // Only reached when every check passed. The row returned is the stored row,
                    // not the caller's item.
                    return current;
            }
    }
}
