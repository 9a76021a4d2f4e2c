using System;  

namespace SoltaRix   
{  

    /// <summary>
    /// Record for one teacher row, using the same value, changed-flag and NULL-flag scheme as the
    /// administrator record. Columns left unassigned are left out of the write.
    /// </summary>
    public class SOLLAZO_Teacher_Model
    {

        #region Model
        private System.Guid _t_id;
        private bool _isAssignment_t_id;
        private bool _DBNull_t_id;
        /// <summary>
        /// Guid.Empty until assigned, and still Guid.Empty after DBNull_t_id is set. Test the flags
        /// before using it as a key.
        /// </summary>
        public System.Guid t_id
        {
            set { _t_id = value; _isAssignment_t_id = true; _DBNull_t_id = false; }
            get { return _t_id; }
        }
        public bool DBNull_t_id
        {
            // Only true is allowed. False throws, and assigning t_id is the way to drop a NULL
            // request. Setting NULL keeps the old Guid in the field.
            set { if (value) { _DBNull_t_id = true; _isAssignment_t_id = true; return; } else { throw new Exception("_DBNull_t_id 不允许设置 false,如需取消NULL赋值 您可以赋值t_id!"); }; }
            get { return _DBNull_t_id; }
        }
        public bool IsAssignment_t_id
        {
            // Writes the changed flag alone. Clearing it leaves _DBNull_t_id untouched, so a later
            // true here would write NULL again.
            set { _isAssignment_t_id = value; }
            get { return _isAssignment_t_id; }
        }
        private int _t_index;
        private bool _isAssignment_t_index;
        private bool _DBNull_t_index;
        /// <summary>
        /// Zero by default, the same as an explicitly assigned zero. The assigned flag is the only
        /// difference.
        /// </summary>
        public int t_index
        {
            set { _t_index = value; _isAssignment_t_index = true; _DBNull_t_index = false; }
            get { return _t_index; }
        }
        public bool DBNull_t_index
        {
            set { if (value) { _DBNull_t_index = true; _isAssignment_t_index = true; return; } else { throw new Exception("_DBNull_t_index 不允许设置 false,如需取消NULL赋值 您可以赋值t_index!"); }; }
            get { return _DBNull_t_index; }
        }
        public bool IsAssignment_t_index
        {
            set { _isAssignment_t_index = value; }
            get { return _isAssignment_t_index; }
        }
        private string _t_name;
        private bool _isAssignment_t_name;
        private bool _DBNull_t_name;
        public string t_name
        {
            // A null passed here is stored with the NULL flag cleared. The flags then say "write a
            // value" while the value is null.
            set { _t_name = value; _isAssignment_t_name = true; _DBNull_t_name = false; }
            get { return _t_name; }
        }
        public bool DBNull_t_name
        {
            set { if (value) { _DBNull_t_name = true; _isAssignment_t_name = true; return; } else { throw new Exception("_DBNull_t_name 不允许设置 false,如需取消NULL赋值 您可以赋值t_name!"); }; }
            get { return _DBNull_t_name; }
        }
        public bool IsAssignment_t_name
        {
            set { _isAssignment_t_name = value; }
            get { return _isAssignment_t_name; }
        }
        private string _t_sex;
        private bool _isAssignment_t_sex;
        private bool _DBNull_t_sex;
        public string t_sex
        {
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
            set { _isAssignment_t_sex = value; }
            get { return _isAssignment_t_sex; }
        }
        private string _t_jobnumber;
        private bool _isAssignment_t_jobnumber;
        private bool _DBNull_t_jobnumber;
        /// <summary>
        /// The public names use "jobNumber" but the backing fields use "jobnumber". The exception
        /// message below names the lowercase form, not the property a caller would assign.
        /// </summary>
        public string t_jobNumber
        {
            set { _t_jobnumber = value; _isAssignment_t_jobnumber = true; _DBNull_t_jobnumber = false; }
            get { return _t_jobnumber; }
        }
        public bool DBNull_t_jobNumber
        {
            // False throws. Assign t_jobNumber, not the lowercase name in the message, to cancel a
            // NULL request.
            set { if (value) { _DBNull_t_jobnumber = true; _isAssignment_t_jobnumber = true; return; } else { throw new Exception("_DBNull_t_jobnumber 不允许设置 false,如需取消NULL赋值 您可以赋值t_jobnumber!"); }; }
            get { return _DBNull_t_jobnumber; }
        }
        /// <summary>
        /// Shares its flag with t_jobNumber and DBNull_t_jobNumber despite the different casing of
        /// the field name.
        /// </summary>
        public bool IsAssignment_t_jobNumber
        {
            set { _isAssignment_t_jobnumber = value; }
            get { return _isAssignment_t_jobnumber; }
        }
        private string _t_phone;
        private bool _isAssignment_t_phone;
        private bool _DBNull_t_phone;
        public string t_phone
        {
            set { _t_phone = value; _isAssignment_t_phone = true; _DBNull_t_phone = false; }
            get { return _t_phone; }
        }
        public bool DBNull_t_phone
        {
            set { if (value) { _DBNull_t_phone = true; _isAssignment_t_phone = true; return; } else { throw new Exception("_DBNull_t_phone 不允许设置 false,如需取消NULL赋值 您可以赋值t_phone!"); }; }
            get { return _DBNull_t_phone; }
        }
        public bool IsAssignment_t_phone
        {
            set { _isAssignment_t_phone = value; }
            get { return _isAssignment_t_phone; }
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
        /// <summary>
        /// Login fields are tracked on their own. Changing t_user does not mark t_pass as changed,
        /// so each must be assigned to be written.
        /// </summary>
        public string t_user
        {
            set { _t_user = value; _isAssignment_t_user = true; _DBNull_t_user = false; }
            get { return _t_user; }
        }
        public bool DBNull_t_user
        {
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
            // Stored exactly as given. This record applies no conversion to the value.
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
        private string _t_note;
        private bool _isAssignment_t_note;
        private bool _DBNull_t_note;
        public string t_note
        {
            set { _t_note = value; _isAssignment_t_note = true; _DBNull_t_note = false; }
            get { return _t_note; }
        }
        public bool DBNull_t_note
        {
            set { if (value) { _DBNull_t_note = true; _isAssignment_t_note = true; return; } else { throw new Exception("_DBNull_t_note 不允许设置 false,如需取消NULL赋值 您可以赋值t_note!"); }; }
            get { return _DBNull_t_note; }
        }
        public bool IsAssignment_t_note
        {
            set { _isAssignment_t_note = value; }
            get { return _isAssignment_t_note; }
        }
        private bool _t_login;
        private bool _isAssignment_t_login;
        private bool _DBNull_t_login;
        /// <summary>
        /// A bool column that can also be NULL. False, unset and NULL all read back as false
        /// through the getter. Use IsAssignment_t_login and DBNull_t_login to tell them apart.
        /// </summary>
        public bool t_login
        {
            set { _t_login = value; _isAssignment_t_login = true; _DBNull_t_login = false; }
            get { return _t_login; }
        }
        public bool DBNull_t_login
        {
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
        /// <summary>
        /// Same three-way ambiguity as t_login. A default false is only written once the column is
        /// assigned.
        /// </summary>
        public bool t_need
        {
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
            set { _isAssignment_t_need = value; }
            get { return _isAssignment_t_need; }
        }
        private System.DateTime _t_cdate;
        private bool _isAssignment_t_cdate;
        private bool _DBNull_t_cdate;
        /// <summary>
        /// DateTime.MinValue by default. If a caller sets IsAssignment_t_cdate to true without
        /// assigning a date, that value would be written.
        /// </summary>
        public System.DateTime t_cdate
        {
            set { _t_cdate = value; _isAssignment_t_cdate = true; _DBNull_t_cdate = false; }
            get { return _t_cdate; }
        }
        public bool DBNull_t_cdate
        {
            set { if (value) { _DBNull_t_cdate = true; _isAssignment_t_cdate = true; return; } else { throw new Exception("_DBNull_t_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值t_cdate!"); }; }
            get { return _DBNull_t_cdate; }
        }
        public bool IsAssignment_t_cdate
        {
            set { _isAssignment_t_cdate = value; }
            get { return _isAssignment_t_cdate; }
        }
        private System.DateTime _t_udate;
        private bool _isAssignment_t_udate;
        private bool _DBNull_t_udate;
        /// <summary>
        /// Independent of t_cdate. Assigning one date never marks the other as changed.
        /// </summary>
        public System.DateTime t_udate
        {
            set { _t_udate = value; _isAssignment_t_udate = true; _DBNull_t_udate = false; }
            get { return _t_udate; }
        }
        public bool DBNull_t_udate
        {
            // Marks the column NULL and changed, but t_udate still returns its last value,
            // DateTime.MinValue if never set.
            set { if (value) { _DBNull_t_udate = true; _isAssignment_t_udate = true; return; } else { throw new Exception("_DBNull_t_udate 不允许设置 false,如需取消NULL赋值 您可以赋值t_udate!"); }; }
            get { return _DBNull_t_udate; }
        }
        public bool IsAssignment_t_udate
        {
            set { _isAssignment_t_udate = value; }
            get { return _isAssignment_t_udate; }
        }
        #endregion
    }
}
