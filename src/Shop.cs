using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>MODEL Model</summary>
    #if REPEAT // built in Shop.Mapped.cs
    [Table("tbShop", Schema = "dbo")]
    #endif
    public partial class Shop
    {

		#region Constructors


        #if REPEAT // built in Shop.Mapped.cs
        public string _ModelName { get { return "Shop"; } } 
        public string _TableName { get { return "tbShop"; } } 
        public string _SelectSQL { get { return "Shops.Shop_L"; } }  //List with inner table
        #endif

        /// <summary>Default constructor.</summary>
        #if REPEAT // built in Shop.Mapped.cs
        public Shop() {}
        #endif

        #if REPEAT // built in Shop.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("+", "%2b").Replace("& ", "&amp ").Replace("?",""); }
        #endif

        //JSON does not like quotes and dashes
        #if REPEAT // built in Shop.Mapped.cs
        public string ToStringJson(bool withParents = true) { 
            return ToStringUrlParameters(withParents).Replace("+", "%2b").Replace("& ", "&amp ")
                                                     .Replace("\"", "&quot;").Replace("\'","&#39;")
                                                     .Replace("\n","<br>"); 
        }
        #endif

        //string format: every property is encapsulated in this object 
        //withParents: Include External Row Data
        #if REPEAT // built in Shop.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {

            return              "?" +
                         (EntryID < 1                    ? "EntryID&" : "EntryID=" + EntryID              + "&" )+   //Type Int can't be null
               (  ShopOwner < 1                    ?  "" :          withParents  ?       ChatUserShopOwner.ToStringUrlParameters(withParents) + "&" :     "ShopOwner=" + (ShopOwner)              + "&" )+
               (   string.IsNullOrEmpty(ShopName)          ?       "ShopName&" :                                                                                                    "ShopName=" + ShopName              + "&" )+
               (   string.IsNullOrEmpty(Url)               ?             "Url&" :                                                                                                         "Url=" + Url              + "&" )+
               (   string.IsNullOrEmpty(Notes)             ?           "Notes&" :                                                                                                       "Notes=" + Notes              + "&" )+
               (!CustomerFK.HasValue                     ? "" :          withParents  ?       CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" :                  "CustomerFK=" + CustomerFK              + "&" )+
               (!CreatedBy.HasValue                      ?   "CreatedBy&" :                                                                                               "CreatedBy=" + CreatedBy              + "&" )+
               (!CreatedOn.HasValue                      ?   "CreatedOn&" :                                                                                               "CreatedOn=" + CreatedOn              + "&" )+
               (!UpdatedBy.HasValue                      ?   "UpdatedBy&" :                                                                                               "UpdatedBy=" + UpdatedBy              + "&" )+
               (!UpdatedOn.HasValue                      ?   "UpdatedOn&" :                                                                                               "UpdatedOn=" + UpdatedOn              + "&" )+
                    "IsDeleted=" + IsDeleted              + "&" +   //Type Bool can't be null
                    "SysRowVersion=" + SysRowVersion              + "&" +   //Type Long can't be null
               (   string.IsNullOrEmpty(SysRef)          ?       "SysRef&" :                                                                                                      "SysRef=" + SysRef              + "&" )+
                        "";
        }
        #endif

        //Simple string, without parents or row marks: ?,&,=.
        #if REPEAT // built in Shop.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?","").Replace("&",""); }
        #endif

        #endregion Constructors

        #region External Data - ShopLocationShopFKs
        //Tables and dataSets related to current MODEL
        //External Data: Load non cached but complete row with items objects. sqlFilter: "Attribute=Value&queryFrom"
        //Related ShopLocation
        #if REPEAT // built in Shop.Mapped.cs
        public virtual async Task<ICollection<ShopLocation>> ShopLocationShopFKs(string sqlFilter = "")
        {
            return await DTO.ShopLocation_XList("Access=L&ShopFK=" + EntryID +""+ (sqlFilter.Trim() == ""?"":"&"+sqlFilter) );
        } // Navegation   External Data: //Related ShopLocation
        #endif
        #endregion

        #region External Data - ChatUserShopOwner
        [InverseProperty("ShopShopOwners")]
        [ForeignKey("ShopOwner")]
        //Related ChatUser table
        public virtual ChatUser ChatUserShopOwner 
        {
            get 
            {
                return (ShopOwner < 1 ? null : M_ChatUserShopOwner ?? (M_ChatUserShopOwner = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ShopOwner).FirstOrDefault() ));
            }
        } 
        private ChatUser M_ChatUserShopOwner;
        #endregion

        #region External Data - CustomerCustomerFK
        [InverseProperty("ShopCustomerFKs")]
        [ForeignKey("CustomerFK")]
        //Related Customer table
        public virtual Customer CustomerCustomerFK 
        {
            get 
            {
                return (!CustomerFK.HasValue ? null : M_CustomerCustomerFK ?? (M_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault() ));
            }
        } 
        private Customer M_CustomerCustomerFK;
        #endregion

        #region External Data - Data Set

        // Change this to your stored procedure name, or use string parameter
        #if REPEAT // built in Shop.Mapped.cs
        public static string SysDataSP { private get; set; } = "SYSDATAMAN_DML";
        #endif

        //Get query string: paging
        //DataResult: use similar structure for all pagin results in DB stored procedure resultsets
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='Shop', @mode='L', @search=" + Utils.valNull(search)
                    + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ; 
        }

        //Get the database position for this object in the resulset so next and previous can be called
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='Shop', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='Shop', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='Shop', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='Shop', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        #endregion

    } //Class
}
