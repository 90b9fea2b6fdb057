/*
 * Maps one row of tbCourierTeamMembers, which ties a required courier team key to an optional
 * courier customer key and an optional chat user key, and builds text and query strings from it.
 * Field values pass through plain properties into ToStringUrlParameters, and ToString,
 * ToStringJson and ToStringUrl each reshape that text with string replacements. The three parent
 * getters load their related rows on first read and cache them in private fields, and
 * ToStringUrlParameters calls into them when withParents is true. The static SysDataSP name is
 * shared by all instances and goes into every query string the static Proc Calls methods build,
 * while AllTotalRecords counts the team's member rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.Models;
    using System.ComponentModel.DataAnnotations.Schema;

    #region Table

    [Table("tbCourierTeamMembers", Schema = "dbo")]
    public partial class CourierTeamMembers
    {

        #region Declarations
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;
        /// <summary>
        /// Zero means no team: the CourierTeamCourierTeamFK getter and ToStringUrlParameters treat
        /// any value below 1 as unset, because this int cannot be null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CourierTeamFK = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CourierCustomerFK = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ChatUserFK = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _SendEarlyNotice = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _SendLateNotice = false;
        #endregion

        #region Foreign Key Declarations


        /// <summary>
        /// Caches for the parent getters. Each stays null until it is first read with a usable key,
        /// and a lookup that finds no row leaves it null, so the next read runs the query again.
        /// </summary>
        private CourierTeam _CourierTeamCourierTeamFK = null;

        private CourierCustomer _CourierCustomerCourierCustomerFK = null;

        private ChatUser _ChatUserChatUserFK = null;



        #endregion

        #region Primary Key

        public string _ModelName { get { return "CourierTeamMembers"; } }
        public string _TableName { get { return "tbCourierTeamMembers"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbCourierTeamMembers "; } }


        public override string ToString()
        {
            // Backslashes and double quotes are escaped before every & is removed, so the
            // ToStringUrlParameters example becomes EntryID=5CourierTeamFK=3CourierCustomerFK=...
            // with no separators.
            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default. Each = becomes :, and the type name is removed
            // wherever it appears, including inside any inlined parent text.
            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("?", "").Replace("=", ":").Replace("CourierTeamMembers", "");
        }

        /// <summary>
        /// Every field is written as &amp;Name=value, and a set value also gets a trailing &amp;.
        /// For example, EntryID 5 and CourierTeamFK 3 with everything else unset give
        /// &amp;EntryID=5&amp;&amp;CourierTeamFK=3&amp;&amp;CourierCustomerFK=&amp;ChatUserFK=...
        /// and end with &amp;SendLateNotice=False. The two notice flags, IsDeleted and
        /// SysRowVersion are always written with a value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (EntryID >= 1 ? "" + EntryID + "&" : "") +
                    "&CourierTeamFK=" + (CourierTeamFK < 1 ? "" : withParents == true ? "" + CourierTeamCourierTeamFK.ToStringUrlParameters(withParents) + "" : "" + CourierTeamFK.ToString() + "&") +
                    "&CourierCustomerFK=" + (CourierCustomerFK.HasValue == false ? "" : withParents == true ? "" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "" : "" + CourierCustomerFK.ToString() + "&") +
                    "&ChatUserFK=" + (ChatUserFK.HasValue == false ? "" : withParents == true ? "" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "" : "" + ChatUserFK.ToString() + "&") +
                    "&CreatedBy=" + (CreatedBy.HasValue == false ? "" : "" + CreatedBy.ToString() + "&") +
                    "&CreatedOn=" + (CreatedOn.HasValue == false ? "" : "" + CreatedOn.ToString() + "&") +
                    "&UpdatedBy=" + (UpdatedBy.HasValue == false ? "" : "" + UpdatedBy.ToString() + "&") +
                    "&UpdatedOn=" + (UpdatedOn.HasValue == false ? "" : "" + UpdatedOn.ToString() + "&") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    "&SysRef=" + (string.IsNullOrEmpty(SysRef) == true ? "" : "" + SysRef + "&") +
                    "&SendEarlyNotice=" + SendEarlyNotice.ToString() + "" +
                    "&SendLateNotice=" + SendLateNotice.ToString() + "" +
                    "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }

        #endregion

        #region Parents
[ForeignKey("CourierTeamFK")]
[InverseProperty("CourierTeamMembersCourierTeamFKs")]

        public virtual CourierTeam CourierTeamCourierTeamFK
        {
            get
            {
                if (CourierTeamFK < 1)
                {
                    return null;
                }
                else
                {
                    // The row is loaded once and then reused; changing CourierTeamFK afterwards
                    // still returns the row cached for the earlier key.
                    if (_CourierTeamCourierTeamFK == null)
                    {
                        _CourierTeamCourierTeamFK = DTO.CourierTeam_X("SELECT * FROM tbCourierTeam WHERE EntryID = " + CourierTeamFK).FirstOrDefault();
                    }

                    return _CourierTeamCourierTeamFK;
                }
            }
        }
[ForeignKey("CourierCustomerFK")]
[InverseProperty("CourierTeamMembersCourierCustomerFKs")]

        public virtual CourierCustomer CourierCustomerCourierCustomerFK
        {
            get
            {
                // Nullable keys use null as unset, unlike the 0 sentinel of CourierTeamFK, so a
                // value of 0 here still runs a lookup.
                if (CourierCustomerFK == null)
                {
                    return null;
                }
                else
                {
                    if (_CourierCustomerCourierCustomerFK == null)
                    {
                        _CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + CourierCustomerFK).FirstOrDefault();
                    }

                    return _CourierCustomerCourierCustomerFK;
                }
            }
        }
[ForeignKey("ChatUserFK")]
[InverseProperty("CourierTeamMembersChatUserFKs")]

        public virtual ChatUser ChatUserChatUserFK
        {
            get
            {
                if (ChatUserFK == null)
                {
                    return null;
                }
                else
                {
                    if (_ChatUserChatUserFK == null)
                    {
                        _ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ChatUserFK).FirstOrDefault();
                    }

                    return _ChatUserChatUserFK;
                }
            }
        }




        #endregion

        #region Proc Calls

        /// <summary>
        /// Static, so one value read from Properties.Settings when the type initializes serves
        /// every instance, and setting it changes what all later query strings select from.
        /// </summary>
        private static string _SysDataSP = Properties.Settings.Default.ErpDb;

        public static string SysDataSP
        {
            // The getter is private, so only the methods of this class read the name.
            private get { return (_SysDataSP); }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// Builds select * from SysDataSP('...'), whose single argument is JSON text. With session
        /// user 7, session 9, search ab, page 2 and size 25, that text is {"SessionUserID":7,
        /// "SessionID":9,"SearchString":"ab","PageNo":2,"PageSize":25}. A missing session value
        /// becomes 0.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // InvariantCulture formats the numbers the same way whatever the thread's culture is.
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"PageNo\":" + pageNo.ToString(CultureInfo.InvariantCulture) + ",\"PageSize\":" + pageSize.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        /// <summary>
        /// The Row* methods send the same session and search fields, but instead of paging fields
        /// they add one flag set to 1 and the current RowID.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowFirst\":1,\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowLast\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowPrevious\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowNext\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }

        #endregion

        public int? ChatUserFK { get { return _ChatUserFK; } set { _ChatUserFK = value; } }
        public int? CourierCustomerFK { get { return _CourierCustomerFK; } set { _CourierCustomerFK = value; } }
        public int CourierTeamFK { get { return _CourierTeamFK; } set { _CourierTeamFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int Id { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool SendEarlyNotice { get { return _SendEarlyNotice; } set { _SendEarlyNotice = value; } }
        public bool SendLateNotice { get { return _SendLateNotice; } set { _SendLateNotice = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        /// <summary>
        /// The number of rows of tbCourierTeamMembers of the team CourierTeamFK.
        /// </summary>
        public async System.Threading.Tasks.Task<int> AllTotalRecords()
        {
            // CourierTeamFK is passed as a SQL parameter. The count has no IsDeleted filter, so
            // rows with IsDeleted set are included.
            using (System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT COUNT(*) FROM tbCourierTeamMembers WHERE CourierTeamFK = @CourierTeamFK", new System.Data.SqlClient.SqlParameter("@CourierTeamFK", CourierTeamFK)))
            {
                // An empty result yields 0, and the using block disposes the reader once the value
                // has been read.
                return dr.Read() ? dr.GetInt32(0) : 0;
            }
        }
    }

    #endregion
}
