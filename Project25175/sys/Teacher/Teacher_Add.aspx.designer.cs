// Controls of the markup that the code-behind uses.

public partial class sys_Teacher_Teacher_Add
{
    protected global::System.Web.UI.WebControls.CheckBox chkt_login;
    protected global::System.Web.UI.WebControls.DropDownList ddlDept;
    protected global::System.Web.UI.WebControls.DropDownList ddlsex;
    protected global::System.Web.UI.WebControls.TextBox txtt_name;
    protected global::System.Web.UI.WebControls.TextBox txtt_phone;
}
