using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
// Begin form_DescriptorTemplate

// Begin MissingVehicleReportAttachment MissingVehicleReportAttachment

        /// <summary>
        /// Fill MissingVehicleReportAttachment from sql stmt
        /// </summary>
        public static List<MissingVehicleReportAttachment> MissingVehicleReportAttachment(SqlDataReader rdr)
        {
           // The using block disposes the reader on every exit path, including the early null
           // return and any exception thrown while mapping, so callers must not use the reader
           // again after this returns. A null reader passes through using without a Dispose call,
           // which is why the null check can sit inside the block.
           using(rdr)
           {
            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<MissingVehicleReportAttachment>();
            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // Each column is looked up by the name constant on the model type. If the result
                // set lacks that column, the SqlDataReader indexer throws
                // IndexOutOfRangeException, so the SELECT must return every column listed here,
                // whatever the order. Non-nullable targets fall back to 0, "" or false when the
                // database value is NULL, so a NULL FK reads the same as a real 0. The *Null
                // helpers keep NULL as null.
                var _rec = new MissingVehicleReportAttachment()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.MissingVehicleReportAttachment.eEntryID], 0),//MissingVehicleReportAttachment
                    MissingVehicleReportFK = Utils.GetDBInt32(rdr[Models.MissingVehicleReportAttachment.eMissingVehicleReportFK], 0),//MissingVehicleReportAttachment
                    Filename = Utils.GetDBString(rdr[Models.MissingVehicleReportAttachment.eFilename], ""),//MissingVehicleReportAttachment
                    FileSize = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachment.eFileSize]),//MissingVehicleReportAttachment
                    MimeType = Utils.GetDBString(rdr[Models.MissingVehicleReportAttachment.eMimeType], ""),//MissingVehicleReportAttachment
                    Notes = Utils.GetDBString(rdr[Models.MissingVehicleReportAttachment.eNotes], ""),//MissingVehicleReportAttachment
                    AttachmentType = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachment.eAttachmentType]),//MissingVehicleReportAttachment
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachment.eCreatedBy]),//MissingVehicleReportAttachment
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.MissingVehicleReportAttachment.eCreatedOn]),//MissingVehicleReportAttachment
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachment.eUpdatedBy]),//MissingVehicleReportAttachment
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.MissingVehicleReportAttachment.eUpdatedOn]),//MissingVehicleReportAttachment
                    IsDeleted = Utils.GetDBBool(rdr[Models.MissingVehicleReportAttachment.eIsDeleted], false),//MissingVehicleReportAttachment
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.MissingVehicleReportAttachment.eSysRowVersion], 0),//MissingVehicleReportAttachment
                    SysRef = Utils.GetDBString(rdr[Models.MissingVehicleReportAttachment.eSysRef], ""),//MissingVehicleReportAttachment
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // An empty result set yields an empty list. Only a null reader yields null, so callers
            // must handle both.
            return _recs;
          }
        }
// End MissingVehicleReportAttachment MissingVehicleReportAttachment

