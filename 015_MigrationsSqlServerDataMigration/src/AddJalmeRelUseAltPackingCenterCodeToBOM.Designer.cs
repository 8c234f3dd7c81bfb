using Data.Context;
using Data.Context.Enums;
using Data.Context.ValueTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512102100_AddJalmeRelUseAltPackingCenterCodeToBOM")]
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
    }
}
