/*
 * Holds one term record in six properties, using the same scheme as the teacher record. Each value
 * has a flag recording that it was set and a flag recording that it should be stored as NULL.
 * Assigning a value sets the first flag and clears the second; setting a DBNull property to true
 * sets both and keeps the stored value. The IsAssignmentr properties write their flag directly
 * without touching the NULL flag. No code in the class reads the flags, so code that uses the
 * object must check them column by column.
 */
using System;

namespace SoltaRix
{
    /// <summary>
    /// Flag members here use the spelling IsAssignmentr and _isAssignmentr rather than the teacher
    /// record's IsAssignment, so code that reaches both records by member name must use each
    /// spelling as it stands.
    /// </summary>
    public class SOLLAZO_Term_Model
    {
        #region Model
        private Guid _tr_id;
        /// <summary>
        /// False on a new instance; turned true by assigning tr_id or by setting DBNull_tr_id to
        /// true.
        /// </summary>
        private bool _isAssignmentr_tr_id=false;
        /// <summary>
        /// Cleared by every tr_id assignment, so the later of a value write and a NULL request
        /// wins.
        /// </summary>
        private bool _DBNull_tr_id = false;
        public Guid tr_id
        {
            set
            {
                _tr_id = value;
                _isAssignmentr_tr_id = true;
                this._DBNull_tr_id = false;
            }
            get { return _tr_id; }
        }
        /// <summary>
        /// Only true is accepted: it requests NULL, marks the column as set, and leaves _tr_id
        /// unchanged. False throws, and the message says to assign tr_id to undo the NULL.
        /// </summary>
        public bool DBNull_tr_id
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_id = true;
                    _isAssignmentr_tr_id = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_id 不允许设置 false,如需取消NULL赋值 您可以赋值tr_id!");
                }
            }
            get
            {
                return _DBNull_tr_id;
            }
        }

        /// <summary>
        /// Writing false here after DBNull_tr_id = true leaves the NULL flag true while the column
        /// reads as unassigned.
        /// </summary>
        public bool IsAssignmentr_tr_id
        {
            set
            {
                _isAssignmentr_tr_id = value;
            }
            get
            {
                return _isAssignmentr_tr_id;
            }
        }
        private int _tr_index;
        private bool _isAssignmentr_tr_index=false;
        private bool _DBNull_tr_index = false;
        /// <summary>
        /// 学期名称：上、下学期
        /// </summary>
        public int tr_index
        {
            // Example: tr_index = 2 then DBNull_tr_index = true gives tr_index 2,
            // IsAssignmentr_tr_index true and DBNull_tr_index true; a later tr_index = 1 gives 1,
            // true and false.
            set
            {
                _tr_index = value;
                _isAssignmentr_tr_index = true;
                this._DBNull_tr_index = false;
            }
            get { return _tr_index; }
        }
        public bool DBNull_tr_index
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_index = true;
                    _isAssignmentr_tr_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_index 不允许设置 false,如需取消NULL赋值 您可以赋值tr_index!");
                }
            }
            get
            {
                return _DBNull_tr_index;
            }
        }

        public bool IsAssignmentr_tr_index
        {
            set
            {
                _isAssignmentr_tr_index = value;
            }
            get
            {
                return _isAssignmentr_tr_index;
            }
        }
        private Guid _tr_year;
        private bool _isAssignmentr_tr_year=false;
        private bool _DBNull_tr_year = false;
        /// <summary>
        /// 学年名称：时间
        /// </summary>
        public Guid tr_year
        {
            // Although the summary speaks of a year name, the type is Guid, so a caller passes a
            // Guid value here, not a number or text.
            set
            {
                _tr_year = value;
                _isAssignmentr_tr_year = true;
                this._DBNull_tr_year = false;
            }
            get { return _tr_year; }
        }
        public bool DBNull_tr_year
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_year = true;
                    _isAssignmentr_tr_year = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_year 不允许设置 false,如需取消NULL赋值 您可以赋值tr_year!");
                }
            }
            get
            {
                return _DBNull_tr_year;
            }
        }

        public bool IsAssignmentr_tr_year
        {
            set
            {
                _isAssignmentr_tr_year = value;
            }
            get
            {
                return _isAssignmentr_tr_year;
            }
        }
        private string _tr_name;
        private bool _isAssignmentr_tr_name=false;
        private bool _DBNull_tr_name = false;
        /// <summary>
        /// 学期全称可能带有学年
        /// </summary>
        public string tr_name
        {
            // Assigning null or any text counts as a value; only DBNull_tr_name = true requests
            // NULL.
            set
            {
                _tr_name = value;
                _isAssignmentr_tr_name = true;
                this._DBNull_tr_name = false;
            }
            get { return _tr_name; }
        }
        public bool DBNull_tr_name
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_name = true;
                    _isAssignmentr_tr_name = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_name 不允许设置 false,如需取消NULL赋值 您可以赋值tr_name!");
                }
            }
            get
            {
                return _DBNull_tr_name;
            }
        }

        /// <summary>
        /// Setting true here without assigning tr_name marks the column as set while tr_name is
        /// still null on a new instance.
        /// </summary>
        public bool IsAssignmentr_tr_name
        {
            set
            {
                _isAssignmentr_tr_name = value;
            }
            get
            {
                return _isAssignmentr_tr_name;
            }
        }
        private DateTime _tr_cdate;
        private bool _isAssignmentr_tr_cdate=false;
        private bool _DBNull_tr_cdate = false;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime tr_cdate
        {
            // Before any assignment tr_cdate returns default(DateTime); an IsAssignmentr_tr_cdate
            // of false is what shows it was never set.
            set
            {
                _tr_cdate = value;
                _isAssignmentr_tr_cdate = true;
                this._DBNull_tr_cdate = false;
            }
            get { return _tr_cdate; }
        }
        /// <summary>
        /// DateTime cannot hold null, so this flag is the only way to mark the creation date for
        /// NULL.
        /// </summary>
        public bool DBNull_tr_cdate
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_cdate = true;
                    _isAssignmentr_tr_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值tr_cdate!");
                }
            }
            get
            {
                return _DBNull_tr_cdate;
            }
        }

        public bool IsAssignmentr_tr_cdate
        {
            set
            {
                _isAssignmentr_tr_cdate = value;
            }
            get
            {
                return _isAssignmentr_tr_cdate;
            }
        }
        private DateTime _tr_udate;
        private bool _isAssignmentr_tr_udate=false;
        private bool _DBNull_tr_udate = false;
        /// <summary>
        /// 最后更新日期
        /// </summary>
        public DateTime tr_udate
        {
            // No code in the class updates tr_udate when another property changes; it holds only
            // the last date a caller assigned.
            set
            {
                _tr_udate = value;
                _isAssignmentr_tr_udate = true;
                this._DBNull_tr_udate = false;
            }
            get { return _tr_udate; }
        }
        public bool DBNull_tr_udate
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_tr_udate = true;
                    _isAssignmentr_tr_udate = true;
                }
                else
                {
                    throw new Exception("_DBNull_tr_udate 不允许设置 false,如需取消NULL赋值 您可以赋值tr_udate!");
                }
            }
            get
            {
                return _DBNull_tr_udate;
            }
        }

        /// <summary>
        /// When reset to false, the column reads as unset again while _tr_udate keeps whatever date
        /// it held.
        /// </summary>
        public bool IsAssignmentr_tr_udate
        {
            set
            {
                _isAssignmentr_tr_udate = value;
            }
            get
            {
                return _isAssignmentr_tr_udate;
            }
        }
        #endregion Model

    }
}
