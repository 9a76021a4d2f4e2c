/*
 * Holds one administrator account row as column properties, each made of a stored value, an
 * assigned flag and a null-request flag. Writing a value stores it, marks the column assigned and
 * cancels a null request. Writing true to the DBNull property marks the column assigned and null,
 * and writing false throws, so assigning the value is the only way back from a null request. No
 * property checks content or length, and no member touches another column, so columns can be
 * written in any order.
 */
using System;

namespace SoltaRix
{
    /// <summary>
    /// SOLLAZO_Model 的摘要说明(SqlServer2016)
    /// </summary>
    public partial class SOLLAZO_SystemAdmin_Model
    {
        #region ========属性字段========
        /// <summary>
        /// uniqueidentifier  主键
        /// </summary>
        private System.Guid _sa_id;
        /// <summary>
        /// After DBNull_sa_id = true, sa_id still reads the last stored key and IsAssignment_sa_id
        /// is true; assigning sa_id again clears the null flag.
        /// </summary>
        public System.Guid sa_id
        {
            get { return _sa_id; }
            set
            {
                _sa_id = value;
                _isAssignment_sa_id = true;
                _DBNull_sa_id = false;
            }
        }
        private bool _isAssignment_sa_id;
        /// <summary>
        /// Freely settable; setting it to false after a write leaves both _sa_id and _DBNull_sa_id
        /// unchanged.
        /// </summary>
        public bool IsAssignment_sa_id
        {
            get { return _isAssignment_sa_id; }
            set { _isAssignment_sa_id = value; }
        }
        private bool _DBNull_sa_id;
        public bool DBNull_sa_id
        {
            get { return _DBNull_sa_id; }
            set
            {
                if (value)
                {
                    _DBNull_sa_id = true;
                    _isAssignment_sa_id = true;
                }
                else
                {
                    // The thrown type is System.Exception rather than an ArgumentException, so a
                    // handler that catches only ArgumentException will not catch it.
                    throw new Exception("_DBNull_sa_id 不允许设置 false,如需取消NULL赋值 您可以赋值sa_id!");
                }
            }
        }
        /// <summary>
        /// int  
        /// </summary>
        private int _sa_index;
        /// <summary>
        /// Reads 0 until assigned, the same as an explicit 0; the assigned flag is the only
        /// difference.
        /// </summary>
        public int sa_index
        {
            get { return _sa_index; }
            set
            {
                _sa_index = value;
                _isAssignment_sa_index = true;
                _DBNull_sa_index = false;
            }
        }
        private bool _isAssignment_sa_index;
        public bool IsAssignment_sa_index
        {
            get { return _isAssignment_sa_index; }
            set { _isAssignment_sa_index = value; }
        }
        private bool _DBNull_sa_index;
        public bool DBNull_sa_index
        {
            get { return _DBNull_sa_index; }
            set
            {
                if (value)
                {
                    _DBNull_sa_index = true;
                    _isAssignment_sa_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_index 不允许设置 false,如需取消NULL赋值 您可以赋值sa_index!");
                }
            }
        }
        /// <summary>
        /// varchar  (50), NeedForeign, NULL, 账号
        /// </summary>
        private string _sa_user;
        /// <summary>
        /// The setter stores the string as given, with no trimming, case change or length check, so
        /// a 51-character name is kept whole.
        /// </summary>
        public string sa_user
        {
            get { return _sa_user; }
            set
            {
                _sa_user = value;
                _isAssignment_sa_user = true;
                _DBNull_sa_user = false;
            }
        }
        private bool _isAssignment_sa_user;
        public bool IsAssignment_sa_user
        {
            get { return _isAssignment_sa_user; }
            set { _isAssignment_sa_user = value; }
        }
        private bool _DBNull_sa_user;
        public bool DBNull_sa_user
        {
            get { return _DBNull_sa_user; }
            set
            {
                if (value)
                {
                    _DBNull_sa_user = true;
                    _isAssignment_sa_user = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_user 不允许设置 false,如需取消NULL赋值 您可以赋值sa_user!");
                }
            }
        }
        /// <summary>
        /// varchar  (32), NeedForeign, NULL, 密码
        /// </summary>
        private string _sa_pass;
        /// <summary>
        /// Stored exactly as assigned, with no transformation in this class; the getter returns the
        /// same string that was written.
        /// </summary>
        public string sa_pass
        {
            get { return _sa_pass; }
            set
            {
                _sa_pass = value;
                _isAssignment_sa_pass = true;
                _DBNull_sa_pass = false;
            }
        }
        private bool _isAssignment_sa_pass;
        public bool IsAssignment_sa_pass
        {
            get { return _isAssignment_sa_pass; }
            set { _isAssignment_sa_pass = value; }
        }
        private bool _DBNull_sa_pass;
        public bool DBNull_sa_pass
        {
            get { return _DBNull_sa_pass; }
            set
            {
                if (value)
                {
                    _DBNull_sa_pass = true;
                    _isAssignment_sa_pass = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_pass 不允许设置 false,如需取消NULL赋值 您可以赋值sa_pass!");
                }
            }
        }
        /// <summary>
        /// varchar  (30), NeedForeign, NULL, 真实姓名
        /// </summary>
        private string _sa_name;
        /// <summary>
        /// Assigning null leaves DBNull_sa_name false; this flag becomes true only through its own
        /// setter and is cleared by this setter.
        /// </summary>
        public string sa_name
        {
            get { return _sa_name; }
            set
            {
                _sa_name = value;
                _isAssignment_sa_name = true;
                _DBNull_sa_name = false;
            }
        }
        private bool _isAssignment_sa_name;
        public bool IsAssignment_sa_name
        {
            get { return _isAssignment_sa_name; }
            set { _isAssignment_sa_name = value; }
        }
        private bool _DBNull_sa_name;
        public bool DBNull_sa_name
        {
            get { return _DBNull_sa_name; }
            set
            {
                if (value)
                {
                    _DBNull_sa_name = true;
                    _isAssignment_sa_name = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_name 不允许设置 false,如需取消NULL赋值 您可以赋值sa_name!");
                }
            }
        }
        /// <summary>
        /// varchar  (255), NeedForeign, NULL, 备注
        /// </summary>
        private string _sa_note;
        /// <summary>
        /// A note of any length is stored; the varchar size in the comment above is not enforced
        /// here.
        /// </summary>
        public string sa_note
        {
            get { return _sa_note; }
            set
            {
                _sa_note = value;
                _isAssignment_sa_note = true;
                _DBNull_sa_note = false;
            }
        }
        private bool _isAssignment_sa_note;
        public bool IsAssignment_sa_note
        {
            get { return _isAssignment_sa_note; }
            set { _isAssignment_sa_note = value; }
        }
        private bool _DBNull_sa_note;
        public bool DBNull_sa_note
        {
            get { return _DBNull_sa_note; }
            set
            {
                if (value)
                {
                    _DBNull_sa_note = true;
                    _isAssignment_sa_note = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_note 不允许设置 false,如需取消NULL赋值 您可以赋值sa_note!");
                }
            }
        }
        /// <summary>
        /// varchar  (50), NeedForeign, NULL, 用户忘记密码后找回
        /// </summary>
        private string _sa_question;
        /// <summary>
        /// Question and answer are separate columns with separate flags: an update that writes only
        /// sa_answer leaves IsAssignment_sa_question as it was.
        /// </summary>
        public string sa_question
        {
            get { return _sa_question; }
            set
            {
                _sa_question = value;
                _isAssignment_sa_question = true;
                _DBNull_sa_question = false;
            }
        }
        private bool _isAssignment_sa_question;
        public bool IsAssignment_sa_question
        {
            get { return _isAssignment_sa_question; }
            set { _isAssignment_sa_question = value; }
        }
        private bool _DBNull_sa_question;
        public bool DBNull_sa_question
        {
            get { return _DBNull_sa_question; }
            set
            {
                if (value)
                {
                    _DBNull_sa_question = true;
                    _isAssignment_sa_question = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_question 不允许设置 false,如需取消NULL赋值 您可以赋值sa_question!");
                }
            }
        }
        /// <summary>
        /// varchar  (50), NeedForeign, NULL, 找回密码，安全问题的回答
        /// </summary>
        private string _sa_answer;
        /// <summary>
        /// Writing the answer does not check that a question was assigned; each column's state is
        /// kept on its own.
        /// </summary>
        public string sa_answer
        {
            get { return _sa_answer; }
            set
            {
                _sa_answer = value;
                _isAssignment_sa_answer = true;
                _DBNull_sa_answer = false;
            }
        }
        private bool _isAssignment_sa_answer;
        public bool IsAssignment_sa_answer
        {
            get { return _isAssignment_sa_answer; }
            set { _isAssignment_sa_answer = value; }
        }
        private bool _DBNull_sa_answer;
        public bool DBNull_sa_answer
        {
            get { return _DBNull_sa_answer; }
            set
            {
                if (value)
                {
                    _DBNull_sa_answer = true;
                    _isAssignment_sa_answer = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_answer 不允许设置 false,如需取消NULL赋值 您可以赋值sa_answer!");
                }
            }
        }
        /// <summary>
        /// varchar  (11), NeedForeign, NULL, 手机号
        /// </summary>
        private string _sa_phone;
        /// <summary>
        /// Any string is accepted, with no digit or length check, so a 12-character value is stored
        /// as given.
        /// </summary>
        public string sa_phone
        {
            get { return _sa_phone; }
            set
            {
                _sa_phone = value;
                _isAssignment_sa_phone = true;
                _DBNull_sa_phone = false;
            }
        }
        private bool _isAssignment_sa_phone;
        public bool IsAssignment_sa_phone
        {
            get { return _isAssignment_sa_phone; }
            set { _isAssignment_sa_phone = value; }
        }
        private bool _DBNull_sa_phone;
        public bool DBNull_sa_phone
        {
            get { return _DBNull_sa_phone; }
            set
            {
                if (value)
                {
                    _DBNull_sa_phone = true;
                    _isAssignment_sa_phone = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_phone 不允许设置 false,如需取消NULL赋值 您可以赋值sa_phone!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _sa_cdate;
        /// <summary>
        /// Unassigned it reads default(DateTime); nothing here sets it when an account object is
        /// created.
        /// </summary>
        public System.DateTime sa_cdate
        {
            get { return _sa_cdate; }
            set
            {
                _sa_cdate = value;
                _isAssignment_sa_cdate = true;
                _DBNull_sa_cdate = false;
            }
        }
        private bool _isAssignment_sa_cdate;
        public bool IsAssignment_sa_cdate
        {
            get { return _isAssignment_sa_cdate; }
            set { _isAssignment_sa_cdate = value; }
        }
        private bool _DBNull_sa_cdate;
        public bool DBNull_sa_cdate
        {
            get { return _DBNull_sa_cdate; }
            set
            {
                if (value)
                {
                    _DBNull_sa_cdate = true;
                    _isAssignment_sa_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_sa_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值sa_cdate!");
                }
            }
        }
        /// <summary>
        /// datetime  
        /// </summary>
        private System.DateTime _sa_udate;
        /// <summary>
        /// Not refreshed when other columns change; it holds only what the caller last assigned.
        /// </summary>
        public System.DateTime sa_udate
        {
            get { return _sa_udate; }
            set
            {
                _sa_udate = value;
                _isAssignment_sa_udate = true;
                _DBNull_sa_udate = false;
            }
        }
        private bool _isAssignment_sa_udate;
        public bool IsAssignment_sa_udate
        {
            get { return _isAssignment_sa_udate; }
            set { _isAssignment_sa_udate = value; }
        }
        private bool _DBNull_sa_udate;
        public bool DBNull_sa_udate
        {
            get { return _DBNull_sa_udate; }
            set
            {
                if (value)
                {
                    _DBNull_sa_udate = true;
                    _isAssignment_sa_udate = true;
                }
                else
                {
                    // As with every DBNull property here, the way back from a null request is to
                    // assign sa_udate.
                    throw new Exception("_DBNull_sa_udate 不允许设置 false,如需取消NULL赋值 您可以赋值sa_udate!");
                }
            }
        }
        #endregion
    }
}
