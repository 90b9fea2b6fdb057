/*
 * Inserts CustomerqAttachment rows, reads Customerq rows through several query overloads, and
 * checks whether a Customerq may be changed. Most SQL fragments, column texts and error messages
 * come from numbered OTWB.B lookups, so their literal text is not visible here. Reads pass their
 * SQL to Utils.V and map the result with DTO.Customerq, while the insert passes five built strings
 * to Utils.I. CustomerqUpdate writes nothing: it reloads the row by EntryID and returns it only
 * after the concurrency and cross-user checks pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;

using A;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerqAttachment>> CustomerqAttachmentCreate(CustomerqAttachment CustomerqAttachment)
        {
            // Validation runs before any text is built, so a rejected attachment reaches no
            // insert.
            await BusinessLogic.ValidateBeforePost(CustomerqAttachment, Utils.CrudAction.Create);
            string names = "";
            string values = "";
            string parameterValue = "";
            string quotes = "";
            string valuesQuotes = "";
            // Four accumulators grow together for each column. names gets a column fragment, while
            // quotes and valuesQuotes get the valNull value after an OTWB.B prefix. values is
            // extended only for CustomerqFK and Filename.
            parameterValue = Utils.valNull(CustomerqAttachment.CustomerqFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2284732) + parameterValue;
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(2284771);
            valuesQuotes = valuesQuotes + OTWB.B(2284798) + parameterValue;
            parameterValue = Utils.valNull(CustomerqAttachment.Filename);
            values = values + OTWB.B(1510186) + parameterValue;
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1510219);
            valuesQuotes = valuesQuotes + OTWB.B(1510240) + parameterValue;
            // From FileSize on, values is not extended, so only the first two columns reach the
            // last Utils.I argument.
            parameterValue = Utils.valNull(CustomerqAttachment.FileSize.ToString(), true);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1510267);
            valuesQuotes = valuesQuotes + OTWB.B(1510288) + parameterValue;
            parameterValue = Utils.valNull(CustomerqAttachment.MimeType);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1510315);
            valuesQuotes = valuesQuotes + OTWB.B(1510336) + parameterValue;
            parameterValue = Utils.valNull(CustomerqAttachment.Notes);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1493949);
            valuesQuotes = valuesQuotes + OTWB.B(1493964) + parameterValue;
            parameterValue = Utils.valNull(CustomerqAttachment.AttachmentType.ToString(), true);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1510363);
            valuesQuotes = valuesQuotes + OTWB.B(1510396) + parameterValue;
            parameterValue = Utils.valNull(CustomerqAttachment.CreatedBy.ToString(), true);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1492285);
            valuesQuotes = valuesQuotes + OTWB.B(1492308) + parameterValue;
            parameterValue = Utils.valNull(Utils.ToDateString(CustomerqAttachment.CreatedOn));
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1492337);
            valuesQuotes = valuesQuotes + OTWB.B(1492360) + parameterValue;
            // The last three columns take fixed OTWB.B texts instead of properties of the incoming
            // attachment.
            parameterValue = OTWB.B(1525);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1492389);
            valuesQuotes = valuesQuotes + OTWB.B(1492412) + parameterValue;
            parameterValue = OTWB.B(1525);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1492441);
            valuesQuotes = valuesQuotes + OTWB.B(1492464) + parameterValue;
            parameterValue = OTWB.B(1534);
            quotes  = quotes + OTWB.B(2226) + parameterValue;
            names += OTWB.B(1492493);
            valuesQuotes = valuesQuotes + OTWB.B(1492516) + parameterValue;
            // Each accumulator is trimmed of its leading separator: two characters for names,
            // quotes and valuesQuotes, and five for values. values then has one OTWB.B text
            // replaced by another.
            var objectToReturn = DTO.CustomerqAttachment(await Utils.I(OTWB.B(2284831),
                names.Substring(2),
                quotes.Substring(2),
                valuesQuotes.Substring(2),
                values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq()
        {
            // Passes 1 and 25 as the page number and records-per-page arguments, the same order
            // the paged overload uses.
            var objectToReturn = DTO.Customerq(await Utils.V(Models.Customerq.ALL("",1,25)));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq(int EntryID)
        {
            // The int is formatted with the invariant culture before being appended to the OTWB.B
            // prefix.
            var objectToReturn = DTO.Customerq(await Utils.V(OTWB.B(2284415) + EntryID.ToString(CultureInfo.InvariantCulture)));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq(string EntryID)
        {
            // The string must either equal the OTWB.B(1525) text once lowercased or parse as an
            // int, and it is then spliced in as given. A null EntryID throws at ToLower.
            if ((EntryID.ToLower() != OTWB.B(1525)) && !int.TryParse(EntryID, out _)) throw new Exception(OTWB.B(2284520)); 
            var objectToReturn = DTO.Customerq(await Utils.V(OTWB.B(2284611) + EntryID));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq(string SortString, int PageNumber, int RecordsPerPage)
        {
            var objectToReturn = DTO.Customerq(await Utils.V(Models.Customerq.ALL(SortString, PageNumber, RecordsPerPage)));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq(string SortString, string Filter, int CreatedBy, int PageNumber, int RecordsPerPage)
        {
            // Filter must pass IsFilterCondition. Filter and CreatedBy are then appended after the
            // ALL query, each preceded by an OTWB.B text.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var objectToReturn = DTO.Customerq(await Utils.V(Models.Customerq.ALL(SortString, PageNumber, RecordsPerPage) + OTWB.B(1493668) + Filter + OTWB.B(1493675) + CreatedBy.ToString(CultureInfo.InvariantCulture)));
            return objectToReturn;
        }

        public static async Task<List<Customerq>> Customerq(string SortString, int PageNumber, int RecordsPerPage, string WhereClause)
        {
            // WhereClause must pass IsFilterCondition and is appended directly, with no separator
            // added.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var objectToReturn = DTO.Customerq(await Utils.V(Models.Customerq.ALL(SortString, PageNumber, RecordsPerPage) + WhereClause));
            return objectToReturn;
        }

        /// <summary>
        /// Despite its name, this method performs no write. It returns the stored row once the same
        /// sequence of checks as CheckBeforePost and GetDTO passes.
        /// </summary>
        public static async Task<Customerq> CustomerqUpdate(Customerq Customerq)
        {
            var Customerqs = await CRUD.Customerq(Customerq.EntryID);
            // Exactly one stored row is required, and its SysRowVersion must equal the caller's;
            // otherwise an exception with an OTWB.B message is thrown.
            if (Customerqs == null || (Customerqs.Count != 1)) throw new Exception(OTWB.B(1492669));
            var CustomerqDataInTable = Customerqs[0];
            if (CustomerqDataInTable.SysRowVersion != Customerq.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // When the updater differs from the creator, a Config match for the updater returns
            // the row at once. Otherwise the creator's UserData is fetched using the session's
            // IDs, with both paging values set to 1.
            if (Customerq.UpdatedBy.HasValue && CustomerqDataInTable.CreatedBy.HasValue && CustomerqDataInTable.CreatedBy.Value!=Customerq.UpdatedBy.Value)
            {
                var configs = await DTO.Config(OTWB.B(14533) + Customerq.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if(configs!=null && configs.Count > 0)
                    return CustomerqDataInTable;
                var userData=await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + CustomerqDataInTable.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted creator triggers the database permission query. A
                // missing, inactive or deleted creator leaves the change allowed.
                if ((userData != null) && (userData.Count>0) && (userData[0].IsActive) && (!userData[0].IsDeleted))
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + Customerq.UpdatedBy.Value.ToString() + OTWB.B(2226) 
                        + CustomerqDataInTable.CreatedBy.Value.ToString() + OTWB.B(1492969));

                    // A null table, no rows, or a first cell equal to the OTWB.B(1534) text
                    // refuses the change.
                    if (dt == null || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == OTWB.B(1534))) throw new Exception(OTWB.B(1492988));
                    dt = null;
                }
                configs = null;
                userData = null;
            }
            return CustomerqDataInTable;
        }

    }
}
