/*
 * Holds the current client session as mutable properties: user, terminal, application mode and
 * offline-support flag. Print-server sessions set only the terminal, and ending a session clears
 * only the user.
 */
using Shared.Client.Enums;

namespace Shared.Client.Managers;

public class SessionManager
{
    public Guid? UserId { get; private set; }
    public Guid? TerminalId { get; private set; }
    public ApplicationMode? ApplicationMode { get; private set; }
    public bool HasOfflineSupport { get; private set; }

    public void StartSession(Guid userId, Guid terminalId, ApplicationMode applicationMode, bool hasOfflineSupport = false) {
        UserId = userId;
        TerminalId = terminalId;
        ApplicationMode = applicationMode;
        HasOfflineSupport = hasOfflineSupport;
    }

    public void StartSessionPrintServer(Guid terminalId) {
        TerminalId = terminalId;
    }

    /// <summary>
    /// TerminalId, ApplicationMode and HasOfflineSupport keep their values after this call.
    /// </summary>
    public void EndSession() {
        UserId = null;
    }
}
