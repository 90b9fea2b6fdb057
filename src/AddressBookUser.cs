/*
 * Maps a row of dbo.tbAddressBookUser, which holds address fields, flags and a required user key,
 * onto an object and turns it into text in several forms. Each foreign key has a navigation
 * property that reads its parent row on first access with a SELECT by EntryID and keeps it in a
 * private field. ToStringUrlParameters builds the base key=value text, and ToString, ToStringJson
 * and ToStringUrl only rework that text. The static methods build, but do not run, EXEC command
 * text for one stored procedure, filled with the current session's user and session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressBookUser", Schema = "dbo")]
    public class AddressBookUser
    {
        
        /// <summary>
        /// Primary key. ToStringUrlParameters writes it only when it is 1 or more, so the default 0
        /// is left out of the text.
        /// </summary>
        int _EntryID;
        [Key, Required]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        /// <summary>
        /// Required user key. Values below 1 count as unset, both in ToStringUrlParameters and in
        /// UserDataUserDataFK, which then returns null without querying.
        /// </summary>
        int _UserDataFK;
        [Required]
        public int UserDataFK { get { return _UserDataFK; } set { _UserDataFK = value; } }

        /// <summary>
        /// The nullable address keys count as unset only when null. A null key drops the field from
        /// ToStringUrlParameters and makes its navigation property return null; zero or negative
        /// values are still written and still queried.
        /// </summary>
        int? _AddressCountryFK;
        public int? AddressCountryFK { get { return _AddressCountryFK; } set { _AddressCountryFK = value; } }

        int? _AddressStateFK;
        public int? AddressStateFK { get { return _AddressStateFK; } set { _AddressStateFK = value; } }

        int? _AddressTownFK;
        public int? AddressTownFK { get { return _AddressTownFK; } set { _AddressTownFK = value; } }

        int? _AddressStreetFK;
        public int? AddressStreetFK { get { return _AddressStreetFK; } set { _AddressStreetFK = value; } }

        /// <summary>
        /// Unlike the other address keys this one is a plain int, so unset means any value below 1,
        /// and both ToStringUrlParameters and AddressBuildingAddressBuildingFK test it with &lt; 1
        /// rather than == null.
        /// </summary>
        int _AddressBuildingFK;
        public int AddressBuildingFK { get { return _AddressBuildingFK; } set { _AddressBuildingFK = value; } }

        string _AddressLine1;
        public string AddressLine1 { get { return _AddressLine1; } set { _AddressLine1 = value; } }

        string _AddressLine2;
        public string AddressLine2 { get { return _AddressLine2; } set { _AddressLine2 = value; } }

        int? _AddressTypesFK;
        public int? AddressTypesFK { get { return _AddressTypesFK; } set { _AddressTypesFK = value; } }

        /// <summary>
        /// The four flags, together with IsDeleted and SysRowVersion, are always written by
        /// ToStringUrlParameters as True/False or a number, whatever their value.
        /// </summary>
        bool _IsActive;
        [Required]
        public bool IsActive { get { return _IsActive; } set { _IsActive = value; } }

        bool _IsPrimary;
        [Required]
        public bool IsPrimary { get { return _IsPrimary; } set { _IsPrimary = value; } }

        bool _IsBilling;
        [Required]
        public bool IsBilling { get { return _IsBilling; } set { _IsBilling = value; } }

        bool _IsShipping;
        [Required]
        public bool IsShipping { get { return _IsShipping; } set { _IsShipping = value; } }

        string _Notes;
        public string Notes { get { return _Notes; } set { _Notes = value; } }

        int? _CreatedBy;
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        DateTime? _CreatedOn;
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        int? _UpdatedBy;
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        DateTime? _UpdatedOn;
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        bool _IsDeleted;
        [Required]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        long _SysRowVersion;
        [Required]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        /// <summary>
        /// StringLength(250) limits SysRef for validation. ToStringUrlParameters leaves it out when
        /// it is null or empty.
        /// </summary>
        string _SysRef;
        [Required, StringLength(250)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        /// <summary>
        /// Fixed names of this model and its table, returned without reading any field.
        /// </summary>
        public string _ModelName { get { return "AddressBookUser"; } }
        public string _TableName { get { return "tbAddressBookUser"; } }


        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string _SelectSQL { get { return ""; } }

        public override string ToString()
        {
            // Uses the flat form without parent objects, puts a <br> before each "),(" join and
            // before " WHERE ", then removes every semicolon, so ";EntryID=7;IsActive=False;"
            // becomes "EntryID=7IsActive=False".
            return ToStringUrlParameters().Replace("),(", "),<br>(").Replace(" WHERE ", "<br>WHERE ").Replace(";", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents = true, so reading it loads every referenced parent row.
            // Double quotes are turned into \&quot; and the <br> markers into Environment.NewLine.
            return ToStringUrlParameters(withParents).Replace("),(", "),<br>(").Replace(" WHERE ", "<br>WHERE ").Replace("\"", "\\&quot;").Replace("<br>", Environment.NewLine).Replace("<br>", "\\r\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with ";" and appends "Name=value;" for each field that is set. Example with
            // EntryID 7, UserDataFK 3, nothing else set and withParents false:
            // ";EntryID=7;UserDataFK=3;IsActive=False;IsPrimary=False;IsBilling=False;IsShipping=False;IsDeleted=False;SysRowVersion=0;".
            // With withParents true, each set key is replaced by text such as "UserData user = new
            // UserData(...);" holding the parent's own ToStringUrlParameters, which triggers that
            // parent's lazy query. CreatedOn and UpdatedOn use the current culture's DateTime
            // format.
            return
                ";"
                + "" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + ";" : "") + ""
                + "" + (UserDataFK < 1 ? "" : withParents ? "UserData user = new UserData(" + UserDataUserDataFK.ToStringUrlParameters(withParents) + ");" : "UserDataFK=" + UserDataFK.ToString() + ";") + ""
                + "" + (AddressCountryFK == null ? "" : withParents ? "AddressCountry addressCountry = new AddressCountry(" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + ");" : "AddressCountryFK=" + AddressCountryFK.ToString() + ";") + ""
                + "" + (AddressStateFK == null ? "" : withParents ? "AddressState addressState = new AddressState(" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + ");" : "AddressStateFK=" + AddressStateFK.ToString() + ";") + ""
                + "" + (AddressTownFK == null ? "" : withParents ? "AddressTown addressTown = new AddressTown(" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + ");" : "AddressTownFK=" + AddressTownFK.ToString() + ";") + ""
                + "" + (AddressStreetFK == null ? "" : withParents ? "AddressStreet addressStreet = new AddressStreet(" + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + ");" : "AddressStreetFK=" + AddressStreetFK.ToString() + ";") + ""
                + "" + (AddressBuildingFK < 1 ? "" : withParents ? "AddressBuilding addressBuilding = new AddressBuilding(" + AddressBuildingAddressBuildingFK.ToStringUrlParameters(withParents) + ");" : "AddressBuildingFK=" + AddressBuildingFK.ToString() + ";") + ""
                + "" + (string.IsNullOrEmpty(AddressLine1) ? "" : "AddressLine1=" + AddressLine1 + ";") + ""
                + "" + (string.IsNullOrEmpty(AddressLine2) ? "" : "AddressLine2=" + AddressLine2 + ";") + ""
                + "" + (AddressTypesFK == null ? "" : withParents ? "AddressTypes addressTypes = new AddressTypes(" + AddressTypesAddressTypesFK.ToStringUrlParameters(withParents) + ");" : "AddressTypesFK=" + AddressTypesFK.ToString() + ";") + ""
                + "IsActive=" + IsActive.ToString() + ";"
                + "IsPrimary=" + IsPrimary.ToString() + ";"
                + "IsBilling=" + IsBilling.ToString() + ";"
                + "IsShipping=" + IsShipping.ToString() + ";"
                + "" + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ";") + ""
                + "" + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + ";") + ""
                + "" + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + ";") + ""
                + "" + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";") + ""
                + "" + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";") + ""
                + "IsDeleted=" + IsDeleted.ToString() + ";"
                + "SysRowVersion=" + SysRowVersion.ToString() + ";"
                + "" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ";") + ""
                + "";
        }

        public string ToStringUrl()
        {
            // Takes the flat form and strips every ";" and every "...", so the fields run together
            // with no separator.
            return ToStringUrlParameters(false).Replace(";", "").Replace("...", "").Replace(";", "");
        }


        /// <summary>
        /// Backing cache for the user parent; it stays null until the getter first finds a row.
        /// </summary>
        UserData _UserDataUserDataFK;
        [ForeignKey("UserDataFK"), InverseProperty("AddressBookUserUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                // Returns null for an unset key before any query is built.
                if (UserDataFK < 1)
                    return null;
                // Queries only while the cache is empty. The cached object is kept even if
                // UserDataFK is changed later. If no row matched, the cache stays null and the
                // next read queries again.
                if (_UserDataUserDataFK == null)
                {
                    // The key is an int, so the WHERE text holds only digits and an optional minus
                    // sign. FirstOrDefault keeps the first returned row, or null when there is
                    // none.
                    _UserDataUserDataFK = DTO.UserData_X("SELECT EntryID,EmployeeFK,UserGroupFK,Username,Password,FullName,ChangePasswordOn,ExpireOn,DefaultLanguageFK,IsActivated,IsAdmin,LastLoginOn,LoginFailedCounter,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbUserData WHERE EntryID=" + UserDataFK.ToString()).FirstOrDefault();
                }
                return _UserDataUserDataFK;
            }
        }



        /// <summary>
        /// Same lazy pattern as UserDataUserDataFK, except the key is nullable and only a null key
        /// skips the query.
        /// </summary>
        AddressCountry _AddressCountryAddressCountryFK;
        [ForeignKey("AddressCountryFK"), InverseProperty("AddressBookUserAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                if (AddressCountryFK == null)
                    return null;
                if (_AddressCountryAddressCountryFK == null)
                {
                    _AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT EntryID,Code,CodepageCode5,Name,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressCountry WHERE EntryID=" + AddressCountryFK.ToString()).FirstOrDefault();
                }
                return _AddressCountryAddressCountryFK;
            }
        }



        AddressState _AddressStateAddressStateFK;
        [ForeignKey("AddressStateFK"), InverseProperty("AddressBookUserAddressStateFKs")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get
            {
                if (AddressStateFK == null)
                    return null;
                if (_AddressStateAddressStateFK == null)
                {
                    _AddressStateAddressStateFK = DTO.AddressState_X("SELECT EntryID,AddressCountryFK,Code,Name,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressState WHERE EntryID=" + AddressStateFK.ToString()).FirstOrDefault();
                }
                return _AddressStateAddressStateFK;
            }
        }



        AddressTown _AddressTownAddressTownFK;
        [ForeignKey("AddressTownFK"), InverseProperty("AddressBookUserAddressTownFKs")]
        public virtual AddressTown AddressTownAddressTownFK
        {
            get
            {
                if (AddressTownFK == null)
                    return null;
                if (_AddressTownAddressTownFK == null)
                {
                    _AddressTownAddressTownFK = DTO.AddressTown_X("SELECT EntryID,AddressStateFK,Code,Name,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressTown WHERE EntryID=" + AddressTownFK.ToString()).FirstOrDefault();
                }
                return _AddressTownAddressTownFK;
            }
        }



        AddressStreet _AddressStreetAddressStreetFK;
        [ForeignKey("AddressStreetFK"), InverseProperty("AddressBookUserAddressStreetFKs")]
        public virtual AddressStreet AddressStreetAddressStreetFK
        {
            get
            {
                if (AddressStreetFK == null)
                    return null;
                if (_AddressStreetAddressStreetFK == null)
                {
                    _AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT EntryID,AddressTownFK,Code,Name,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressStreet WHERE EntryID=" + AddressStreetFK.ToString()).FirstOrDefault();
                }
                return _AddressStreetAddressStreetFK;
            }
        }



        AddressBuilding _AddressBuildingAddressBuildingFK;
        [ForeignKey("AddressBuildingFK"), InverseProperty("AddressBookUserAddressBuildingFKs")]
        public virtual AddressBuilding AddressBuildingAddressBuildingFK
        {
            get
            {
                // A plain-int key, so any value below 1 skips the query, matching the test in
                // ToStringUrlParameters.
                if (AddressBuildingFK < 1)
                    return null;
                if (_AddressBuildingAddressBuildingFK == null)
                {
                    _AddressBuildingAddressBuildingFK = DTO.AddressBuilding_X("SELECT EntryID,AddressStreetFK,Number,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressBuilding WHERE EntryID=" + AddressBuildingFK.ToString()).FirstOrDefault();
                }
                return _AddressBuildingAddressBuildingFK;
            }
        }



        AddressTypes _AddressTypesAddressTypesFK;
        [ForeignKey("AddressTypesFK"), InverseProperty("AddressBookUserAddressTypesFKs")]
        public virtual AddressTypes AddressTypesAddressTypesFK
        {
            get
            {
                if (AddressTypesFK == null)
                    return null;
                if (_AddressTypesAddressTypesFK == null)
                {
                    _AddressTypesAddressTypesFK = DTO.AddressTypes_X("SELECT EntryID,Code,Name,IsActive,IsDeleted,SysRowVersion,SysRowID,SysRef FROM tbAddressTypes WHERE EntryID=" + AddressTypesFK.ToString()).FirstOrDefault();
                }
                return _AddressTypesAddressTypesFK;
            }
        }


        /// <summary>
        /// Name of the stored procedure that every static command builder below puts into its EXEC
        /// text.
        /// </summary>
        static string _SysDataSP = "veltezaSysDataSPSmart";
        public static string SysDataSP { get { return _SysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
            " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' "
            + " ,@Search= " + MyCode.Utils.valNull(search) + " "
            + " ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " "
            + " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
;
        }

        public static string RowFirst(int id, string search = "")
        {
            return
            " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' "
            + " ,@Search = " + MyCode.Utils.valNull(search) + " "
            + " ,@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Same command text as RowFirst for the same arguments.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
            " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' "
            + " ,@Search = " + MyCode.Utils.valNull(search) + " "
            + " ,@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }


        /// <summary>
        /// Same command text as RowFirst for the same arguments.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
            " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' "
            + " ,@Search = " + MyCode.Utils.valNull(search) + " "
            + " ,@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Same command text as RowFirst for the same arguments.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
            " EXEC [dbo].[" + SysDataSP + "] @UserEntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " ,@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' "
            + " ,@Search = " + MyCode.Utils.valNull(search) + " "
            + " ,@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
;
        }
    }
}
