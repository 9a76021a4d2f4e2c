/*
 * Holds one patrol record row as column properties, each made of a stored value, an assigned flag
 * and a null-request flag, kept so a caller can tell which columns were written and which were
 * explicitly set to database null. Writing a column's value property stores the value, marks the
 * column assigned and cancels any earlier null request. Writing true to its DBNull property marks
 * the column both assigned and null without touching the stored value, and writing false throws.
 * Until a column is written, its value is just the default of its C# type, and only the assigned
 * flag tells that apart from a deliberate write. No member reads or changes another column, so
 * columns can be set in any order, and only the last write within one column's trio decides its
 * flags.
 */
using System;

namespace SoltaRix
{
    /// <summary>
    /// SOLLAZO_Model 的摘要说明(SqlServer2016)
    /// </summary>
    public class SOLLAZO_PatrolRecord_Model
    {
        #region ========属性字段========
        /// <summary>
        /// uniqueidentifier  主键
        /// </summary>
        private System.Guid _pr_id;
        /// <summary>
        /// After DBNull_pr_id = true followed by pr_id = g, the key reads g, IsAssignment_pr_id is
        /// true and DBNull_pr_id is false, whatever the flags held before.
        /// </summary>
        public System.Guid pr_id
        {
            get { return _pr_id; }
            set
            {
                _pr_id = value;
                // The assigned flag is set on every write, even when the same value is written
                // again, so it records that a write happened rather than that the value changed.
                _isAssignment_pr_id = true;
                // Clearing the null flag here is the only way to undo DBNull_pr_id = true, because
                // that property's setter rejects false.
                _DBNull_pr_id = false;
            }
        }
        private bool _isAssignment_pr_id;
        /// <summary>
        /// Read and written freely with no side effects; setting it to false leaves DBNull_pr_id as
        /// it is, so a null request can stay recorded while the column reads as unassigned.
        /// </summary>
        public bool IsAssignment_pr_id
        {
            get { return _isAssignment_pr_id; }
            set { _isAssignment_pr_id = value; }
        }
        private bool _DBNull_pr_id;
        /// <summary>
        /// A null request does not touch _pr_id, and the pr_id getter keeps returning whatever was
        /// last stored, so a caller must check this flag before using that value.
        /// </summary>
        public bool DBNull_pr_id
        {
            get { return _DBNull_pr_id; }
            set
            {
                // Accepting true sets both flags, so a null request is always also an assignment.
                if (value)
                {
                    _DBNull_pr_id = true;
                    _isAssignment_pr_id = true;
                }
                else
                {
                    // Writing false throws a plain System.Exception whose message says false is
                    // not allowed and that the value property should be assigned instead to cancel
                    // the null.
                    throw new Exception("_DBNull_pr_id 不允许设置 false,如需取消NULL赋值 您可以赋值pr_id!");
                }
            }
        }
        /// <summary>
        /// int  
        /// </summary>
        private int _pr_index;
        /// <summary>
        /// Example: pr_index = 5 then DBNull_pr_index = true leaves pr_index reading 5 with both
        /// flags true; a later pr_index = 7 reads 7 with DBNull_pr_index back to false.
        /// </summary>
        public int pr_index
        {
            get { return _pr_index; }
            set
            {
                _pr_index = value;
                _isAssignment_pr_index = true;
                _DBNull_pr_index = false;
            }
        }
        private bool _isAssignment_pr_index;
        public bool IsAssignment_pr_index
        {
            get { return _isAssignment_pr_index; }
            set { _isAssignment_pr_index = value; }
        }
        private bool _DBNull_pr_index;
        public bool DBNull_pr_index
        {
            get { return _DBNull_pr_index; }
            set
            {
                if (value)
                {
                    _DBNull_pr_index = true;
                    _isAssignment_pr_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_index 不允许设置 false,如需取消NULL赋值 您可以赋值pr_index!");
                }
            }
        }
        /// <summary>
        /// uniqueidentifier  被检班级的班主任编号
        /// </summary>
        private System.Guid _pr_censor;
        /// <summary>
        /// Before any write this reads the default of Guid; only IsAssignment_pr_censor tells an
        /// unset value from one the caller chose.
        /// </summary>
        public System.Guid pr_censor
        {
            get { return _pr_censor; }
            set
            {
                _pr_censor = value;
                _isAssignment_pr_censor = true;
                _DBNull_pr_censor = false;
            }
        }
        private bool _isAssignment_pr_censor;
        public bool IsAssignment_pr_censor
        {
            get { return _isAssignment_pr_censor; }
            set { _isAssignment_pr_censor = value; }
        }
        private bool _DBNull_pr_censor;
        public bool DBNull_pr_censor
        {
            get { return _DBNull_pr_censor; }
            set
            {
                if (value)
                {
                    _DBNull_pr_censor = true;
                    _isAssignment_pr_censor = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_censor 不允许设置 false,如需取消NULL赋值 您可以赋值pr_censor!");
                }
            }
        }
        /// <summary>
        /// tinyint  chk_prtstate_c_N25175D35(([0]<=[pr_tState])), 班牌检查的状态 0.正常 1.仪容仪表 2.卫生 3.请假异常
        /// </summary>
        private int _pr_tstate;
        /// <summary>
        /// The setter stores any int without checking it against the bound in the comment above, so
        /// for example -1 is kept and flagged assigned; this class does no range checking on any
        /// column.
        /// </summary>
        public int pr_tState
        {
            get { return _pr_tstate; }
            set
            {
                _pr_tstate = value;
                _isAssignment_pr_tstate = true;
                _DBNull_pr_tstate = false;
            }
        }
        private bool _isAssignment_pr_tstate;
        /// <summary>
        /// The flag properties follow the casing of the value property (pr_tState), while the
        /// backing fields are all lower case, so code that matches names must use the property
        /// spelling.
        /// </summary>
        public bool IsAssignment_pr_tState
        {
            get { return _isAssignment_pr_tstate; }
            set { _isAssignment_pr_tstate = value; }
        }
        private bool _DBNull_pr_tstate;
        public bool DBNull_pr_tState
        {
            get { return _DBNull_pr_tstate; }
            set
            {
                if (value)
                {
                    _DBNull_pr_tstate = true;
                    _isAssignment_pr_tstate = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_tstate 不允许设置 false,如需取消NULL赋值 您可以赋值pr_tstate!");
                }
            }
        }
        /// <summary>
        /// tinyint  chk_prtruancycauses_c_N25175D35(([1]<=[pr_truancyCauses]) AND [pr_truancyCauses]<=(3)), NULL, (1班牌丢失) (2请假没报备) (3其他原因) 逃课原因
        /// </summary>
        private int _pr_truancycauses;
        /// <summary>
        /// No check against the 1 to 3 range happens here either. An unset column reads 0, the same
        /// as an explicit 0, and neither is a null request: to send NULL the caller must set
        /// DBNull_pr_truancyCauses = true.
        /// </summary>
        public int pr_truancyCauses
        {
            get { return _pr_truancycauses; }
            set
            {
                _pr_truancycauses = value;
                _isAssignment_pr_truancycauses = true;
                _DBNull_pr_truancycauses = false;
            }
        }
        private bool _isAssignment_pr_truancycauses;
        public bool IsAssignment_pr_truancyCauses
        {
            get { return _isAssignment_pr_truancycauses; }
            set { _isAssignment_pr_truancycauses = value; }
        }
        private bool _DBNull_pr_truancycauses;
        public bool DBNull_pr_truancyCauses
        {
            get { return _DBNull_pr_truancycauses; }
            set
            {
                if (value)
                {
                    _DBNull_pr_truancycauses = true;
                    _isAssignment_pr_truancycauses = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_truancycauses 不允许设置 false,如需取消NULL赋值 您可以赋值pr_truancycauses!");
                }
            }
        }
        /// <summary>
        /// varchar  (50), NeedForeign, NULL 班牌补充说明
        /// </summary>
        private string _pr_tnote;
        /// <summary>
        /// Assigning a C# null still sets the assigned flag and clears the null flag, so null here
        /// is not recorded as a database-null request; only DBNull_pr_tNote records that. The
        /// varchar length is not checked, so a 60-character note is stored whole.
        /// </summary>
        public string pr_tNote
        {
            get { return _pr_tnote; }
            set
            {
                _pr_tnote = value;
                _isAssignment_pr_tnote = true;
                _DBNull_pr_tnote = false;
            }
        }
        private bool _isAssignment_pr_tnote;
        public bool IsAssignment_pr_tNote
        {
            get { return _isAssignment_pr_tnote; }
            set { _isAssignment_pr_tnote = value; }
        }
        private bool _DBNull_pr_tnote;
        public bool DBNull_pr_tNote
        {
            get { return _DBNull_pr_tnote; }
            set
            {
                if (value)
                {
                    _DBNull_pr_tnote = true;
                    _isAssignment_pr_tnote = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_tnote 不允许设置 false,如需取消NULL赋值 您可以赋值pr_tnote!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, ((0)), 寝室检查的状态 0.正常 1.不正常
        /// </summary>
        private bool _pr_sstate;
        /// <summary>
        /// A bool defaults to false, so before any write the getter reads false exactly as if false
        /// had been assigned; IsAssignment_pr_sState is the only way to tell the two apart.
        /// </summary>
        public bool pr_sState
        {
            get { return _pr_sstate; }
            set
            {
                _pr_sstate = value;
                _isAssignment_pr_sstate = true;
                _DBNull_pr_sstate = false;
            }
        }
        private bool _isAssignment_pr_sstate;
        public bool IsAssignment_pr_sState
        {
            get { return _isAssignment_pr_sstate; }
            set { _isAssignment_pr_sstate = value; }
        }
        private bool _DBNull_pr_sstate;
        public bool DBNull_pr_sState
        {
            get { return _DBNull_pr_sstate; }
            set
            {
                if (value)
                {
                    _DBNull_pr_sstate = true;
                    _isAssignment_pr_sstate = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_sstate 不允许设置 false,如需取消NULL赋值 您可以赋值pr_sstate!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, (1未晒被子) 内务卫生
        /// </summary>
        private bool _pr_wsj;
        /// <summary>
        /// This and the next four bool columns are independent: writing one never changes another's
        /// value or flags.
        /// </summary>
        public bool pr_wsj
        {
            get { return _pr_wsj; }
            set
            {
                _pr_wsj = value;
                _isAssignment_pr_wsj = true;
                _DBNull_pr_wsj = false;
            }
        }
        private bool _isAssignment_pr_wsj;
        public bool IsAssignment_pr_wsj
        {
            get { return _isAssignment_pr_wsj; }
            set { _isAssignment_pr_wsj = value; }
        }
        private bool _DBNull_pr_wsj;
        public bool DBNull_pr_wsj
        {
            get { return _DBNull_pr_wsj; }
            set
            {
                if (value)
                {
                    _DBNull_pr_wsj = true;
                    _isAssignment_pr_wsj = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_wsj 不允许设置 false,如需取消NULL赋值 您可以赋值pr_wsj!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, (1衣鞋未套好) 内务卫生
        /// </summary>
        private bool _pr_sj;
        /// <summary>
        /// Writing pr_sj = false still counts as an assignment, so a caller who wants this column
        /// left out must not write it at all, or must set IsAssignment_pr_sj back to false
        /// afterwards.
        /// </summary>
        public bool pr_sj
        {
            get { return _pr_sj; }
            set
            {
                _pr_sj = value;
                _isAssignment_pr_sj = true;
                _DBNull_pr_sj = false;
            }
        }
        private bool _isAssignment_pr_sj;
        public bool IsAssignment_pr_sj
        {
            get { return _isAssignment_pr_sj; }
            set { _isAssignment_pr_sj = value; }
        }
        private bool _DBNull_pr_sj;
        public bool DBNull_pr_sj
        {
            get { return _DBNull_pr_sj; }
            set
            {
                if (value)
                {
                    _DBNull_pr_sj = true;
                    _isAssignment_pr_sj = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_sj 不允许设置 false,如需取消NULL赋值 您可以赋值pr_sj!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, (1床上脏乱) 内务卫生
        /// </summary>
        private bool _pr_cdx;
        public bool pr_cdx
        {
            get { return _pr_cdx; }
            set
            {
                _pr_cdx = value;
                _isAssignment_pr_cdx = true;
                _DBNull_pr_cdx = false;
            }
        }
        private bool _isAssignment_pr_cdx;
        public bool IsAssignment_pr_cdx
        {
            get { return _isAssignment_pr_cdx; }
            set { _isAssignment_pr_cdx = value; }
        }
        private bool _DBNull_pr_cdx;
        public bool DBNull_pr_cdx
        {
            get { return _DBNull_pr_cdx; }
            set
            {
                // Repeated DBNull_pr_cdx = true calls are harmless, since each one sets the same
                // two flags again.
                if (value)
                {
                    _DBNull_pr_cdx = true;
                    _isAssignment_pr_cdx = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_cdx 不允许设置 false,如需取消NULL赋值 您可以赋值pr_cdx!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, (1餐盘未收好） 内务卫生
        /// </summary>
        private bool _pr_cnsh;
        /// <summary>
        /// Order decides the result: DBNull_pr_cnsh = true then pr_cnsh = true ends with DBNull
        /// false; pr_cnsh = true then DBNull_pr_cnsh = true ends with DBNull true while the getter
        /// still reads true.
        /// </summary>
        public bool pr_cnsh
        {
            get { return _pr_cnsh; }
            set
            {
                _pr_cnsh = value;
                _isAssignment_pr_cnsh = true;
                _DBNull_pr_cnsh = false;
            }
        }
        private bool _isAssignment_pr_cnsh;
        public bool IsAssignment_pr_cnsh
        {
            get { return _isAssignment_pr_cnsh; }
            set { _isAssignment_pr_cnsh = value; }
        }
        private bool _DBNull_pr_cnsh;
        public bool DBNull_pr_cnsh
        {
            get { return _DBNull_pr_cnsh; }
            set
            {
                if (value)
                {
                    _DBNull_pr_cnsh = true;
                    _isAssignment_pr_cnsh = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_cnsh 不允许设置 false,如需取消NULL赋值 您可以赋值pr_cnsh!");
                }
            }
        }
        /// <summary>
        /// bit  NeedForeign, NULL, (1卫生不合格) 内务卫生
        /// </summary>
        private bool _pr_qt;
        /// <summary>
        /// Same pattern as the other bool columns; its null request is kept apart from pr_qtnote,
        /// which has its own flags.
        /// </summary>
        public bool pr_qt
        {
            get { return _pr_qt; }
            set
            {
                _pr_qt = value;
                _isAssignment_pr_qt = true;
                _DBNull_pr_qt = false;
            }
        }
        private bool _isAssignment_pr_qt;
        public bool IsAssignment_pr_qt
        {
            get { return _isAssignment_pr_qt; }
            set { _isAssignment_pr_qt = value; }
        }
        private bool _DBNull_pr_qt;
        public bool DBNull_pr_qt
        {
            get { return _DBNull_pr_qt; }
            set
            {
                if (value)
                {
                    _DBNull_pr_qt = true;
                    _isAssignment_pr_qt = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_qt 不允许设置 false,如需取消NULL赋值 您可以赋值pr_qt!");
                }
            }
        }
        /// <summary>
        /// varchar  (50), NeedForeign, NULL, 寝室补充说明
        /// </summary>
        private string _pr_qtnote;
        /// <summary>
        /// Same string rules as pr_tNote: null is stored and counted as assigned without a null
        /// request, and length is not checked.
        /// </summary>
        public string pr_qtnote
        {
            get { return _pr_qtnote; }
            set
            {
                _pr_qtnote = value;
                _isAssignment_pr_qtnote = true;
                _DBNull_pr_qtnote = false;
            }
        }
        private bool _isAssignment_pr_qtnote;
        public bool IsAssignment_pr_qtnote
        {
            get { return _isAssignment_pr_qtnote; }
            set { _isAssignment_pr_qtnote = value; }
        }
        private bool _DBNull_pr_qtnote;
        public bool DBNull_pr_qtnote
        {
            get { return _DBNull_pr_qtnote; }
            set
            {
                if (value)
                {
                    _DBNull_pr_qtnote = true;
                    _isAssignment_pr_qtnote = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_qtnote 不允许设置 false,如需取消NULL赋值 您可以赋值pr_qtnote!");
                }
            }
        }
        /// <summary>
        /// int  
        /// </summary>
        private int _pr_attendance;
        /// <summary>
        /// A plain int with no range check; unassigned it reads 0, the same as an explicit 0, so
        /// the assigned flag tells them apart.
        /// </summary>
        public int pr_attendance
        {
            get { return _pr_attendance; }
            set
            {
                _pr_attendance = value;
                _isAssignment_pr_attendance = true;
                _DBNull_pr_attendance = false;
            }
        }
        private bool _isAssignment_pr_attendance;
        public bool IsAssignment_pr_attendance
        {
            get { return _isAssignment_pr_attendance; }
            set { _isAssignment_pr_attendance = value; }
        }
        private bool _DBNull_pr_attendance;
        public bool DBNull_pr_attendance
        {
            get { return _DBNull_pr_attendance; }
            set
            {
                if (value)
                {
                    _DBNull_pr_attendance = true;
                    _isAssignment_pr_attendance = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_attendance 不允许设置 false,如需取消NULL赋值 您可以赋值pr_attendance!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _pr_prdate;
        /// <summary>
        /// An unassigned DateTime reads default(DateTime), the earliest DateTime value, so code
        /// that formats or compares this date should check IsAssignment_pr_prDate first.
        /// </summary>
        public System.DateTime pr_prDate
        {
            get { return _pr_prdate; }
            set
            {
                _pr_prdate = value;
                _isAssignment_pr_prdate = true;
                _DBNull_pr_prdate = false;
            }
        }
        private bool _isAssignment_pr_prdate;
        public bool IsAssignment_pr_prDate
        {
            get { return _isAssignment_pr_prdate; }
            set { _isAssignment_pr_prdate = value; }
        }
        private bool _DBNull_pr_prdate;
        public bool DBNull_pr_prDate
        {
            get { return _DBNull_pr_prdate; }
            set
            {
                if (value)
                {
                    _DBNull_pr_prdate = true;
                    _isAssignment_pr_prdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_prdate 不允许设置 false,如需取消NULL赋值 您可以赋值pr_prdate!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _pr_cdate;
        /// <summary>
        /// Nothing in this class fills it in when an instance is created; it holds only what the
        /// caller assigns.
        /// </summary>
        public System.DateTime pr_cdate
        {
            get { return _pr_cdate; }
            set
            {
                _pr_cdate = value;
                _isAssignment_pr_cdate = true;
                _DBNull_pr_cdate = false;
            }
        }
        private bool _isAssignment_pr_cdate;
        public bool IsAssignment_pr_cdate
        {
            get { return _isAssignment_pr_cdate; }
            set { _isAssignment_pr_cdate = value; }
        }
        private bool _DBNull_pr_cdate;
        public bool DBNull_pr_cdate
        {
            get { return _DBNull_pr_cdate; }
            set
            {
                if (value)
                {
                    _DBNull_pr_cdate = true;
                    _isAssignment_pr_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_pr_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值pr_cdate!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _pr_udate;
        /// <summary>
        /// Writes to other columns do not refresh this one; it and its flags change only through
        /// its own properties.
        /// </summary>
        public System.DateTime pr_udate
        {
            get { return _pr_udate; }
            set
            {
                _pr_udate = value;
                _isAssignment_pr_udate = true;
                _DBNull_pr_udate = false;
            }
        }
        private bool _isAssignment_pr_udate;
        public bool IsAssignment_pr_udate
        {
            get { return _isAssignment_pr_udate; }
            set { _isAssignment_pr_udate = value; }
        }
        private bool _DBNull_pr_udate;
        public bool DBNull_pr_udate
        {
            get { return _DBNull_pr_udate; }
            set
            {
                if (value)
                {
                    _DBNull_pr_udate = true;
                    _isAssignment_pr_udate = true;
                }
                else
                {
                    // As with every DBNull property here, the way back from a null request is to
                    // assign pr_udate.
                    throw new Exception("_DBNull_pr_udate 不允许设置 false,如需取消NULL赋值 您可以赋值pr_udate!");
                }
            }
        }
        #endregion
    }



}
