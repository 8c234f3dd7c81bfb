#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable CA1026 // Default parameters should not be used
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable EF1001 // Internal EF Core API usage.
#pragma warning disable RS0030 // ArgumentNullException.ThrowIfNull should not be used.

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep this
        /// public and argument-free. The timestamped id in the Migration attribute, not the class
        /// name, fixes when this step is applied.
        /// </summary>
        public AddJalmeRelUseAltPackingCenterCodeToBOM()
        { }
    }
}
