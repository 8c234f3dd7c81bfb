namespace Shared.Common.Models;

/// <summary>
/// TDerived must be the implementing type so New returns that concrete type.
/// </summary>
public interface IFactory<TSelf, TDerived> where TDerived : IFactory<TSelf, TDerived>
{
    // Static factory method TDerived.New accepting TSelf
    static abstract TDerived New(TSelf self);
}
