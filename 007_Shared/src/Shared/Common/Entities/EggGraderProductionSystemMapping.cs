/*
 * Links an egg grader to an egg production system through two nullable Guid foreign keys paired
 * with navigation properties, plus a required string grader id. GenerateShape drives the PolyType
 * provider code above.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DynamicData;
using PolyType;
using Shared.Common.Entities;

namespace Shared.Common.Entities;

[Table("eggGraderProdcutionSystemMapping")]
[GenerateShape]
public partial class EggGraderProductionSystemMapping : BaseDbEntity
{
    [ForeignKey(nameof(EggGrader))]
    public Guid? EggGraderId { get; set; }

    [ForeignKey(nameof(EggProductionSystem))]
    public Guid? EggProductionSystemId { get; set; }

    [Required]
    public string EggGraderStringId { get; set; } = string.Empty;
    public EggGrader? EggGrader { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
}
