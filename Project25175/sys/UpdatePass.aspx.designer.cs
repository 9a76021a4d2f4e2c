// Controls of the markup that the code-behind uses.

public partial class sys_UpdatePass
{
    protected global::System.Web.UI.WebControls.TextBox txtNewPass2;
    protected global::System.Web.UI.WebControls.TextBox txtNewUser;
    protected global::System.Web.UI.WebControls.TextBox txtsa_pass;
    protected global::System.Web.UI.WebControls.TextBox txtsa_user;
}
