/*
 * Holds one school year row as column properties that each pair a stored value with an assigned
 * flag and a null-request flag. Writing a value stores it, marks the column assigned and clears
 * any null request. Writing true to the matching DBNull property marks the column assigned and
 * null without changing the stored value, and writing false throws. The columns are independent,
 * so any order of writes works, and the last write to a column's value or DBNull property decides
 * its null flag.
 */
using System;

namespace SoltaRix
{
    /// <summary>
    /// SOLLAZO_Model 的摘要说明(SqlServer2016)
    /// </summary>
    public class SOLLAZO_SchoolYear_Model
    {
        #region ========属性字段========
        /// <summary>
        /// uniqueidentifier  主键
        /// </summary>
        private System.Guid _y_id;
        /// <summary>
        /// After y_id = g, IsAssignment_y_id is true and DBNull_y_id is false, whatever they held
        /// before.
        /// </summary>
        public System.Guid y_id
        {
            get { return _y_id; }
            set
            {
                _y_id = value;
                _isAssignment_y_id = true;
                _DBNull_y_id = false;
            }
        }
        private bool _isAssignment_y_id;
        /// <summary>
        /// Can be set back to false after a write; the stored value and the null flag stay as they
        /// are.
        /// </summary>
        public bool IsAssignment_y_id
        {
            get { return _isAssignment_y_id; }
            set { _isAssignment_y_id = value; }
        }
        private bool _DBNull_y_id;
        public bool DBNull_y_id
        {
            get { return _DBNull_y_id; }
            set
            {
                // True is the only accepted input, and a null request always implies assignment.
                if (value)
                {
                    _DBNull_y_id = true;
                    _isAssignment_y_id = true;
                }
                else
                {
                    // To undo a null request, assign y_id instead, whose setter clears this flag.
                    throw new Exception("_DBNull_y_id 不允许设置 false,如需取消NULL赋值 您可以赋值y_id!");
                }
            }
        }
        /// <summary>
        /// int  
        /// </summary>
        private int _y_index;
        /// <summary>
        /// An unset index reads 0, the same as an explicit 0, so only IsAssignment_y_index tells
        /// them apart.
        /// </summary>
        public int y_index
        {
            get { return _y_index; }
            set
            {
                _y_index = value;
                _isAssignment_y_index = true;
                _DBNull_y_index = false;
            }
        }
        private bool _isAssignment_y_index;
        public bool IsAssignment_y_index
        {
            get { return _isAssignment_y_index; }
            set { _isAssignment_y_index = value; }
        }
        private bool _DBNull_y_index;
        public bool DBNull_y_index
        {
            get { return _DBNull_y_index; }
            set
            {
                if (value)
                {
                    _DBNull_y_index = true;
                    _isAssignment_y_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_y_index 不允许设置 false,如需取消NULL赋值 您可以赋值y_index!");
                }
            }
        }
        /// <summary>
        /// varchar  (30), NeedForeign, NULL, 学年名称
        /// </summary>
        private string _y_name;
        /// <summary>
        /// Assigning a C# null counts as an assignment with no null request; to send NULL, set
        /// DBNull_y_name = true. The varchar length is not checked.
        /// </summary>
        public string y_name
        {
            get { return _y_name; }
            set
            {
                _y_name = value;
                _isAssignment_y_name = true;
                _DBNull_y_name = false;
            }
        }
        private bool _isAssignment_y_name;
        public bool IsAssignment_y_name
        {
            get { return _isAssignment_y_name; }
            set { _isAssignment_y_name = value; }
        }
        private bool _DBNull_y_name;
        public bool DBNull_y_name
        {
            get { return _DBNull_y_name; }
            set
            {
                if (value)
                {
                    _DBNull_y_name = true;
                    _isAssignment_y_name = true;
                }
                else
                {
                    throw new Exception("_DBNull_y_name 不允许设置 false,如需取消NULL赋值 您可以赋值y_name!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _y_cdate;
        /// <summary>
        /// Unassigned it reads default(DateTime); no timestamp is filled in automatically.
        /// </summary>
        public System.DateTime y_cdate
        {
            get { return _y_cdate; }
            set
            {
                _y_cdate = value;
                _isAssignment_y_cdate = true;
                _DBNull_y_cdate = false;
            }
        }
        private bool _isAssignment_y_cdate;
        public bool IsAssignment_y_cdate
        {
            get { return _isAssignment_y_cdate; }
            set { _isAssignment_y_cdate = value; }
        }
        private bool _DBNull_y_cdate;
        public bool DBNull_y_cdate
        {
            get { return _DBNull_y_cdate; }
            set
            {
                if (value)
                {
                    _DBNull_y_cdate = true;
                    _isAssignment_y_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_y_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值y_cdate!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _y_udate;
        /// <summary>
        /// Writing y_udate touches only its own flags, so y_cdate and its flags stay as they were.
        /// </summary>
        public System.DateTime y_udate
        {
            get { return _y_udate; }
            set
            {
                _y_udate = value;
                _isAssignment_y_udate = true;
                _DBNull_y_udate = false;
            }
        }
        private bool _isAssignment_y_udate;
        public bool IsAssignment_y_udate
        {
            get { return _isAssignment_y_udate; }
            set { _isAssignment_y_udate = value; }
        }
        private bool _DBNull_y_udate;
        public bool DBNull_y_udate
        {
            get { return _DBNull_y_udate; }
            set
            {
                if (value)
                {
                    _DBNull_y_udate = true;
                    _isAssignment_y_udate = true;
                }
                else
                {
                    throw new Exception("_DBNull_y_udate 不允许设置 false,如需取消NULL赋值 您可以赋值y_udate!");
                }
            }
        }
        #endregion
    }



}
