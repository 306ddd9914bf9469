using System.Runtime.InteropServices;

namespace ADOX
{
    // The ADOX types that Interop.adox.cs names and does not declare.
    // ADOX itself is a Windows COM library: these are declarations only.

    [ComImport]
    [Guid("00000603-0000-0010-8000-00AA006D2EA4")]
    public interface Catalog : _Catalog
    {
    }

    /// <summary>
    /// Empty enums: a value of these types is held as its underlying int, with no named member to
    /// match.
    /// </summary>
    [ComImport]
    [Guid("00000627-0000-0010-8000-00AA006D2EA4")]
    public interface User : _User
    {
    }

    public enum RightsEnum
    {
    }

    public enum ObjectTypeEnum
    {
    }

    public enum ActionEnum
    {
    }

    public enum InheritTypeEnum
    {
        adInheritNone = 0
    }
}
