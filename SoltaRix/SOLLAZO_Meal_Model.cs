/*
 * Holds one menu row as seven typed values: m_id, m_name, m_type, m_state, m_index and the
 * timestamps m_cdate and m_udate. Each value has a private field plus two private flags, and three
 * public properties share them. The value property stores the value, sets the assignment flag and
 * clears the NULL flag. DBNull_ accepts only true and then sets both flags without touching the
 * value. IsAssignment_ reads or overwrites the assignment flag by itself. No property depends on
 * another, so columns can be written in any order.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// 菜单表
    /// SOLLAZO
	/// </summary>
	public class SOLLAZO_Meal_Model
    {
        #region Model
        /// <summary>
        /// Fields come in groups of three per column: the value, an assignment flag and a NULL
        /// flag. Both flags start false, so a new instance reports every column as unassigned and
        /// not NULL.
        /// </summary>
        private Guid _m_id;
        private bool _isAssignment_m_id = false;
        private bool _DBNull_m_id = false;
        private string _m_name;
        private bool _isAssignment_m_name = false;
        private bool _DBNull_m_name = false;
        private string _m_type;
        private bool _isAssignment_m_type = false;
        private bool _DBNull_m_type = false;
        private int _m_state;
        private bool _isAssignment_m_state = false;
        private bool _DBNull_m_state = false;
        private int _m_index;
        private bool _isAssignment_m_index = false;
        private bool _DBNull_m_index = false;
        private DateTime _m_cdate;
        private bool _isAssignment_m_cdate = false;
        private bool _DBNull_m_cdate = false;
        private DateTime _m_udate;
        private bool _isAssignment_m_udate = false;
        private bool _DBNull_m_udate = false;
        /// <summary>
        /// 菜单UID
        /// </summary>
        public Guid m_id
        {
            set
            {
                _m_id = value;
                // Both flag writes are needed. Without clearing _DBNull_m_id, an earlier
                // DBNull_m_id = true would survive a later real id and the column would still read
                // as NULL.
                _isAssignment_m_id = true;
                _DBNull_m_id = false;
            }
            get { return _m_id; }
        }
        public bool DBNull_m_id
        {
            set
            {
                // On true, both NULL and assigned are set, but _m_id keeps its old content:
                // Guid.Empty if it was never written, otherwise the last id. The m_id getter still
                // returns that value. On false, the setter throws, because the only way out of the
                // NULL state is to assign m_id.
                if ( value )
                {
                    _DBNull_m_id = true;
                    _isAssignment_m_id = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_id 不允许设置 false,如需取消NULL赋值 您可以赋值m_id!" );
                }
            }
            get
            {
                return _DBNull_m_id;
            }
        }
        public bool IsAssignment_m_id
        {
            set
            {
                // This writes only the assignment flag. Setting it to false after DBNull_m_id =
                // true yields the pair (false, true), a state no other setter produces.
                _isAssignment_m_id = value;
            }
            get
            {
                return _isAssignment_m_id;
            }
        }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string m_name
        {
            set
            {
                // m_name accepts null and empty strings without checks. Both count as assigned,
                // with the NULL flag false.
                _m_name = value;
                _isAssignment_m_name = true;
                _DBNull_m_name = false;
            }
            get { return _m_name; }
        }
        public bool DBNull_m_name
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_name = true;
                    _isAssignment_m_name = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_name 不允许设置 false,如需取消NULL赋值 您可以赋值m_name!" );
                }
            }
            get
            {
                return _DBNull_m_name;
            }
        }
        public bool IsAssignment_m_name
        {
            set
            {
                _isAssignment_m_name = value;
            }
            get
            {
                return _isAssignment_m_name;
            }
        }
        /// <summary>
        /// 菜单类型XML
        /// </summary>
        public string m_type
        {
            set
            {
                // m_type is kept as a raw string; nothing here parses or validates its content.
                _m_type = value;
                _isAssignment_m_type = true;
                _DBNull_m_type = false;
            }
            get { return _m_type; }
        }
        public bool DBNull_m_type
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_type = true;
                    _isAssignment_m_type = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_type 不允许设置 false,如需取消NULL赋值 您可以赋值m_type!" );
                }
            }
            get
            {
                return _DBNull_m_type;
            }
        }
        public bool IsAssignment_m_type
        {
            set
            {
                _isAssignment_m_type = value;
            }
            get
            {
                return _isAssignment_m_type;
            }
        }
        /// <summary>
        /// 状态，0为启用，1为关闭
        /// </summary>
        public int m_state
        {
            set
            {
                // Any int is stored, and nothing limits it to the two states named in the summary.
                // For example, m_state = 2 is kept as 2 and marked as assigned.
                _m_state = value;
                _isAssignment_m_state = true;
                _DBNull_m_state = false;
            }
            get { return _m_state; }
        }
        public bool DBNull_m_state
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_state = true;
                    _isAssignment_m_state = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_state 不允许设置 false,如需取消NULL赋值 您可以赋值m_state!" );
                }
            }
            get
            {
                return _DBNull_m_state;
            }
        }
        public bool IsAssignment_m_state
        {
            set
            {
                _isAssignment_m_state = value;
            }
            get
            {
                return _isAssignment_m_state;
            }
        }
        /// <summary>
        /// 菜单下标
        /// </summary>
        public int m_index
        {
            set
            {
                // m_index takes any int, negatives included, and nothing checks it against other
                // instances for duplicates.
                _m_index = value;
                _isAssignment_m_index = true;
                _DBNull_m_index = false;
            }
            get { return _m_index; }
        }
        public bool DBNull_m_index
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_index = true;
                    _isAssignment_m_index = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_index 不允许设置 false,如需取消NULL赋值 您可以赋值m_index!" );
                }
            }
            get
            {
                return _DBNull_m_index;
            }
        }
        public bool IsAssignment_m_index
        {
            set
            {
                _isAssignment_m_index = value;
            }
            get
            {
                return _isAssignment_m_index;
            }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime m_cdate
        {
            set
            {
                // The DateTime is stored exactly as passed, including its Kind and time of day.
                // Until assigned, m_cdate reads DateTime.MinValue.
                _m_cdate = value;
                _isAssignment_m_cdate = true;
                _DBNull_m_cdate = false;
            }
            get { return _m_cdate; }
        }
        public bool DBNull_m_cdate
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_cdate = true;
                    _isAssignment_m_cdate = true;
                }
                else
                {
                    throw new Exception( "_DBNull_m_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值m_cdate!" );
                }
            }
            get
            {
                return _DBNull_m_cdate;
            }
        }
        public bool IsAssignment_m_cdate
        {
            set
            {
                _isAssignment_m_cdate = value;
            }
            get
            {
                return _isAssignment_m_cdate;
            }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_udate
        {
            set
            {
                // m_udate is not derived from m_cdate or refreshed by any other setter. It changes
                // only when a caller assigns it.
                _m_udate = value;
                _isAssignment_m_udate = true;
                _DBNull_m_udate = false;
            }
            get { return _m_udate; }
        }
        public bool DBNull_m_udate
        {
            set
            {
                if ( value )
                {
                    _DBNull_m_udate = true;
                    _isAssignment_m_udate = true;
                }
                else
                {
                    // As for every column, false is refused with an exception. Its message points
                    // the caller to assigning m_udate instead.
                    throw new Exception( "_DBNull_m_udate 不允许设置 false,如需取消NULL赋值 您可以赋值m_udate!" );
                }
            }
            get
            {
                return _DBNull_m_udate;
            }
        }
        public bool IsAssignment_m_udate
        {
            set
            {
                _isAssignment_m_udate = value;
            }
            get
            {
                return _isAssignment_m_udate;
            }
        }
        #endregion
    }
}
