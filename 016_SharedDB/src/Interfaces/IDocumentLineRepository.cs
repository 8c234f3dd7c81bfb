/*
 * Repository contract for DocumentLine entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDocumentLineRepository : IBaseEntityRepository<DocumentLine>
{
}
