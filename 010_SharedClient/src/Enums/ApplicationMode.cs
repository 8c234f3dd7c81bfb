/*
 * Distinguishes the two modes the client application can run in: Backoffice and Touch.
 */
namespace Shared.Client.Enums;

public enum ApplicationMode
{
    Backoffice,
    Touch
}
