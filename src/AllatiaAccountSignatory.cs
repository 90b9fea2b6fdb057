using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbAllatiaAccountSignatory", Schema = "dbo")]
    public partial class AllatiaAccountSignatory
    {
        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public AllatiaAccountSignatory() { }
        #endif

        static string sysDataSP = "usp_SysData";

        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public string _ModelName { get { return "AllatiaAccountSignatory"; } }
        public string _TableName { get { return "tbAllatiaAccountSignatory"; } }
        public string _SelectSQL { get { return "select * from dbo.tbAllatiaAccountSignatory"; } }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&gt;", ">").Replace("&lt;", "{").Replace("'", "");
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&gt;", ">").Replace("&lt;", "{")
                                                           .Replace("'undefined'", "null")
                                                           .Replace("new Date('", "new Date(\"")
                                                           .Replace("')}", "\").getTime()}");
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                        (this.EntryID < 1 ? "'EntryID':null" : "'EntryID':'" + this.EntryID.ToString() + "'") +
                        (this.Id < 1 ? ",'Id':null" : ",'Id':'" + this.Id.ToString() + "'") +
                        (this.AllatiaBankAccountId < 1 ? ",'AllatiaBankAccountId':null" : ",'AllatiaBankAccountId':'" + this.AllatiaBankAccountId.ToString() + "'") +
                        (this.AllatiaBankAccountFK < 1 ? "" : (!withParents ? ",'AllatiaBankAccountFK':'" + this.AllatiaBankAccountFK.ToString() + "'" : ",'AllatiaBankAccountAllatiaBankAccountFK':" + this.AllatiaBankAccountAllatiaBankAccountFK.ToStringUrlParameters(withParents) + "")) +
                        (this.SignatoryBVN == null ? ",'SignatoryBVN':null" : ",'SignatoryBVN':'" + this.SignatoryBVN.ToString() + "'") +
                        (String.IsNullOrEmpty(this.SignatoryFullname) ? ",'SignatoryFullname':null" : ",'SignatoryFullname':'" + EscapeQuoted(this.SignatoryFullname) + "'") +
                        (String.IsNullOrEmpty(this.SignatoryIdDoc) ? ",'SignatoryIdDoc':null" : ",'SignatoryIdDoc':'" + EscapeQuoted(this.SignatoryIdDoc) + "'") +
                        (String.IsNullOrEmpty(this.SignatoryIdDocNumber) ? ",'SignatoryIdDocNumber':null" : ",'SignatoryIdDocNumber':'" + EscapeQuoted(this.SignatoryIdDocNumber) + "'") +
                        (this.SignatoryIdDocExpiryDate == null ? ",'SignatoryIdDocExpiryDate':null" : ",'SignatoryIdDocExpiryDate':'" + this.SignatoryIdDocExpiryDate.ToString() + "'") +
                        (String.IsNullOrEmpty(this.SignatoryTIN) ? ",'SignatoryTIN':null" : ",'SignatoryTIN':'" + EscapeQuoted(this.SignatoryTIN) + "'") +
                        (this.SignatoryStartedDate == null ? ",'SignatoryStartedDate':null" : ",'SignatoryStartedDate':'" + this.SignatoryStartedDate.ToString() + "'") +
                        (this.SignatoryStoppedDate == null ? ",'SignatoryStoppedDate':null" : ",'SignatoryStoppedDate':'" + this.SignatoryStoppedDate.ToString() + "'") +
                        (this.CreatedBy == null ? ",'CreatedBy':null" : ",'CreatedBy':'" + this.CreatedBy.ToString() + "'") +
                        (this.CreatedOn == null ? ",'CreatedOn':null" : ",'CreatedOn':'" + this.CreatedOn.ToString() + "'") +
                        (this.UpdatedBy == null ? ",'UpdatedBy':null" : ",'UpdatedBy':'" + this.UpdatedBy.ToString() + "'") +
                        (this.UpdatedOn == null ? ",'UpdatedOn':null" : ",'UpdatedOn':'" + this.UpdatedOn.ToString() + "'") +
                        ",'IsDeleted':" + this.IsDeleted.ToString() +
                        ",'SysRowVersion':'" + this.SysRowVersion.ToString() + "'" +
                        (String.IsNullOrEmpty(this.SysRef) ? ",'SysRef':null" : ",'SysRef':'" + EscapeQuoted(this.SysRef) + "'") +
                      "}";
        }

        private static string EscapeQuoted(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("'", "");
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        [InverseProperty("AllatiaAccountSignatoryAllatiaBankAccountFKs")]
        [ForeignKey("AllatiaBankAccountFK")]
        public virtual AllatiaBankAccount AllatiaBankAccountAllatiaBankAccountFK
        {
            get
            {
                return (this.AllatiaBankAccountFK < 1 ? null : (this.allatiaBankAccountAllatiaBankAccountFK == null ? this.allatiaBankAccountAllatiaBankAccountFK = DTO.AllatiaBankAccount_X("SELECT * FROM tbAllatiaBankAccount WHERE EntryID = " + this.AllatiaBankAccountFK.ToString()).FirstOrDefault() : this.allatiaBankAccountAllatiaBankAccountFK));
            }
        }
        #endif
        AllatiaBankAccount allatiaBankAccountAllatiaBankAccountFK;

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public virtual async Task<ICollection<AllatiaSignatoryAddress>> AllatiaSignatoryAddressAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            return await AllatiaSignatoryAddress.AllatiaSignatoryAddress_AllatiaAccountSignatoryFKs(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public virtual async Task<ICollection<AllatiaSignatoryEmail>> AllatiaSignatoryEmailAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            return await AllatiaSignatoryEmail.AllatiaSignatoryEmail_AllatiaAccountSignatoryFKs(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public virtual async Task<ICollection<AllatiaSignatoryPhone>> AllatiaSignatoryPhoneAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            return await AllatiaSignatoryPhone.AllatiaSignatoryPhone_AllatiaAccountSignatoryFKs(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",search=" + Utils.valNull(search) + ",pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",search=" + Utils.valNull(search) + ",EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",search=" + Utils.valNull(search) + ",EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",search=" + Utils.valNull(search) + ",EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.Models.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",search=" + Utils.valNull(search) + ",EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    [Bind(Exclude = "SysDataSP")]
    public partial class AllatiaAccountSignatory_Search
    {
        private string sysDataSP = "usp_SysData";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 'API-AllatiaAccountSignatory','userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                     (!this.EntryID_1.HasValue ? "" : ",EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                                                     (!this.EntryID_2.HasValue ? "" : ",EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                                                     (!this.Id_1.HasValue ? "" : ",Id_1=" + Utils.valNull(this.Id_1.ToString(), true)) +
                                                     (!this.Id_2.HasValue ? "" : ",Id_2=" + Utils.valNull(this.Id_2.ToString(), true)) +
                                                     (!this.AllatiaBankAccountId_1.HasValue ? "" : ",AllatiaBankAccountId_1=" + Utils.valNull(this.AllatiaBankAccountId_1.ToString(), true)) +
                                                     (!this.AllatiaBankAccountId_2.HasValue ? "" : ",AllatiaBankAccountId_2=" + Utils.valNull(this.AllatiaBankAccountId_2.ToString(), true)) +
                                                     (!this.AllatiaBankAccountFK_1.HasValue ? "" : ",AllatiaBankAccountFK_1=" + Utils.valNull(this.AllatiaBankAccountFK_1.ToString(), true)) +
                                                     (!this.AllatiaBankAccountFK_2.HasValue ? "" : ",AllatiaBankAccountFK_2=" + Utils.valNull(this.AllatiaBankAccountFK_2.ToString(), true)) +
                                                     (!this.SignatoryBVN_1.HasValue ? "" : ",SignatoryBVN_1=" + Utils.valNull(this.SignatoryBVN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                                     (!this.SignatoryBVN_2.HasValue ? "" : ",SignatoryBVN_2=" + Utils.valNull(this.SignatoryBVN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                                     (this.SignatoryFullname_1 == null ? "" : ",SignatoryFullname_1=" + Utils.valNull(this.SignatoryFullname_1)) +
                                                     (this.SignatoryIdDoc_1 == null ? "" : ",SignatoryIdDoc_1=" + Utils.valNull(this.SignatoryIdDoc_1)) +
                                                     (this.SignatoryIdDocNumber_1 == null ? "" : ",SignatoryIdDocNumber_1=" + Utils.valNull(this.SignatoryIdDocNumber_1)) +
                                                     (!this.SignatoryIdDocExpiryDate_1.HasValue ? "" : ",SignatoryIdDocExpiryDate_1=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryIdDocExpiryDate_1))) +
                                                     (!this.SignatoryIdDocExpiryDate_2.HasValue ? "" : ",SignatoryIdDocExpiryDate_2=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryIdDocExpiryDate_2))) +
                                                     (this.SignatoryTIN_1 == null ? "" : ",SignatoryTIN_1=" + Utils.valNull(this.SignatoryTIN_1)) +
                                                     (!this.SignatoryStartedDate_1.HasValue ? "" : ",SignatoryStartedDate_1=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryStartedDate_1))) +
                                                     (!this.SignatoryStartedDate_2.HasValue ? "" : ",SignatoryStartedDate_2=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryStartedDate_2))) +
                                                     (!this.SignatoryStoppedDate_1.HasValue ? "" : ",SignatoryStoppedDate_1=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryStoppedDate_1))) +
                                                     (!this.SignatoryStoppedDate_2.HasValue ? "" : ",SignatoryStoppedDate_2=" + Utils.valNull(Utils.ToDateString((DateTime)this.SignatoryStoppedDate_2)));
        }
        #endif

        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? EntryID_1 { get; set; }
        
        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? EntryID_2 { get; set; }
        #endif
        
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? Id_1 { get; set; }
        
        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? Id_2 { get; set; }
        #endif
        
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? AllatiaBankAccountId_1 { get; set; }
        
        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? AllatiaBankAccountId_2 { get; set; }
        #endif
        
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? AllatiaBankAccountFK_1 { get; set; }
        
        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Int32")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public int? AllatiaBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "decimal")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public decimal? SignatoryBVN_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "decimal")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:####0}")]
        public decimal? SignatoryBVN_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [StringLength(50, ErrorMessageResourceType = typeof(ErpWeb.Services.Properties.Multilingual.Resource), ErrorMessageResourceName = "_StringMessage_MaximumLenghtIs_n_characters")]
        public string SignatoryFullname_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [StringLength(50, ErrorMessageResourceType = typeof(ErpWeb.Services.Properties.Multilingual.Resource), ErrorMessageResourceName = "_StringMessage_MaximumLenghtIs_n_characters")]
        public string SignatoryIdDoc_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [StringLength(50, ErrorMessageResourceType = typeof(ErpWeb.Services.Properties.Multilingual.Resource), ErrorMessageResourceName = "_StringMessage_MaximumLenghtIs_n_characters")]
        public string SignatoryIdDocNumber_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryIdDocExpiryDate_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryIdDocExpiryDate_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [StringLength(50, ErrorMessageResourceType = typeof(ErpWeb.Services.Properties.Multilingual.Resource), ErrorMessageResourceName = "_StringMessage_MaximumLenghtIs_n_characters")]
        public string SignatoryTIN_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryStartedDate_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryStartedDate_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryStoppedDate_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory_Search.cs
        [Column(TypeName = "Date")]
        [DisplayFormat(ApplyFormatInEditMode = false, DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? SignatoryStoppedDate_2 { get; set; }
        #endif

    }
}
