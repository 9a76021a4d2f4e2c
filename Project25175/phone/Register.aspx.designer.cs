// Controls of the markup that the code-behind uses.

public partial class phone_Register
{
    protected global::System.Web.UI.WebControls.DropDownList ddlDept;
    protected global::System.Web.UI.WebControls.DropDownList ddlsex;
    protected global::System.Web.UI.WebControls.TextBox txtt_name;
    protected global::System.Web.UI.WebControls.TextBox txtt_phone;
}
