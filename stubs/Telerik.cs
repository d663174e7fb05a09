// Stand-in for the Telerik UI for WinForms library, which no registry here serves. Six files of
// FrmMain import its namespaces and use nothing from them; these empty declarations let the
// imports compile.
namespace Telerik.WinControls
{
    internal static class NamespaceStandIn { }
}

namespace Telerik.WinControls.UI
{
    internal static class NamespaceStandIn { }
}

namespace Telerik.WinControls.Themes
{
    internal static class NamespaceStandIn { }
}
