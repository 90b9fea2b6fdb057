using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

// Download Folder Attachment Attachment Type

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DownloadFolderAttachmentModels.cs
    [Table("tbDownloadFolderAttachmentType", Schema = "dbo")]
    #endif
    public partial class DownloadFolderAttachmentType
    {
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public int EntryID { get; set; }
        public string DocumentDownloadAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        private static string sysDataSP = global::A.OTWB.B(383170);

        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Return Model name
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string _ModelName { get { return global::A.OTWB.B(382793); } }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Return Table
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string _TableName { get { return global::A.OTWB.B(382850); } }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Return Select SQL
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string _SelectSQL { get { return global::A.OTWB.B(382911); } }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Download Folder Attachment Attachment Type.ToString()
        //  ================================================
        public override string ToString()
        {
            //  ================================================
            //  Create Date : 20.07.2021
            //  Description : Convert Object to String
            //  ================================================
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Convert Object to String for Json
        //  ================================================
        public string ToStringJson(bool withParents = true)
        {
            //  ================================================
            //  Create Date : 20.07.2021
            //  Description : Convert Object to String
            //  ================================================
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Convert Object to String
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) + (EntryID >= 1 ? global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(15109)) + (string.IsNullOrEmpty(DocumentDownloadAttachmentTypeName) ? global::A.OTWB.B(383089) : global::A.OTWB.B(383010) + DocumentDownloadAttachmentTypeName + global::A.OTWB.B(6461)) + global::A.OTWB.B(24846) + IsRequired.ToString() + global::A.OTWB.B(6461) + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(24877);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Convert Object to String for Url
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : EntryID -> DownloadFolderAttachmentAttachments
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public virtual async Task<ICollection<DownloadFolderAttachment>> DownloadFolderAttachmentAttachmentTypes(string sqlFilter = "")
        {
            //  ================================================
            //  Create Date : 20.07.2021
            //  Description : Select Data from Database
            //  ================================================
            DownloadFolderAttachment_Search search = new DownloadFolderAttachment_Search { AttachmentType_1 = EntryID, AttachmentType_2 = EntryID };
            string Sql = search.Search();
            return await Utils.ToListAc<DownloadFolderAttachment>(new DownloadFolderAttachment()._SelectSQL, null, 360, Sql);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : ALL
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : RowFirst
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : RowLast
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : RowPrevious
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : RowNext
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
