/*
 * Holds one row of tbAddressStreetAdjoin, which links up to three tbAddressStreetList entries
 * through the keys Adjoin0, Adjoin1 and Adjoin2, and turns it into text. Parent list rows load
 * lazily on first read of their properties and stay cached in the private fields, while child
 * street rows are fetched again on every call. The string methods all post-process
 * ToStringUrlParameters. The static methods build EXEC text for a procedure whose name every
 * instance shares, inserting the current session's user and session ID.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Database Model rows
    /// </summary>
    [Table("tbAddressStreetAdjoin", Schema = "dbo")]
    public partial class AddressStreetAdjoin
    {
        #region Declaration

        /// <summary>
        /// Cache for the parent row found through Adjoin0; it is filled on the first read that
        /// finds a row, and nothing in the class clears it afterwards.
        /// </summary>
        private AddressStreetList _adjoin0 = null;

        private AddressStreetList _adjoin1 = null;

        private AddressStreetList _adjoin2 = null;

        #endregion


        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AddressStreetAdjoin()
        {
        }

        #endregion




        #region General

        /// <summary>
        /// Static, so one value serves every instance and every call to ALL and the Row methods;
        /// assigning SysDataSP changes it for the whole process.
        /// </summary>
        private static string _SysDataSP = "usp_AddressStreetAdjoin";

        /// <summary>
        /// For Model Name
        /// </summary>
        public string _ModelName
        {
            get { return "AddressStreetAdjoin"; }
        }

        /// <summary>
        /// For Database Table
        /// </summary>
        public string _TableName
        {
            get { return "tbAddressStreetAdjoin"; }
        }

        /// <summary>
        /// For Select Statements
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbAddressStreetAdjoin WITH (NOLOCK)\n"; }
        }

        #endregion







        #region ToString methods

        /// <summary>
        /// Convert the class to string format
        /// </summary>
        public override string ToString()
        {
            // Parents appear as plain key numbers because withParents defaults to false, and the
            // last replacement drops the StringJson=new, prefix. For EntryID 5 and Adjoin0 3 the
            // text begins EntryID=5,Adjoin0=3,.
            return ToStringUrlParameters().Replace("new ", "").Replace("Service.", "").Replace("StringJson=new,", "");
        }

        /// <summary>
        /// withParents defaults to true, so each set key reads its parent property, which may run a
        /// query, and nests that row's text in brackets. The replacements unwrap quotes next to
        /// brackets and unescape inner quotes, but the StringJson=new, prefix is kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("new ", "").Replace("Service.", "")
                .Replace("[\"", "[").Replace("\"]", "]").Replace("\\\"", "\"");
        }

        /// <summary>
        /// For URL format parameter
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 are left out entirely, while empty nullable fields are still written as
            // null. With withParents true the parent property is dereferenced directly, so a key
            // with no matching row throws a NullReferenceException. Example: EntryID 0 and Adjoin0
            // 7 without parents give StringJson=new,Adjoin0=7,CreatedBy=null, and so on.
            return "StringJson=new," +
                (EntryID < 1 ? "" :
                    "EntryID=" + EntryID.ToString() + ",") +
                (Adjoin0 < 1 ? "" :
                    (withParents
                        ? "Adjoin0=[" + AddressStreetListAdjoin0.ToStringUrlParameters(withParents) + "],"
                        : "Adjoin0=" + Adjoin0.ToString() + ",")) +
                (Adjoin1 < 1 ? "" :
                    (withParents
                        ? "Adjoin1=[" + AddressStreetListAdjoin1.ToStringUrlParameters(withParents) + "],"
                        : "Adjoin1=" + Adjoin1.ToString() + ",")) +
                (Adjoin2 < 1 ? "" :
                    (withParents
                        ? "Adjoin2=[" + AddressStreetListAdjoin2.ToStringUrlParameters(withParents) + "],"
                        : "Adjoin2=" + Adjoin2.ToString() + ",")) +
                (CreatedBy == null ? "CreatedBy=null," :
                    "CreatedBy=" + CreatedBy.ToString() + ",") +
                (CreatedOn == null ? "CreatedOn=null," :
                    "CreatedOn=" + CreatedOn.ToString() + ",") +
                (UpdatedBy == null ? "UpdatedBy=null," :
                    "UpdatedBy=" + UpdatedBy.ToString() + ",") +
                (UpdatedOn == null ? "UpdatedOn=null," :
                    "UpdatedOn=" + UpdatedOn.ToString() + ",") +
                "IsDeleted=" + IsDeleted.ToString() + ",\n  " +
                "SysRowVersion=" + SysRowVersion.ToString() + "," +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=null," :
                    "SysRef=" + SysRef + ",") +
                (AdjoinCount == null ? "AdjoinCount=null," :
                    "AdjoinCount=" + AdjoinCount.ToString() + ",") +
                "\n";
        }

        /// <summary>
        /// For browser query
        /// </summary>
        public string ToStringUrl()
        {
            // Removing every comma and newline runs the fields together and leaves the two spaces
            // after IsDeleted, so EntryID 5 with no other keys gives
            // StringJson=newEntryID=5CreatedBy=null and so on.
            return ToStringUrlParameters().Replace("new ", "").Replace("\n", "").Replace(",", "");
        }


        #endregion
        #region Parent Models


        /// <summary>
        /// Parent with Key:Adjoin0
        /// </summary>
        [InverseProperty("AddressStreetAdjoinAdjoin0s")]
        [ForeignKey("Adjoin0")]
        public virtual AddressStreetList AddressStreetListAdjoin0
        {
            get
            {
                // A key below 1 means no parent, so no query runs and the cache is not touched.
                if (Adjoin0 < 1) return null;

                // The ?? returns the cached row when there is one. When the lookup finds no row,
                // FirstOrDefault yields null, the cache stays empty and the next read queries
                // again.
                return _adjoin0 ?? (_adjoin0 = DTO.AddressStreetList_X("SELECT * FROM tbAddressStreetList WHERE EntryID=" + Adjoin0.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Parent with Key:Adjoin1
        /// </summary>
        [InverseProperty("AddressStreetAdjoinAdjoin1s")]
        [ForeignKey("Adjoin1")]
        public virtual AddressStreetList AddressStreetListAdjoin1
        {
            get
            {
                if (Adjoin1 < 1) return null;

                return _adjoin1 ?? (_adjoin1 = DTO.AddressStreetList_X("SELECT * FROM tbAddressStreetList WHERE EntryID=" + Adjoin1.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Parent with Key:Adjoin2
        /// </summary>
        [InverseProperty("AddressStreetAdjoinAdjoin2s")]
        [ForeignKey("Adjoin2")]
        public virtual AddressStreetList AddressStreetListAdjoin2
        {
            get
            {
                if (Adjoin2 < 1) return null;

                return _adjoin2 ?? (_adjoin2 = DTO.AddressStreetList_X("SELECT * FROM tbAddressStreetList WHERE EntryID=" + Adjoin2.ToString()).FirstOrDefault());
            }
        }

        #endregion












        /// <summary>
        /// The streets whose AddressStreetAdjoinFK is this record.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AddressStreet>> AddressStreetAddressStreetAdjoinFKs(string sqlFilter = "")
        {
            // Nothing is cached here: each call asks DataHelper.ObjectListAsync for AddressStreet
            // rows whose AddressStreetAdjoinFK equals this EntryID, passing sqlFilter through
            // unchanged.
            return await DataHelper.ObjectListAsync<AddressStreet>(null, "AddressStreetAdjoinFK", EntryID, sqlFilter);
        }

        #region Database

        /// <summary>
        /// For Database Stored Procedure
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            // The getter is private, so only this class reads the name; a set affects all later
            // text built by ALL and the Row methods.
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns a SQL Command line
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values are read when the text is built and are not stored on the row. Page
            // numbers use the invariant culture, so pageNo 2 and pageSize 25 end the text with
            // ,@PageNo=2,@PageSize=25.
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Search=" + MyCode.Utils.valNull(search) + "" +
                ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "" +
                ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "")
        {
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Search=" + MyCode.Utils.valNull(search) + "" +
                ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Search=" + MyCode.Utils.valNull(search) + "" +
                ",@EntryID_Last=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Search=" + MyCode.Utils.valNull(search) + "" +
                ",@EntryID_Previous=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Search=" + MyCode.Utils.valNull(search) + "" +
                ",@EntryID_Next=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }


        #endregion


        /// <summary>
        /// Parent keys; any value below 1, including the default 0, counts as no parent in the
        /// parent properties and the string methods.
        /// </summary>
        public int Adjoin0 { get; set; }
        public int Adjoin1 { get; set; }
        public int Adjoin2 { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Below 1 it is left out of the string output; it is also the value matched against
        /// AddressStreetAdjoinFK when child streets are loaded.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? AdjoinCount { get; set; }

        /// <summary>
        /// Gives the row the session's user as its creator when it has none; returns the row.
        /// </summary>
        public AddressStreetAdjoin AddUser()
        {
            // Any existing value, even 0, is kept, and the update columns and dates are left
            // alone; returning this lets the call be chained.
            if (!CreatedBy.HasValue)
                CreatedBy = MyCode.Utils.GetDBInt32Null(MyCode.Utils.GetSessionValue(Sessions.UserEntryID));
            return this;
        }
    }
}
