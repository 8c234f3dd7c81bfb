/*
 * Repository contract for DocumentStatus entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDocumentStatusRepository : IBaseEntityRepository<DocumentStatus>
{
}
