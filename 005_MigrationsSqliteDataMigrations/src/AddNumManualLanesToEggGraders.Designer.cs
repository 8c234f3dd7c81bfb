using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        #region Public Constructors

        /// <summary>
        /// Entity Framework Core instantiates migrations through a public parameterless constructor
        /// when discovering and applying them.
        /// </summary>
        public AddNumManualLanesToEggGraders() { }

        #endregion Public Constructors
    }
}
