/*
 * Builds SQL text that runs a stored procedure with the current session's user entry ID and
 * session ID, then appends optional filter conditions taken from the nullable search properties.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;





namespace ErpWeb.Services.Models
    {
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public partial class EmploymentApplicationAttachmentType_Search
        {
            /// <summary>
            /// The getter is private and MVC binding excludes this property, so posted form data
            /// cannot change the procedure name.
            /// </summary>
            public string SysDataSP { private get; set; } = "[dbo].[hrEmploymentApplicationAttachmentTypeData]";

            /// <summary>
            /// A filter adds text only when its property is set. With EntryID_1 = 5 and EntryID_2 =
            /// 9, both EntryID bounds are appended, and null properties add nothing.
            /// </summary>
            public string Search()
                    {
                       return  
                         "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID)
+@"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                         (EntryID_1.HasValue ? " AND i.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")  +
                         (EntryID_2.HasValue ? " AND i.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "")  +
                         (EmploymentApplicationAttachmentTypeName_1 != null ? " AND i.EmploymentApplicationAttachmentTypeName LIKE " + Utils.valNull( EmploymentApplicationAttachmentTypeName_1, false) : "") +
                         (IsRequired_1.HasValue ? " AND i.IsRequired >= " + Utils.valNull(IsRequired_1.ToString(), true) : "") ;
                    }
            public string EmploymentApplicationAttachmentTypeName_1 { get; set; }
            /// <summary>
            /// EntryID_1 is the inclusive lower bound and EntryID_2 the inclusive upper bound.
            /// </summary>
            public int? EntryID_1 { get; set; }
            public int? EntryID_2 { get; set; }
            public bool? IsRequired_1 { get; set; }
        }

}
