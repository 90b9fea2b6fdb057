using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 'MembershipNoncorporate_Search' table object.
    /// </summary>
    public partial class MembershipNoncorporate_Search
    {
        #if REPEAT // built in MembershipNoncorporate_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? MemberNoncorporateFK_1 { get; set; }
        public int? AssociationFK_1 { get; set; }
        public DateTime? DateJoined_1 { get; set; }
        public int? MembershipCategoryFK_1 { get; set; }
        public DateTime? DateLeft_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? MemberNoncorporateFK_2 { get; set; }
        public int? AssociationFK_2 { get; set; }
        public DateTime? DateJoined_2 { get; set; }
        public int? MembershipCategoryFK_2 { get; set; }
        public DateTime? DateLeft_2 { get; set; }
        string SysDataSP = "BRAROTEC_Service_Membership";
        #endif

        /// <summary>
        /// Search. Returns the SQL scripts. Use it on db.Database.SqlQuery 
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in MembershipNoncorporate_Search.Criteria.cs
        public string Search()
        {
            string s;
            s = "EXEC [" + SysDataSP + "].spMembershipNoncorporate_Search " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                ((EntryID_1 == null) ? "" : ", " + "@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) ) +
                ((EntryID_2 == null) ? "" : ", " + "@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) ) +
                ((MemberNoncorporateFK_1 == null) ? "" : ", " + "@MemberNoncorporateFK_1 = " + Utils.valNull(MemberNoncorporateFK_1.ToString(), true) ) +
                ((MemberNoncorporateFK_2 == null) ? "" : ", " + "@MemberNoncorporateFK_2 = " + Utils.valNull(MemberNoncorporateFK_2.ToString(), true) ) +
                ((AssociationFK_1 == null) ? "" : ", " + "@AssociationFK_1 = " + Utils.valNull(AssociationFK_1.ToString(), true) ) +
                ((AssociationFK_2 == null) ? "" : ", " + "@AssociationFK_2 = " + Utils.valNull(AssociationFK_2.ToString(), true) ) +
                ((DateJoined_1 == null) ? "" : ", " + "@DateJoined_1 = " + Utils.valNull(Utils.ToDateString(DateJoined_1)) ) +
                ((DateJoined_2 == null) ? "" : ", " + "@DateJoined_2 = " + Utils.valNull(Utils.ToDateString(DateJoined_2)) ) +
                ((MembershipCategoryFK_1 == null) ? "" : ", " + "@MembershipCategoryFK_1 = " + Utils.valNull(MembershipCategoryFK_1.ToString(), true) ) +
                ((MembershipCategoryFK_2 == null) ? "" : ", " + "@MembershipCategoryFK_2 = " + Utils.valNull(MembershipCategoryFK_2.ToString(), true) ) +
                ((DateLeft_1 == null) ? "" : ", " + "@DateLeft_1 = " + Utils.valNull(Utils.ToDateString(DateLeft_1)) ) +
                ((DateLeft_2 == null) ? "" : ", " + "@DateLeft_2 = " + Utils.valNull(Utils.ToDateString(DateLeft_2)) );

            return s;
        }
        #endif
    }
}
