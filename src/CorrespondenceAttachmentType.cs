/*
 * Maps rows of an attachment-type table and builds text from them: key=value strings describing
 * one record, and calls to the sys_DataSP_List procedure. ToStringUrlParameters concatenates the
 * record's fields into one slash-wrapped string, and ToString, ToStringJson and ToStringUrl each
 * rewrite that string by removing or swapping characters. The static list builders and the search
 * class share one command layout: the SysDataSP prefix, the procedure name, then the session user
 * and session ID, then paging, row-navigation or filter arguments. SysDataSP has to be set before
 * any builder runs, since a null prefix concatenates as empty text.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region Entity

    [Table("tbCorrespondenceAttachmentType", Schema = "dbo")]
    public partial class CorrespondenceAttachmentType
    {
        #region Generated Properties

        static string ModelName = "CorrespondenceAttachmentType";

        public string _ModelName { get { return "CorrespondenceAttachmentType"; } }

        public string _TableName { get { return "tbCorrespondenceAttachmentType"; } }

        public string _SelectSQL { get { return @"SELECT * FROM tbCorrespondenceAttachmentType"; } }

        #endregion

        /// <summary>
        /// Removing slashes and single quotes leaves the name unquoted, so a name 'Memo' shows as
        /// Memo.
        /// </summary>
        public override string ToString(){return ToStringUrlParameters().Replace("[obj.","").Replace("/","").Replace("'","");}
        /// <summary>
        /// Single quotes become double quotes here, so the name field reads
        /// CorrespondenceAttachmentTypeName="Memo".
        /// </summary>
        public string ToStringJson(bool withParents=true){return ToStringUrlParameters(withParents).Replace("[obj.","").Replace("/","").Replace("'","\"").Replace("#1#","").Replace("#2#","");}
        /// <summary>
        /// Fields are joined with no separator between them. EntryID is left out below 1, the name
        /// when null or empty, and each audit field when it has no value, while IsRequired,
        /// IsDeleted and SysRowVersion are always written. For EntryID 5, name Memo, IsRequired
        /// true, IsDeleted false, SysRowVersion 3 and no audit values, the result is
        /// "/CorrespondenceAttachmentType.EntryID=5CorrespondenceAttachmentType.CorrespondenceAttachmentTypeName='Memo'CorrespondenceAttachmentType.IsRequired=TrueCorrespondenceAttachmentType.IsDeleted=FalseCorrespondenceAttachmentType.SysRowVersion=3/".
        /// Dates are formatted by implicit conversion under the current culture.
        /// </summary>
        public  string ToStringUrlParameters(bool withParents=false)
        {return "/"+
            (EntryID < 1? "":_ModelName+".EntryID="+EntryID)+
            (string.IsNullOrEmpty(CorrespondenceAttachmentTypeName)? "":_ModelName+".CorrespondenceAttachmentTypeName='"+CorrespondenceAttachmentTypeName+"'")+
            (_ModelName+".IsRequired="+IsRequired)+
            (!CreatedBy.HasValue? "":_ModelName+".CreatedBy="+CreatedBy)+
            (!CreatedOn.HasValue? "":_ModelName+".CreatedOn="+CreatedOn)+
            (!UpdatedBy.HasValue? "":_ModelName+".UpdatedBy="+UpdatedBy)+
            (!UpdatedOn.HasValue? "":_ModelName+".UpdatedOn="+UpdatedOn)+
            (_ModelName+".IsDeleted="+IsDeleted)+
            (_ModelName+".SysRowVersion="+SysRowVersion)+
            "/";
    }
        public  string ToStringUrl(){return ToStringUrlParameters().Replace("/","").Replace("'","").Replace("[obj.","");}
 
    
    

        #region Related Entities

        //EntryID <- tbCorrespondenceAttachment.AttachmentType
        public virtual async Task<ICollection<CorrespondenceAttachment>> CorrespondenceAttachmentAttachmentTypes(string sqlFilter="")
        {return this.EntryID==0? null : DTO.CorrespondenceAttachment_X(sqlFilter + "#where#List_1#obj.AttachmentType="+EntryID);}
        

        #endregion

        #region Lists

        /// <summary>
        /// Returns command text and does not run it. Page number and size are formatted with the
        /// invariant culture, so the digits do not depend on the thread's culture.
        /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowFirst="+id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowLast="+id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowPrevious="+id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@Search="+Utils.valNull(search)+",@RowNext="+id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        public string CorrespondenceAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Static, so one prefix is shared by every instance and by all of the list builders.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }//CorrespondenceAttachmentType

    #endregion //Entity

    #region Search

    /// <summary>
    /// For searching of CorrespondenceAttachmentType records
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorrespondenceAttachmentType_Search
    {
        string _ModelName = "CorrespondenceAttachmentType";

        public  CorrespondenceAttachmentType_Search(){}

        /// <summary>
        /// Only filters that hold a value are appended, each as a comma-led argument named after
        /// the model and property. The name filter is checked against null only, so an empty string
        /// is still sent. With EntryID_1 = 10 and nothing else set, a single EntryID_1 argument
        /// follows the session ID.
        /// </summary>
        public  string Search()
        {return SysDataSP+"[sys_DataSP_List]"+" @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+(!EntryID_1.HasValue? "":","+_ModelName+".EntryID_1="+Utils.valNull(EntryID_1.ToString(),true))+(!EntryID_2.HasValue? "":","+_ModelName+".EntryID_2="+Utils.valNull(EntryID_2.ToString(),true))+(CorrespondenceAttachmentTypeName_1 == null? "":","+_ModelName+".CorrespondenceAttachmentTypeName_1="+Utils.valNull(CorrespondenceAttachmentTypeName_1))+(!IsRequired_1.HasValue? "":","+_ModelName+".IsRequired_1="+Utils.valNull(IsRequired_1.ToString(),true));
        }

        public string CorrespondenceAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// Instance prefix, separate from the entity's static one; the Bind attribute on the class
        /// keeps MVC model binding from setting it from request values.
        /// </summary>
        public string SysDataSP { get; set; }
    }//CorrespondenceAttachmentType_Search

    #endregion //Search
}//Namespace
