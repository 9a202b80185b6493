// Plain stand-ins for Krypton.Toolkit and OpenTK.WinForms.
namespace Krypton.Toolkit
{
    public class KryptonForm : System.Windows.Forms.Form { }
    public class KryptonPalette { }
}
namespace OpenTK.WinForms
{
    public class GLControl : System.Windows.Forms.Control { }
}
