/*
 * Supplies compile-time SELECT texts, one per table, each reading all columns of tbX under the
 * alias a and ending in WHERE 1 = 1. Because of that ending, any number of AND conditions can be
 * appended in any order, and the first one needs no special case. With nothing appended, the text
 * returns every row.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generated texts of the search and relation queries.
    /// </summary>
    public static class SysMx
    {
        /// <summary>
        /// The select of each table under the alias a, open for conditions ("AND a.Column = ...").
        /// </summary>
        public static class SearchGenerate
        {
            public const string _Select_Chat = "SELECT a.* FROM tbChat a WHERE 1 = 1";
            public const string _Select_ChatBlockedList = "SELECT a.* FROM tbChatBlockedList a WHERE 1 = 1";
            public const string _Select_ChatLogin = "SELECT a.* FROM tbChatLogin a WHERE 1 = 1";
            public const string _Select_ChatNotes = "SELECT a.* FROM tbChatNotes a WHERE 1 = 1";
            public const string _Select_ChatParticipant = "SELECT a.* FROM tbChatParticipant a WHERE 1 = 1";
            public const string _Select_ChatUserAttachment = "SELECT a.* FROM tbChatUserAttachment a WHERE 1 = 1";
            public const string _Select_DrivingLicense = "SELECT a.* FROM tbDrivingLicense a WHERE 1 = 1";
            public const string _Select_GarvaliaContact = "SELECT a.* FROM tbGarvaliaContact a WHERE 1 = 1";
            public const string _Select_SentChat = "SELECT a.* FROM tbSentChat a WHERE 1 = 1";
            public const string _Select_Shop = "SELECT a.* FROM tbShop a WHERE 1 = 1";
            public const string _Select_ShopAttendant = "SELECT a.* FROM tbShopAttendant a WHERE 1 = 1";
            public const string _Select_ShopLocation = "SELECT a.* FROM tbShopLocation a WHERE 1 = 1";
            public const string _Select_SparepartTrans = "SELECT a.* FROM tbSparepartTrans a WHERE 1 = 1";
            public const string _Select_SparepartTransRating = "SELECT a.* FROM tbSparepartTransRating a WHERE 1 = 1";
        }
    }
}
