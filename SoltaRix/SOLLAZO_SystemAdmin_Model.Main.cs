/*
 * Holds one integer value together with two flags: one records whether the value has been assigned
 * and one records whether it is marked null. Assigning sa_main sets the assigned flag and clears
 * the null flag. Setting DBNull_sa_main to true does both the reverse way.
 */
using System;  

namespace SoltaRix   
{  

    public partial class SOLLAZO_SystemAdmin_Model
    {

        #region Model
        private int _sa_main;
        private bool _isAssignment_sa_main;
        private bool _DBNull_sa_main;
        public int sa_main
        {
            set { _sa_main = value; _isAssignment_sa_main = true; _DBNull_sa_main = false; }
            get { return _sa_main; }
        }
        public bool DBNull_sa_main
        {
            // Only true is accepted, so the only way to clear the null flag is to assign sa_main.
            // Setting it to true leaves _sa_main as it was.
            set { if (value) { _DBNull_sa_main = true; _isAssignment_sa_main = true; return; } else { throw new Exception("_DBNull_sa_main 不允许设置 false,如需取消NULL赋值 您可以赋值sa_main!"); }; }
            get { return _DBNull_sa_main; }
        }
        public bool IsAssignment_sa_main
        {
            set { _isAssignment_sa_main = value; }
            get { return _isAssignment_sa_main; }
        }
        #endregion
    }
}
