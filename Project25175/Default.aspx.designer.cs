// Controls of the markup that the code-behind uses.

public partial class _Default
{
    protected global::System.Web.UI.WebControls.Literal litSysName;
}
