using System;  

namespace SoltaRix   
{  

    /// <summary>
    /// Record for one administrator row. Every column is kept as three pieces: the value, an
    /// "assigned" flag and a "store as NULL" flag. Only columns whose assigned flag is true are
    /// meant to be written, so a fresh instance marks nothing as changed.
    /// </summary>
    public class SOLLAZO_SystemAdmin_Model
    {

        #region Model

        /// <summary>
        /// Defaults to Guid.Empty until set. The getter returns that even when the column is
        /// unassigned or marked NULL, so check the flags before trusting the value.
        /// </summary>
        private System.Guid _sa_id;
        private bool _isAssignment_sa_id;
        private bool _DBNull_sa_id;
        public System.Guid sa_id
        {
            // Assigning a value always marks the column as changed and cancels any earlier NULL
            // request. The last write wins, whether it sets the value or asks for NULL.
            set { _sa_id = value; _isAssignment_sa_id = true; _DBNull_sa_id = false; }
            get { return _sa_id; }
        }
        public bool DBNull_sa_id
        {
            // Only true is accepted. It marks the column as changed and NULL but leaves the stored
            // value as it was. Passing false throws, so the only way to undo a NULL request is to
            // assign a real value.
            set { if (value) { _DBNull_sa_id = true; _isAssignment_sa_id = true; return; } else { throw new Exception("_DBNull_sa_id 不允许设置 false,如需取消NULL赋值 您可以赋值sa_id!"); }; }
            get { return _DBNull_sa_id; }
        }
        /// <summary>
        /// Raw access to the changed flag. Setting it to false skips the column on write but does
        /// not clear the NULL flag. Setting it to true with no value assigned would write the type
        /// default, here Guid.Empty.
        /// </summary>
        public bool IsAssignment_sa_id
        {
            set { _isAssignment_sa_id = value; }
            get { return _isAssignment_sa_id; }
        }
        private int _sa_index;
        private bool _isAssignment_sa_index;
        private bool _DBNull_sa_index;
        /// <summary>
        /// A plain int, so zero cannot be told apart from "never set" without
        /// IsAssignment_sa_index.
        /// </summary>
        public int sa_index
        {
            set { _sa_index = value; _isAssignment_sa_index = true; _DBNull_sa_index = false; }
            get { return _sa_index; }
        }
        public bool DBNull_sa_index
        {
            set { if (value) { _DBNull_sa_index = true; _isAssignment_sa_index = true; return; } else { throw new Exception("_DBNull_sa_index 不允许设置 false,如需取消NULL赋值 您可以赋值sa_index!"); }; }
            get { return _DBNull_sa_index; }
        }
        public bool IsAssignment_sa_index
        {
            set { _isAssignment_sa_index = value; }
            get { return _isAssignment_sa_index; }
        }
        private int _sa_main;
        private bool _isAssignment_sa_main;
        private bool _DBNull_sa_main;
        /// <summary>
        /// Like sa_index, the default 0 looks like a real value. Rely on the assigned flag, not on
        /// the number.
        /// </summary>
        public int sa_main
        {
            set { _sa_main = value; _isAssignment_sa_main = true; _DBNull_sa_main = false; }
            get { return _sa_main; }
        }
        public bool DBNull_sa_main
        {
            set { if (value) { _DBNull_sa_main = true; _isAssignment_sa_main = true; return; } else { throw new Exception("_DBNull_sa_main 不允许设置 false,如需取消NULL赋值 您可以赋值sa_main!"); }; }
            get { return _DBNull_sa_main; }
        }
        public bool IsAssignment_sa_main
        {
            set { _isAssignment_sa_main = value; }
            get { return _isAssignment_sa_main; }
        }
        private string _sa_user;
        private bool _isAssignment_sa_user;
        private bool _DBNull_sa_user;
        public string sa_user
        {
            // Assigning null through this setter counts as a real assignment with the NULL flag
            // cleared. The row then holds a null value while DBNull_sa_user reports false. Use
            // DBNull_sa_user when NULL is meant.
            set { _sa_user = value; _isAssignment_sa_user = true; _DBNull_sa_user = false; }
            get { return _sa_user; }
        }
        public bool DBNull_sa_user
        {
            set { if (value) { _DBNull_sa_user = true; _isAssignment_sa_user = true; return; } else { throw new Exception("_DBNull_sa_user 不允许设置 false,如需取消NULL赋值 您可以赋值sa_user!"); }; }
            get { return _DBNull_sa_user; }
        }
        public bool IsAssignment_sa_user
        {
            set { _isAssignment_sa_user = value; }
            get { return _isAssignment_sa_user; }
        }
        private string _sa_pass;
        private bool _isAssignment_sa_pass;
        private bool _DBNull_sa_pass;
        public string sa_pass
        {
            // Whatever string is given is kept exactly as passed. This class applies no
            // transformation to it.
            set { _sa_pass = value; _isAssignment_sa_pass = true; _DBNull_sa_pass = false; }
            get { return _sa_pass; }
        }
        public bool DBNull_sa_pass
        {
            // As with the other columns, false throws here. Assign sa_pass to cancel a NULL
            // request.
            set { if (value) { _DBNull_sa_pass = true; _isAssignment_sa_pass = true; return; } else { throw new Exception("_DBNull_sa_pass 不允许设置 false,如需取消NULL赋值 您可以赋值sa_pass!"); }; }
            get { return _DBNull_sa_pass; }
        }
        public bool IsAssignment_sa_pass
        {
            set { _isAssignment_sa_pass = value; }
            get { return _isAssignment_sa_pass; }
        }
        private string _sa_name;
        private bool _isAssignment_sa_name;
        private bool _DBNull_sa_name;
        public string sa_name
        {
            set { _sa_name = value; _isAssignment_sa_name = true; _DBNull_sa_name = false; }
            get { return _sa_name; }
        }
        public bool DBNull_sa_name
        {
            set { if (value) { _DBNull_sa_name = true; _isAssignment_sa_name = true; return; } else { throw new Exception("_DBNull_sa_name 不允许设置 false,如需取消NULL赋值 您可以赋值sa_name!"); }; }
            get { return _DBNull_sa_name; }
        }
        public bool IsAssignment_sa_name
        {
            set { _isAssignment_sa_name = value; }
            get { return _isAssignment_sa_name; }
        }
        private string _sa_note;
        private bool _isAssignment_sa_note;
        private bool _DBNull_sa_note;
        public string sa_note
        {
            // Same rule as the other strings: an empty string and a null are both "assigned, not
            // NULL". Only the DBNull setter sets the NULL flag.
            set { _sa_note = value; _isAssignment_sa_note = true; _DBNull_sa_note = false; }
            get { return _sa_note; }
        }
        public bool DBNull_sa_note
        {
            set { if (value) { _DBNull_sa_note = true; _isAssignment_sa_note = true; return; } else { throw new Exception("_DBNull_sa_note 不允许设置 false,如需取消NULL赋值 您可以赋值sa_note!"); }; }
            get { return _DBNull_sa_note; }
        }
        public bool IsAssignment_sa_note
        {
            set { _isAssignment_sa_note = value; }
            get { return _isAssignment_sa_note; }
        }
        private string _sa_question;
        private bool _isAssignment_sa_question;
        private bool _DBNull_sa_question;
        public string sa_question
        {
            set { _sa_question = value; _isAssignment_sa_question = true; _DBNull_sa_question = false; }
            get { return _sa_question; }
        }
        public bool DBNull_sa_question
        {
            set { if (value) { _DBNull_sa_question = true; _isAssignment_sa_question = true; return; } else { throw new Exception("_DBNull_sa_question 不允许设置 false,如需取消NULL赋值 您可以赋值sa_question!"); }; }
            get { return _DBNull_sa_question; }
        }
        public bool IsAssignment_sa_question
        {
            set { _isAssignment_sa_question = value; }
            get { return _isAssignment_sa_question; }
        }
        private string _sa_answer;
        private bool _isAssignment_sa_answer;
        private bool _DBNull_sa_answer;
        public string sa_answer
        {
            set { _sa_answer = value; _isAssignment_sa_answer = true; _DBNull_sa_answer = false; }
            get { return _sa_answer; }
        }
        public bool DBNull_sa_answer
        {
            set { if (value) { _DBNull_sa_answer = true; _isAssignment_sa_answer = true; return; } else { throw new Exception("_DBNull_sa_answer 不允许设置 false,如需取消NULL赋值 您可以赋值sa_answer!"); }; }
            get { return _DBNull_sa_answer; }
        }
        public bool IsAssignment_sa_answer
        {
            set { _isAssignment_sa_answer = value; }
            get { return _isAssignment_sa_answer; }
        }
        private string _sa_phone;
        private bool _isAssignment_sa_phone;
        private bool _DBNull_sa_phone;
        public string sa_phone
        {
            set { _sa_phone = value; _isAssignment_sa_phone = true; _DBNull_sa_phone = false; }
            get { return _sa_phone; }
        }
        public bool DBNull_sa_phone
        {
            set { if (value) { _DBNull_sa_phone = true; _isAssignment_sa_phone = true; return; } else { throw new Exception("_DBNull_sa_phone 不允许设置 false,如需取消NULL赋值 您可以赋值sa_phone!"); }; }
            get { return _DBNull_sa_phone; }
        }
        public bool IsAssignment_sa_phone
        {
            set { _isAssignment_sa_phone = value; }
            get { return _isAssignment_sa_phone; }
        }
        private System.DateTime _sa_cdate;
        private bool _isAssignment_sa_cdate;
        private bool _DBNull_sa_cdate;
        /// <summary>
        /// Defaults to DateTime.MinValue, which is a real date. An unset creation date must be
        /// found through the assigned flag.
        /// </summary>
        public System.DateTime sa_cdate
        {
            set { _sa_cdate = value; _isAssignment_sa_cdate = true; _DBNull_sa_cdate = false; }
            get { return _sa_cdate; }
        }
        public bool DBNull_sa_cdate
        {
            set { if (value) { _DBNull_sa_cdate = true; _isAssignment_sa_cdate = true; return; } else { throw new Exception("_DBNull_sa_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值sa_cdate!"); }; }
            get { return _DBNull_sa_cdate; }
        }
        public bool IsAssignment_sa_cdate
        {
            set { _isAssignment_sa_cdate = value; }
            get { return _isAssignment_sa_cdate; }
        }
        private System.DateTime _sa_udate;
        private bool _isAssignment_sa_udate;
        private bool _DBNull_sa_udate;
        /// <summary>
        /// Setting this does not touch sa_cdate. Each date is tracked on its own, so updating a row
        /// changes only the dates the caller assigns.
        /// </summary>
        public System.DateTime sa_udate
        {
            set { _sa_udate = value; _isAssignment_sa_udate = true; _DBNull_sa_udate = false; }
            get { return _sa_udate; }
        }
        public bool DBNull_sa_udate
        {
            set { if (value) { _DBNull_sa_udate = true; _isAssignment_sa_udate = true; return; } else { throw new Exception("_DBNull_sa_udate 不允许设置 false,如需取消NULL赋值 您可以赋值sa_udate!"); }; }
            get { return _DBNull_sa_udate; }
        }
        public bool IsAssignment_sa_udate
        {
            set { _isAssignment_sa_udate = value; }
            get { return _isAssignment_sa_udate; }
        }
        #endregion
    }
}
