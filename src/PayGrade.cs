/*
 * Represents one row of tbPayGrade. Each column property is backed by a private field whose setter
 * sets IsModified only when the value actually changes. Foreign key setters also clear a cached
 * parent object, so the matching navigation getter queries the database again on its next read.
 * Child lists and parents are fetched through DTO *_X calls, using SQL text built from EntryID or
 * the key. Static methods only build exec text for the procedure named by SysDataSP. All ToString
 * variants rewrite the output of ToStringUrlParameters.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbPayGrade", Schema = "dbo")]
    public partial class PayGrade
    {

        public string _ModelName => "PayGrade";

        public string _TableName => "tbPayGrade";

        /// <summary>
        /// Fixed column list with no WHERE or ORDER BY, so run as is it returns every row of the
        /// table.
        /// </summary>
        public string _SelectSQL => @"SELECT tbPayGrade.EntryID, tbPayGrade.ParentFK, tbPayGrade.PayGradePayGroupFK, tbPayGrade.DepartmentDepartmentFK, tbPayGrade.UserDataUserdataFK, tbPayGrade.GradeName, tbPayGrade.CreatedBy, tbPayGrade.CreatedOn, tbPayGrade.UpdatedBy, tbPayGrade.UpdatedOn, tbPayGrade.IsDeleted, tbPayGrade.SysRowVersion, tbPayGrade.SysRef, tbPayGrade.PayGroupFK, tbPayGrade.ByUserID, tbPayGrade.UserdataFK, tbPayGrade.NextHigherStepWithinGrade, tbPayGrade.NextHigherGrade, tbPayGrade.PaySalaryScaleFK, tbPayGrade.GradeLevel, tbPayGrade.GradeStep, tbPayGrade.RankFK, tbPayGrade.PayGradeNextHigherStepWithinGrade, tbPayGrade.IsTaxFree, tbPayGrade.PayGradeNextHigherGrade, tbPayGrade.PaySalaryScalePaySalaryScaleFK, tbPayGrade.RankRankFK FROM tbPayGrade";

        /// <summary>
        /// Uses ToStringUrlParameters without parents and removes every "?" and "&amp;", so pairs
        /// run together: "?EntryID=5&amp;GradeName=A&amp;" becomes "EntryID=5GradeName=A". A "?"
        /// inside a value such as GradeName is removed as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(", ", ",").Replace("&", "");
        }

        /// <summary>
        /// Parents are included by default here. The replacements run over the whole text, nested
        /// parent text included, and they add no braces. "?EntryID=5&amp;GradeName=A&amp;" becomes
        /// "EntryID:5,GradeName:A,", and a parent segment PayGroupPayGroupFK_='…' becomes
        /// PayGroupPayGroupFK_:"…" with its own pairs converted the same way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace(", ", ",").Replace("=", ":").Replace("&", ",").Replace("'", "\"");
        }

        /// <summary>
        /// Writes each column as name=value&amp;. Nullable plain columns and empty strings write
        /// NULL, and EntryID below 1 also writes NULL. A null foreign key leaves no segment at all.
        /// With withParents, a set key is replaced by the loaded parent's own parameter text in
        /// single quotes, under the navigation name plus "_". That read can query the database and
        /// recurses with the same flag, so NextHigherGrade keeps walking up its chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example without parents: EntryID 0, GradeName null, PayGroupFK 3 gives
            // "?EntryID=NULL&GradeName=NULL&PayGroupFK=3&CreatedBy=NULL&…". DateTime values are
            // concatenated with the current culture's default format.
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "EntryID=NULL&") +
                (string.IsNullOrEmpty(GradeName) ? "GradeName=NULL&" : "GradeName=" + GradeName + "&") +
                (!PayGroupFK.HasValue ? "" : !withParents ? "PayGroupFK=" + PayGroupFK + "&" : "PayGroupPayGroupFK_='" + PayGroupPayGroupFK.ToStringUrlParameters(withParents) + "'&") +
                (!CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef=" + SysRef + "&") +
                (!DepartmentFK.HasValue ? "" : !withParents ? "DepartmentFK=" + DepartmentFK + "&" : "DepartmentDepartmentFK_='" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "'&") +
                (!UserdataFK.HasValue ? "" : !withParents ? "UserdataFK=" + UserdataFK + "&" : "UserDataUserdataFK_='" + UserDataUserdataFK.ToStringUrlParameters(withParents) + "'&") +
                (!NextHigherStepWithinGrade.HasValue ? "" : !withParents ? "NextHigherStepWithinGrade=" + NextHigherStepWithinGrade + "&" : "PayGradeNextHigherStepWithinGrade_='" + PayGradeNextHigherStepWithinGrade.ToStringUrlParameters(withParents) + "'&") +
                (!NextHigherGrade.HasValue ? "" : !withParents ? "NextHigherGrade=" + NextHigherGrade + "&" : "PayGradeNextHigherGrade_='" + PayGradeNextHigherGrade.ToStringUrlParameters(withParents) + "'&") +

                (!PaySalaryScaleFK.HasValue ? "" : !withParents ? "PaySalaryScaleFK=" + PaySalaryScaleFK + "&" : "PaySalaryScalePaySalaryScaleFK_='" + PaySalaryScalePaySalaryScaleFK.ToStringUrlParameters(withParents) + "'&") +
                (!GradeLevel.HasValue ? "GradeLevel=NULL&" : "GradeLevel=" + GradeLevel + "&") +
                (!GradeStep.HasValue ? "GradeStep=NULL&" : "GradeStep=" + GradeStep + "&") +
                (!RankFK.HasValue ? "" : !withParents ? "RankFK=" + RankFK + "&" : "RankRankFK_='" + RankRankFK.ToStringUrlParameters(withParents) + "'&") +
          "IsTaxFree=" + IsTaxFree + "&";
        }

        /// <summary>
        /// Like ToString but keeps ", " unchanged. Removing "&amp;" leaves no separator between
        /// pairs.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>		
        /// [GLFK( "EmployeePromotionsPromoteToGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsFromGLFKs(string sqlFilter = "")
        {
            // Returns promotions whose PromoteToGradeFK equals this EntryID. sqlFilter is appended
            // straight after the number, so it must start with a space. With EntryID 7 and " AND
            // IsDeleted = 0" the text is "WHERE EmployeePromotions.PromoteToGradeFK = 7 AND
            // IsDeleted = 0". The method has no await, so it runs synchronously and returns an
            // already completed task.
            return DTO.EmployeePromotions_X("WHERE EmployeePromotions.PromoteToGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "EmployeePromotionsPromoteFromGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsToGLFKs(string sqlFilter = "")
        {
            // Matches PromoteFromGradeFK instead. Like the method above it passes only a WHERE
            // clause, whereas the methods below pass a full SELECT.
            return DTO.EmployeePromotions_X("WHERE EmployeePromotions.PromoteFromGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "LeaveEntitlementPayGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<LeaveEntitlement>> LeaveEntitlementPayGradeFKs(string sqlFilter = "")
        {
            // Leave entitlement rows whose PayGradeFK equals this EntryID, with sqlFilter appended
            // after the number.
            return DTO.LeaveEntitlement_X("SELECT * FROM tbLeaveEntitlement WHERE PayGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayGradeNextHigherStepWithinGrade")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayGrade>> PayGradeNextHigherStepWithinGrades(string sqlFilter = "")
        {
            // Grades whose NextHigherStepWithinGrade points at this row, which are the grades that
            // step up to this one.
            return DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE tbPayGrade.NextHigherStepWithinGrade = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayGradeNextHigherGrade")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayGrade>> PayGradeNextHigherGrades(string sqlFilter = "")
        {
            // Grades whose NextHigherGrade points at this row.
            return DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE tbPayGrade.NextHigherGrade = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayGradeAmountPayGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayGradeAmount>> PayGradeAmountPayGradeFKs(string sqlFilter = "")
        {
            // Amount rows linked by PayGradeFK to this EntryID.
            return DTO.PayGradeAmount_X("SELECT * FROM tbPayGradeAmount WHERE PayGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayGradeEmployeePayGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayGradeEmployee>> PayGradeEmployeePayGradeFKs(string sqlFilter = "")
        {
            // Employee links whose PayGradeFK equals this EntryID.
            return DTO.PayGradeEmployee_X("SELECT * FROM tbPayGradeEmployee WHERE PayGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayGradeEntitlementPayGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayGradeEntitlement>> PayGradeEntitlementPayGradeFKs(string sqlFilter = "")
        {
            // Entitlement rows linked to this grade by PayGradeFK.
            return DTO.PayGradeEntitlement_X("SELECT * FROM tbPayGradeEntitlement WHERE PayGradeFK = " + EntryID + sqlFilter);
        }

        /// <summary>		
        /// [GLFK( "PayHistoryPayGradeFK")]	    
        /// </summary>		
        public virtual async Task<ICollection<PayHistory>> PayHistoryPayGradeFKs(string sqlFilter = "")
        {
            // Pay history rows recorded against this grade.
            return DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE PayGradeFK = " + EntryID + sqlFilter);
        }


        /// <summary>
        /// Read-only navigation that the PayGroupFK column resolves. Nothing can assign a parent
        /// object directly; change PayGroupFK instead.
        /// </summary>
        [ForeignKey("PayGroupFK")]
        [InverseProperty("PayGradePayGroupFKs")]
        public virtual PayGroup PayGroupPayGroupFK
        {
            get
            {
                // With no key it returns null without touching the cache. Otherwise it returns the
                // cached object, or queries and caches the first match. When no row matches,
                // FirstOrDefault yields null and the cache stays empty, so every later read
                // queries again.
                return (PayGroupFK.HasValue ? _PayGroupPayGroupFK ?? (_PayGroupPayGroupFK = DTO.PayGroup_X("SELECT * FROM tbPayGroup WHERE tbPayGroup.EntryID = " + PayGroupFK).FirstOrDefault()) : null);
            }
        }
        /// <summary>
        /// Cache for the getter above. The PayGroupFK setter resets it.
        /// </summary>
        private PayGroup _PayGroupPayGroupFK;

        [ForeignKey("DepartmentFK")]
        [InverseProperty("PayGradeDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Same lazy load and cache pattern, keyed by DepartmentFK.
                return (DepartmentFK.HasValue ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE tbDepartment.EntryID = " + DepartmentFK).FirstOrDefault()) : null);
            }
        }
        private Department _DepartmentDepartmentFK;

        [ForeignKey("UserdataFK")]
        [InverseProperty("PayGradeUserdataFKs")]
        public virtual UserData UserDataUserdataFK
        {
            get
            {
                // Loads the UserData row for UserdataFK, caching the first match.
                return (UserdataFK.HasValue ? _UserDataUserdataFK ?? (_UserDataUserdataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE tbUserData.EntryID = " + UserdataFK).FirstOrDefault()) : null);
            }
        }
        private UserData _UserDataUserdataFK;

        [ForeignKey("NextHigherStepWithinGrade")]
        [InverseProperty("PayGradeNextHigherStepWithinGrades")]
        public virtual PayGrade PayGradeNextHigherStepWithinGrade
        {
            get
            {
                // Self-reference to another tbPayGrade row. Its own navigation can load the next
                // step in turn, one query per level.
                return (NextHigherStepWithinGrade.HasValue ? _PayGradeNextHigherStepWithinGrade ?? (_PayGradeNextHigherStepWithinGrade = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE tbPayGrade.EntryID = " + NextHigherStepWithinGrade).FirstOrDefault()) : null);
            }
        }
        private PayGrade _PayGradeNextHigherStepWithinGrade;

        [ForeignKey("NextHigherGrade")]
        [InverseProperty("PayGradeNextHigherGrades")]
        public virtual PayGrade PayGradeNextHigherGrade
        {
            get
            {
                // Self-reference to the next higher grade, loaded and cached the same way.
                return (NextHigherGrade.HasValue ? _PayGradeNextHigherGrade ?? (_PayGradeNextHigherGrade = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE tbPayGrade.EntryID = " + NextHigherGrade).FirstOrDefault()) : null);
            }
        }
        private PayGrade _PayGradeNextHigherGrade;

        [ForeignKey("PaySalaryScaleFK")]
        [InverseProperty("PayGradePaySalaryScaleFKs")]
        public virtual PaySalaryScale PaySalaryScalePaySalaryScaleFK
        {
            get
            {
                // Loads the salary scale for PaySalaryScaleFK, caching the first match.
                return (PaySalaryScaleFK.HasValue ? _PaySalaryScalePaySalaryScaleFK ?? (_PaySalaryScalePaySalaryScaleFK = DTO.PaySalaryScale_X("SELECT * FROM tbPaySalaryScale WHERE EntryID = " + PaySalaryScaleFK).FirstOrDefault()) : null);
            }
        }
        private PaySalaryScale _PaySalaryScalePaySalaryScaleFK;

        [ForeignKey("RankFK")]
        [InverseProperty("PayGradeRankFKs")]
        public virtual Rank RankRankFK
        {
            get
            {
                // Loads the rank row for RankFK, caching the first match.
                return (RankFK.HasValue ? _RankRankFK ?? (_RankRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE tbRank.EntryID = " + RankFK).FirstOrDefault()) : null);
            }
        }
        private Rank _RankRankFK;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                   " @UserId  = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ",@Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ",@Search=" + Utils.valNull(search) +
                   ",@Action = 'ALL',@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                   ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @UserId  = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ",@Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ",@Search=" + Utils.valNull(search) +
                   ",@Action = 'FIRST',@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @UserId  = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ",@Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ",@Search=" + Utils.valNull(search) +
                   ",@Action = 'LAST',@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @UserId  = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ",@Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ",@Search=" + Utils.valNull(search) +
                   ",@Action = 'PREVIOUS',@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @UserId  = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                   ",@Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   ",@Search=" + Utils.valNull(search) +
                   ",@Action = 'NEXT',@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>      
        /// Primary Key.
        /// </summary>       
        [Required]	    
        public int EntryID { get; set; } // EntryID (Primary key)

        /// <summary>
        /// Hides the backing field from the debugger so only the property shows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _GradeName; // GradeName (length: 60)
        /// <summary>		
        /// Column name in table: GradeName, Max length: 60 characters    
        /// </summary>		
        [MaxLength(60)]	    
        public string GradeName
        {
            get { return _GradeName; }
            // string.Equals is ordinal and accepts null, so assigning the same text keeps
            // IsModified unchanged. Changing null to "" counts as a change.
            set { if (!string.Equals(value, _GradeName)) { _GradeName = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PayGroupFK; // PayGroupFK
        /// <summary>		
        /// Column name in table: PayGroupFK    
        /// </summary>		
        [ForeignKey("PayGroupPayGroupFK")]	    
        public int? PayGroupFK
        {
            get { return _PayGroupFK; }
            // Nullable Equals handles a null value without throwing. A real change also clears the
            // cached parent so the next PayGroupPayGroupFK read uses the new key.
            set { if (!value.Equals(_PayGroupFK)) { _PayGroupFK = value; IsModified = true; _PayGroupPayGroupFK = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy; // CreatedBy
        /// <summary>		
        /// Column name in table: CreatedBy    
        /// </summary>		
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            // IsModified is only ever set to true here. Nothing in this class resets it.
            set { if (!value.Equals(_CreatedBy)) { _CreatedBy = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn; // CreatedOn
        /// <summary>		
        /// Column name in table: CreatedOn    
        /// </summary>		
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            // DateTime equality compares ticks only, so a value that differs only in Kind is not
            // treated as a change.
            set { if (!value.Equals(_CreatedOn)) { _CreatedOn = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy; // UpdatedBy
        /// <summary>		
        /// Column name in table: UpdatedBy    
        /// </summary>		
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            // Same change check as CreatedBy.
            set { if (!value.Equals(_UpdatedBy)) { _UpdatedBy = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn; // UpdatedOn
        /// <summary>		
        /// Column name in table: UpdatedOn    
        /// </summary>		
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            // Same tick-based change check as CreatedOn.
            set { if (!value.Equals(_UpdatedOn)) { _UpdatedOn = value; IsModified = true; } }
        }

        /// <summary>		
        /// Column name in table: IsDeleted 
        /// </summary>		
        [Required]	    
        public bool IsDeleted { get; set; } // IsDeleted

        /// <summary>      
        /// SQL Server row version, loaded into API.       
        /// </summary>       
        [Required]	    
        public long SysRowVersion { get; set; } // SysRowVersion

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef; // SysRef (length: 25)
        /// <summary>		
        /// Column name in table: SysRef, Max length: 25 characters    
        /// </summary>		
        [MaxLength(25)]	    
        public string SysRef
        {
            get { return _SysRef; }
            // Unlike these setters, the IsDeleted and SysRowVersion auto-properties never set
            // IsModified.
            set { if (!string.Equals(value, _SysRef)) { _SysRef = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _DepartmentFK; // DepartmentFK
        /// <summary>		
        /// Column name in table: DepartmentFK    
        /// </summary>		
        [ForeignKey("DepartmentDepartmentFK")]	    
        public int? DepartmentFK
        {
            get { return _DepartmentFK; }
            // Clears the Department cache on change.
            set { if (!value.Equals(_DepartmentFK)) { _DepartmentFK = value; IsModified = true; _DepartmentDepartmentFK = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UserdataFK; // UserdataFK
        /// <summary>		
        /// Column name in table: UserdataFK    
        /// </summary>		
        [ForeignKey("UserDataUserdataFK")]	    
        public int? UserdataFK
        {
            get { return _UserdataFK; }
            // Clears the UserData cache on change.
            set { if (!value.Equals(_UserdataFK)) { _UserdataFK = value; IsModified = true; _UserDataUserdataFK = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _NextHigherStepWithinGrade; // NextHigherStepWithinGrade
        /// <summary>		
        /// Column name in table: NextHigherStepWithinGrade    
        /// </summary>		
        [ForeignKey("PayGradeNextHigherStepWithinGrade")]	    
        public int? NextHigherStepWithinGrade
        {
            get { return _NextHigherStepWithinGrade; }
            // Clears the cached next-step grade on change.
            set { if (!value.Equals(_NextHigherStepWithinGrade)) { _NextHigherStepWithinGrade = value; IsModified = true; _PayGradeNextHigherStepWithinGrade = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _NextHigherGrade; // NextHigherGrade
        /// <summary>		
        /// Column name in table: NextHigherGrade    
        /// </summary>		
        [ForeignKey("PayGradeNextHigherGrade")]	    
        public int? NextHigherGrade
        {
            get { return _NextHigherGrade; }
            // Clears the cached next grade on change.
            set { if (!value.Equals(_NextHigherGrade)) { _NextHigherGrade = value; IsModified = true; _PayGradeNextHigherGrade = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PaySalaryScaleFK; // PaySalaryScaleFK
        /// <summary>		
        /// Column name in table: PaySalaryScaleFK    
        /// </summary>		
        [ForeignKey("PaySalaryScalePaySalaryScaleFK")]	    
        public int? PaySalaryScaleFK
        {
            get { return _PaySalaryScaleFK; }
            // Clears the salary scale cache on change.
            set { if (!value.Equals(_PaySalaryScaleFK)) { _PaySalaryScaleFK = value; IsModified = true; _PaySalaryScalePaySalaryScaleFK = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _GradeLevel; // GradeLevel
        /// <summary>		
        /// Column name in table: GradeLevel    
        /// </summary>		
        public byte? GradeLevel
        {
            get { return _GradeLevel; }
            // Holds 0 to 255, or null, which ToStringUrlParameters writes as NULL.
            set { if (!value.Equals(_GradeLevel)) { _GradeLevel = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _GradeStep; // GradeStep
        /// <summary>		
        /// Column name in table: GradeStep    
        /// </summary>		
        public byte? GradeStep
        {
            get { return _GradeStep; }
            // Same range and NULL output as GradeLevel.
            set { if (!value.Equals(_GradeStep)) { _GradeStep = value; IsModified = true; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _RankFK; // RankFK
        /// <summary>		
        /// Column name in table: RankFK    
        /// </summary>		
        [ForeignKey("RankRankFK")]	    
        public int? RankFK
        {
            get { return _RankFK; }
            // Clears the cached rank on change.
            set { if (!value.Equals(_RankFK)) { _RankFK = value; IsModified = true; _RankRankFK = null; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsTaxFree; // IsTaxFree
        /// <summary>		
        /// Column name in table: IsTaxFree    
        /// </summary>		
        public bool IsTaxFree
        {
            get { return _IsTaxFree; }
            // Not nullable, so ToStringUrlParameters always writes True or False.
            set { if (!value.Equals(_IsTaxFree)) { _IsTaxFree = value; IsModified = true; } }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Set by the column setters when a value changes.
        public bool IsModified { get; set; }
        // Columns BusinessLogic.OverTimeProcessing-PayGrade.cs reads on PayGrade.
        public int FullNotchIncrease { get; set; }
        /// <summary>
        /// Plain auto-properties, absent from _SelectSQL and from ToStringUrlParameters. Setting
        /// them never sets IsModified.
        /// </summary>
        public int MaximumSalary { get; set; }
        public int MinimumSalary { get; set; }
        /// <summary>
        /// Declared as int.
        /// </summary>
        public int Name { get; set; }
    }
}
