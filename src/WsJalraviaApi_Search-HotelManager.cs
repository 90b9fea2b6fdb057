using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsJalraviaApi_Search
    {
        private String _sysDataSP = "WsJalraviaApi_Search";

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public WsJalraviaApi_Search()
        {

        }
        #endif

        public String SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public String Search()
        {
           return "exec " + SysDataSP
                + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (FunctionName_1 == null ? "" : ", @FunctionName_1=" + Utils.valNull(FunctionName_1))
                + (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1))
                + (HttpMethod_1 == null ? "" : ", @HttpMethod_1=" + Utils.valNull(HttpMethod_1))
                + (XmlRoot_1 == null ? "" : ", @XmlRoot_1=" + Utils.valNull(XmlRoot_1))
                + (XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1=" + Utils.valNull(XmlRootHdr_1))
                + (XmlRootIn_1 == null ? "" : ", @XmlRootIn_1=" + Utils.valNull(XmlRootIn_1))
                + (XmlRootOut_1 == null ? "" : ", @XmlRootOut_1=" + Utils.valNull(XmlRootOut_1))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
                + (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1));

        }
        #endif

    }


    #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
    [Table("tbHotelManager", Schema = "dbo")]
    #endif
    public partial class HotelManager
    {
        private Hotel _hotelHotelFK;
        private Noncorporate _noncorporateNoncorporateFK;

        public HotelManager()
        {

        }



        public string _ModelName
        {
            get
            {
                return "HotelManager";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbHotelManager";
            }
        }

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [HotelFK], [NoncorporateFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM tbHotelManager";
            }
        }
        #endif



        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("?", "").Replace("'", "");
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("\"", "\\\"").Replace("\r", " ").Replace("\n", " ");
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
              + (EntryID < 1 ? "EntryID=0" : "EntryID=N'" + EntryID.ToString() + "'")
              + (HotelFK < 1 ? "" : withParents == true ? "&HotelFK=N'" + HotelHotelFK.ToStringUrlParameters(withParents) + "'" : "&HotelFK=N'" + HotelFK.ToString() + "'")
              + (NoncorporateFK < 1 ? "" : withParents == true ? "&NoncorporateFK=N'" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "'" : "&NoncorporateFK=N'" + NoncorporateFK.ToString() + "'")
              + (CreatedBy == null ? "" : "&CreatedBy=N'" + CreatedBy.ToString() + "'")
              + (CreatedOn == null ? "" : "&CreatedOn=N'" + CreatedOn.ToString() + "'")
              + (UpdatedBy == null ? "" : "&UpdatedBy=N'" + UpdatedBy.ToString() + "'")
              + (UpdatedOn == null ? "" : "&UpdatedOn=N'" + UpdatedOn.ToString() + "'")
              + "&IsDeleted=N'" + IsDeleted.ToString()
              + "&SysRowVersion=N'" + SysRowVersion.ToString() + "'"
              + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=N'" + SysRef + "'")
              + "";
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("N'", "").Replace("'", "");
        }
        #endif



        #region Foreign Key

        [ForeignKey("HotelFK")]
        [InverseProperty("HotelManagerHotelFKs")]
        public virtual Hotel HotelHotelFK
        {
            get
            {
                if (HotelFK >= 1)
                {
                    if (_hotelHotelFK == null)
                        _hotelHotelFK = DTO.Hotel_X("SELECT * FROM tbHotel WHERE EntryID=" + HotelFK.ToString()).FirstOrDefault();
                    return _hotelHotelFK;
                }
                else
                    return null;
            }
        }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("HotelManagerNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK >= 1)
                {
                    if (_noncorporateNoncorporateFK == null)
                        _noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault();
                    return _noncorporateNoncorporateFK;
                }
                else
                    return null;
            }
        }

        #endregion

        #region SQL Function Models For GET Modal

        private static string _sysDataSP = "dbo.xt_biHotelManager";

        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                         + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + ", @pSearch=" + Utils.valNull(search)
                         + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                         + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                         + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + ", @pSearch=" + Utils.valNull(search)
                + ", @LookupFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                         + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + ", @pSearch=" + Utils.valNull(search)
                + ", @LookupLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                         + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + ", @pSearch=" + Utils.valNull(search)
                + ", @LookupPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                         + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + ", @pSearch=" + Utils.valNull(search)
                + ", @LookupNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelManager_Search
    {
        private String _sysDataSP = "dbo.xt_biHotelManager";

        public HotelManager_Search()
        {

        }

        public String SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        #if REPEAT // built in HotelManager_Search.cs
        public String Search()
        {
           return "exec " + SysDataSP
                + " @pLoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (HotelFK_1 == null ? "" : ", @HotelFK_1=" + Utils.valNull(HotelFK_1.ToString(), true))
                + (HotelFK_2 == null ? "" : ", @HotelFK_2=" + Utils.valNull(HotelFK_2.ToString(), true))
                + (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true));

        }
        #endif

    }


}