// Begin AttachmentType MissingVehicleReportAttachmentType

        /// <summary>
        /// Fill MissingVehicleReportAttachmentType from sql stmt
        /// </summary>
        public static async Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string sql)
        {
            // Task.Run moves the blocking read and mapping onto a thread-pool thread, so the
            // request thread is not held. The database call itself stays synchronous, and one pool
            // thread is busy for the whole read.
            return await Task.Run(() => MissingVehicleReportAttachmentType(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin of the async loader. The _X suffix is needed because a second overload
        /// taking a string with a different return type would not compile.
        /// </summary>
        public static List<MissingVehicleReportAttachmentType> MissingVehicleReportAttachmentType_X(string sql)
        {
            // This binds to the SqlDataReader overload below, so the reader is disposed once the
            // list is built.
            return MissingVehicleReportAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Builds the full list before returning, because the reader is closed when the using block
        /// ends and cannot be read lazily afterwards.
        /// </summary>
        public static List<MissingVehicleReportAttachmentType> MissingVehicleReportAttachmentType(SqlDataReader rdr)
        {
           // Disposal covers the null return and mapping exceptions as well as normal completion.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;
            
            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<MissingVehicleReportAttachmentType>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // IsRequired defaults to false when the column is NULL, so a NULL reads as "not
                // required".
                var _rec = new MissingVehicleReportAttachmentType()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.MissingVehicleReportAttachmentType.eEntryID], 0),//MissingVehicleReportAttachmentType
                    MissingVehicleReportAttachmentTypeName = Utils.GetDBString(rdr[Models.MissingVehicleReportAttachmentType.eMissingVehicleReportAttachmentTypeName], ""),//MissingVehicleReportAttachmentType
                    IsRequired = Utils.GetDBBool(rdr[Models.MissingVehicleReportAttachmentType.eIsRequired], false),//MissingVehicleReportAttachmentType
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachmentType.eCreatedBy]),//MissingVehicleReportAttachmentType
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.MissingVehicleReportAttachmentType.eCreatedOn]),//MissingVehicleReportAttachmentType
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.MissingVehicleReportAttachmentType.eUpdatedBy]),//MissingVehicleReportAttachmentType
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.MissingVehicleReportAttachmentType.eUpdatedOn]),//MissingVehicleReportAttachmentType
                    IsDeleted = Utils.GetDBBool(rdr[Models.MissingVehicleReportAttachmentType.eIsDeleted], false),//MissingVehicleReportAttachmentType
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.MissingVehicleReportAttachmentType.eSysRowVersion], 0),//MissingVehicleReportAttachmentType
                };

                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Empty result set gives an empty list, not null.
            return _recs;
          }
        }
// End MissingVehicleReportAttachmentType MissingVehicleReportAttachmentType

// Begin News News

        /// <summary>
        /// Fill News from sql stmt
        /// </summary>
        public static async Task<List<News>> News(string sql)
        {
            // Runs on the thread pool. An exception from the query or mapping surfaces when the
            // returned task is awaited.
            return await Task.Run(() => News(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous entry point. It blocks the caller until every row is mapped.
        /// </summary>
        public static List<News> News_X(string sql)
        {
            return News(Utils.W(sql));
        }
        /// <summary>
        /// Rows keep the order the query returns them in. No sorting or filtering happens here, so
        /// any ordering or IsDeleted filter must be in the SQL.
        /// </summary>
        public static List<News> News(SqlDataReader rdr)
        {
           // Any exception during mapping still closes the reader here.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<News>();
            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // The publish dates and counters stay nullable, so an unset count is null rather
                // than 0. The Body and Seo text columns become "" when NULL, so an empty string
                // and a missing value look the same.
                var _rec = new News()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.News.eEntryID], 0),//News
                    Summary = Utils.GetDBString(rdr[Models.News.eSummary], ""),//News
                    Title = Utils.GetDBString(rdr[Models.News.eTitle], ""),//News
                    Body = Utils.GetDBString(rdr[Models.News.eBody], ""),//News
                    PublishStartDate = Utils.GetDBDateTimeNull(rdr[Models.News.ePublishStartDate]),//News
                    PublishStopDate = Utils.GetDBDateTimeNull(rdr[Models.News.ePublishStopDate]),//News
                    isBreakingNews = Utils.GetDBBool(rdr[Models.News.eisBreakingNews], false),//News
                    ViewCount = Utils.GetDBInt32Null(rdr[Models.News.eViewCount]),//News
                    upVoteCount = Utils.GetDBInt32Null(rdr[Models.News.eupVoteCount]),//News
                    downVoteCount = Utils.GetDBInt32Null(rdr[Models.News.edownVoteCount]),//News
                    IsCommentAllowed = Utils.GetDBBool(rdr[Models.News.eIsCommentAllowed], false),//News
                    IsBlog = Utils.GetDBBool(rdr[Models.News.eIsBlog], false),//News
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.News.eCreatedBy]),//News
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.News.eCreatedOn]),//News
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.News.eUpdatedBy]),//News
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.News.eUpdatedOn]),//News
                    IsDeleted = Utils.GetDBBool(rdr[Models.News.eIsDeleted], false),//News
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.News.eSysRowVersion], 0),//News
                    NewsMenuFK = Utils.GetDBInt32Null(rdr[Models.News.eNewsMenuFK]),//News
                    SysRef = Utils.GetDBString(rdr[Models.News.eSysRef], ""),//News
                    NoncorporateFK = Utils.GetDBInt32Null(rdr[Models.News.eNoncorporateFK]),//News
                    SeoTitle = Utils.GetDBString(rdr[Models.News.eSeoTitle], ""),//News
                    SeoDescription = Utils.GetDBString(rdr[Models.News.eSeoDescription], ""),//News
                    SeoKeywords = Utils.GetDBString(rdr[Models.News.eSeoKeywords], ""),//News
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Null is returned only for a null reader. Zero rows return an empty list.
            return _recs;
          }
        }
