// Controls of the markup that the code-behind uses.

public partial class phone_UpdatePass
{
    protected global::System.Web.UI.WebControls.TextBox txtNewUser;
    protected global::System.Web.UI.WebControls.TextBox txt_Phone;
}
