/*
 * Builds a database insert for a News item by validating it first and then turning each property
 * into a literal. Each literal is appended in lockstep to four comma-led strings: column names,
 * values, name = value pairs, and an AND-led match clause that holds only Summary and Title. The
 * four strings are trimmed of their leading separator and passed with the table name to Utils.I.
 * DTO.News then maps the returned reader into the list that Create hands back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// C is only read here; every column value comes from it, except the update audit fields
        /// and the row version, which are fixed literals.
        /// </summary>
        public static async Task<List<News>> Create(News C)
        {
            // This is awaited before any property is read, so the strings are built from C as it
            // stands after validation with CrudAction.Create.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            // Each entry in _Name begins with the five characters " AND ", which is why
            // Substring(5) at the end drops exactly the first one.
            string _Name = "";
            string _Params = "";
            // _NameDb, _Properties and _Params prefix every entry with ", ", so Substring(2)
            // strips only the first separator. For example, after Summary and Title, _NameDb is ",
            // Summary, Title" and becomes "Summary, Title".
            string _NameDb = "";
            string propertyValue;
            string _Properties = "";

            // Summary and Title are the only fields added to _Name, so after trimming the match
            // clause reads "Summary = x AND Title = y".
            propertyValue = Utils.valNull(C.Summary);
            _Name = _Name + " AND Summary = " + propertyValue;
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", Summary";
            _Params = _Params + ", Summary = " + propertyValue;

            propertyValue = Utils.valNull(C.Title);
            _Name = _Name + " AND Title = " + propertyValue;
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", Title";
            _Params = _Params + ", Title = " + propertyValue;

            propertyValue = Utils.valNull(C.Body);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", Body";
            _Params = _Params + ", Body = " + propertyValue;

            // Dates are converted by Utils.ToDateString before valNull, so the value placed in the
            // SQL text is the string form of the date.
            propertyValue = Utils.valNull(Utils.ToDateString(C.PublishStartDate));
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", PublishStartDate";
            _Params = _Params + ", PublishStartDate = " + propertyValue;

            propertyValue = Utils.valNull(Utils.ToDateString(C.PublishStopDate));
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", PublishStopDate";
            _Params = _Params + ", PublishStopDate = " + propertyValue;

            // Booleans and numbers are formatted with ToString, with the invariant culture for the
            // booleans, and passed to valNull with true, unlike the text fields above.
            propertyValue = Utils.valNull(C.isBreakingNews.ToString(CultureInfo.InvariantCulture), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", isBreakingNews";
            _Params = _Params + ", isBreakingNews = " + propertyValue;

            propertyValue = Utils.valNull(C.ViewCount.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", ViewCount";
            _Params = _Params + ", ViewCount = " + propertyValue;

            propertyValue = Utils.valNull(C.upVoteCount.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", upVoteCount";
            _Params = _Params + ", upVoteCount = " + propertyValue;

            propertyValue = Utils.valNull(C.downVoteCount.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", downVoteCount";
            _Params = _Params + ", downVoteCount = " + propertyValue;

            propertyValue = Utils.valNull(C.IsCommentAllowed.ToString(CultureInfo.InvariantCulture), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", IsCommentAllowed";
            _Params = _Params + ", IsCommentAllowed = " + propertyValue;

            propertyValue = Utils.valNull(C.IsBlog.ToString(CultureInfo.InvariantCulture), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", IsBlog";
            _Params = _Params + ", IsBlog = " + propertyValue;

            propertyValue = Utils.valNull(C.CreatedBy.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", CreatedBy";
            _Params = _Params + ", CreatedBy = " + propertyValue;

            propertyValue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", CreatedOn";
            _Params = _Params + ", CreatedOn = " + propertyValue;

            // On create, UpdatedBy and UpdatedOn are always written as the literal Null, whatever
            // C holds.
            propertyValue = "Null";
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", UpdatedBy";
            _Params = _Params + ", UpdatedBy = " + propertyValue;

            propertyValue = "Null";
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", UpdatedOn";
            _Params = _Params + ", UpdatedOn = " + propertyValue;

            // CURRENT_TIMESTAMP goes in unquoted, so the database evaluates it when the statement
            // runs rather than taking a value from C.
            propertyValue = "CURRENT_TIMESTAMP";
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", SysRowVersion";
            _Params = _Params + ", SysRowVersion = " + propertyValue;

            propertyValue = Utils.valNull(C.NewsMenuFK.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", NewsMenuFK";
            _Params = _Params + ", NewsMenuFK = " + propertyValue;

            propertyValue = Utils.valNull(C.NoncorporateFK.ToString(), true);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", NoncorporateFK";
            _Params = _Params + ", NoncorporateFK = " + propertyValue;

            propertyValue = Utils.valNull(C.SeoTitle);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", SeoTitle";
            _Params = _Params + ", SeoTitle = " + propertyValue;

            propertyValue = Utils.valNull(C.SeoDescription);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", SeoDescription";
            _Params = _Params + ", SeoDescription = " + propertyValue;

            propertyValue = Utils.valNull(C.SeoKeywords);
            _Properties = _Properties + ", " + propertyValue;
            _NameDb += ", SeoKeywords";
            _Params = _Params + ", SeoKeywords = " + propertyValue;



            // Every block above appends an entry, so all four strings are long enough for their
            // Substring calls. Replace removes any "EntryID," text from the match clause before it
            // is passed on.
            SqlDataReader _sdr = await MyCode.Utils.I("News", _NameDb.Substring(2), _Properties.Substring(2), _Params.Substring(2), _Name.Substring(5).Replace("EntryID,", ""));
            // The reader returned by Utils.I is mapped into News objects, and that list is the
            // method's result.
            List<News> _data = DTO.News(_sdr);
            return _data;

        }

    }

}
