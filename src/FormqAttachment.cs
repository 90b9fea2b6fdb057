using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FormqAttachment.Mapped.cs
    [Table("tbFormqAttachment", Schema = "dbo")]
    #endif
    public partial class FormqAttachment
    {
        private Formq _FormqFormqFK;
        private FormqAttachmentType _FormqAttachmentTypeAttachmentType;

        #if REPEAT // built in FormqAttachment.Mapped.cs
        public FormqAttachment() { 
        }
        public string _ModelName { get => "Services.Models.FormqAttachment"; }
        public string _TableName { get => "FormqAttachment"; }
        public string _SelectSQL { get => "dbo.Services_Model_FormqAttachment"; }
        #endif

        #if REPEAT // built in FormqAttachment.Mapped.cs
        public override string ToString() {
            return ToStringUrlParameters(false).Replace("ý", "&").Replace("×", "?").Replace("$", "");
            }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("ý", "&").Replace("×", "?").Replace("42756310", "42726310").Replace("§", "%27").Replace("§§", "%27%27");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false) {
            return  
                "×"
                + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "$" )
                + (FormqFK < 1 ? "" : (withParents ? "&FormqFK=" + FormqFormqFK.ToStringUrlParameters(withParents) + "ý" : "&FormqFK=" + FormqFK.ToString() + "$" ))
                + (string.IsNullOrEmpty(Filename) ? "&Filename=" : "&Filename=" + Filename + "$" )
                + (FileSize == null ? "&FileSize=" : "&FileSize=" + FileSize.ToString() + "$" )
                + (string.IsNullOrEmpty(MimeType) ? "&MimeType=" : "&MimeType=" + MimeType + "$" )
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "$" )
                + (AttachmentType == null ? "" : (withParents ? "&AttachmentType=" + FormqAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "ý" : "&AttachmentType=" + AttachmentType.ToString() + "$" ))
                + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "$" )
                + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "$" )
                + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "$" )
                + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "$" )
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "$"
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "$" )
                + "$"
            ;
        }


        #if REPEAT // built in FormqAttachment.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("&", "").Replace("$", "").Replace("×", "");
        }
        #endif



        #if REPEAT // built in FormqAttachment.Mapped.cs
        [ForeignKey("FormqFK"),InverseProperty("FormqAttachmentFormqFKs")]
        public virtual Formq FormqFormqFK{
            get {
                return (FormqFK < 1) ? null
                : _FormqFormqFK != null ? _FormqFormqFK : _FormqFormqFK = DTO.Formq_X("SELECT * FROM tbFormq WHERE EntryID=" + FormqFK.ToString()).FirstOrDefault();                
            }
        }
        #endif


        #if REPEAT // built in FormqAttachment.Mapped.cs
        [ForeignKey("AttachmentType"),InverseProperty("FormqAttachmentAttachmentTypes")]
        public virtual FormqAttachmentType FormqAttachmentTypeAttachmentType{
            get {
                return (AttachmentType == null) ? null
                : _FormqAttachmentTypeAttachmentType != null ? _FormqAttachmentTypeAttachmentType : _FormqAttachmentTypeAttachmentType = DTO.FormqAttachmentType_X("SELECT * FROM tbFormqAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();                
            }
        }
        #endif

        private static string _SysDataSP = "[admp].[Entry_X]";
        #if REPEAT // built in FormqAttachment.Mapped.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP 
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ",@search=" + Utils.valNull(search)
                + ",@pageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "'"
                + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ",@search=" + Utils.valNull(search)
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ",@search=" + Utils.valNull(search)
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ",@search=" + Utils.valNull(search)
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ",@search=" + Utils.valNull(search)
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

    }
}
