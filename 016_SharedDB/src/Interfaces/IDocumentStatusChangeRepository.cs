/*
 * Repository contract for DocumentStatusChange entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDocumentStatusChangeRepository : IBaseEntityRepository<DocumentStatusChange>
{
}
