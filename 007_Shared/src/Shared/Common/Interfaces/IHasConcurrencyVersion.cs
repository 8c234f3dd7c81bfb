/*
 * Lets any implementing type expose a readable and writable integer concurrency version.
 */
namespace Shared.Common.Interfaces;

public interface IHasConcurrencyVersion
{
    int ConcurrencyVersion { get; set; }
}
