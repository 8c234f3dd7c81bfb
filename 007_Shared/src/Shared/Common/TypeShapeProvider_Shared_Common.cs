using PolyType;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common;

[GenerateShapeFor<PackSpec>]
[GenerateShapeFor<PackSpecProduct>]
[GenerateShapeFor<PackSpecMaterialType>]
[GenerateShapeFor<OperationType>]
[GenerateShapeFor<OperationTypeCode>]
[GenerateShapeFor<PackSpecOperationType>]
public partial class TypeShapeProvider_Shared_Common;