// End News News

// Begin NewsAttachment NewsAttachment

        /// <summary>
        /// Fill NewsAttachment from sql stmt
        /// </summary>
        public static async Task<List<NewsAttachment>> NewsAttachment(string sql)
        {
            // Work runs on the thread pool. Faults appear on await.
            return await Task.Run(() => NewsAttachment(Utils.W(sql)));
        }
        /// <summary>
        /// Blocking counterpart of the async loader.
        /// </summary>
        public static List<NewsAttachment> NewsAttachment_X(string sql)
        {
            return NewsAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps attachment rows into a list that is fully built before the reader is disposed.
        /// </summary>
        public static List<NewsAttachment> NewsAttachment(SqlDataReader rdr)
        {
           // The reader is disposed on every exit path.
           using(rdr)
           {
            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NewsAttachment>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // NewsFK uses the non-null reader with default 0, so an orphan row with a NULL
                // parent gets 0 instead of null. FileSize and AttachmentType stay nullable.
                var _rec = new NewsAttachment()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NewsAttachment.eEntryID], 0),//NewsAttachment
                    NewsFK = Utils.GetDBInt32(rdr[Models.NewsAttachment.eNewsFK], 0),//NewsAttachment
                    Filename = Utils.GetDBString(rdr[Models.NewsAttachment.eFilename], ""),//NewsAttachment
                    FileSize = Utils.GetDBInt32Null(rdr[Models.NewsAttachment.eFileSize]),//NewsAttachment
                    MimeType = Utils.GetDBString(rdr[Models.NewsAttachment.eMimeType], ""),//NewsAttachment
                    Notes = Utils.GetDBString(rdr[Models.NewsAttachment.eNotes], ""),//NewsAttachment
                    AttachmentType = Utils.GetDBInt32Null(rdr[Models.NewsAttachment.eAttachmentType]),//NewsAttachment
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NewsAttachment.eCreatedBy]),//NewsAttachment
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsAttachment.eCreatedOn]),//NewsAttachment
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NewsAttachment.eUpdatedBy]),//NewsAttachment
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsAttachment.eUpdatedOn]),//NewsAttachment
                    IsDeleted = Utils.GetDBBool(rdr[Models.NewsAttachment.eIsDeleted], false),//NewsAttachment
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NewsAttachment.eSysRowVersion], 0),//NewsAttachment
                    SysRef = Utils.GetDBString(rdr[Models.NewsAttachment.eSysRef], ""),//NewsAttachment
                };

                // Duplicate rows from a join are kept, because nothing here removes them.
                _recs.Add(_rec);
            }
            // Returns an empty list when no rows matched.
            return _recs;
          }
        }
// End NewsAttachment NewsAttachment

