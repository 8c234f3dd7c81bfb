/*
 * Repository contract for EggGrade entities, adding no members to IBaseEntityRepository.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IEggGradeRepository : IBaseEntityRepository<EggGrade>
{
}
