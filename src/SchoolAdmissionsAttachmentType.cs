using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  School Admissions Attachment Type Entity Model
    /// </summary>
    [Table("tbSchoolAdmissionsAttachmentType", Schema = "dbo")]
    public partial class SchoolAdmissionsAttachmentType
    {
        private static string _sysDataSP = ___(581456);

        public string _ModelName => ___(581067);
        public string _TableName => ___(581128);
        public string _SelectSQL => ___(581193);

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(___(10112), ___(4394)).Replace(___(15062), ___(8419)).Replace(___(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(___(10112), ___(4394)).Replace(___(15062), ___(8419))
                .Replace(___(3788), ___(11900)).Replace(___(15067),___(3604)).Replace(___(15074), ___(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ___(8419) + (EntryID < 1 ? ___(15109) : ___(15084) + EntryID.ToString() + ___(6461)) +
(string.IsNullOrEmpty(SchoolAdmissionsAttachmentTypeName) ? ___(581375) : ___(581296) + SchoolAdmissionsAttachmentTypeName + ___(6461)) +
___(24846) + IsRequired.ToString() + ___(6461) +
            (CreatedBy.HasValue == false ? ___(15897) : ___(15868) + CreatedBy.ToString() + ___(6461)) +
            (CreatedOn.HasValue == false ? ___(15957) : ___(15928) + CreatedOn.ToString() + ___(6461)) +
            (UpdatedBy.HasValue == false ? ___(16017) : ___(15988) + UpdatedBy.ToString() + ___(6461)) +
            (UpdatedOn.HasValue == false ? ___(16077) : ___(16048) + UpdatedOn.ToString() + ___(6461)) +
            ___(16108) + IsDeleted.ToString() +
            ___(16137) + SysRowVersion.ToString() +
            ___(24877);
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(___(8419), "").Replace(___(16224), "").Replace(___(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ___(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public partial class SchoolAdmissionsAttachmentType_Search
    {
        private string _sysDataSP = ___(581456);

        public int? EntryID_1{get;set;}
        public int? EntryID_2{get;set;}
        public string SchoolAdmissionsAttachmentTypeName_1{get;set;}
        public bool? IsRequired_1{get;set;}
        public string Search()
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) +
            (EntryID_1.HasValue == false ? "" : ___(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2.HasValue == false ? "" : ___(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (SchoolAdmissionsAttachmentTypeName_1 == null ? "" : ___(581529) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsAttachmentTypeName_1, false)) +
            (IsRequired_1.HasValue == false ? "" : ___(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
    }
}
