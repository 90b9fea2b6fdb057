/*
 * Turns SQL result rows into lists of plain record objects, with one group of methods per record
 * kind. Most kinds have three entry points. One is async: it takes SQL text, awaits Utils.V for a
 * reader and reads with ReadAsync. An `_X` method hands Utils.W's result to a reader overload, and
 * that overload reads synchronously. Every entry point owns its reader and disposes it through a
 * using block before returning, gives null for a null reader and gives an empty list when no rows
 * come back. Column names come from OTWB.B keys, and Utils.GetDB helpers convert the values; the
 * audit columns use the same keys in every mapper, and no state is shared between calls.
 */
using A;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of an already-open reader to a TopupGloTrans. Unlike the other record
        /// kinds here, this one has no query-string or async overload, so callers must supply the
        /// reader themselves.
        /// </summary>
        public static List<TopupGloTrans> TopupGloTrans(SqlDataReader rdr)
        { using(rdr) {

                // A null reader gives a null result, not an empty list. Callers have to tell "no
                // reader" apart from "no rows", which gives an empty list.
                if (rdr==null )
                { return null; }
                // The list is built fresh on every call, so its Count equals the number of rows
                // read. If a conversion throws partway through, the exception leaves the method
                // and the partial list is never returned.
                List<TopupGloTrans> s = new List<TopupGloTrans>();
                // Read moves onto the first row on its first call and returns false once the rows
                // run out. A result with zero rows therefore skips the loop body and returns the
                // empty list.
                while(rdr.Read())
                {
 // Each column is looked up by the name that OTWB.B returns for its key. If the query lacks one of
 // these columns, the reader's indexer throws and no list is returned. The keys passed to OTWB.B
 // for the audit columns (CreatedBy through SysRef) are shared with every other mapper in this
 // class, so changing one of them changes them all. Properties filled through a ...Null helper
 // stay nullable; the others take the second argument passed alongside the column.
 TopupGloTrans ob = new TopupGloTrans{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),SenderFK=Utils.GetDBInt32(rdr[OTWB.B(31795)],0),TopupFK=Utils.GetDBInt32Null(rdr[OTWB.B(31812)]),ProductFK=Utils.GetDBInt32Null(rdr[OTWB.B(31827)]),Amount=Utils.GetDBDecimal(rdr[OTWB.B(14227)],(0M)),CurrencyFK=Utils.GetDBInt32Null(rdr[OTWB.B(31846)]),TransDate=Utils.GetDBDateTime(rdr[OTWB.B(31095)]),ChannelFK=Utils.GetDBInt32Null(rdr[OTWB.B(31867)]),ClientComment=Utils.GetDBString(rdr[OTWB.B(31886)],""),ClientFK=Utils.GetDBInt32Null(rdr[OTWB.B(31913)]),InitiatorPrincipalId=Utils.GetDBString(rdr[OTWB.B(31930)],""),Password=Utils.GetDBString(rdr[OTWB.B(31971)],""),PrepareOnly=Utils.GetDBBool(rdr[OTWB.B(31988)],(false)),SettingsFK=Utils.GetDBInt32Null(rdr[OTWB.B(32011)]),ReceiverFK=Utils.GetDBInt32(rdr[OTWB.B(32032)],0),PurchaseCount=Utils.GetDBInt32Null(rdr[OTWB.B(32053)]),IcepaymentFK=Utils.GetDBInt32(rdr[OTWB.B(32080)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],""),DateConfirmed=Utils.GetDBDateTimeNull(rdr[OTWB.B(32105)])};
// A new object is created for each row and never reused, so later rows cannot overwrite entries
// already in the list.
s.Add(ob);
                }
                // Returning inside the using block disposes the reader on the way out. The list
                // holds only values already copied out of the rows, so it can still be read after
                // disposal.
                return s;      
            } }

        /// <summary>
        /// Runs the query and maps every row to a Tag. The reader is created here and disposed when
        /// the using block ends. That happens only after the last ReadAsync completes, because the
        /// await keeps the method inside the block.
        /// </summary>
        public static async Task<List<Tag>> Tag(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // A null reader from ExecDataReaderAsync ends the call with a null task result,
                // not an empty list.
                if (rdr==null )
                { return null; }
                // The list is allocated only after the null check, so the null-reader path creates
                // nothing.
                List<Tag> s = new List<Tag>();
                // Rows are consumed once and in query order, so the list keeps the order the SQL
                // specifies. A query with no rows yields an empty list.
                while(await rdr.ReadAsync())
                {
 // The column keys here must match those in the synchronous Tag overload below, or the two paths
 // would fill the records differently.
 Tag ob = new Tag{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),TagName=Utils.GetDBString(rdr[OTWB.B(32153)],""),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
// Entries are appended in the order ReadAsync delivers them. For example, three rows give a list
// of three with the first row at index 0.
s.Add(ob);
                }
                // The task completes with this list only after the using block has disposed the
                // reader.
                return s;      
            } }

        /// <summary>
        /// The reader overload is the only one this call can bind to, because the string overload
        /// returns a Task. Whatever Utils.W gives back is therefore read and disposed by
        /// Tag(SqlDataReader).
        /// </summary>
        public static List<Tag> Tag_X(string sql)
        { return Tag(Utils.W(sql)); }

        /// <summary>
        /// Synchronous counterpart of Tag(string). It owns and disposes the reader it is given, and
        /// returns null for a null reader or an empty list when there are no rows.
        /// </summary>
        public static List<Tag> Tag(SqlDataReader rdr)
        { using(rdr) {

                // A using statement accepts a null rdr without throwing and disposes nothing. This
                // check turns that case into a null result before Read could be called on null.
                if (rdr==null )
                { return null; }
                // The list is local to this call, so concurrent calls never share or mix results.
                List<Tag> s = new List<Tag>();
                // Blocking loop: each Read waits for its row, unlike the async overload, which
                // yields at every ReadAsync.
                while(rdr.Read())
                {
 Tag ob = new Tag{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),TagName=Utils.GetDBString(rdr[OTWB.B(32153)],""),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
// Rows are added in reader order and never sorted or de-duplicated here. Two identical rows give
// two equal entries.
s.Add(ob);
                }
                // The reader passed in is disposed here even though the caller created it. The
                // caller must not read from it after this returns.
                return s;      
            } }

        public static async Task<List<Todo>> Todo(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Returning null still exits the using block normally. Nothing is disposed,
                // because rdr is null.
                if (rdr==null )
                { return null; }
                List<Todo> s = new List<Todo>();
                // Each awaited ReadAsync may complete later while the next row is fetched. The
                // reader stays open across these awaits, because disposal happens only when the
                // using block ends.
                while(await rdr.ReadAsync())
                {
 // DueDate and DueTime are read as separate columns and are not combined here. DateCompleted is
 // nullable, while IsCancelled always gets a bool.
 Todo ob = new Todo{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),TodoTask=Utils.GetDBString(rdr[OTWB.B(32168)],""),DueDate=Utils.GetDBDateTime(rdr[OTWB.B(32185)]),DueTime=Utils.GetDBInt32(rdr[OTWB.B(32200)],0),IsCancelled=Utils.GetDBBool(rdr[OTWB.B(32215)],(false)),DateCompleted=Utils.GetDBDateTimeNull(rdr[OTWB.B(32238)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
// Appending after the whole initializer has run means a row whose conversion throws never reaches
// the list.
s.Add(ob);
                }
                // An empty result yields a list with Count 0, which callers can tell apart from
                // the null returned for a null reader.
                return s;      
            } }

        public static List<Todo> Todo_X(string sql)
        { return Todo(Utils.W(sql)); }

        public static List<Todo> Todo(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                // The list is owned by the caller once returned. The mapper keeps no reference to
                // it.
                List<Todo> s = new List<Todo>();
                // The loop ends either when Read returns false or when a column lookup or
                // conversion throws. In the second case, the using block still disposes the
                // reader.
                while(rdr.Read())
                {
 // DueTime is read as an Int32 with 0 passed alongside it, separately from DueDate. The mapper
 // neither interprets its value nor checks its range.
 Todo ob = new Todo{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),TodoTask=Utils.GetDBString(rdr[OTWB.B(32168)],""),DueDate=Utils.GetDBDateTime(rdr[OTWB.B(32185)]),DueTime=Utils.GetDBInt32(rdr[OTWB.B(32200)],0),IsCancelled=Utils.GetDBBool(rdr[OTWB.B(32215)],(false)),DateCompleted=Utils.GetDBDateTimeNull(rdr[OTWB.B(32238)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                // Disposal of rdr happens after this value is computed and before control returns
                // to the caller.
                return s;      
            } }

        public static async Task<List<TodoChat>> TodoChat(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as every other mapper here, so a caller can test every
                // kind the same way.
                if (rdr==null )
                { return null; }
                List<TodoChat> s = new List<TodoChat>();
                // Rows are consumed once, forward only. The mapper cannot re-read a message row
                // after moving past it.
                while(await rdr.ReadAsync())
                {
 // SentBy and DateSent use the non-nullable helpers, while the audit CreatedBy and CreatedOn stay
 // nullable. Changing the helper for one pair does not change the other.
 TodoChat ob = new TodoChat{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),Message=Utils.GetDBString(rdr[OTWB.B(32278)],""),SentBy=Utils.GetDBInt32(rdr[OTWB.B(32293)],0),DateSent=Utils.GetDBDateTime(rdr[OTWB.B(32306)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                // The order of messages is whatever order the query returns; no sorting by
                // DateSent happens here.
                return s;      
            } }

        public static List<TodoChat> TodoChat_X(string sql)
        { return TodoChat(Utils.W(sql)); }

        public static List<TodoChat> TodoChat(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoChat> s = new List<TodoChat>();
                while(rdr.Read())
                {
 TodoChat ob = new TodoChat{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),Message=Utils.GetDBString(rdr[OTWB.B(32278)],""),SentBy=Utils.GetDBInt32(rdr[OTWB.B(32293)],0),DateSent=Utils.GetDBDateTime(rdr[OTWB.B(32306)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                // A result of zero rows returns an empty list rather than null.
                return s;      
            } }

        public static async Task<List<TodoChatAttachment>> TodoChatAttachment(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Null reader gives a null task result here too.
                if (rdr==null )
                { return null; }
                List<TodoChatAttachment> s = new List<TodoChatAttachment>();
                // Each ReadAsync is awaited before any column is read. Indexing rdr before the
                // first successful read would throw, and the loop condition prevents that.
                while(await rdr.ReadAsync())
                {
 // FileSize and AttachmentType are nullable, while Filename, MimeType and Notes get the string
 // argument passed with them. Notes uses a key that lies outside the run of keys used for this
 // record's other columns.
 TodoChatAttachment ob = new TodoChatAttachment{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoChatFK=Utils.GetDBInt32(rdr[OTWB.B(32323)],0),Filename=Utils.GetDBString(rdr[OTWB.B(32344)],""),FileSize=Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),MimeType=Utils.GetDBString(rdr[OTWB.B(32378)],""),Notes=Utils.GetDBString(rdr[OTWB.B(29674)],""),AttachmentType=Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoChatAttachment> TodoChatAttachment_X(string sql)
        { return TodoChatAttachment(Utils.W(sql)); }

        public static List<TodoChatAttachment> TodoChatAttachment(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoChatAttachment> s = new List<TodoChatAttachment>();
                while(rdr.Read())
                {
 TodoChatAttachment ob = new TodoChatAttachment{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoChatFK=Utils.GetDBInt32(rdr[OTWB.B(32323)],0),Filename=Utils.GetDBString(rdr[OTWB.B(32344)],""),FileSize=Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),MimeType=Utils.GetDBString(rdr[OTWB.B(32378)],""),Notes=Utils.GetDBString(rdr[OTWB.B(29674)],""),AttachmentType=Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                // The reader is disposed when this return leaves the using block.
                return s;      
            } }

        /// <summary>
        /// Async mapper for attachment type records, each holding a name and an IsRequired flag.
        /// </summary>
        public static async Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoChatAttachmentType> s = new List<TodoChatAttachmentType>();
                // With no SysRef column in this mapping, a query returning one still works. Extra
                // columns in the row are never read.
                while(await rdr.ReadAsync())
                {
 // Unlike the other record kinds, this mapping has no SysRef column, so the query for attachment
 // types does not need to return one. Adding it would require changes in both this mapper and the
 // synchronous one.
 TodoChatAttachmentType ob = new TodoChatAttachmentType{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoChatAttachmentTypeName=Utils.GetDBString(rdr[OTWB.B(32424)],""),IsRequired=Utils.GetDBBool(rdr[OTWB.B(32477)],(false)),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0)};
// Each type row becomes its own entry. Duplicate names in the query result are kept as separate
// entries.
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoChatAttachmentType> TodoChatAttachmentType_X(string sql)
        { return TodoChatAttachmentType(Utils.W(sql)); }

        /// <summary>
        /// Synchronous attachment type mapper. Like the async one, it reads no SysRef column.
        /// </summary>
        public static List<TodoChatAttachmentType> TodoChatAttachmentType(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoChatAttachmentType> s = new List<TodoChatAttachmentType>();
                while(rdr.Read())
                {
 // IsRequired passes false alongside the column, just as IsDeleted does.
 TodoChatAttachmentType ob = new TodoChatAttachmentType{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoChatAttachmentTypeName=Utils.GetDBString(rdr[OTWB.B(32424)],""),IsRequired=Utils.GetDBBool(rdr[OTWB.B(32477)],(false)),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0)};
s.Add(ob);
                }
                // An empty result yields an empty list.
                return s;      
            } }

        public static async Task<List<TodoGroup>> TodoGroup(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Null reader gives null, which keeps this kind consistent with the other mappers.
                if (rdr==null )
                { return null; }
                List<TodoGroup> s = new List<TodoGroup>();
                while(await rdr.ReadAsync())
                {
 // GroupName passes an empty string alongside the column, and ChatUserFK passes 0.
 TodoGroup ob = new TodoGroup{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),GroupName=Utils.GetDBString(rdr[OTWB.B(32498)],""),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoGroup> TodoGroup_X(string sql)
        { return TodoGroup(Utils.W(sql)); }

        public static List<TodoGroup> TodoGroup(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoGroup> s = new List<TodoGroup>();
                while(rdr.Read())
                {
 TodoGroup ob = new TodoGroup{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),ChatUserFK=Utils.GetDBInt32(rdr[OTWB.B(32132)],0),GroupName=Utils.GetDBString(rdr[OTWB.B(32498)],""),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static async Task<List<TodoGroupMember>> TodoGroupMember(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoGroupMember> s = new List<TodoGroupMember>();
                while(await rdr.ReadAsync())
                {
 // Member is read with the non-nullable helper, so every membership row maps to a non-nullable
 // member value.
 TodoGroupMember ob = new TodoGroupMember{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoGroupFK=Utils.GetDBInt32(rdr[OTWB.B(32517)],0),Member=Utils.GetDBInt32(rdr[OTWB.B(32540)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
// Each membership row is one entry. A member listed twice for a group appears twice.
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoGroupMember> TodoGroupMember_X(string sql)
        { return TodoGroupMember(Utils.W(sql)); }

        /// <summary>
        /// Synchronous membership mapper, matching the async one key for key.
        /// </summary>
        public static List<TodoGroupMember> TodoGroupMember(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoGroupMember> s = new List<TodoGroupMember>();
                while(rdr.Read())
                {
 TodoGroupMember ob = new TodoGroupMember{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoGroupFK=Utils.GetDBInt32(rdr[OTWB.B(32517)],0),Member=Utils.GetDBInt32(rdr[OTWB.B(32540)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static async Task<List<TodoRecurring>> TodoRecurring(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoRecurring> s = new List<TodoRecurring>();
                while(await rdr.ReadAsync())
                {
 // StartDate is non-nullable, while EndDate is nullable. A null EndDate stays null rather than
 // becoming a date. The StartDate key lies far below the others and may be shared with unrelated
 // code.
 TodoRecurring ob = new TodoRecurring{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),FrequencyFK=Utils.GetDBInt32(rdr[OTWB.B(32553)],0),StartDate=Utils.GetDBDateTime(rdr[OTWB.B(663)]),EndDate=Utils.GetDBDateTimeNull(rdr[OTWB.B(32576)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoRecurring> TodoRecurring_X(string sql)
        { return TodoRecurring(Utils.W(sql)); }

        /// <summary>
        /// Synchronous recurrence mapper. It reads StartDate with the same out-of-run key as the
        /// async one.
        /// </summary>
        public static List<TodoRecurring> TodoRecurring(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoRecurring> s = new List<TodoRecurring>();
                while(rdr.Read())
                {
 TodoRecurring ob = new TodoRecurring{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),FrequencyFK=Utils.GetDBInt32(rdr[OTWB.B(32553)],0),StartDate=Utils.GetDBDateTime(rdr[OTWB.B(663)]),EndDate=Utils.GetDBDateTimeNull(rdr[OTWB.B(32576)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static async Task<List<TodoRescheduled>> TodoRescheduled(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoRescheduled> s = new List<TodoRescheduled>();
                while(await rdr.ReadAsync())
                {
 TodoRescheduled ob = new TodoRescheduled{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),NextDueDate=Utils.GetDBDateTime(rdr[OTWB.B(32591)]),NextDueTime=Utils.GetDBInt32(rdr[OTWB.B(32614)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoRescheduled> TodoRescheduled_X(string sql)
        { return TodoRescheduled(Utils.W(sql)); }

        /// <summary>
        /// Synchronous reschedule mapper with keys identical to the async one.
        /// </summary>
        public static List<TodoRescheduled> TodoRescheduled(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoRescheduled> s = new List<TodoRescheduled>();
                while(rdr.Read())
                {
 TodoRescheduled ob = new TodoRescheduled{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),NextDueDate=Utils.GetDBDateTime(rdr[OTWB.B(32591)]),NextDueTime=Utils.GetDBInt32(rdr[OTWB.B(32614)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static async Task<List<TodoShared>> TodoShared(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoShared> s = new List<TodoShared>();
                while(await rdr.ReadAsync())
                {
 // SharedPerson and SharedGroup are both nullable. This mapper copies them as they are and does
 // not check that exactly one of them is set.
 TodoShared ob = new TodoShared{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),SharedPerson=Utils.GetDBInt32Null(rdr[OTWB.B(32637)]),SharedGroup=Utils.GetDBInt32Null(rdr[OTWB.B(32662)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
// A row with both sharing columns null still becomes an entry with both properties null.
s.Add(ob);
                }
                return s;      
            } }

        public static List<TodoShared> TodoShared_X(string sql)
        { return TodoShared(Utils.W(sql)); }

        /// <summary>
        /// Synchronous sharing mapper, matching the async one key for key.
        /// </summary>
        public static List<TodoShared> TodoShared(SqlDataReader rdr)
        { using(rdr) {

                if (rdr==null )
                { return null; }
                List<TodoShared> s = new List<TodoShared>();
                while(rdr.Read())
                {
 TodoShared ob = new TodoShared{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),SharedPerson=Utils.GetDBInt32Null(rdr[OTWB.B(32637)]),SharedGroup=Utils.GetDBInt32Null(rdr[OTWB.B(32662)]),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                return s;      
            } }

        public static async Task<List<TodoTag>> TodoTag(string sql)
        {using(SqlDataReader rdr = await Utils.V(sql)) {

                // Same null-reader rule as the other kinds.
                if (rdr==null )
                { return null; }
                List<TodoTag> s = new List<TodoTag>();
                while(await rdr.ReadAsync())
                {
 TodoTag ob = new TodoTag{EntryID=Utils.GetDBInt32(rdr[OTWB.B(29234)],0),TodoFK=Utils.GetDBInt32(rdr[OTWB.B(32265)],0),TagFK=Utils.GetDBInt32(rdr[OTWB.B(32652)],0),CreatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[OTWB.B(29527)],(false)),SysRowVersion=Utils.GetDBInt64(rdr[OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[OTWB.B(29573)],"")};
s.Add(ob);
                }
                // The tag links come back in query order, and the reader is disposed as this
                // return leaves the using block.
                return s;      
            } }

        public static List<TodoTag> TodoTag_X(string sql)
        { return TodoTag(Utils.W(sql)); }

    }
}
