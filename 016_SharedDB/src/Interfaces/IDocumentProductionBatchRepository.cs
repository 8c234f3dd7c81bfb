/*
 * Repository contract for DocumentProductionBatch entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDocumentProductionBatchRepository : IBaseEntityRepository<DocumentProductionBatch>
{
}
