/*
 * Holds seven teacher values, five strings and two booleans, and gives each one the same
 * three-part pattern: the value itself, an assigned flag and a null flag. Assigning a value sets
 * its assigned flag and clears its null flag. Setting its DBNull property to true sets both flags.
 * The assigned flag can also be written directly, so a caller can reset it without touching the
 * value or the null flag. Code that reads the model can check, per value, whether it was set, set
 * to null, or left alone.
 */
using System;  

namespace SoltaRix   
{  

    public partial class SOLLAZO_Teacher_Model
    {

        #region Model
        /// <summary>
        /// The default is null, but the null flag stays false until it is set, so a null _t_sex
        /// alone does not mean it was marked null.
        /// </summary>
        private string _t_sex;
        private bool _isAssignment_t_sex;
        private bool _DBNull_t_sex;
        public string t_sex
        {
            // Each value setter follows the same order. Clearing the null flag here is what lets a
            // later assignment undo an earlier DBNull_t_sex = true.
            set { _t_sex = value; _isAssignment_t_sex = true; _DBNull_t_sex = false; }
            get { return _t_sex; }
        }
        public bool DBNull_t_sex
        {
            set { if (value) { _DBNull_t_sex = true; _isAssignment_t_sex = true; return; } else { throw new Exception("_DBNull_t_sex 不允许设置 false,如需取消NULL赋值 您可以赋值t_sex!"); }; }
            get { return _DBNull_t_sex; }
        }
        public bool IsAssignment_t_sex
        {
            // Setting this to false does not clear _DBNull_t_sex. A value marked null and then
            // reset here still reports DBNull_t_sex as true.
            set { _isAssignment_t_sex = value; }
            get { return _isAssignment_t_sex; }
        }
        private string _t_jobNumber;
        private bool _isAssignment_t_jobNumber;
        private bool _DBNull_t_jobNumber;
        /// <summary>
        /// The exception message below names the lowercase form, not the property a caller would
        /// assign.
        /// </summary>
        public string t_jobNumber
        {
            set { _t_jobNumber = value; _isAssignment_t_jobNumber = true; _DBNull_t_jobNumber = false; }
            get { return _t_jobNumber; }
        }
        public bool DBNull_t_jobNumber
        {
            // Passing false throws instead of clearing the flag. Callers that want to drop the
            // null mark must assign t_jobNumber.
            set { if (value) { _DBNull_t_jobNumber = true; _isAssignment_t_jobNumber = true; return; } else { throw new Exception("_DBNull_t_jobnumber 不允许设置 false,如需取消NULL赋值 您可以赋值t_jobnumber!"); }; }
            get { return _DBNull_t_jobNumber; }
        }
        public bool IsAssignment_t_jobNumber
        {
            set { _isAssignment_t_jobNumber = value; }
            get { return _isAssignment_t_jobNumber; }
        }
        private string _t_dept;
        private bool _isAssignment_t_dept;
        private bool _DBNull_t_dept;
        public string t_dept
        {
            set { _t_dept = value; _isAssignment_t_dept = true; _DBNull_t_dept = false; }
            get { return _t_dept; }
        }
        public bool DBNull_t_dept
        {
            // Trace: t_dept = "A" leaves assigned true and null false. Then DBNull_t_dept = true
            // makes null true, but _t_dept still holds "A". Then t_dept = "B" sets null back to
            // false.
            set { if (value) { _DBNull_t_dept = true; _isAssignment_t_dept = true; return; } else { throw new Exception("_DBNull_t_dept 不允许设置 false,如需取消NULL赋值 您可以赋值t_dept!"); }; }
            get { return _DBNull_t_dept; }
        }
        public bool IsAssignment_t_dept
        {
            set { _isAssignment_t_dept = value; }
            get { return _isAssignment_t_dept; }
        }
        private string _t_user;
        private bool _isAssignment_t_user;
        private bool _DBNull_t_user;
        public string t_user
        {
            set { _t_user = value; _isAssignment_t_user = true; _DBNull_t_user = false; }
            get { return _t_user; }
        }
        public bool DBNull_t_user
        {
            // The setter returns right after setting both flags, so the else branch runs only when
            // false is passed.
            set { if (value) { _DBNull_t_user = true; _isAssignment_t_user = true; return; } else { throw new Exception("_DBNull_t_user 不允许设置 false,如需取消NULL赋值 您可以赋值t_user!"); }; }
            get { return _DBNull_t_user; }
        }
        public bool IsAssignment_t_user
        {
            set { _isAssignment_t_user = value; }
            get { return _isAssignment_t_user; }
        }
        private string _t_pass;
        private bool _isAssignment_t_pass;
        private bool _DBNull_t_pass;
        public string t_pass
        {
            // Any string counts as an assignment, including null or empty. The assigned flag is
            // set no matter what value is passed.
            set { _t_pass = value; _isAssignment_t_pass = true; _DBNull_t_pass = false; }
            get { return _t_pass; }
        }
        public bool DBNull_t_pass
        {
            set { if (value) { _DBNull_t_pass = true; _isAssignment_t_pass = true; return; } else { throw new Exception("_DBNull_t_pass 不允许设置 false,如需取消NULL赋值 您可以赋值t_pass!"); }; }
            get { return _DBNull_t_pass; }
        }
        public bool IsAssignment_t_pass
        {
            set { _isAssignment_t_pass = value; }
            get { return _isAssignment_t_pass; }
        }
        /// <summary>
        /// A new instance holds false here with assigned false. An explicit t_login = false is told
        /// apart from that only by IsAssignment_t_login.
        /// </summary>
        private bool _t_login;
        private bool _isAssignment_t_login;
        private bool _DBNull_t_login;
        public bool t_login
        {
            set { _t_login = value; _isAssignment_t_login = true; _DBNull_t_login = false; }
            get { return _t_login; }
        }
        public bool DBNull_t_login
        {
            // Marking null keeps the last bool in _t_login. The getter for t_login still returns
            // it, so readers must check this flag first.
            set { if (value) { _DBNull_t_login = true; _isAssignment_t_login = true; return; } else { throw new Exception("_DBNull_t_login 不允许设置 false,如需取消NULL赋值 您可以赋值t_login!"); }; }
            get { return _DBNull_t_login; }
        }
        public bool IsAssignment_t_login
        {
            set { _isAssignment_t_login = value; }
            get { return _isAssignment_t_login; }
        }
        private bool _t_need;
        private bool _isAssignment_t_need;
        private bool _DBNull_t_need;
        public bool t_need
        {
            // Like t_login, assigning false counts as an assignment and sets the flag.
            set { _t_need = value; _isAssignment_t_need = true; _DBNull_t_need = false; }
            get { return _t_need; }
        }
        public bool DBNull_t_need
        {
            set { if (value) { _DBNull_t_need = true; _isAssignment_t_need = true; return; } else { throw new Exception("_DBNull_t_need 不允许设置 false,如需取消NULL赋值 您可以赋值t_need!"); }; }
            get { return _DBNull_t_need; }
        }
        public bool IsAssignment_t_need
        {
            // This is the last value in the model. Both flags here are independent of the flags
            // for every other value.
            set { _isAssignment_t_need = value; }
            get { return _isAssignment_t_need; }
        }
        #endregion
    }
}
