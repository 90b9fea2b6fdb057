namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    #if REPEAT // built in CustomerqAttachment.Mapped.cs
    [Table("tbCustomerqAttachment", Schema = "dbo")]
    #endif
    public partial class CustomerqAttachment
    {

        public CustomerqAttachment()
        {
        }

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "dbSaaSV53115_PH_Demo.dbo.spEdi @DtoName = '_CustomerqAttachment'";
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string _ModelName { get { return "CustomerqAttachment"; } }
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string _TableName { get { return "tbCustomerqAttachment"; } }
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbCustomerqAttachment"; } }
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("§", "&").Replace(":None", "").Replace("\n", "");
        }
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("§", "&").Replace(":None", "").Replace("\"", "'").Replace("={", "{").Replace("¼", "\"");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "\n") +
                (CustomerqFK < 1 ? "" : withParents ? "&CustomerqFK=" + CustomerqCustomerqFK.ToStringUrlParameters(withParents) + "}" : "&CustomerqFK=" + CustomerqFK.ToString() + "\n") +
                "&Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename + "\n") +
                "&FileSize=" + (FileSize == null ? "" : FileSize.ToString() + "\n") +
                "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType + "\n") +
                "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "\n") +
                (AttachmentType == null ? "" : withParents ? "&AttachmentType=" + CustomerqAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : "&AttachmentType=" + AttachmentType.ToString() + "\n") +
                "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "\n") +
                "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "\n") +
                "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "\n") +
                "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "\n") +
                "&IsDeleted=" + IsDeleted.ToString() + "\n" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "\n" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef.ToString() + "\n") +
                ""
                ;
        }

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("}", "").Replace("\n", "");
        }
        #endif

        [ForeignKey("CustomerqFK")]
        [InverseProperty("CustomerqAttachmentCustomerqFKs")]
        public virtual Customerq CustomerqCustomerqFK
        {
            get
            {
                if (CustomerqFK < 1)
                    return null;
                return _Customerq ?? (_Customerq = DTO.Customerq_X("SELECT * FROM tbCustomerq WHERE EntryID = " + CustomerqFK.ToString()).FirstOrDefault());
            }
        }
        private Customerq _Customerq;

        [ForeignKey("AttachmentType")]
        [InverseProperty("CustomerqAttachmentAttachmentTypes")]
        public virtual CustomerqAttachmentType CustomerqAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null)
                    return null;
                return _CustomerqAttachmentType ?? (_CustomerqAttachmentType = DTO.CustomerqAttachmentType_X("SELECT * FROM tbCustomerqAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        private CustomerqAttachmentType _CustomerqAttachmentType;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }



    }

    public partial class CustomerqAttachment_Search
    {

        public CustomerqAttachment_Search()
        {
        }

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string SysDataSP { private get; set; } = "dbSaaSV53115_PH_Demo.dbo.spEdi @DtoName = '_CustomerqAttachment'";
        #endif

        #if REPEAT // built in CustomerqAttachment.Mapped.cs
        public string Search()
        {
            return ("" +
                "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ", @Search_EntryID_FK_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @Search_EntryID_FK_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (CustomerqFK_1 == null ? "" : ", @CustomerqFK_1 = " + Utils.valNull(CustomerqFK_1.ToString(), true)) +
                (CustomerqFK_2 == null ? "" : ", @CustomerqFK_2 = " + Utils.valNull(CustomerqFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true)) +
                "");
        }
        #endif
    }
}
