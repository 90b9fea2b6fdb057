/*
 * Maps a row of dbo.tbEmploymentApplicationAttachmentType and builds the SQL text that reads such
 * rows. ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl
 * only strip or swap its separators. The static ALL and Row methods each return an EXEC statement
 * for the procedure held in SysDataSP, stamped with the user and session values read through
 * Utils.GetSessionValue. EmploymentApplicationAttachmentAttachmentTypes loads the attachment rows
 * tied to this row's EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;





namespace ErpWeb.Services.Models
    {
    [Table("tbEmploymentApplicationAttachmentType", Schema = "dbo")]
    public partial class EmploymentApplicationAttachmentType
    {
        public string _ModelName => "EmploymentApplicationAttachmentType";
        public string _TableName => "tbEmploymentApplicationAttachmentType";
        public string _SelectSQL => "[Ref.EmploymentApplicationAttachmentType]";
        /// <summary>
        /// Every static statement builder here reads this name. Its setter is public but its getter
        /// is private, so other code can point the class at another procedure but cannot read the
        /// name back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "[dbo].[hrEmploymentApplicationAttachmentTypeData]";
        public override string ToString()
        {
            // Drops the SR= prefix, ampersands and semicolons, so the pairs run together as plain
            // name=value text, for example EntryID=5IsRequired=True.
            return this.ToStringUrlParameters(false).Replace("&","").Replace("SR=","").Replace(";","");
        }

        public string ToStringJson(bool withParents = true)
        {
            // For EntryID 5, name CV and no audit fields, the result is
            // EntryID:5,EmploymentApplicationAttachmentTypeName:CV,IsRequired:True,IsDeleted:False,SysRowVersion:0,
            // with a trailing comma and no braces or quotes.
            return this.ToStringUrlParameters(withParents).Replace("&", "").Replace("SR=", "").Replace("=", ":")
                            .Replace(";", ",")
                            ;
        }

        public string ToStringUrlParameters(bool withParents = false )
        {
            // Unset values are left out: an EntryID below 1, an empty name and null audit fields
            // add nothing, while IsRequired, IsDeleted and SysRowVersion are always written. Every
            // pair ends with a semicolon, and the other ToString variants rely on that when they
            // replace or remove it.
            return "SR="
+ (  EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";" ) 
+ (!string.IsNullOrEmpty(EmploymentApplicationAttachmentTypeName) ? "EmploymentApplicationAttachmentTypeName=" + EmploymentApplicationAttachmentTypeName + ";" : "")
+ "IsRequired=" + IsRequired.ToString() + ";"
+ ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ";" ) 
+ ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ";" ) 
+ ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";" ) 
+ ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";" ) 
+ "IsDeleted=" + IsDeleted.ToString() + ";"
+ "SysRowVersion=" + SysRowVersion.ToString() + ";"
				;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("SR=","").Replace("&ID=-1","").Replace(";","");
        }
        public virtual async Task<ICollection<EmploymentApplicationAttachment>> EmploymentApplicationAttachmentAttachmentTypes(string sqlFilter = "")
        {
                sqlFilter = "EntryID=" + this.EntryID.ToString() + sqlFilter;
                var Q =  new EmploymentApplicationAttachment_Search() { }
                        .Search() + "&ID=-1&SortExpression=EmploymentApplicationFK&PageNo=1&PageSize=999999999";
                // The rows come from DataHelper.ObjectListAsync, which is given the AttachmentType
                // column name and this row's EntryID.
                var collection =  await DataHelper.ObjectListAsync<EmploymentApplicationAttachment>(null, "AttachmentType", this.EntryID);
                        
                return collection;
        }
		
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only SQL text is returned, and the caller executes it. The page numbers use the
            // invariant culture, so the text does not depend on the server's locale, and the
            // search string passes through Utils.valNull.
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
      ,@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // This builds the same statement as RowFirst, except that the id is sent as
            // @PreviousID and the procedure picks the neighbouring row. RowNext does the same with
            // @NextID.
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }



        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string EmploymentApplicationAttachmentTypeName { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats a value below 1 as unset.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
