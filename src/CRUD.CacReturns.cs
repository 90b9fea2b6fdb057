/*
 * Reads CacReturns rows and creates CacReturnsFinancials rows. Most query text and exception
 * messages are joined from OTWB.B results and argument values, then passed to Utils.V or Utils.I
 * and mapped through DTO. ReloadCacReturns re-reads a row through the parameterized
 * CacReturns(int). It rejects a missing or version-changed row, and when the editor differs from
 * the creator it runs config, user and permission lookups that may throw. Create builds its
 * column, value, assignment and key lists through a local AddField helper.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Sirve para retornar el ultimo registro que se leyó antes que se editara 
        public static async Task<CacReturns> ReloadCacReturns(CacReturns current)
        {
            // The reload goes through CacReturns(int), which passes EntryID as a SQL parameter.
            List<CacReturns> records = await CacReturns(current.EntryID);
            // Zero rows and several rows both throw.
            if (records == null || records.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            var stored = records[0];
            // A SysRowVersion mismatch throws, so stale copies cannot proceed.
            if (stored.SysRowVersion != current.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            // Ownership checks run only when both ids are present and differ.
            if (current.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != current.UpdatedBy.Value)
            {
                var config = await DTO.Config(OTWB.B(14533) + current.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // The user and permission lookups run only when the config query returns nothing.
                if (config == null || config.Count == 0)
                {
                    var creator = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + stored.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If the creator lookup finds no active, non-deleted row, nothing is thrown
                    // and the stored row is returned.
                    if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                    {
                        var permission = await Utils.GetDTAsync(OTWB.B(1492892) + current.UpdatedBy.Value.ToString() + OTWB.B(2226) + stored.CreatedBy.Value.ToString() + OTWB.B(1492969));
                        // The method throws when the permission table is null or empty, or when
                        // its first cell equals the OTWB.B(1534) text.
                        if ((permission == null || permission.Rows.Count == 0) || (permission.Rows[0][0].ToString() == OTWB.B(1534)))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            return stored;
        }
        /// <summary>
        /// Sólo regresa 25 registros desde el inicio
        /// </summary>
        public static async Task<List<CacReturns>> CacReturns()
        {
            // Default first page of ALL with an empty filter.
            var reader = await Utils.V(Models.CacReturns.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacReturns(reader);
        }
        public static async Task<List<CacReturns>> ALLById(int entryId)
        {
            // entryId is formatted with invariant culture before being appended.
            var reader = await Utils.V(OTWB.B(2114633) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.CacReturns(reader);
        }
        public static async Task<List<CacReturns>> CacReturns(string filter, int start, int count)
        {
            var reader = await Utils.V(Models.CacReturns.ALL(filter, start, count));
            return DTO.CacReturns(reader);
        }
        public static async Task<List<CacReturns>> CacReturns(string filter, string fieldName, int fieldValue, int start, int count)
        {
            // fieldName must pass IsColumnName; fieldValue is an int in invariant format.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(Models.CacReturns.ALL(filter, start, count) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CacReturns(reader);
        }
        public static async Task<List<CacReturns>> CacReturns(string filter, int start, int count, string extraCondition)
        {
            // extraCondition is appended directly after ALL's text once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(extraCondition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.CacReturns.ALL(filter, start, count) + extraCondition);
            return DTO.CacReturns(reader);
        }
        // Consultas por Filtros varios
        public static async Task<List<CacReturns>> ByCkeckInOut(string firstId, string date, string secondId)
        {
            // Each argument must equal the OTWB.B(1525) text after ToLower, or must parse;
            // otherwise the method throws. The raw strings, not the parsed values, go into the
            // query.
            if (firstId.ToLower() != OTWB.B(1525) && !int.TryParse(firstId, out int parsedId))
            {
                throw new Exception(OTWB.B(2076384));
            }
            if (date.ToLower() != OTWB.B(1525) && !DateTime.TryParse(date, out DateTime parsedDate))
            {
                throw new Exception(OTWB.B(2114694));
            }
            if (secondId.ToLower() != OTWB.B(1525) && !int.TryParse(secondId, out parsedId))
            {
                throw new Exception(OTWB.B(2114781));
            }
            var reader = await Utils.V(OTWB.B(2114868) + firstId + OTWB.B(2114182) + date + OTWB.B(2114281) + secondId);
            return DTO.CacReturns(reader);
        }
        public static async Task<List<CacReturnsFinancials>> Create(CacReturnsFinancials item)
        {
            // Validation with CrudAction.Create runs before any list is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string values = "";
            string updates = "";

            // As a local function, AddField captures values, columns and updates, so each call
            // appends to the same three strings: the value after OTWB.B(2226), the column text,
            // and the assignment text plus value.
            void AddField(string fieldValue, string column, string assignment)
            {
                values = values + OTWB.B(2226) + fieldValue;
                columns += column;
                updates = updates + assignment + fieldValue;
            }

            // The two key fields, CacReturnsFK and FinancialItemFK, are also added to where, the
            // last argument to Utils.I.
            string value = Utils.valNull(item.CacReturnsFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(2114985) + value;
            AddField(value, OTWB.B(2115026), OTWB.B(2115055));

            value = Utils.valNull(item.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(2115090) + value;
            AddField(value, OTWB.B(2115137), OTWB.B(2115172));

            AddField(Utils.valNull(item.Amount.ToString(CultureInfo.InvariantCulture), true), OTWB.B(1501457), OTWB.B(1501474));
            AddField(Utils.valNull(item.CreatedBy.ToString(), true), OTWB.B(1492285), OTWB.B(1492308));
            AddField(Utils.valNull(Utils.ToDateString(item.CreatedOn)), OTWB.B(1492337), OTWB.B(1492360));
            // These three fields get fixed values instead of values from item.
            AddField(OTWB.B(1525), OTWB.B(1492389), OTWB.B(1492412));
            AddField(OTWB.B(1525), OTWB.B(1492441), OTWB.B(1492464));
            AddField(OTWB.B(1534), OTWB.B(1492493), OTWB.B(1492516));

            // columns, values and updates lose their first two characters and where loses its
            // first five before the Utils.I call; where also gets one string replacement.
            var reader = await Utils.I(OTWB.B(2115213), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CacReturnsFinancials(reader);
        }

        public static async Task<List<CacReturns>> CacReturns(int EntryID)
        {
            // EntryID travels as the SqlParameter @EntryID instead of being concatenated into the
            // text.
            return DTO.CacReturns(await Utils.V("SELECT * FROM [dbo].[tbCacReturns] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