// Begin AttachmentType NewsAttachmentType

        /// <summary>
        /// Fill NewsAttachmentType from sql stmt
        /// </summary>
        public static async Task<List<NewsAttachmentType>> NewsAttachmentType(string sql)
        {
            // Runs the blocking load on a pool thread.
            return await Task.Run(() => NewsAttachmentType(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous form for callers that cannot await.
        /// </summary>
        public static List<NewsAttachmentType> NewsAttachmentType_X(string sql)
        {
            return NewsAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps lookup rows for attachment types. A NULL name becomes "".
        /// </summary>
        public static List<NewsAttachmentType> NewsAttachmentType(SqlDataReader rdr)
        {
           // Disposes the reader even when a column lookup throws.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;
            
            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NewsAttachmentType>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // IsRequired and IsDeleted default to false on NULL.
                var _rec = new NewsAttachmentType()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NewsAttachmentType.eEntryID], 0),//NewsAttachmentType
                    NewsAttachmentTypeName = Utils.GetDBString(rdr[Models.NewsAttachmentType.eNewsAttachmentTypeName], ""),//NewsAttachmentType
                    IsRequired = Utils.GetDBBool(rdr[Models.NewsAttachmentType.eIsRequired], false),//NewsAttachmentType
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NewsAttachmentType.eCreatedBy]),//NewsAttachmentType
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsAttachmentType.eCreatedOn]),//NewsAttachmentType
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NewsAttachmentType.eUpdatedBy]),//NewsAttachmentType
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsAttachmentType.eUpdatedOn]),//NewsAttachmentType
                    IsDeleted = Utils.GetDBBool(rdr[Models.NewsAttachmentType.eIsDeleted], false),//NewsAttachmentType
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NewsAttachmentType.eSysRowVersion], 0),//NewsAttachmentType
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Empty list when the table or filter yields nothing.
            return _recs;
          }
        }
// End NewsAttachmentType NewsAttachmentType

// Begin NewsComment NewsComment

        /// <summary>
        /// Fill NewsComment from sql stmt
        /// </summary>
        public static async Task<List<NewsComment>> NewsComment(string sql)
        {
            // Offloads to the thread pool. The caller's await observes any exception.
            return await Task.Run(() => NewsComment(Utils.W(sql)));
        }
        /// <summary>
        /// Blocking variant of the comment loader.
        /// </summary>
        public static List<NewsComment> NewsComment_X(string sql)
        {
            return NewsComment(Utils.W(sql));
        }
        /// <summary>
        /// Maps comment rows. Parent and user keys use 0 when NULL.
        /// </summary>
        public static List<NewsComment> NewsComment(SqlDataReader rdr)
        {
           // Disposal also covers the early null return.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NewsComment>();
            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // UserDataFK and NewsFK read 0 for NULL, but the vote counts stay null, so code
                // that sums votes must handle null.
                var _rec = new NewsComment()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NewsComment.eEntryID], 0),//NewsComment
                    UserDataFK = Utils.GetDBInt32(rdr[Models.NewsComment.eUserDataFK], 0),//NewsComment
                    NewsFK = Utils.GetDBInt32(rdr[Models.NewsComment.eNewsFK], 0),//NewsComment
                    Title = Utils.GetDBString(rdr[Models.NewsComment.eTitle], ""),//NewsComment
                    Body = Utils.GetDBString(rdr[Models.NewsComment.eBody], ""),//NewsComment
                    upVoteCount = Utils.GetDBInt32Null(rdr[Models.NewsComment.eupVoteCount]),//NewsComment
                    downVoteCount = Utils.GetDBInt32Null(rdr[Models.NewsComment.edownVoteCount]),//NewsComment
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NewsComment.eCreatedBy]),//NewsComment
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsComment.eCreatedOn]),//NewsComment
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NewsComment.eUpdatedBy]),//NewsComment
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsComment.eUpdatedOn]),//NewsComment
                    IsDeleted = Utils.GetDBBool(rdr[Models.NewsComment.eIsDeleted], false),//NewsComment
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NewsComment.eSysRowVersion], 0),//NewsComment
                    SysRef = Utils.GetDBString(rdr[Models.NewsComment.eSysRef], ""),//NewsComment
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Null only for a null reader.
            return _recs;
          }
        }
// End NewsComment NewsComment

