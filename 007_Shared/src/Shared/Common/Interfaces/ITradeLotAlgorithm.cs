/*
 * Requires implementers to expose a readable and writable output lot.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITradeLotAlgorithm
{
    Lot OutputLot { get; set; }
}
