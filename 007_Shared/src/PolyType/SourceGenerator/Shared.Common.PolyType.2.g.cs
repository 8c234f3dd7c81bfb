#nullable enable
#pragma warning disable CS9192
#pragma warning disable CS9204

#pragma warning disable CS0618
#pragma warning disable CS0612
#pragma warning disable CS0162
#pragma warning disable CS0219
namespace PolyType.SourceGenerator
{
  internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
  {
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevelReference()
    {
      return new global::PolyType.Abstractions.IPropertyShape[]
      {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
        {
          Position = 0,
          Name = "ProductId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.ProductId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.ProductId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
        {
          Position = 1,
          Name = "ProductPackagingId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Nullable_Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.ProductPackagingId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => obj.ProductPackagingId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
        {
          Position = 2,
          Name = "LocationId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.LocationId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.LocationId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
        {
          Position = 3,
          Name = "HandlingUnitId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Nullable_Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.HandlingUnitId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => obj.HandlingUnitId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
        {
          Position = 4,
          Name = "LotId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Nullable_Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.LotId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => obj.LotId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
        {
          Position = 5,
          Name = "UOMId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.UOMId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.UOMId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
        {
          Position = 6,
          Name = "BaseUOMId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
          PropertyType = Guid,
          Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.BaseUOMId,
          Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.BaseUOMId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
      };
    }

    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevelReference()
    {
      return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockLevelReference, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>>
      {
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
        ParametersFactory = __CreateConstructorParameters_StockLevelReference,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>(default, 7, 127UL),
        ParameterizedConstructor = static (ref argState) => new global::Shared.Common.ValueObjects.StockLevelReference { ProductId = argState.Arguments.Item1, ProductPackagingId = argState.Arguments.Item2, LocationId = argState.Arguments.Item3, HandlingUnitId = argState.Arguments.Item4, LotId = argState.Arguments.Item5, UOMId = argState.Arguments.Item6, BaseUOMId = argState.Arguments.Item7 },
        MethodBaseFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
        IsPublic = true,
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevelReference()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
          Position = 0,
          Name = "ProductId",
          ParameterType = Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsNonNullable = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item1,
          Setter = static (ref argState, value) => argState.Arguments.Item1 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
        {
          Position = 1,
          Name = "ProductPackagingId",
          ParameterType = Nullable_Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item2,
          Setter = static (ref argState, value) => argState.Arguments.Item2 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
          Position = 2,
          Name = "LocationId",
          ParameterType = Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsNonNullable = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item3,
          Setter = static (ref argState, value) => argState.Arguments.Item3 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
        {
          Position = 3,
          Name = "HandlingUnitId",
          ParameterType = Nullable_Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item4,
          Setter = static (ref argState, value) => argState.Arguments.Item4 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
        {
          Position = 4,
          Name = "LotId",
          ParameterType = Nullable_Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item5,
          Setter = static (ref argState, value) => argState.Arguments.Item5 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
          Position = 5,
          Name = "UOMId",
          ParameterType = Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsNonNullable = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item6,
          Setter = static (ref argState, value) => argState.Arguments.Item6 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
          Position = 6,
          Name = "BaseUOMId",
          ParameterType = Guid,
          Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
          IsRequired = true,
          IsNonNullable = true,
          IsPublic = true,
          Getter = static (ref argState) => argState.Arguments.Item7,
          Setter = static (ref argState, value) => argState.Arguments.Item7 = value,
          ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
        },
      };
    }
    public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Models.StockMovement> StockMovement => __StockMovement ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Models.StockMovement>>(ref __StockMovement, __Create_StockMovement());
    private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Models.StockMovement> __Create_StockMovement()
    {
      var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Models.StockMovement>
      {
        PropertiesFactory = __CreateProperties_StockMovement,
        ConstructorFactory = __CreateConstructor_StockMovement,
      };
      objectShape.Provider = this;
      return objectShape;
    }
  }
}
#pragma warning restore CS0618
#pragma warning restore CS0612
#pragma warning restore CS0162
#pragma warning restore CS0219
