/*
 * Repository contract for DocumentLineAllocation entities, adding no members to
 * IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IDocumentLineAllocationRepository : IBaseEntityRepository<DocumentLineAllocation>
{
}
