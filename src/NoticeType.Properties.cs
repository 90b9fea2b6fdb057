/*
 * Defines the notice type entity: validation and display attributes for its fields, the model and
 * table names, and the start of a select-by-id statement. ToStringUrlParameters is the single
 * serializer. ToString, ToStringJson and ToStringUrl only rewrite its "?key=value&" output with
 * string replacements, so a change to its format changes all three.
 */
namespace ErpWeb.Services.Models
{
    public partial class NoticeType
    {
        /// <summary>
        /// The database assigns this identity, so a record that has not been saved still holds 0.
        /// That is why ToStringUrlParameters leaves out EntryID values below 1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Notice Type Name")]
        [System.ComponentModel.DataAnnotations.Required]
        public string NoticeTypeName { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = @"Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Dates show as day-abbreviated month-year, and ApplyFormatInEditMode makes edit fields
        /// use the same format.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Created On")]
        public System.DateTime? CreatedOn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = @"Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Updated On")]
        public System.DateTime? UpdatedOn { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value travels back with the form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        public string _ModelName
        {
            get
            {
                return @"NoticeType";
            }
        }
        public string _TableName
        {
            get
            {
                return @"tbNoticeType";
            }
        }
        /// <summary>
        /// Ends with "WHERE EntryID = " followed by nothing, so a caller must append the id. The
        /// "\r" and "\n" pieces are regular strings and give a real line break.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"select * from tbNoticeType t " + "\r" + "\n" + @" " + "\r" + "\n" + @" WHERE EntryID = ";
            }
        }
        /// <summary>
        /// Rewrites the parameter string: "?" becomes "{", "&amp;" becomes "," and "=" becomes ":
        /// ". For EntryID 3 and name "Fine", the result begins "{EntryID: 3,NoticeTypeName: Fine,".
        /// Any of these characters inside NoticeTypeName is rewritten as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(@"?", @"{")
                .Replace(@"&", @",")
                .Replace(@"=", @": ")
                ;
        }
        /// <summary>
        /// Applies the same "?" and "&amp;" rewrite but keeps "=". The replacement texts are
        /// verbatim strings, so they insert a backslash followed by r and n rather than a line
        /// break.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(@"?", @"{")
                .Replace(@"&", @",")
                .Replace(@"},{", @"},\r\n{")
                .Replace(@"[{", @"[\r\n{")
                .Replace(@"}]", @"}\r\n]")
                ;
        }
        /// <summary>
        /// Every field ends with "&amp;", including the last. Null values and an empty name still
        /// emit "key=&amp;", and only EntryID is dropped when it is below 1. For example, a new
        /// record gives "?NoticeTypeName=Fine&amp;CreatedBy=&amp;...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?"
                + ((this.EntryID < 1) ? @"" : @"EntryID=" + this.EntryID.ToString() + @"&")
                + (string.IsNullOrEmpty(this.NoticeTypeName) ? @"NoticeTypeName=&" : @"NoticeTypeName=" + this.NoticeTypeName + @"&")
                + ((!this.CreatedBy.HasValue) ? @"CreatedBy=&" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&")
                + ((!this.CreatedOn.HasValue) ? @"CreatedOn=&" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&")
                + ((!this.UpdatedBy.HasValue) ? @"UpdatedBy=&" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
                + ((!this.UpdatedOn.HasValue) ? @"UpdatedOn=&" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
                + @"IsDeleted=" + this.IsDeleted.ToString() + @"&"
                + @"SysRowVersion=" + this.SysRowVersion.ToString() + @"&"
            ;
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so the pairs run together with no separator, as in
        /// "EntryID=3NoticeTypeName=Fine...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace(@"?", "")
                .Replace(@"&=", @",")
                .Replace(@"&", "")
                ;
        }

    }
}
