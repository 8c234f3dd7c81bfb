/*
 * Repository contract for SequenceCounter entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface ISequenceCounterRepository : IBaseEntityRepository<SequenceCounter>
{
}
