using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ShopLocation.Mapped.cs
    [Table("tbShopLocation", Schema = "dbo")]
    #endif
    public partial class ShopLocation
    {
        #region Models

        #region _Properties
        #if REPEAT // built in ShopLocation.Mapped.cs
        public string _ModelName
        {
            get
            {
                return $"ShopLocation";
            }
        }
        public string _TableName
        {
            get
            {
                return $"tbShopLocation";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return $"select top 1000 * from vw_ShopLocation order by EntryID desc";
            }
        }
        #endif
        #endregion

        #region _ToString
        public override string ToString()
        {
            var s = ToStringUrlParameters();
            s = s.Replace("?", "")
                .Replace("&", ",")
                .Replace("=", ":")
            ;

            return s;
        }
        public string ToStringJson(bool withParents = true)
        {
            var s = ToStringUrlParameters(withParents);

            s = s.Replace("?", "")
                .Replace("&", ",")
                .Replace("=", ":")

                .Replace("\"\"", "null") // numbers
                .Replace("\"null\"", "null") // number nulls
            ;

            return s;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "?" +
                ((EntryID >= 1) ? "EntryID=" + EntryID + "&" : "EntryID=" + "" + "&") +
                ((ShopFK >= 1)
                    ? (withParents
                        ? ("Shop=" + ShopShopFK.ToStringUrlParameters(withParents) + "&")
                        : ("ShopFK=" + ShopFK + "&")
                    )
                    : "") +
                (!string.IsNullOrEmpty(LocationName) ? "LocationName=" + LocationName + "&" : "LocationName=&") +
                ((ShopAddress != null)
                    ? (withParents
                        ? ("CourierAddressShopAddress=" + CourierAddressShopAddress.ToStringUrlParameters(withParents) + "&")
                        : ("ShopAddress=" + ShopAddress + "&")
                    )
                    : "")+
                ((ShopManager != null)
                    ? (withParents
                        ? ("ChatUserShopManager=" + ChatUserShopManager.ToStringUrlParameters(withParents) + "&")
                        : ("ShopManager=" + ShopManager + "&")
                    )
                    : "")+
                ((NqrIssuedFK != null)
                    ? (withParents
                        ? ("NqrIssuedNqrIssuedFK=" + NqrIssuedNqrIssuedFK.ToStringUrlParameters(withParents) + "&")
                        : ("NqrIssuedFK=" + NqrIssuedFK + "&")
                    )
                    : "")+
                ((CreatedBy != null) ? "CreatedBy=" + CreatedBy + "&" : "CreatedBy=" + "" + "&") +
                ((CreatedOn != null) ? "CreatedOn=" + CreatedOn + "&" : "CreatedOn=" + "" + "&") +
                ((UpdatedBy != null) ? "UpdatedBy=" + UpdatedBy + "&" : "UpdatedBy=" + "" + "&") +
                ((UpdatedOn != null) ? "UpdatedOn=" + UpdatedOn + "&" : "UpdatedOn=" + "" + "&") +
                "" +
                "IsDeleted=" + IsDeleted + "&" +
                "" +
                "SysRowVersion=" + SysRowVersion + "&" +
(!string.IsNullOrEmpty(SysRef) ? "SysRef=" + SysRef + "&" : "SysRef=&") +
                "";

            return s;
        }

        public string ToStringUrl()
        { 
            string s = ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");

            return s;
        }

        #endregion

        #region _FromString

        #endregion

        #endregion

        #region oneToMany models

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<ShopAttendant>> ShopAttendantShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_ShopAttendant where ShopLocationFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await ShopAttendant.Search(sql);
            return otms;
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<ShopEmail>> ShopEmailShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_ShopEmail where ShopLocationFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await ShopEmail.Search(sql);
            return otms;
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<ShopLocationAttachment>> ShopLocationAttachmentShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_ShopLocationAttachment where ShopLocationFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await ShopLocationAttachment.Search(sql);
            return otms;
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<ShopPhone>> ShopPhoneShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_ShopPhone where ShopLocationFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await ShopPhone.Search(sql);
            return otms;
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<SparepartPrice>> SparepartPriceSellerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_SparepartPrice where SellerFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await SparepartPrice.Search(sql);
            return otms;
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        public virtual async Task<ICollection<SparepartTrans>> SparepartTransSellerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var sql = $"select * from vw_SparepartTrans where ShopFK={EntryID} " +
                       (!string.IsNullOrEmpty(sqlFilter) ? "and " + sqlFilter : "");

            var otms = await SparepartTrans.Search(sql);
            return otms;
        }
        #endif

        #endregion

        #region ManyToOne models

        #if REPEAT // built in ShopLocation.Mapped.cs
        private Shop _ShopShopFK;
        private CourierAddress _CourierAddressShopAddress;
        private ChatUser _ChatUserShopManager;
        private NqrIssued _NqrIssuedNqrIssuedFK;
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        [ForeignKey("ShopFK")]
        [InverseProperty("ShopLocationShopFKs")]
        public virtual Shop ShopShopFK {
            get
            {
                return((ShopFK >= 1)
                    ? (_ShopShopFK ?? (_ShopShopFK = DTO.Shop_X("SELECT * FROM tbShop WHERE EntryID=" + ShopFK).FirstOrDefault()))
                    : (null));
            }
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        [ForeignKey("ShopAddress")]
        [InverseProperty("ShopLocationShopAddresss")]
        public virtual CourierAddress CourierAddressShopAddress {
            get
            {
                return((ShopAddress != null)
                    ? (_CourierAddressShopAddress ?? (_CourierAddressShopAddress = DTO.CourierAddress_X("SELECT * FROM tbCourierAddress WHERE EntryID=" + ShopAddress).FirstOrDefault()))
                    : (null));
            }
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        [ForeignKey("ShopManager")]
        [InverseProperty("ShopLocationShopManagers")]
        public virtual ChatUser ChatUserShopManager {
            get
            {
                return((ShopManager != null)
                    ? (_ChatUserShopManager ?? (_ChatUserShopManager = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ShopManager).FirstOrDefault()))
                    : (null));
            }
        }
        #endif

        #if REPEAT // built in ShopLocation.Mapped.cs
        [ForeignKey("NqrIssuedFK")]
        [InverseProperty("ShopLocationNqrIssuedFKs")]
        public virtual NqrIssued NqrIssuedNqrIssuedFK {
            get
            {
                return((NqrIssuedFK != null)
                    ? (_NqrIssuedNqrIssuedFK ?? (_NqrIssuedNqrIssuedFK = DTO.NqrIssued_X("SELECT * FROM tbNqrIssued WHERE EntryID=" + NqrIssuedFK).FirstOrDefault()))
                    : (null));
            }
        }
        #endif
        #endregion

        #region Methods

        #region CRUD functions: Create, Read(X), Update, Delete
        static string _SysDataSP = $"[sp_tbShopLocation_Select]";
        #if REPEAT // built in ShopLocation.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                $", @SysSearch=" + MyCode.Utils.valNull(search) + 
                $", @PageNo=" + pageNo.ToString() +
                $", @PageSize=" + pageSize.ToString() +
                "";
        }


        public static string RowFirst(int id, string search = "")
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                $", @SysSearch=" + MyCode.Utils.valNull(search) + 
                $", @DirSearch='first'" +
                $", @ID=" + id.ToString() +
                "";
        }

        public static string RowLast(int id, string search = "")
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                $", @SysSearch=" + MyCode.Utils.valNull(search) + 
                $", @DirSearch='last'" +
                $", @ID=" + id.ToString() +
                "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                $", @SysSearch=" + MyCode.Utils.valNull(search) + 
                $", @DirSearch='previous'" +
                $", @ID=" + id.ToString() +
                "";
        }

        public static string RowNext(int id, string search = "")
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                $", @SysSearch=" + MyCode.Utils.valNull(search) + 
                $", @DirSearch='next'" +
                $", @ID=" + id.ToString() +
                "";
        }
        #endregion

        #endregion
    }
} // end namespace