// Begin NewsLetter NewsLetter

        /// <summary>
        /// Fill NewsLetter from sql stmt
        /// </summary>
        public static async Task<List<NewsLetter>> NewsLetter(string sql)
        {
            // Pool-thread wrapper around the blocking load.
            return await Task.Run(() => NewsLetter(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous access for non-async callers.
        /// </summary>
        public static List<NewsLetter> NewsLetter_X(string sql)
        {
            return NewsLetter(Utils.W(sql));
        }
        /// <summary>
        /// Maps newsletter definitions. FrequencyFK and LastIssueDate may be null.
        /// </summary>
        public static List<NewsLetter> NewsLetter(SqlDataReader rdr)
        {
           // The reader is closed on all exit paths.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;
            
            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NewsLetter>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // IsDefault reads false on NULL. This code does not stop several rows from having
                // IsDefault true.
                var _rec = new NewsLetter()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NewsLetter.eEntryID], 0),//NewsLetter
                    NewsLetterName = Utils.GetDBString(rdr[Models.NewsLetter.eNewsLetterName], ""),//NewsLetter
                    FrequencyFK = Utils.GetDBInt32Null(rdr[Models.NewsLetter.eFrequencyFK]),//NewsLetter
                    LastIssueDate = Utils.GetDBDateTimeNull(rdr[Models.NewsLetter.eLastIssueDate]),//NewsLetter
                    IsDefault = Utils.GetDBBool(rdr[Models.NewsLetter.eIsDefault], false),//NewsLetter
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NewsLetter.eCreatedBy]),//NewsLetter
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsLetter.eCreatedOn]),//NewsLetter
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NewsLetter.eUpdatedBy]),//NewsLetter
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsLetter.eUpdatedOn]),//NewsLetter
                    IsDeleted = Utils.GetDBBool(rdr[Models.NewsLetter.eIsDeleted], false),//NewsLetter
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NewsLetter.eSysRowVersion], 0),//NewsLetter
                    SysRef = Utils.GetDBString(rdr[Models.NewsLetter.eSysRef], ""),//NewsLetter
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Empty list when nothing matched.
            return _recs;
          }
        }
// End NewsLetter NewsLetter

// Begin NewsLetterSubscription NewsLetterSubscription

        /// <summary>
        /// Fill NewsLetterSubscription from sql stmt
        /// </summary>
        public static async Task<List<NewsLetterSubscription>> NewsLetterSubscription(string sql)
        {
            // Thread-pool wrapper. Faults surface on await.
            return await Task.Run(() => NewsLetterSubscription(Utils.W(sql)));
        }
        /// <summary>
        /// Blocking counterpart.
        /// </summary>
        public static List<NewsLetterSubscription> NewsLetterSubscription_X(string sql)
        {
            // The reader is consumed and disposed by the overload it binds to.
            return NewsLetterSubscription(Utils.W(sql));
        }
        /// <summary>
        /// Maps subscription rows. Email is copied as stored text, with no normalisation or
        /// validation here.
        /// </summary>
        public static List<NewsLetterSubscription> NewsLetterSubscription(SqlDataReader rdr)
        {
           // Disposal covers exceptions raised during mapping.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;
            
            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NewsLetterSubscription>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // IsActive reads false on NULL, so a NULL flag counts as an inactive subscription.
                var _rec = new NewsLetterSubscription()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NewsLetterSubscription.eEntryID], 0),//NewsLetterSubscription
                    Email = Utils.GetDBString(rdr[Models.NewsLetterSubscription.eEmail], ""),//NewsLetterSubscription
                    NewsLetterFK = Utils.GetDBInt32(rdr[Models.NewsLetterSubscription.eNewsLetterFK], 0),//NewsLetterSubscription
                    IsActive = Utils.GetDBBool(rdr[Models.NewsLetterSubscription.eIsActive], false),//NewsLetterSubscription
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NewsLetterSubscription.eCreatedBy]),//NewsLetterSubscription
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsLetterSubscription.eCreatedOn]),//NewsLetterSubscription
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NewsLetterSubscription.eUpdatedBy]),//NewsLetterSubscription
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NewsLetterSubscription.eUpdatedOn]),//NewsLetterSubscription
                    IsDeleted = Utils.GetDBBool(rdr[Models.NewsLetterSubscription.eIsDeleted], false),//NewsLetterSubscription
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NewsLetterSubscription.eSysRowVersion], 0),//NewsLetterSubscription
                    SysRef = Utils.GetDBString(rdr[Models.NewsLetterSubscription.eSysRef], ""),//NewsLetterSubscription
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Empty list when no subscriptions match.
            return _recs;
          }
        }
