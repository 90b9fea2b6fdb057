/*
 * Reads TopupGloChannel lists and writes TopupGloClient rows by building SQL text as strings. Each
 * read composes a SELECT, or extends the text from TopupGloChannel.ALL, and hands the
 * SqlDataReader returned by Utils.V to DTO.TopupGloChannel. Create, Update and Delete each start
 * with BusinessLogic.ValidateBeforePost for their CrudAction. They then assemble comma- or
 * AND-joined fragments, cut the leading separator off with Substring, and call Utils.I, Utils.K or
 * Utils.M. Update and Delete first load the stored row through the parameterized RetrieveOne, and
 * Update compares against it so that only changed columns are sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //************ Read command methods ************
        public async static Task<List<TopupGloChannel>> RetrieveByID(int EntryID)
        {
            SqlDataReader reader;
            List<TopupGloChannel> objList;

            // The key is inlined as text formatted with the invariant culture, so EntryID 1234
            // gives "WHERE EntryID=1234".
            reader = await Utils.V("SELECT " + ErpWeb.Services.Models.TopupGloClient.FieldList + " FROM " + ErpWeb.Services.Models.TopupGloClient.TableName + " WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            objList = DTO.TopupGloChannel(reader);
            return objList;
        }

        public async static Task<List<TopupGloChannel>> RetrieveQuery(string Where)
        {
            SqlDataReader reader;
            List<TopupGloChannel> objList;

            // The 300-character cap applies only when Where is not the word null in any letter
            // case: a 301-character condition throws, and a 300-character one passes.
            if (Where.ToLower() != "null" && Where.Length > 300)
            {
                throw new Exception("Invalid query.");
            }
            // An empty Where or the word null (e.g. "NULL") becomes the always-true condition 1=1,
            // so every row is read; any other text is placed verbatim after WHERE.
            reader = await Utils.V("SELECT " + ErpWeb.Services.Models.TopupGloClient.FieldList + " FROM " + ErpWeb.Services.Models.TopupGloClient.TableName + " WHERE " + (string.IsNullOrEmpty(Where) || Where.ToLower() == "null" ? "1=1" : Where));

            objList = DTO.TopupGloChannel(reader);
            return objList;
        }

        public async static Task<List<TopupGloChannel>> RetrieveNextX(string Fields, int count, int skip)
        {
            SqlDataReader reader;
            List<TopupGloChannel> objList;

            // Field selection, page size and skip all come from TopupGloChannel.ALL, and no filter
            // is added here.
            reader = await Utils.V(Models.TopupGloChannel.ALL(Fields, count, skip));

            objList = DTO.TopupGloChannel(reader);
            return objList;
        }

        public async static Task<List<TopupGloChannel>> RetrieveNextXWhere(string Fields, string Where, int offset, int count, int skip)
        {
            // Where must pass IsFilterCondition before it is concatenated; a rejected value throws
            // "Invalid filter" before any query text is built.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            List<TopupGloChannel> objList;

            // The clause order is fixed as ALL text, WHERE, ORDER BY EntryId, then OFFSET, because
            // OFFSET needs an ORDER BY before it; an offset of 20 appends " ORDER BY EntryId
            // OFFSET 20 ROWS".
            reader = await Utils.V(Models.TopupGloChannel.ALL(Fields, count, skip) + " WHERE " + Where + " ORDER BY EntryId" + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS");

            objList = DTO.TopupGloChannel(reader);
            return objList;
        }

        public async static Task<List<TopupGloChannel>> RetrieveNextXAppend(string Fields, int count, int skip, string Extra)
        {
            // Extra is appended directly after the ALL text with no separator, so it must carry
            // its own leading space or keyword; it is checked by IsFilterCondition first.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            List<TopupGloChannel> objList;

            reader = await Utils.V(Models.TopupGloChannel.ALL(Fields, count, skip) + Extra);

            objList = DTO.TopupGloChannel(reader);
            return objList;
        }

        //************ Create command methods ************
        /// <summary>
        /// This method creates a new TopupGloClient record
        /// </summary>
        /// <returns>TopupGloClient</returns>
        public async static Task<List<TopupGloClient>> Create(TopupGloClient myRec)
        {
            string FieldNames, CheckList, newValues, newValues2;
            string values;
            SqlDataReader reader;
            List<TopupGloClient> retval;

            await BusinessLogic.ValidateBeforePost(myRec, Utils.CrudAction.Create);
            // Each column can add to four parallel strings: FieldNames (column list), newValues
            // (value list), newValues2 (column=value list) and CheckList (AND-joined match
            // condition). The three comma lists must keep the same column order.
            FieldNames = "";
            CheckList = "";
            values = "";
            newValues = "";
            newValues2 = "";

            // Only ClientId and ClientReference go into CheckList, so the match condition passed
            // to Utils.I is built from those two columns alone.
            values = Utils.valNull(myRec.ClientId);
            CheckList += " AND [ClientId]=" + values;
            newValues2 += ", [ClientId]=" + values;
            FieldNames += ", [ClientId]";
            newValues += ", " + values;

            values = Utils.valNull(myRec.ClientReference);
            CheckList += " AND [ClientReference]=" + values;
            newValues2 += ", [ClientReference]=" + values;
            FieldNames += ", [ClientReference]";
            newValues += ", " + values;

            // Non-string values are converted to text before Utils.valNull and passed with the
            // second argument true, unlike the two string columns above.
            values = Utils.valNull(myRec.ClientRequestTimeout.ToString(), true);
            newValues2 += ", [ClientRequestTimeout]=" + values;
            FieldNames += ", [ClientRequestTimeout]";
            newValues += ", " + values;

            values = Utils.valNull(myRec.CreatedBy.ToString(), true);
            newValues2 += ", [CreatedBy]=" + values;
            FieldNames += ", [CreatedBy]";
            newValues += ", " + values;

            values = Utils.valNull(Utils.ToDateString(myRec.CreatedOn));
            newValues2 += ", [CreatedOn]=" + values;
            FieldNames += ", [CreatedOn]";
            newValues += ", " + values;

            // A new row gets the literal NULL for UpdatedBy and UpdatedOn instead of any value on
            // myRec.
            values = "NULL";
            newValues2 += ", [UpdatedBy]=" + values;
            FieldNames += ", [UpdatedBy]";
            newValues += ", " + values;

            values = "NULL";
            newValues2 += ", [UpdatedOn]=" + values;
            FieldNames += ", [UpdatedOn]";
            newValues += ", " + values;

            // IsDeleted ignores myRec and takes whatever Utils.valNull gives for a null input with
            // the flag true.
            values = Utils.valNull(null, true);
            newValues2 += ", [IsDeleted]=" + values;
            FieldNames += ", [IsDeleted]";
            newValues += ", " + values;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
            // ", so " AND [ClientId]=x AND [ClientReference]=y" becomes "[ClientId]=x AND
            // [ClientReference]=y"; Replace then collapses any " = " to "=".
            reader = await Utils.I(Models.TopupGloClient.TableName, FieldNames.Substring(2), newValues.Substring(2), newValues2.Substring(2), CheckList.Substring(5).Replace(" = ", "="));

            retval = DTO.TopupGloClient(reader);
            return retval;
        }

        //************ Update command methods ************
        // The record as stored now
        private static async System.Threading.Tasks.Task<TopupGloClient> RetrieveOne(TopupGloClient item)
        {
            // Unlike the other reads, EntryID travels as the @EntryID SqlParameter; the first
            // mapped row is returned, or null when no row matches.
            System.Collections.Generic.List<TopupGloClient> rows = DTO.TopupGloClient(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTopupGloClient] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        public async static Task<List<TopupGloClient>> Update(TopupGloClient myRec)
        {
            string FieldNames, CheckList, newValues;
            string values;
            TopupGloClient myOldValue;
            SqlDataReader reader;
            List<TopupGloClient> retval;

            await BusinessLogic.ValidateBeforePost(myRec, Utils.CrudAction.Edit);

            FieldNames = "";
            CheckList = "";
            values = "";
            newValues = "";

            // The stored row is loaded once, and each column below is compared with it as
            // identically formatted text, so an unchanged value yields equal strings and is left
            // out.
            myOldValue = await RetrieveOne(myRec);
            // The update key is EntryID alone; Substring(5) later removes its leading " AND ".
            values = Utils.valNull(myRec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CheckList += " AND EntryID=" + values;

            // Only six columns are compared: ClientId, ClientReference, ClientRequestTimeout,
            // UpdatedBy, UpdatedOn and IsDeleted. CreatedBy and CreatedOn are never sent on
            // update.
            values = Utils.valNull(myRec.ClientId);
            newValues = Utils.valNull(myOldValue.ClientId);
            if (values != newValues) FieldNames += ", [ClientId]=" + values;

            values = Utils.valNull(myRec.ClientReference);
            newValues = Utils.valNull(myOldValue.ClientReference);
            if (values != newValues) FieldNames += ", [ClientReference]=" + values;

            values = Utils.valNull(myRec.ClientRequestTimeout.ToString(), true);
            newValues = Utils.valNull(myOldValue.ClientRequestTimeout.ToString(), true);
            if (values != newValues) FieldNames += ", [ClientRequestTimeout]=" + values;

            values = Utils.valNull(myRec.UpdatedBy.ToString(), true);
            newValues = Utils.valNull(myOldValue.UpdatedBy.ToString(), true);
            if (values != newValues) FieldNames += ", [UpdatedBy]=" + values;

            values = Utils.valNull(Utils.ToDateString(myRec.UpdatedOn));
            newValues = Utils.valNull(Utils.ToDateString(myOldValue.UpdatedOn));
            if (values != newValues) FieldNames += ", [UpdatedOn]=" + values;

            values = Utils.valNull(myRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValues = Utils.valNull(myOldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (values != newValues) FieldNames += ", [IsDeleted]=" + values;

            // When nothing differs, the method returns null rather than an empty list and Utils.K
            // is not called, so callers must handle that null.
            if (FieldNames == "") return null;
            // Example: if only ClientReference changed, FieldNames is ", [ClientReference]=v", and
            // Substring(2) passes "[ClientReference]=v" with the key "EntryID=n".
            reader = await Utils.K(Models.TopupGloClient.TableName, FieldNames.Substring(2), CheckList.Substring(5).Replace(" = ", "="));

            retval = DTO.TopupGloClient(reader);
            return retval;
        }

        //************ Delete command methods ************
        public async static Task<int> Delete(TopupGloClient myRec)
        {
            string CheckList = "";
            string values = "";
            TopupGloClient myOldValue;
            int retval;

            await BusinessLogic.ValidateBeforePost(myRec, Utils.CrudAction.Delete);

            myOldValue = await RetrieveOne(myRec);
            // The target row is chosen by EntryID alone; the other fields of myRec do not affect
            // which row is addressed.
            values = myRec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(values)) values = "NULL";
            CheckList += " AND EntryID=" + values;
            // The integer from Utils.M is returned unchanged.
            retval = await Utils.M(Models.TopupGloClient.TableName, CheckList.Substring(5).Replace(" = ", "="));
            return retval;
        }
    }
}
