using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #region Entity

    #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
    [Table("tbCorrespondenceAttachment", Schema = "dbo")]
    #endif
    public partial class CorrespondenceAttachment
    {
        #region Generated Properties

        static string ModelName = "CorrespondenceAttachment";

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public string _ModelName { get { return "CorrespondenceAttachment"; } }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public string _TableName { get { return "tbCorrespondenceAttachment"; } }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public string _SelectSQL { get { return @"SELECT * FROM tbCorrespondenceAttachment"; } }
        #endif

        #endregion

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public override string ToString(){return ToStringUrlParameters().Replace("[obj.","").Replace("/","").Replace("'","");}
        public string ToStringJson(bool withParents=true){return ToStringUrlParameters(withParents).Replace("[obj.","").Replace("/","").Replace("'","\"").Replace("#1#","").Replace("#2#","");}
        #endif
        public  string ToStringUrlParameters(bool withParents=false)
        {return "/"+
            (EntryID < 1? "":_ModelName+".EntryID="+EntryID)+
            (CorrespondenceFK < 1?"":withParents?"#1#CorrespondenceCorrespondenceFK:"+CorrespondenceCorrespondenceFK.ToStringUrlParameters(withParents)+"#2#":_ModelName+".CorrespondenceFK="+CorrespondenceFK)+
            (string.IsNullOrEmpty(Filename)? "":_ModelName+".Filename='"+Filename+"'")+
            (!FileSize.HasValue? "":_ModelName+".FileSize="+FileSize)+
            (string.IsNullOrEmpty(MimeType)? "":_ModelName+".MimeType='"+MimeType+"'")+
            (string.IsNullOrEmpty(Notes)? "":_ModelName+".Notes='"+Notes+"'")+
            (!AttachmentType.HasValue?"":withParents?"#1#CorrespondenceAttachmentTypeAttachmentType:"+CorrespondenceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"#2#":_ModelName+".AttachmentType="+AttachmentType)+
            (!CreatedBy.HasValue? "":_ModelName+".CreatedBy="+CreatedBy)+
            (!CreatedOn.HasValue? "":_ModelName+".CreatedOn="+CreatedOn)+
            (!UpdatedBy.HasValue? "":_ModelName+".UpdatedBy="+UpdatedBy)+
            (!UpdatedOn.HasValue? "":_ModelName+".UpdatedOn="+UpdatedOn)+
            (_ModelName+".IsDeleted="+IsDeleted)+
            (_ModelName+".SysRowVersion="+SysRowVersion)+
            (string.IsNullOrEmpty(SysRef)? "":_ModelName+".SysRef='"+SysRef+"'")+
            "/";
    }
        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public  string ToStringUrl(){return ToStringUrlParameters().Replace("/","").Replace("'","").Replace("[obj.","");}
        #endif
 
    
    

        #region Related Entities

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        private Correspondence _CorrespondenceCorrespondenceFK; //CorrespondenceFK -> tbCorrespondence.EntryID
        [ForeignKey("CorrespondenceFK")][InverseProperty("CorrespondenceAttachmentCorrespondenceFKs")]
        public virtual Correspondence CorrespondenceCorrespondenceFK
        {get{return CorrespondenceFK >= 1? _CorrespondenceCorrespondenceFK ?? (_CorrespondenceCorrespondenceFK = DTO.Correspondence_X("SELECT * FROM tbCorrespondence WHERE EntryID = "+CorrespondenceFK).FirstOrDefault()) :null;}}
        #endif
        
        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        private CorrespondenceAttachmentType _CorrespondenceAttachmentTypeAttachmentType; //AttachmentType -> tbCorrespondenceAttachmentType.EntryID
        [ForeignKey("AttachmentType")][InverseProperty("CorrespondenceAttachmentAttachmentTypes")]
        public virtual CorrespondenceAttachmentType CorrespondenceAttachmentTypeAttachmentType
        {get{return AttachmentType.HasValue? _CorrespondenceAttachmentTypeAttachmentType ?? (_CorrespondenceAttachmentTypeAttachmentType = DTO.CorrespondenceAttachmentType_X("SELECT * FROM tbCorrespondenceAttachmentType WHERE EntryID = "+AttachmentType).FirstOrDefault()) :null;}}
        #endif
      

        #endregion

        #region Lists

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public static string RowFirst(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowFirst="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public static string RowLast(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowLast="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public static string RowPrevious(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowPrevious="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public static string RowNext(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowNext="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion

    }//CorrespondenceAttachment

    #endregion //Entity

    #region Search

    /// <summary>
    /// For searching of CorrespondenceAttachment records
    /// </summary>
    public partial class CorrespondenceAttachment_Search
    {
        string _ModelName = "CorrespondenceAttachment";

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public  CorrespondenceAttachment_Search(){}
        #endif

        #if REPEAT // built in CorrespondenceAttachment.Mapped.cs
        public  string Search()
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+(!EntryID_1.HasValue? "":","+_ModelName+".EntryID_1="+Utils.valNull(EntryID_1.ToString(),true))+(!EntryID_2.HasValue? "":","+_ModelName+".EntryID_2="+Utils.valNull(EntryID_2.ToString(),true))+(!CorrespondenceFK_1.HasValue? "":","+_ModelName+".CorrespondenceFK_1="+Utils.valNull(CorrespondenceFK_1.ToString(),true))+(!CorrespondenceFK_2.HasValue? "":","+_ModelName+".CorrespondenceFK_2="+Utils.valNull(CorrespondenceFK_2.ToString(),true))+(Filename_1 == null? "":","+_ModelName+".Filename_1="+Utils.valNull(Filename_1))+(!FileSize_1.HasValue? "":","+_ModelName+".FileSize_1="+Utils.valNull(FileSize_1.ToString(),true))+(!FileSize_2.HasValue? "":","+_ModelName+".FileSize_2="+Utils.valNull(FileSize_2.ToString(),true))+(MimeType_1 == null? "":","+_ModelName+".MimeType_1="+Utils.valNull(MimeType_1))+(Notes_1 == null? "":","+_ModelName+".Notes_1="+Utils.valNull(Notes_1))+(!AttachmentType_1.HasValue? "":","+_ModelName+".AttachmentType_1="+Utils.valNull(AttachmentType_1.ToString(),true))+(!AttachmentType_2.HasValue? "":","+_ModelName+".AttachmentType_2="+Utils.valNull(AttachmentType_2.ToString(),true));
        }
        #endif

    }//CorrespondenceAttachment_Search

    #endregion //Search
}//Namespace