// End NewsLetterSubscription NewsLetterSubscription

// Begin NfcCard NfcCard

        /// <summary>
        /// Fill NfcCard from sql stmt
        /// </summary>
        public static async Task<List<NfcCard>> NfcCard(string sql)
        {
            // Pool-thread wrapper for the card load.
            return await Task.Run(() => NfcCard(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous card load.
        /// </summary>
        public static List<NfcCard> NfcCard_X(string sql)
        {
            return NfcCard(Utils.W(sql));
        }
        /// <summary>
        /// Maps card rows. EncryptedCardPIN is copied as the stored string, and no decryption
        /// happens here.
        /// </summary>
        public static List<NfcCard> NfcCard(SqlDataReader rdr)
        {
           // The reader is disposed even if a decimal or other conversion throws.
           using(rdr)
           {
            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NfcCard>();

            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // Balance and PerdailyLimit use the *Null decimal helper with a 0M argument, while
                // PerTransactionLimit uses the non-null helper. A NULL per-transaction limit
                // therefore reads as 0, not null. CustomerFK and CurrencyFK read 0 when NULL.
                var _rec = new NfcCard()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NfcCard.eEntryID], 0),//NfcCard
                    TagId = Utils.GetDBString(rdr[Models.NfcCard.eTagId], ""),//NfcCard
                    CustomerFK = Utils.GetDBInt32(rdr[Models.NfcCard.eCustomerFK], 0),//NfcCard
                    Balance = Utils.GetDBDecimalNull(rdr[Models.NfcCard.eBalance], 0M),//NfcCard
                    CurrencyFK = Utils.GetDBInt32(rdr[Models.NfcCard.eCurrencyFK], 0),//NfcCard
                    EncryptedCardPIN = Utils.GetDBString(rdr[Models.NfcCard.eEncryptedCardPIN], ""),//NfcCard
                    UserDeviceFK = Utils.GetDBInt32Null(rdr[Models.NfcCard.eUserDeviceFK]),//NfcCard
                    IsVendorRestricted = Utils.GetDBBool(rdr[Models.NfcCard.eIsVendorRestricted], false),//NfcCard
                    PerTransactionLimit = Utils.GetDBDecimal(rdr[Models.NfcCard.ePerTransactionLimit], 0M),//NfcCard
                    PerdailyLimit = Utils.GetDBDecimalNull(rdr[Models.NfcCard.ePerdailyLimit], 0M),//NfcCard
                    IsSuspended = Utils.GetDBBool(rdr[Models.NfcCard.eIsSuspended], false),//NfcCard
                    sysNfcCardName = Utils.GetDBString(rdr[Models.NfcCard.esysNfcCardName], ""),//NfcCard
                    DateUsageStopped = Utils.GetDBDateTimeNull(rdr[Models.NfcCard.eDateUsageStopped]),//NfcCard
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NfcCard.eCreatedBy]),//NfcCard
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NfcCard.eCreatedOn]),//NfcCard
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NfcCard.eUpdatedBy]),//NfcCard
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NfcCard.eUpdatedOn]),//NfcCard
                    IsDeleted = Utils.GetDBBool(rdr[Models.NfcCard.eIsDeleted], false),//NfcCard
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NfcCard.eSysRowVersion], 0),//NfcCard
                    SysRef = Utils.GetDBString(rdr[Models.NfcCard.eSysRef], ""),//NfcCard
                    CustomerPhoneFK = Utils.GetDBInt32Null(rdr[Models.NfcCard.eCustomerPhoneFK]),//NfcCard
                    QrCode = Utils.GetDBString(rdr[Models.NfcCard.eQrCode], ""),//NfcCard
                };


                // Add the object to the list of objects.
                _recs.Add(_rec);
            }
            // Null only for a null reader. Zero rows give an empty list.
            return _recs;
          }
        }
// End NfcCard NfcCard

