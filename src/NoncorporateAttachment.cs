using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NoncorporateAttachment_Basic.cs
    [Table("tbNoncorporateAttachment", Schema = "dbo")]
    #endif
    public partial class NoncorporateAttachment
    {
        private Noncorporate _NoncorporateNoncorporateFK;
        private NoncorporateAttachmentType _NoncorporateAttachmentTypeAttachmentType;
        private static string SysDataSP = "NoncorporateAttachment_SEARCH";

        /// <summary>
        /// The condition of the rows not deleted and the target of a partial change, as CRUD.NoncorporateAttachment.cs reads them. Hidden
        /// strings of the program: declared only so that their callers compile; they are not in this repository, so each
        /// throws when read.
        /// </summary>
        public static string Deleted() { throw global::A.OTWB.Hidden(); }
        public string PartialChange { get { throw global::A.OTWB.Hidden(); } }

        #if REPEAT // built in NoncorporateAttachment_Basic.cs
        public string _ModelName { get { return "NoncorporateAttachment"; } }
        public string _TableName { get { return "tbNoncorporateAttachment"; } }
        public string _SelectSQL { get { return "co.tbNoncorporateAttachment_SelectOne"; } }
        #endif

        // Override string representation of this class
        // (parameters required for re-construction)
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("special_symbol_03", "%3D").Replace("special_symbol_26", "%26").Replace(", null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("special_symbol_03", "%3D").Replace("special_symbol_26", "%26").Replace("special_symbol_1003", "'").Replace("special_symbol_1011", "\"").Replace("special_symbol_1013", "\\");
        }

        #if REPEAT // built in NoncorporateAttachment_Basic.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "%26" +
            (EntryID < 1 ? "EntryID=0, null" : "EntryID=" + EntryID.ToString() + ", null") +
            (NoncorporateFK < 1 ? "" : (withParents == false ? "&NoncorporateFK=" + NoncorporateFK.ToString() + ", null" : "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ", null")) +
            (String.IsNullOrEmpty(Filename) ? ", null" : "&Filename=" + Filename + ", null") +
            (FileSize == null ? ", null" : "&FileSize=" + FileSize.ToString() + ", null") +
            (String.IsNullOrEmpty(MimeType) ? ", null" : "&MimeType=" + MimeType + ", null") +
            (String.IsNullOrEmpty(Notes) ? ", null" : "&Notes=" + Notes + ", null") +
            (AttachmentType == null ? "" : (withParents == false ? "&AttachmentType=" + AttachmentType.ToString() + ", null" : "&NoncorporateAttachmentAttachmentType=" + NoncorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ", null")) +
            (CreatedBy == null ? ", null" : "&CreatedBy=" + CreatedBy.ToString() + ", null") +
            (CreatedOn == null ? ", null" : "&CreatedOn=" + CreatedOn.ToString() + ", null") +
            (UpdatedBy == null ? ", null" : "&UpdatedBy=" + UpdatedBy.ToString() + ", null") +
            (UpdatedOn == null ? ", null" : "&UpdatedOn=" + UpdatedOn.ToString() + ", null") +
            "&IsDeleted=" + IsDeleted + ", null" +
            "&SysRowVersion=" + SysRowVersion + ", null" +
            (String.IsNullOrEmpty(SysRef) ? ", null" : "&SysRef=" + SysRef + ", null") +
            ", null";
        }
        #endif

        // Override string representation of this class
        // (Ordinary parameters only, no other related models)
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("%26", "").Replace(", null", "").Replace(", null", "");
        }


        //----------------------------
        // Methods related to this class
        //----------------------------

        // One-to-Many relationship: (Left side)
        [InverseProperty("NoncorporateAttachmentNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK < 1)
                    return null;

                if (_NoncorporateNoncorporateFK == null)
                {
                    _NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault();
                }
                return _NoncorporateNoncorporateFK;
            }
        }

        // One-to-Many relationship: (Left side)
        [ForeignKey("AttachmentType")]
        [InverseProperty("NoncorporateAttachmentAttachmentTypes")]
        public virtual NoncorporateAttachmentType NoncorporateAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null)
                    return null;

                if (_NoncorporateAttachmentTypeAttachmentType == null)
                {
                    _NoncorporateAttachmentTypeAttachmentType = DTO.NoncorporateAttachmentType_X("SELECT * FROM tbNoncorporateAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault();
                }
                return _NoncorporateAttachmentTypeAttachmentType;
            }
        }


        //----------------------------
        // Static methods that get SQLs
        //----------------------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            " , @search=" + MyCode.Utils.valNull(search) +
            " , @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            " , @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            " , @search=" + MyCode.Utils.valNull(search) +
            " , @getRow=1 , @getEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            " , @search=" + MyCode.Utils.valNull(search) +
            " , @getRow=2 , @getEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            " , @search=" + MyCode.Utils.valNull(search) +
            " , @getRow=3 , @getEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            " , @search=" + MyCode.Utils.valNull(search) +
            " , @getRow=4 , @getEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
