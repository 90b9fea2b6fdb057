/*
 * Maps the dbo.tbDirectLoanRequestAttachmentType table and builds SQL text for reading it. An
 * instance can turn its own fields into query-string text and can load the attachments that
 * reference it through a SELECT keyed on its EntryID. The static methods and the search class each
 * build an EXEC call to the procedure named by SysDataSP. Every such call passes a select action
 * name first, then the session user id and the session id, then named parameters. Changing
 * SysDataSP redirects every later call built by that type.
 */
namespace ErpWeb.Services.Models{

    [System.ComponentModel.DataAnnotations.Schema.Table("tbDirectLoanRequestAttachmentType",Schema="dbo")]
    public partial class DirectLoanRequestAttachmentType{

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DirectLoanRequestAttachment>> DirectLoanRequestAttachmentAttachmentTypes(string sqlFilter="")
        {
            // The filter is appended in parentheses only when it is non-empty; for example,
            // EntryID 7 with filter "FileSize > 0" gives "... WHERE AttachmentType = 7 AND
            // (FileSize > 0)".
            return await DTO.DirectLoanRequestAttachment("SELECT * FROM [dbo].[tbDirectLoanRequestAttachment] WHERE AttachmentType = " + EntryID.ToString() + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : ""));
        }

        #region Properties

        public string _ModelName { get { return "DirectLoanRequestAttachmentType"; } }
        public string _TableName { get { return "tbDirectLoanRequestAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM  [dbo].[tbDirectLoanRequestAttachmentType]"; } }
        /// <summary>
        /// Static, so one value is shared by every caller of ALL and the Row methods, and a set
        /// through SysDataSP affects them all.
        /// </summary>
        private static string _SysDataSP = "sp_Main";//Static

        #endregion

        #region Methods

        public override string ToString()
        {
            // Applies the quoted-key renames to the query-string form and strips every "&",
            // leaving the fields as one run of name=value text.
            return this.ToStringUrlParameters(false).Replace("\"EntryID\":","\"KeyValue\":").Replace("\"SearchText\":","\"Text\":").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"EntryID\":", "\"KeyValue\":").Replace("\"SearchText\":", "\"Text\":").Replace("{", "{name:'Added rabge',").Replace(",", ",").Replace(":", ":");
        }

        /// <summary>
        /// Return a string with all fields of the record separated by parameters of GET. So we can use it in url
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value followed by "&", so the result ends with a
            // trailing "&". An EntryID below 1 and null or empty values are written as empty, and
            // bools print as True or False; for example, EntryID 0 and IsRequired true give
            // "?EntryID=&...&IsRequired=True&...".
            return "?" +
                    "EntryID=" + (EntryID<1 ? "" : EntryID.ToString()) + "&" +
                    "DirectLoanRequestAttachmentTypeName=" + (System.String.IsNullOrEmpty(DirectLoanRequestAttachmentTypeName) ? "" : DirectLoanRequestAttachmentTypeName) + "&" +
                    "IsRequired=" + IsRequired.ToString() + "&" +
                    "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                    "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                    "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                    "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    ""
                ;
        }

        public string ToStringUrl()//without parameter names
        {
            string qs = this.ToStringUrlParameters(false);
            // Only the "EntryID=" label and the "&" separators are removed, and the other labels
            // stay; for example, EntryID 5 gives "?5DirectLoanRequestAttachmentTypeName=...".
            return qs.Replace("EntryID=","").Replace("SearchText=","").Replace("&","");
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The getter is private, so only this class can read the procedure name, while any caller
        /// can set it.
        /// </summary>
        public static string SysDataSP{
            private get{ return _SysDataSP; }
            set{ _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {            
            // The page values are formatted with the invariant culture so the digits do not depend
            // on the server's locale; for example, pageNo 2 and pageSize 25 end the command with
            // ",@PageNo=2,@PageSize=25".
            return "EXEC " + SysDataSP + " 'select-All'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowFirst'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowLast'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }

        public static string RowPrevious(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowPrevious'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }

        public static string RowNext(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowNext'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public string DirectLoanRequestAttachmentTypeName { get; set; }
        /// <summary>
        /// Values below 1 are treated as unset by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DirectLoanRequestAttachmentType_Search
    {
        /// <summary>
        /// This is an instance field, unlike the static one on the table type, so each search
        /// object can target its own procedure.
        /// </summary>
        private string _SysDataSP = "sp_Main";

        /// <summary>
        /// The Bind(Exclude) on the class keeps MVC model binding from filling this from request
        /// data, so only code can change it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public DirectLoanRequestAttachmentType_Search()
        {

        }

        public string Search()
        {
            // Each criterion is appended as ",@Name=value" only when it is non-null, so an empty
            // search object yields just the action, user and session arguments. Numbers and bools
            // go through valNull with true, and text goes through it with false.
            return "EXEC " + SysDataSP + " 'select'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                    (EntryID_1==null ? "" : ",@EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(), true) ) +
                                                    (EntryID_2==null ? "" : ",@EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(), true) ) +
                                                    (DirectLoanRequestAttachmentTypeName_1==null ? "" : ",@DirectLoanRequestAttachmentTypeName_1="+MyCode.Utils.valNull(DirectLoanRequestAttachmentTypeName_1, false) ) +
                                                    (IsRequired_1==null ? "" : ",@IsRequired_1="+MyCode.Utils.valNull(IsRequired_1.ToString(), true) );
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string DirectLoanRequestAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// These are nullable so that null can mean the criterion is left out of Search.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