// Begin NfcCardAttachment NfcCardAttachment

        /// <summary>
        /// Fill NfcCardAttachment from sql stmt
        /// </summary>
        public static async Task<List<NfcCardAttachment>> NfcCardAttachment(string sql)
        {
            // Runs the card-attachment load on the thread pool.
            return await Task.Run(() => NfcCardAttachment(Utils.W(sql)));
        }
        /// <summary>
        /// Blocking variant.
        /// </summary>
        public static List<NfcCardAttachment> NfcCardAttachment_X(string sql)
        {
            return NfcCardAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Same mapping shape as the other attachment loaders, keyed by NfcCardFK.
        /// </summary>
        public static List<NfcCardAttachment> NfcCardAttachment(SqlDataReader rdr)
        {
           // The reader is closed on every exit path.
           using(rdr)
           {

            // Check if the reader is not null
            if (rdr == null)
                return null;

            // Create a new list to store the results from the SqlDataReader.
            var _recs = new List<NfcCardAttachment>();
            // Loop through each row in the result set and populate an object with the results.
            while (rdr.Read())
            {
                // NfcCardFK is 0 when NULL. FileSize and AttachmentType stay nullable.
                var _rec = new NfcCardAttachment()
                {
                    EntryID = Utils.GetDBInt32(rdr[Models.NfcCardAttachment.eEntryID], 0),//NfcCardAttachment
                    NfcCardFK = Utils.GetDBInt32(rdr[Models.NfcCardAttachment.eNfcCardFK], 0),//NfcCardAttachment
                    Filename = Utils.GetDBString(rdr[Models.NfcCardAttachment.eFilename], ""),//NfcCardAttachment
                    FileSize = Utils.GetDBInt32Null(rdr[Models.NfcCardAttachment.eFileSize]),//NfcCardAttachment
                    MimeType = Utils.GetDBString(rdr[Models.NfcCardAttachment.eMimeType], ""),//NfcCardAttachment
                    Notes = Utils.GetDBString(rdr[Models.NfcCardAttachment.eNotes], ""),//NfcCardAttachment
                    AttachmentType = Utils.GetDBInt32Null(rdr[Models.NfcCardAttachment.eAttachmentType]),//NfcCardAttachment
                    CreatedBy = Utils.GetDBInt32Null(rdr[Models.NfcCardAttachment.eCreatedBy]),//NfcCardAttachment
                    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.NfcCardAttachment.eCreatedOn]),//NfcCardAttachment
                    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.NfcCardAttachment.eUpdatedBy]),//NfcCardAttachment
                    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.NfcCardAttachment.eUpdatedOn]),//NfcCardAttachment
                    IsDeleted = Utils.GetDBBool(rdr[Models.NfcCardAttachment.eIsDeleted], false),//NfcCardAttachment
                    SysRowVersion = Utils.GetDBInt64(rdr[Models.NfcCardAttachment.eSysRowVersion], 0),//NfcCardAttachment
                    SysRef = Utils.GetDBString(rdr[Models.NfcCardAttachment.eSysRef], ""),//NfcCardAttachment
                };

                // Rows are kept in query order, and duplicates are not removed.
                _recs.Add(_rec);
            }
            // Empty list when nothing matched.
            return _recs;
          }
        }
// End NfcCardAttachment NfcCardAttachment

// Begin AttachmentType NfcCardAttachmentType

        /// <summary>
        /// Fill NfcCardAttachmentType from sql stmt
        /// </summary>
        public static async Task<List<NfcCardAttachmentType>> NfcCardAttachmentType(string sql)
        {
            // Pool-thread wrapper. Faults surface when the task is awaited.
            return await Task.Run(() => NfcCardAttachmentType(Utils.W(sql)));
        }
        /// <summary>
        /// Synchronous twin. It blocks until every row is read.
        /// </summary>
        public static List<NfcCardAttachmentType> NfcCardAttachmentType_X(string sql)
        {
            return NfcCardAttachmentType(Utils.W(sql));
        }
// End NfcCardAttachmentType NfcCardAttachmentType

// End form_DescriptorTemplate     
    }
}
