using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Repository for employees, searchable by Code or Name and listed by name.
    /// </summary>
    public class DBEmployeeRepository : DBBaseEntityRepository<Employee>, IEmployeeRepository
    {
        public DBEmployeeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [c => c.Code, c => c.Name];
            DefaultOrder = [new(c => c.Name, SortDirection.Ascending)];
        }
    }
}
