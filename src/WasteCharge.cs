/*
 * Maps one row of the waste charge table to a plain object and can render it as text in three
 * forms. It also loads its parent records on demand through DTO lookups and builds EXEC command
 * strings for paged lists and row navigation. Every command builder reads the static SysDataSP, so
 * it must be set before any of them is called. Each command starts with the session's user entry
 * ID and the session ID, in that order. Parent getters keep the first record they load and return
 * it on every later access, even if the key changes.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web;


namespace ErpWeb.Services.Models
{
    [Table("tbWasteCharge", Schema = "dbo")]
    public class WasteCharge
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            AddressLocationFK,
            OccupantFK,
            PropertyUsageFK,
            ActualOccupants,
            StartDate,
            EndDate,
            AmountDue,
            DueDate,
            BillDetailsFK,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }

        public string _ModelName { get { return "WasteCharge"; } }
        public string _TableName { get { return "tbWasteCharge"; } }
        /// <summary>
        /// Ends with a trailing space, so text appended directly after it stays separated from the
        /// view name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vWasteCharge "; } }


        public int EntryID { get; set; }
        public int AddressLocationFK { get; set; }
        public int OccupantFK { get; set; }
        public int PropertyUsageFK { get; set; }
        public int? ActualOccupants { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal AmountDue { get; set; }
        public DateTime DueDate { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Backing fields for the parent getters below. Null means nothing is loaded yet. A lookup
        /// that finds no row leaves the field null, so the next access queries again.
        /// </summary>
        AddressLocation _AddressLocationAddressLocationFK = null;
        Customer _CustomerOccupantFK = null;
        PropertyUsage _PropertyUsagePropertyUsageFK = null;
        BillDetails _BillDetailsBillDetailsFK = null;

        /// <summary>
        /// Static, so one value is shared by every instance in the process. ALL and the four Row
        /// builders all place it after EXEC.
        /// </summary>
        static string _SysDataSP = "";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region POCO *******
        /// <summary>
        /// Reuses the URL form without parents and swaps its separators. For example, EntryID 5
        /// gives "?&amp;EntryID=5&amp;StartDate=…", which becomes "{, EntryID=5, StartDate=…". The
        /// leading "&amp;" yields ", " right after the brace, and no closing brace is added.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ", ").Replace("=","=");
        }

        



        /// <summary>
        /// Defaults to expanding parents, so every set key triggers its parent getter and may run a
        /// database lookup. The replacements act on the whole string, values included. A SysRef
        /// such as "A_1" comes out as "A.1", and each nested parent's "?" also becomes "{".
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("'","\"").Replace("[", "").Replace("_", ".");
        }



        /// <summary>
        /// Leaves out int keys below 1, null nullables, a zero AmountDue and an empty SysRef.
        /// StartDate, DueDate, IsDeleted and SysRowVersion are always written. Values use
        /// current-culture ToString, so the date and decimal text depends on the thread culture.
        /// With withParents set, a key's value is replaced by the parent's own parameter string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
        return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString())
                + (AddressLocationFK < 1 ? "" :  withParents? "&AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "" : "&AddressLocationFK=" + AddressLocationFK.ToString() )
                + (OccupantFK < 1 ? "" :  withParents? "&OccupantFK=" + CustomerOccupantFK.ToStringUrlParameters(withParents) + "" : "&OccupantFK=" + OccupantFK.ToString() )
                + (PropertyUsageFK < 1 ? "" :  withParents? "&PropertyUsageFK=" + PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "" : "&PropertyUsageFK=" + PropertyUsageFK.ToString() )
                + ( !ActualOccupants.HasValue ? "" : "&ActualOccupants=" + ActualOccupants.ToString() )
                + "&StartDate=" + StartDate.ToString() + "" 
                + ( !EndDate.HasValue ? "" : "&EndDate=" + EndDate.ToString() )
                + (AmountDue == 0m ? "" : "&AmountDue=" + AmountDue.ToString() )
                + "&DueDate=" + DueDate.ToString() + "" 
                + (!BillDetailsFK.HasValue ? "" :  withParents? "&BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "" : "&BillDetailsFK=" + BillDetailsFK.ToString() )
                + (!CreatedBy.HasValue ? "" :  withParents? "&CreatedBy=" + CreatedBy.ToString() + "" : "&CreatedBy=" + CreatedBy.ToString() )
                + (!CreatedOn.HasValue ? "" :  withParents? "&CreatedOn=" + CreatedOn.ToString() + "" : "&CreatedOn=" + CreatedOn.ToString() )
                + (!UpdatedBy.HasValue ? "" :  withParents? "&UpdatedBy=" + UpdatedBy.ToString() + "" : "&UpdatedBy=" + UpdatedBy.ToString() )
                + (!UpdatedOn.HasValue ? "" :  withParents? "&UpdatedOn=" + UpdatedOn.ToString() + "" : "&UpdatedOn=" + UpdatedOn.ToString() )
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" :  "&SysRef=" + SysRef + "" )
                + ""
                ;
        }

        #endregion POCO *******

        /// <summary>
        /// Strips every "?" and "&amp;", including any inside values, and leaves no separator
        /// between pairs. EntryID 5 and StartDate give "EntryID=5StartDate=…".
        /// </summary>
        public string ToStringUrl()
        {
        return ToStringUrlParameters()
                                        .Replace("?", "")
                                        .Replace("&", "")
                                        ;
        }


        #region Parents *******


        
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("WasteChargeAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
                {
                    get
                    {
                        // Zero means unset for this non-nullable key, so the getter returns null
                        // without a query.
                        if (AddressLocationFK < 1)
                            return null;

                        // Uses a fixed procedure name rather than SysDataSP and keeps only the
                        // first row returned.
                        if (_AddressLocationAddressLocationFK == null)
                		    _AddressLocationAddressLocationFK = DTO.AddressLocation_X("EXEC uspAddressLocation_X @EntryID1=" + AddressLocationFK.ToString()).FirstOrDefault();
                        return _AddressLocationAddressLocationFK;
                    }
                }
        

        
        [ForeignKey("OccupantFK")]
        [InverseProperty("WasteChargeOccupantFKs")]
        public virtual Customer CustomerOccupantFK
                {
                    get
                    {
                        // The same below-1 guard as the address getter, so an OccupantFK of 0
                        // never reaches the database.
                        if (OccupantFK < 1)
                            return null;

                        // Loads the occupant as a Customer record by entry ID and caches it in the
                        // backing field.
                        if (_CustomerOccupantFK == null)
                		    _CustomerOccupantFK = DTO.Customer_X("EXEC uspCustomer_X @EntryID1=" + OccupantFK.ToString()).FirstOrDefault();
                        return _CustomerOccupantFK;
                    }
                }
        

        
        [ForeignKey("PropertyUsageFK")]
        [InverseProperty("WasteChargePropertyUsageFKs")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK
                {
                    get
                    {
                        // Returns null for an unset usage key before any lookup is made.
                        if (PropertyUsageFK < 1)
                            return null;

                        // Keeps only the first PropertyUsage row returned for this entry ID.
                        if (_PropertyUsagePropertyUsageFK == null)
                		    _PropertyUsagePropertyUsageFK = DTO.PropertyUsage_X("EXEC uspPropertyUsage_X @EntryID1=" + PropertyUsageFK.ToString()).FirstOrDefault();
                        return _PropertyUsagePropertyUsageFK;
                    }
                }
        

        
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("WasteChargeBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
                {
                    get
                    {
                        // This key is nullable, so only a missing value is skipped. A stored 0
                        // still sends a query with @EntryID1=0.
                        if (!BillDetailsFK.HasValue)
                            return null;

                        if (_BillDetailsBillDetailsFK == null)
                		    _BillDetailsBillDetailsFK = DTO.BillDetails_X("EXEC uspBillDetails_X @EntryID1=" + BillDetailsFK.ToString()).FirstOrDefault();
                        return _BillDetailsBillDetailsFK;
                    }
                }
        



        #endregion  Parents *******

        #region  Commands *******

        public static string ALL(string search = "",int pageNo=1,int pageSize=25)
        {
            return "EXEC " + SysDataSP + " " 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) 
                        + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) 
                        + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                        + ", @PageNo="  + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                        + ", @PageSize="  + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                        ;
            
        }





        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) 
                        + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) 
                        + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                        + ", @SelectRowNo=1, @SelectEntryID="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        



        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) 
                        + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) 
                        + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                        + ", @SelectRowNo=-1, @SelectEntryID="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        



        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) 
                        + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) 
                        + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                        + ", @SelectRowNo=-2, @SelectEntryID="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        



        /// <summary>
        /// The plus sign is sent literally as "+2" in the command text.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " 
                         + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID) 
                         + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID)) 
                         + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                        + ", @SelectRowNo=+2, @SelectEntryID="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        




        #endregion Commands **********
    }
}
