using Shared.Client.Lib;

namespace Server.Client.Lib;

/// <summary>
/// GS1 parser of the scanning terminal. The GS1 engine (Shared.Libs.GS1Encoder) is plain .NET and
/// runs in the browser's WebAssembly runtime, so this hands on to the same parsing as the desktop
/// clients.
/// </summary>
public class JsGS1Encoder : WinGs1Enconder
{
}
