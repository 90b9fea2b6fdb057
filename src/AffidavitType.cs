/*
 * Maps tbAffidavitType rows to AffidavitType objects and turns objects and search criteria into
 * text. ToStringUrlParameters serializes the fields, and ToString, ToStringJson and ToStringUrl
 * each rewrite that text by character replacement. Navigation members build SELECT text from
 * EntryID or ParentFK and pass it to DTO methods, caching the parent row once it has been read.
 * The static methods and AffidavitType_Search.Search build EXEC statements from a settable
 * procedure name and the current session values, and return the text without running it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbAffidavitType", Schema = "dbo")]
    public partial class AffidavitType
    {
        #region Model ErpWebMedical


        /// <summary>
        /// Sets nothing, so EntryID starts at 0 and ParentFK at null: a new object has no parent
        /// and serializes with an empty EntryID value.
        /// </summary>
        public AffidavitType()
        {
            #region Default construsctor


            #endregion
        }



        /// Data Object for QueryExcute method to be OK.
        /// </summary>
        private static string _SysDataSP = "sp_SelectAll";

        /// <summary>
        /// Data object provider for method Query Excute method. 
        /// </summary>
        public static string SysDataSP
        {
            // Only this class can read the name. The backing field is static, so one assignment
            // changes the text of every later ALL and Row call for this type, in every request.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Get name of object.
        /// </summary>
        /// <returns></returns>
        public string _ModelName
        {
            get
            {
                return "AffidavitType";
            }
        }

        /// <summary>
        /// Get name of table.
        /// </summary>
        /// <returns></returns>
        public string _TableName
        {
            get
            {
                return "tbAffidavitType";
            }
        }

        /// <summary>
        /// Get query.
        /// </summary>
        /// <returns>Select query.</returns>
        public string _SelectSQL
        {
            get
            {
                return " SELECT * FROM tbAffidavitType";
            }
        }

        /// <summary>
        /// AffidavitType Class to JSON string.
        /// </summary>
        /// <returns>string.</returns>
        public override string ToString()
        {
            // Serializes without parents and swaps separators. For EntryID 5, name Oath, no
            // ParentFK, IsDeleted false, SysRowVersion 0 and no SysRef,
            // ?&EntryID=5&&AffidavitTypeName=Oath&&IsDeleted=False&SysRowVersion=0&&SysRef=
            // becomes
            // |EntryID:5||AffidavitTypeName:Oath||IsDeleted:False|SysRowVersion:0||SysRef:. An &
            // or = inside the name is replaced too.
            return ToStringUrlParameters().Replace("&", "|").Replace("=", ":").Replace("?", "");
        }

        /// <summary>
        /// AffidavitType Class to JSON and removed comma to uri request.
        /// </summary>
        /// <returns>string.</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so a set ParentFK loads the parent through
            // AffidavitTypeParentFK and nests its whole text, repeating up the ancestor chain with
            // a query for each uncached step. Quotes are dropped, spaces and %20 become +, and the
            // leading ? stays.
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":").Replace("\"", "").Replace(" ", "+").Replace("%20", "+");
        }

        /// <summary>
        /// Every part starts with &amp; and most end with one, so pairs are usually split by
        /// &amp;&amp;. A null part adds nothing, because concatenating null gives an empty string.
        /// The EntryID, AffidavitTypeName, IsDeleted, SysRowVersion and SysRef keys always appear;
        /// the other keys appear only when set.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 leaves its key empty (?&EntryID=&AffidavitTypeName=...). With
            // withParents true and ParentFK 3, the value is the parent's own text,
            // &ParentFK=?&EntryID=3&&..., nested inside this one. Dates use DateTime.ToString, so
            // their format follows the current culture.
            return "?" + "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "&" : "")
                                                        + ((String.IsNullOrEmpty(AffidavitTypeName)) ? "&AffidavitTypeName=no-name" : "&AffidavitTypeName=" + AffidavitTypeName.ToString() + "&")
                                                        + ((ParentFK == null) ? "" : (withParents) ? "&ParentFK=" + AffidavitTypeParentFK.ToStringUrlParameters(withParents) + "&" : "&ParentFK=" + ParentFK.ToString() + "&")
                                                        + ((CreatedBy == null) ? null : "&CreatedBy=" + CreatedBy.ToString() + "&")
                                                        + ((CreatedOn == null) ? null : "&CreatedOn=" + CreatedOn.ToString() + "&")
                                                        + ((UpdatedBy == null) ? null : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                                                        + ((UpdatedOn == null) ? null : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                                                        + "&IsDeleted=" + IsDeleted.ToString()
                                                        + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                                                        + ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : ("&SysRef=" + SysRef + "&"))
                                                        + "";
        }

        /// <summary>
        /// AffidavitType Class to JSON and removed comma and "?" to uri query string.
        /// </summary>
        /// <returns>string.</returns>
        public string ToStringUrl()
        {
            // Removes the ? and every &, so the pairs run together: the ToString example becomes
            // EntryID=5AffidavitTypeName=OathIsDeleted=FalseSysRowVersion=0SysRef=.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        #region Relational tables

        /// <summary>
        /// If exist retrun list of Affidavit AffidavitTypeFK.
        /// Getting first time when this table is loaded and when is use. 
        /// </summary>
        /// <param name="sqlFilter">Use ? to start filter.</param>
        /// <example>?EntryID=10.</example>
        /// <returns>Last list or empty null category list.</returns>
        public virtual async Task<ICollection<Affidavit>> AffidavitAffidavitTypeFKs(string sqlFilter = "")
        {
            // Hands DTO.Affidavit_X SELECT text keyed on this EntryID and returns its result. A
            // nonempty filter loses every ? and is appended after an &, so EntryID 5 with
            // ?IsDeleted=0 gives SELECT * FROM tbAffidavit WHERE AffidavitTypeFK=5&IsDeleted=0.
            // There is no await, so the work finishes before the task is returned.
            return DTO.Affidavit_X("SELECT * FROM tbAffidavit WHERE AffidavitTypeFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : ("&" + sqlFilter.Replace("?", "")).ToString()));
        }

        /// <summary>
        /// If exist retrun list of AffidavitType AffidavitTypeParentFK.
        /// Getting first time when this table is loaded and when is use. 
        /// </summary>
        /// <param name="sqlFilter">Use ? to start filter.</param>
        /// <example>?EntryID=10.</example>
        /// <returns>Last list or empty null category list.</returns>
        public virtual async Task<ICollection<AffidavitType>> AffidavitTypeParentFKs(string sqlFilter = "")
        {
            // Same pattern for child types: it selects rows whose ParentFK equals this EntryID,
            // which is the inverse side of AffidavitTypeParentFK.
            return DTO.AffidavitType_X("SELECT * FROM tbAffidavitType WHERE ParentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : ("&" + sqlFilter.Replace("?", "")).ToString()));
        }





        /// <summary>
        /// AffidavitType let access to the ForeignKey.
        /// AffidavitType row's is getting when this property is first read.
        /// </summary>
        private AffidavitType _AffidavitTypeParentFK;
        [ForeignKey("ParentFK")]
        [InverseProperty("AffidavitTypeParentFKs")]
        public virtual AffidavitType AffidavitTypeParentFK
        {
            get
            {
                // A null ParentFK returns null with no query. Otherwise the first read fetches the
                // row whose EntryID equals ParentFK and keeps it, and later reads return that
                // object even if ParentFK has changed. When no row matches, FirstOrDefault gives
                // null, nothing is kept, and the next read queries again.
                if (this.ParentFK.HasValue) return _AffidavitTypeParentFK ?? (_AffidavitTypeParentFK = DTO.AffidavitType_X("SELECT * FROM tbAffidavitType WHERE EntryID=" + this.ParentFK).FirstOrDefault()); else return null;
            }
        }


        #endregion
        #region Table Operator


        #region ALL

        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
                    ,@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion //ALL

        #region Rows First


        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'FirstPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'LastPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'PreviousPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
                    ,@Search = " + MyCode.Utils.valNull(search) + @"
                    ,@CommendLine = 'NextPaging'
                    ,@id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion
        #endregion
        #endregion
        public string AffidavitTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// EntryID drives both the serialized key and the WHERE clauses of the navigation members;
        /// a value below 1 is left out of the serialized text only.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? ParentFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }


    /// <summary>
    /// CollectionQuery class provides API to sql apps and other.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AffidavitType_Search
    {
        #region Constructor
        public AffidavitType_Search()
        {
            /// <summary>
            /// Default constructor.
            /// </summary>
        }
        #endregion

        #region Fields

        /// <summary>
        /// Data Object for QueryExcute method to be OK.
        /// </summary>
        private string _SysDataSP = "sp_SelectAll";

        /// <summary>
        /// Data object provider for method Query Excute method. 
        /// </summary>
        public string SysDataSP
        {
            // Per instance, unlike AffidavitType.SysDataSP. Bind excludes it from MVC model
            // binding, so request values do not set it; only code does.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Search using 
        /// </summary>
        /// <returns>SQL string.</returns>
        public string Search()
        {
            // Adds a parameter only for each filter that is set. With EntryID_1 3 and ParentFK_2
            // 9, the text ends ,@EntryID_1= <valNull("3", true)>,@ParentFK_2= <valNull("9",
            // true)>. No search or paging parameters are sent, and the name filter passes false to
            // valNull where the numeric filters pass true.
            return @"EXEC " + SysDataSP + @" @ParentID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                    ,@ParentSession = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    //filterEntryID_1
                    + ((EntryID_1 == null) ? "" : ",@EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "")
                    //filterEntryID_2
                    + ((EntryID_2 == null) ? "" : ",@EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "")
                    //filterAffidavitTypeName_1
                    + ((AffidavitTypeName_1 == null) ? "" : ",@AffidavitTypeName_1= " + MyCode.Utils.valNull(AffidavitTypeName_1, false))
                    //filterParentFK_1
                    + ((ParentFK_1 == null) ? "" : ",@ParentFK_1= " + MyCode.Utils.valNull(ParentFK_1.ToString(), true) + "")
                    //filterParentFK_2
                    + ((ParentFK_2 == null) ? "" : ",@ParentFK_2= " + MyCode.Utils.valNull(ParentFK_2.ToString(), true) + "")
                    ;
        }
        #endregion
        public string AffidavitTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
    }
}
