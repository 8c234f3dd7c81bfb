/*
 * Ten printer kinds numbered implicitly from zero, so Local is the default.
 */
namespace Shared.Common.ValueObjects;

public enum PrinterType
{
    Local,
    Remote,
    Server,
    Freedot,
    Backoffice,
    API,
    PDF,
    Windows,
    WindowsDriver,
    Zpl
}
